// Stand-in for the UniWebView plug-in's web view component, written for this project from its one caller,
// WebViewHelper: `url`, Load/Show/Hide and the events it hooks. There is no browser in this player:
// Load and Show keep the URL and log it; no page loads, so no event is raised.
using System.Collections.Generic;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
    public delegate UniWebViewEdgeInsets InsetsForScreenOreitationDelegate(UniWebView webView, UniWebViewOrientation orientation);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);

#pragma warning disable 0067 // no page ever loads, so the events are only hooked and unhooked
    public event LoadCompleteDelegate OnLoadComplete;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;
    public event InsetsForScreenOreitationDelegate InsetsForScreenOreitation;
    public event ReceivedMessageDelegate OnReceivedMessage;
    public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
#pragma warning restore 0067

    public string url { get; set; }

    public void Load()
    {
        Debug.Log("UniWebView.Load " + url + " (no web view in this player)");
    }

    public void Show()
    {
        Debug.Log("UniWebView.Show " + url);
    }

    public void Hide()
    {
        Debug.Log("UniWebView.Hide");
    }
}

// A message sent by the page as "uniwebview://path?key=value&...".
public struct UniWebViewMessage
{
    public UniWebViewMessage(string rawMessage)
    {
        this.rawMessage = rawMessage;
        args = new Dictionary<string, string>();
        string rest = rawMessage ?? string.Empty;
        int scheme = rest.IndexOf("://");
        if (scheme >= 0) rest = rest.Substring(scheme + 3);
        int query = rest.IndexOf('?');
        path = query >= 0 ? rest.Substring(0, query) : rest;
        if (query >= 0)
            foreach (string pair in rest.Substring(query + 1).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) args[System.Uri.UnescapeDataString(pair.Substring(0, eq))] = System.Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
    }

    public string rawMessage { get; private set; }
    public string path { get; private set; }
    public Dictionary<string, string> args { get; private set; }
}

public struct UniWebViewEdgeInsets
{
    public int top, left, bottom, right;

    public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
    {
        top = aTop;
        left = aLeft;
        bottom = aBottom;
        right = aRight;
    }
}
