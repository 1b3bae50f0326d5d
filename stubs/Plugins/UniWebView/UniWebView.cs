// Stand-in for the UniWebView Unity plugin (a customised v2, callbacks as public delegate fields): a web view is a
// renderer, so it is not rebuilt. The stand-in keeps the URL, the history and the cookies, fetches each page it loads
// with its cookies, and reports the outcome to OnLoadComplete on a later frame. It draws nothing and runs no script,
// so no page messages, key codes or touches come from it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
    public delegate void ReceivedKeyCodeDelegate(UniWebView webView, int keyCode);
    public delegate UniWebViewEdgeInsets InsetsForScreenOreitationDelegate(UniWebView webView, UniWebViewOrientation orientation);
    public delegate void TouchEventDelegate(int action, int x, int y);

    public LoadCompleteDelegate OnLoadComplete;
    public ReceivedMessageDelegate OnReceivedMessage;
    public EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
    public WebViewShouldCloseDelegate OnWebViewShouldClose;
    public ReceivedKeyCodeDelegate OnReceivedKeyCode;
    public InsetsForScreenOreitationDelegate InsetsForScreenOreitation;
    public TouchEventDelegate touchEvent;

    public string url;
    public bool loadOnStart;
    public bool zoomEnable;
    public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);

    private readonly List<string> m_History = new List<string>();
    private int m_Current = -1;
    private readonly CookieContainer m_Cookies = new CookieContainer();
    private Task<string> m_Loading;
    private bool m_Shown;

    public string currentUrl { get { return m_Current >= 0 ? m_History[m_Current] : ""; } }

    void Start()
    {
        if (loadOnStart)
            Load();
    }

    /// <summary>
    /// Loads url as a new page; the pages after the current one leave the history.
    /// </summary>
    public void Load()
    {
        m_History.RemoveRange(m_Current + 1, m_History.Count - m_Current - 1);
        m_History.Add(url);
        m_Current++;
        Fetch();
    }

    public void Reload()
    {
        if (m_Current >= 0)
            Fetch();
    }

    public bool CanGoBack() { return m_Current > 0; }

    public bool CanGoForward() { return m_Current < m_History.Count - 1; }

    public void GoBack()
    {
        if (CanGoBack())
        {
            m_Current--;
            Fetch();
        }
    }

    public void GoForward()
    {
        if (CanGoForward())
        {
            m_Current++;
            Fetch();
        }
    }

    public void Show(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, Action finishAction = null)
    {
        m_Shown = true;
        if (finishAction != null)
            finishAction();
    }

    public void Hide(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, Action finishAction = null)
    {
        m_Shown = false;
        if (finishAction != null)
            finishAction();
    }

    public void SetShowSpinnerWhenLoading(bool show) { }

    public void SetNeedExternal(bool needExternal) { }

    public void CleanCache() { }

    /// <summary>
    /// Sets a cookie for a URL, or for a bare domain.
    /// </summary>
    public void SetCookie(string url, string key, string value)
    {
        Uri uri;
        if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            m_Cookies.Add(uri, new Cookie(key, value));
        else
            m_Cookies.Add(new Cookie(key, value, "/", url));
    }

    /// <summary>
    /// Drops the cookie named key, or every cookie when key is null.
    /// </summary>
    public void CleanCookie(string key)
    {
        foreach (Cookie cookie in m_Cookies.GetAllCookies())
        {
            if (key == null || cookie.Name == key)
                cookie.Expired = true;
        }
    }

    public void EvaluatingJavaScript(string javaScript)
    {
        Debug.Log("UniWebView runs no script: " + javaScript);
    }

    private void Fetch()
    {
        string page = currentUrl;
        CookieContainer cookies = m_Cookies;
        m_Loading = Task.Run(async () =>
        {
            try
            {
                using (var client = new HttpClient(new HttpClientHandler { CookieContainer = cookies }))
                using (HttpResponseMessage response = await client.GetAsync(page))
                    return response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        });
    }

    void Update()
    {
        if (m_Loading == null || !m_Loading.IsCompleted)
            return;
        string error = m_Loading.Result;
        m_Loading = null;
        Debug.Log("UniWebView " + (m_Shown ? "shows " : "loads ") + currentUrl + (error == null ? "" : ": " + error));
        if (OnLoadComplete != null)
            OnLoadComplete(this, error == null, error);
    }
}

public class UniWebViewEdgeInsets
{
    public int top;
    public int left;
    public int bottom;
    public int right;

    public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
    {
        top = aTop;
        left = aLeft;
        bottom = aBottom;
        right = aRight;
    }
}

/// <summary>
/// A message a page sends to the app: path and args of its uniwebview:// URL.
/// </summary>
public struct UniWebViewMessage
{
    public string path;
    public Dictionary<string, string> args;
}

public static class UniWebViewHelper
{
    /// <summary>
    /// Screen pixels per web view point; the stand-in's screen has one pixel a point.
    /// </summary>
    public static float PixelToPointScale { get { return 1f; } }
}
