/*
 * Runs a priced continue dialog through static state. ShowSave creates the prefab once and
 * increments SaveMeTimes. It prices the continue at 2^(SaveMeTimes-1) golden apples, scales the
 * dialog in, and starts the countdown when the tween's oncomplete calls EffectOk. Paying invokes
 * the stored callback with true; Escape or an empty timer bar invokes it with false. A shortfall
 * opens the not-enough dialog, whose callback can open the shop, and the shop's close callback
 * retries the charge.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SaveController : MonoBehaviour {

	public Image timeBar;
	public Text Txt_Total;
	public Text Txt_Need;
	private int needGoldApp;
	private static GameObject _instance;  //self
	/// <summary>
	/// Stays false until the show tween finishes, so the bar does not drain during the animation.
	/// </summary>
	private bool _canStart = false;
	[HideInInspector]
	public static bool IsActive = false;
	private System.Action<bool> _callAction = null;  //0-取消，1-允许

	/// <summary>
	/// While true the countdown pauses.
	/// </summary>
	private bool goBuyGoldApp=false;
	private StoreController storeController = null;
	
	private float waitTime = 0;
	/// <summary>
	/// Init sets this to 5 on each show.
	/// </summary>
	private float timeLeft=3;


	// Use this for initialization
	void Start () {
		timeBar.fillAmount=1f;
	}

	public void OnSaveMe() {
		// Example: 3 apples against a price of 4 gives check -1, so a shortfall of 1 is shown.
		int check = Config.Settings.AllGoldApp - needGoldApp;
		if (check>=0) {
			IsActive=false;
			Config.Settings.AllGoldApp-=needGoldApp;
			_callAction(true);
			_instance.transform.parent.gameObject.SetActive(false);
			Assets.Scripts.Helpers.GameHelper.Current.SaveSettings();
		} else {
			goBuyGoldApp=true;
			// Only the inner dialog is hidden; the root stays up under the not-enough dialog.
			_instance.SetActive(false);
			NotEnoughController.ShowNotEnough(System.Math.Abs(check), NeedType.NeedGoldenApp, _instance.transform.parent, GetMoreCallBack);
		}
	}
	
	private void GetMoreCallBack(int flag) {
		if (flag==1) {
			// The shop canvas is loaded once per controller and reused.
			if (storeController==null) {
				GameObject copy = Instantiate(Resources.Load<GameObject>(Config.PrefbCommPath + "ShopCanvas"), Vector3.zero, Quaternion.identity);
				storeController = copy.GetComponent<StoreController>();
				copy.name = "ShopCanvas";
			}
			// false opens the shop's second tab; StoreCallBack runs when the shop closes.
			storeController.OnShow(false, StoreCallBack);
			_instance.transform.parent.gameObject.SetActive(false);
		} else {
			goBuyGoldApp=false;
			_instance.SetActive(true);
		}
	}

	/// <summary>
	/// Ignores flag and checks the balance again, so apples bought in the shop pay at once.
	/// Otherwise the dialog returns and the countdown resumes from where it paused.
	/// </summary>
	private void StoreCallBack(int flag) {
		int check = Config.Settings.AllGoldApp - needGoldApp;
		if (check>=0) {
			IsActive=false;
			Config.Settings.AllGoldApp-=needGoldApp;
			_callAction(true);
			_instance.transform.parent.gameObject.SetActive(false);
			Assets.Scripts.Helpers.GameHelper.Current.SaveSettings();
		} else {
			goBuyGoldApp=false;
			_instance.transform.parent.gameObject.SetActive(true);
			_instance.SetActive(true);
		}
	}

	public static void ShowSave(System.Action<bool> _callBackOk, Transform parent) {
		if (_instance==null) {
			GameObject copy = Instantiate(Resources.Load<GameObject>(Config.PrefbEffectsPath + "SaveObj"));
			_instance=copy.transform.GetChild(0).gameObject;
			_controller=_instance.GetComponent<SaveController>();
			copy.transform.SetParent(parent);
			RectTransform pps = copy.GetComponent<RectTransform>();
			pps.sizeDelta= new Vector2(0, 0);
			pps.anchoredPosition = new Vector3(0, 0, 0);
		}
		_controller.gameObject.SetActive(true);
		_instance.transform.parent.gameObject.SetActive(true);
		IsActive=true;
		Config.Settings.SaveMeTimes++;
		_controller.Txt_Total.text=Config.Settings.AllGoldApp.ToString();
		// Example: on the third use SaveMeTimes is 3, so the price is 2^2 = 4. The count rises
		// before the price is set, so the first use costs 1.
		_controller.needGoldApp=(int)Mathf.Pow(2, Config.Settings.SaveMeTimes-1);
		_controller.Txt_Need.text=_controller.needGoldApp.ToString();
		_controller._callAction=_callBackOk;
		Init();
	}

	/// <summary>
	/// Set together with _instance on the first ShowSave; the static methods reach the dialog's
	/// fields through it.
	/// </summary>
	private static SaveController _controller = null;

	private static void Init() {
		_controller.timeBar.fillAmount = 1f;
		_controller.timeLeft = 5f;
		_controller._canStart=false;

		Hashtable ht = new Hashtable();
		ht.Add("ignoretimescale", true);
		ht.Add("scale", Vector3.one);
		ht.Add("time", .3f);
		ht.Add("easetype", iTween.EaseType.easeInOutBounce);
		ht.Add("islocal", true);
		// iTween sends EffectOk to _instance, which carries this component, once scaling finishes.
		ht.Add("oncomplete", "EffectOk");
		iTween.ScaleTo(_instance, ht);
	}
	private void EffectOk() {
		waitTime=0;
		_canStart=true;
		goBuyGoldApp=false;
	}

	/// <summary>
	/// Hides the dialog without invoking the callback.
	/// </summary>
	public static void GoBack() {
		if (IsActive && _instance!=null) {
			IsActive=false;
			_instance.transform.parent.gameObject.SetActive(false);
		}
	}

	private void CancleSaveMe() {
		if (IsActive && _callAction!=null) {
			IsActive=false;
			_instance.transform.parent.gameObject.SetActive(false);
			_callAction(false);
		}
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			CancleSaveMe();
		}
		if (!goBuyGoldApp&&_canStart) {
			waitTime+=Time.deltaTime;
			// The fill runs from 1 to 0. With timeLeft 5 and waitTime 2 it is (5 - 2) / 5 = 0.6;
			// at 5 seconds it reaches 0 and cancels.
			timeBar.fillAmount = (timeLeft-waitTime)/timeLeft;
			if (timeBar.fillAmount<=0) {
				CancleSaveMe();
			}
		}
	}
}
