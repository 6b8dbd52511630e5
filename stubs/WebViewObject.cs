// Web view stand-in for the WebViewObject plug-in: no page is shown or fetched. It keeps its
// margins, its visibility, the URL loaded and the scripts evaluated; CallFromJS hands a page's
// message to the callback given to Init, as the page would through the plug-in.
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    private Action<string> callback;
    public int[] margins = new int[4];
    public bool visible;
    public string url;
    public List<string> evaluatedScripts = new List<string>();

    public void Init(Action<string> cb, bool enableWKWebView = false) { callback = cb; }

    public void SetMargins(int left, int top, int right, int bottom) { margins = new[] { left, top, right, bottom }; }

    public void SetVisibility(bool v) { visible = v; }

    public void LoadURL(string url) { this.url = url; }

    public void EvaluateJS(string js) { evaluatedScripts.Add(js); }

    public void CallFromJS(string message)
    {
        if (callback != null) callback(message);
    }
}
