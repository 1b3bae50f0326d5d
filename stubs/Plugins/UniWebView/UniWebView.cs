// Stand-in for the UniWebView Unity plugin (a customised v2, callbacks as public delegate fields): a web view is a
// renderer, so it is not rebuilt. The stand-in keeps the URL, the history and the cookies, fetches each page it loads
// with its cookies, keeps the page's text (its body without the markup) and reports the outcome to OnLoadComplete on a
// later frame. A page that redirects to a uniwebview:// URL sends that message to OnReceivedMessage, as a page's link
// to one does. It runs no script, so no key codes or touches come from it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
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
    private Task<Tuple<string, string, string>> m_Loading;
    private bool m_Shown;

    public string currentUrl { get { return m_Current >= 0 ? m_History[m_Current] : ""; } }

    /// <summary>Whether the view is shown (the host's screen prints a shown view's page).</summary>
    public bool shown { get { return m_Shown; } }

    /// <summary>The text of the page last loaded, or the error it failed with.</summary>
    public string text { get; private set; }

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
        // Item1 the error (null: loaded), Item2 the page's text, Item3 a uniwebview:// message the page sent.
        m_Loading = Task.Run(async () =>
        {
            try
            {
                using (var client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = false }))
                using (HttpResponseMessage response = await client.GetAsync(page))
                {
                    Uri to = response.Headers.Location;
                    if (to != null && to.IsAbsoluteUri && to.Scheme == "uniwebview")
                        return Tuple.Create<string, string, string>(null, null, to.OriginalString);
                    string body = Regex.Replace(await response.Content.ReadAsStringAsync(), "<head>.*</head>|<[^>]*>", " ", RegexOptions.Singleline);
                    body = WebUtility.HtmlDecode(Regex.Replace(body, @"\s+", " ").Trim());
                    return Tuple.Create(response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase, body, (string)null);
                }
            }
            catch (Exception e)
            {
                return Tuple.Create(e.Message, e.Message, (string)null);
            }
        });
    }

    void Update()
    {
        if (m_Loading == null || !m_Loading.IsCompleted)
            return;
        Tuple<string, string, string> result = m_Loading.Result;
        string error = result.Item1, message = result.Item3;
        m_Loading = null;
        if (message != null)
        {
            // uniwebview://path?args: the app's handlers read the path only.
            Debug.Log("UniWebView page " + currentUrl + " sends " + message);
            if (OnReceivedMessage != null)
                OnReceivedMessage(this, new UniWebViewMessage { path = message.Substring("uniwebview://".Length).Split('?')[0], args = new Dictionary<string, string>() });
            return;
        }
        text = result.Item2;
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
