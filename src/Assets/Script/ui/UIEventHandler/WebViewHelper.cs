/*
 * Shows a UniWebView page inside this panel. Start wires both close buttons, hides the error label
 * and calls CreateWeb. CreateWeb adds the web view component if needed, hooks its load, close and
 * inset callbacks, and loads the URL stored in ModuleVisibleStateData. OnLoadComplete hides the
 * loading indicator and either shows the page or puts the error text on screen. Closing goes
 * through Close, or through OnWebViewShouldClose when the web view closes itself, and both paths
 * leave web_view null.
 */
using UnityEngine;
using System;

public class WebViewHelper : MonoBehaviour {

    int size_width = 0;
    int size_height = 0;

	void Start () 
    {        
        UiHelper.onClick(onClick, mCloseBtn, mClose);
        mErrorLabel.gameObject.SetActive(false);
        CreateWeb(gameObject);
    }

    private void onClick(GameObject obj)
    {
        if (obj == mCloseBtn || obj == mClose)
        {
            Close();
            UIMgr.Single().DestroyUI<WebViewHelper>();
        }
    }

    public GameObject mCloseBtn;
    public GameObject mClose;

    private UniWebView web_view;


    public UILabel mErrorLabel;
    public GameObject mLoading;

    /// <summary>
    /// Callbacks are hooked only when the component is newly added, so an existing UniWebView keeps
    /// whatever handlers it already had. The URL is set and loaded either way.
    /// </summary>
    public void CreateWeb(GameObject obj)
    {
        web_view = obj.GetComponent<UniWebView>();
        if (web_view == null)
        {
            Debug.LogWarning("CreateWeb()::");
            web_view = obj.AddComponent<UniWebView>();

            web_view.OnLoadComplete += OnLoadComplete;
            web_view.OnWebViewShouldClose += OnWebViewShouldClose;
            web_view.InsetsForScreenOreitation += InsetsForScreenOreitation;
        }

        web_view.url = ModuleVisibleStateData.Instance.mWebUrl;

        Debug.LogWarning("web_view.url : " + web_view.url);

        web_view.Load();
        Debug.LogWarning("CreateWeb()::--->load");
    }

    /// <summary>
    /// Hides and destroys the component, unhooks the three callbacks CreateWeb added and clears the
    /// field, so a second call returns at once.
    /// </summary>
    public void Close()
    {       
        if (web_view == null) return;//返回键已关闭网页
        web_view.Hide();
        GameObject.Destroy(web_view);

        web_view.OnLoadComplete -= OnLoadComplete;
        web_view.OnWebViewShouldClose -= OnWebViewShouldClose;
        web_view.InsetsForScreenOreitation -= InsetsForScreenOreitation;

        web_view = null;
        Debug.LogWarning("webview ()   CLOSE Button");
    }

    /// <summary>
    /// Clearing web_view before returning true makes a later Close return early instead of touching
    /// the closed view.
    /// </summary>
    private bool OnWebViewShouldClose(UniWebView webView)
    {     
        if (webView == web_view)
        {
            web_view = null;
            return true;
        }
        return false;
    }

    /// <summary>
    /// A "close" message tears the view down like Close does and also hides the lobby mask. A
    /// "link" message with id 1 or 2 reloads the view with getUrl(id). Any exception is logged as a
    /// warning rather than thrown.
    /// </summary>
    private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
		Debug.Log("OnReceivedMessage() ::" + message.rawMessage);
        try
        {
            if (string.Equals(message.path, "close"))
            {
				UIMgr.Single().GetUI<UILobby>().mask.SetActive(false);
                webView.Hide();
				GameObject.Destroy(webView);

                webView.OnReceivedMessage -= OnReceivedMessage;
                webView.OnLoadComplete -= OnLoadComplete;
                webView.OnWebViewShouldClose -= OnWebViewShouldClose;
                webView.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;

                web_view = null;
            }
            else if (string.Equals(message.path, "link"))
            {
                if (string.Equals(message.args["id"], "1"))
                {
                    web_view.url = getUrl("1");
                    web_view.Load();
                }
                else if (string.Equals(message.args["id"], "2"))
                {
                    web_view.url = getUrl("2");
                    web_view.Load();
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning("Exception : " + e.Message);
        }
    }

    public string getUrl(string id)
    {
        string url = string.Empty;

        return url;
    }

    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        mLoading.SetActive(false);
        string s = string.Empty;
        if (success)
        {
            webView.Show();
        }
        else
        {
            Debug.Log("Something wrong in webview loading: " + errorMessage);
            s = errorMessage;
            mErrorLabel.text = errorMessage;
            mErrorLabel.gameObject.SetActive(true);
        }
    }

    private void OnEvalJavaScriptFinished(UniWebView webView, string result)
    {
        TextMesh label = new TextMesh();
        Debug.Log("js result: " + result);

        label.text = "<color=#000000>" + result + "</color>";
    }

    /// <summary>
    /// Insets come from the screen's aspect ratio. Below 1.4 (e.g. 1024×768, about 1.33), top and
    /// bottom get 10% of the layout height. Exactly 1.5 (e.g. 960×640) gets 4.7%, so a layout
    /// height of 640 gives 30. Wider screens such as 16:9 get none. Left and right always get 10%
    /// of the layout width.
    /// </summary>
    private UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
    {
        int top_bottom = 30;
        int left_right = 100;
        top_bottom = 75;
        left_right = 130;

        int height = UiHelper.GetAjust().getHeight();
        int width = UiHelper.GetAjust().GetWidth();
        float ratio = Screen.width / (Screen.height * 1.0f);

        if (ratio > 1.3 && ratio < 1.4 || ratio <= 1.3)
        {
            top_bottom = (int)(height * 0.1f);
        }
        else if (ratio == 1.5f)
        {
            top_bottom = (int)(height * 0.047f);
        }
        else
        {
            top_bottom = 0;
        }

        left_right = (int)(width * 0.1f);

        Debug.LogError("left_right : " + left_right + "\t\theight : " + height + "\t\twidth : " + width + "\t\t\ttop_bottom : " + top_bottom);
        // Both orientations get the same insets.
        if (orientation == UniWebViewOrientation.Portrait)
        {
            return new UniWebViewEdgeInsets(top_bottom, left_right, top_bottom, left_right);
        }
        else
        {
            return new UniWebViewEdgeInsets(top_bottom, left_right, top_bottom, left_right);
        }
    }

}
