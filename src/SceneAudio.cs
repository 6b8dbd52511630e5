/// <summary>
/// Indices into AudioManager's list of sounds that a screen plays.
/// </summary>
public enum SceneAudio
{
    TimeOut = 24
}
