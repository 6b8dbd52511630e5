using UnityEngine;

/// <summary>
/// The player's blade: the particle settings that its effects read, and the trail of the knife
/// now equipped.
/// </summary>
public class PlayerControl : MonoBehaviour {

	public static PlayerControl Current;

	public float PS_MinLiveTime = 0.2f;
	public float PS_MaxLiveTime = 0.4f;
	public float PS_MinEmission = 30f;
	public float PS_MaxEmission = 60f;

	private GameObject daoFeng;

	void Awake() {
		Current = this;
		DontDestroyOnLoad(gameObject);
	}

	void Start() {
		ChangeDaoFeng();
	}

	/// <summary>
	/// Replaces the trail with a new one for Config.Settings.DaoFengCurrentIndex.
	/// </summary>
	public void ChangeDaoFeng() {
		if (daoFeng != null) {
			Destroy(daoFeng);
		}
		daoFeng = Instantiate(Resources.Load<GameObject>(Config.DaoFengPath));
		daoFeng.name = "DaoFeng" + Config.Settings.DaoFengCurrentIndex;
		daoFeng.transform.SetParent(transform);
	}
}
