using UnityEngine;

/// <summary>
/// Plays the game's sounds and music through its own AudioSources, when the player's settings
/// have them on.
/// </summary>
public class AudioManager : MonoBehaviour {

	public static AudioManager Current;

	/// <summary>
	/// 0 is the click, 23 the purchase, SceneAudio.TimeOut the time-out.
	/// </summary>
	public AudioClip[] Sounds;

	private AudioSource soundSource;
	private AudioSource musicSource;

	void Awake() {
		Current = this;
		DontDestroyOnLoad(gameObject);
		soundSource = gameObject.AddComponent<AudioSource>();
		musicSource = gameObject.AddComponent<AudioSource>();
	}

	public void PlaySound(int index) {
		if (Config.Settings.SoundOpen) {
			soundSource.PlayOneShot(Sounds[index]);
		}
	}

	/// <summary>
	/// path is the clip's Resources path, such as Config.MusicHurryPath.
	/// </summary>
	public void PlayMusic(string path, bool loop) {
		if (Config.Settings.MusicOpen) {
			musicSource.clip = Resources.Load<AudioClip>(path);
			musicSource.loop = loop;
			musicSource.Play();
		}
	}

	/// <summary>
	/// Stops the music only if it is the clip at path.
	/// </summary>
	public void StopHurryUpMusic(string path) {
		if (musicSource.clip == Resources.Load<AudioClip>(path)) {
			musicSource.Stop();
		}
	}
}
