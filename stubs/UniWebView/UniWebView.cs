// Stand-in for the UniWebView plug-in's web view component, written for this project from its one caller,
// WebViewHelper: `url`, Load/Show/Hide and the events it hooks. There is no browser in this player: Load fetches
// the page over HTTP and raises OnLoadComplete; Show asks InsetsForScreenOreitation for its margins; the back key
// (Escape) asks OnWebViewShouldClose and, on true, closes the view. Nothing is drawn; `look` shows the page title.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

[NotInPrefab]   // WebViewHelper adds it when the prefab has none
public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
    public delegate UniWebViewEdgeInsets InsetsForScreenOreitationDelegate(UniWebView webView, UniWebViewOrientation orientation);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);

#pragma warning disable 0067 // the page sends no uniwebview:// message and runs no script
    public event LoadCompleteDelegate OnLoadComplete;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;
    public event InsetsForScreenOreitationDelegate InsetsForScreenOreitation;
    public event ReceivedMessageDelegate OnReceivedMessage;
    public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
#pragma warning restore 0067

    public string url { get; set; }
    WWW www;
    string title;
    bool shown;

    public void Load()
    {
        title = null;
        www = new WWW(url);
    }

    public void Show()
    {
        shown = true;
        if (InsetsForScreenOreitation != null)
            InsetsForScreenOreitation(this, Screen.width >= Screen.height ? UniWebViewOrientation.LandScape : UniWebViewOrientation.Portrait);
    }

    public void Hide()
    {
        shown = false;
    }

    void Update()
    {
        if (www != null && www.isDone)
        {
            WWW done = www;
            www = null;
            if (done.error == null)
                title = Regex.Match(done.text, "<title>(.*?)</title>", RegexOptions.Singleline).Groups[1].Value;
            if (OnLoadComplete != null)
                OnLoadComplete(this, done.error == null, done.error);
        }
        if (shown && Input.GetKeyDown(KeyCode.Escape) && (OnWebViewShouldClose == null || OnWebViewShouldClose(this)))
        {
            Hide();
            Destroy(this);
        }
    }

    protected internal override string HostDescribe()
    {
        return "web view " + url + (www != null ? " (loading)" : title == null ? " (not loaded)" : " \"" + title + "\"" + (shown ? "" : " (hidden)"));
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
