/*
 * Animates a quit panel in and out. Start sets AnimaObj's y to Screen.height and keeps that
 * position as hidePos. ShowQuit tweens the panel to the origin or back to hidePos and sets
 * GlobalContext.Current.QuitShow. Update deactivates the whole object 0.15 s after a hide begins.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class QuiteController : MonoBehaviour {

	public Button BtnExit;
	public Button BtnTry;
	public Button BtnCancle;
	public GameObject AnimaObj;


	private bool hide = false;
	private float waitTime = 0;
	private Vector3 hidePos = Vector3.zero;

	void Start () {
		RectTransform ss = AnimaObj.GetComponent<RectTransform>();
		ss.anchoredPosition = new Vector3(ss.anchoredPosition.x, Screen.height, 0);
		hidePos = ss.anchoredPosition;
	}

	public void ShowQuit(bool show) {
        // Cancels a pending deactivation, so showing right after hiding keeps the panel active.
        hide = false;
        if (show)
        {
            Debug.Log("#### Set QuitShow=true");
            AdHub.HideBanner();
            GlobalContext.Current.QuitShow = true;
            gameObject.SetActive(show);
			
			Hashtable ht = new Hashtable();
			// ignoretimescale lets the tween run even when Time.timeScale is zero.
			ht.Add("ignoretimescale", true);
			ht.Add("position", Vector3.zero);
			ht.Add("time", .3f);
			ht.Add("easetype", iTween.EaseType.easeInOutBounce);
			ht.Add("islocal", true);
			iTween.MoveTo(AnimaObj, ht);
		} else {
            Debug.Log("#### Set QuitShow=false");

            AdHub.HideBanner();
            GlobalContext.Current.QuitShow = false;

			Hashtable ht = new Hashtable();
			ht.Add("ignoretimescale", true);
			ht.Add("position", hidePos);
			ht.Add("time", .3f);
			ht.Add("easetype", iTween.EaseType.easeInOutBounce);
			ht.Add("islocal", true);
			iTween.MoveTo(AnimaObj, ht);

			hide = true;
		}
	}

	public void OnClickYes() {
		Application.Quit();
	}
	public void OnClickTry() {
		UnityWebViewManager.Instance.Show();
	}
	public void OnClickCancle() {
		ShowQuit(false);
	}

	// Update is called once per frame
	void Update () {
		if (hide) {
			// Time.deltaTime is scaled, so this delay pauses while timeScale is zero.
			waitTime+=Time.deltaTime;
			if (waitTime>=0.15f) {
				waitTime=0;
				hide=false;
				gameObject.SetActive(false);
			}
		}
	}
}
