using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dialog that says how many more coins, tickets or golden apples are needed; callBack gets 1 when
/// the player chooses to get more and 0 on cancel.
/// </summary>
public class NotEnoughController : MonoBehaviour {

	public Text Txt_Msg;

	private static readonly string[] NeedNames = { "coins", "tickets", "golden apples" };

	/// <summary>
	/// Static, so there is only one dialog instance, created on first use under the parent passed in.
	/// </summary>
	private static NotEnoughController _controller = null;
	private System.Action<int> _callBack = null;

	public static void ShowNotEnough(int count, NeedType needType, Transform parent, System.Action<int> callBack) {
		if (_controller==null) {
			GameObject copy = Instantiate(Resources.Load<GameObject>(Config.PrefbCommPath + "NotEnough"));
			_controller = copy.GetComponent<NotEnoughController>();
			copy.transform.SetParent(parent);
		}
		_controller._callBack = callBack;
		_controller.Txt_Msg.text = string.Format("You need {0} more {1}.", count, NeedNames[(int)needType]);
		_controller.gameObject.SetActive(true);
	}

	public void OnClickGetMore() {
		Close(1);
	}

	public void OnClickCancle() {
		Close(0);
	}

	private void Close(int flag) {
		gameObject.SetActive(false);
		if (_callBack!=null) {
			_callBack(flag);
		}
	}
}
