using UnityEngine;
using System;
using System.Collections.Generic;
using MiniJSON;

public class UnityWebViewManager : MonoBehaviour {
	public static UnityWebViewManager Instance;
	public static System.Action CloseAction;
	public const string Url = "http://promo.example/android/index.html?color=ffffff";
	public static bool AdIsBottom = true;
	public static float AdHeight = 80;
	public WebViewObject webViewObject;
	
	protected void Start () {
		Instance = this;
		GameObject obj = new GameObject ();
		obj.name = "UnityWebView";
		webViewObject = obj.AddComponent<WebViewObject>();
		webViewObject.Init (ActionFromWeb, enableWKWebView: true);
		#if !UNITY_WEBPLAYER
		webViewObject.SetMargins (20, 50, 20, 50);
		#endif
		float holderAspect = (Screen.height - AdHeight) / Screen.width;
		float contentWidth = 957;
		float contentHeight = 602;
		float contentAspect = contentHeight / contentWidth;
		
		float realContentWidth = contentWidth;
		float realContentHeight = contentHeight;
		
		float leftMargin = 0;
		float rightMargin = 0;
		
		float topMargin = 0;
		float bottomMargin = 0;
		
		if (holderAspect > contentAspect) { //Landscape		
			realContentWidth = Screen.width * 0.9f;
			realContentHeight = realContentWidth * (contentAspect);
		
			leftMargin = (Screen.width - realContentWidth) * 0.5f;
			rightMargin = (Screen.width - realContentWidth) * 0.5f;
			topMargin = (Screen.height - AdHeight - realContentHeight) * 0.5f;
			bottomMargin = (Screen.height - AdHeight - realContentHeight) * 0.5f;

			if(AdIsBottom) bottomMargin += AdHeight;
			else topMargin += AdHeight;

		} else { //Portrait
			realContentHeight = (Screen.height - AdHeight) * 0.9f;
			realContentWidth = realContentHeight * (1f / contentAspect);

			leftMargin = (Screen.width - realContentWidth) * 0.5f;
			rightMargin = (Screen.width - realContentWidth) * 0.5f;
			topMargin = (Screen.height - AdHeight - realContentHeight) * 0.5f;
			bottomMargin = (Screen.height - AdHeight - realContentHeight) * 0.5f;

			if(AdIsBottom) bottomMargin += AdHeight;
			else topMargin += AdHeight;
		}

		webViewObject.SetMargins (Convert.ToInt32(leftMargin), Convert.ToInt32(topMargin), Convert.ToInt32(rightMargin), Convert.ToInt32(bottomMargin));
		webViewObject.SetVisibility (false);
	}

	public void ActionFromWeb(string msg) {
		
		Dictionary<string ,object> dict = Json.Deserialize (msg.Replace("\'", "\"")) as Dictionary<string, object>;
		if(dict.ContainsKey("close")) {			
			Close();
		}else if(dict.ContainsKey("click")){
			Close();
			
			string action = dict["click"].ToString();
			string packageId = dict["packageId"].ToString();
			string utmSource = dict["utmSource"].ToString();
			string utmMedium = dict["utmMedium"].ToString();
			string utmTerm = dict["utmTerm"].ToString();
			string utmContent = dict["utmContent"].ToString();
			string utmCampaign = dict["utmCampaign"].ToString();
			string anid = dict["anid"].ToString();
			
			string url = "https://play.google.com/store/apps/details?" +
				"id=" + Uri.EscapeDataString(packageId) +
				"&referrer=utm_source%3D" + EncodeReferrerValue(utmSource) +
					  "%26utm_medium%3D" + EncodeReferrerValue(utmMedium) +
					  "%26utm_term%3D" + EncodeReferrerValue(utmTerm) +
					  "%26utm_content%3D" + EncodeReferrerValue(utmContent) +
					  "%26utm_campaign%3D" + EncodeReferrerValue(utmCampaign) +
					  "%26anid%3D" + EncodeReferrerValue(anid);
			if(!string.IsNullOrEmpty(url)){
				Application.OpenURL(url);
			}
		}
	}

	private static string EncodeReferrerValue(string value) {
		return Uri.EscapeDataString(Uri.EscapeDataString(value));
	}

	public void Show() {
		webViewObject.SetVisibility (true);
		
		switch (Application.platform) {
			case RuntimePlatform.Android:
			case RuntimePlatform.IPhonePlayer:
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.OSXPlayer:
				webViewObject.LoadURL(Url);
				if(Application.platform != RuntimePlatform.Android) {
					webViewObject.EvaluateJS(
											 "window.addEventListener('load', function() {" +
											 "	window.Unity = {" +
											 "		call:function(msg) {" +
											 "			var iframe = document.createElement('IFRAME');" +
											 "			iframe.setAttribute('src', 'unity:' + msg);" +
											 "			document.documentElement.appendChild(iframe);" +
											 "			iframe.parentNode.removeChild(iframe);" +
											 "			iframe = null;"+
											 "		}" +
											 "	}}, false);");
				}
				break;
			case RuntimePlatform.OSXWebPlayer:
			case RuntimePlatform.WindowsWebPlayer:
				webViewObject.LoadURL(Url.Replace(" ", "%20"));
				webViewObject.EvaluateJS(
										 "parent.$(function() {" +
										 "	window.Unity = {" +
										 "		call:function(msg) {" +
										 "			parent.unityWebView.sendMessage('WebViewObject', msg)" +
										 "		}" +
										 "	};});");
				break;
		}
	}

	public void Close() {
		webViewObject.SetVisibility (false);
		webViewObject.LoadURL("about:blank");
		if(CloseAction != null) CloseAction();
	}
}
