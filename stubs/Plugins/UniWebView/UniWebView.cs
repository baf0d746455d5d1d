// Stand-in for the UniWebView plug-in's web view component and its delegate types: it shows no web
// page. It keeps its URL, history, frame, visibility and settings; a load raises OnPageStarted at
// once and OnPageFinished (200) on the next frame, or OnMessageReceived for a URL of one of its
// schemes; cookies are kept per host for the process.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fakes a web view in memory: no page is fetched or drawn, loads only move Url and history and
/// raise events, and settings take no effect; unlike UniWebView, transitions and animations end at
/// once.
/// </summary>
public class UniWebView : MonoBehaviour
{
    public delegate void PageStartedDelegate(UniWebView webView, string url);
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate void PageErrorReceivedDelegate(UniWebView webView, int errorCode, string errorMessage);
    public delegate void MessageReceivedDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate bool ShouldCloseDelegate(UniWebView webView);
    public delegate void KeyCodeReceivedDelegate(UniWebView webView, int keyCode);
    public delegate void OrientationChangedDelegate(UniWebView webView, ScreenOrientation orientation);
    public delegate void OnWebContentProcessTerminatedDelegate(UniWebView webView);

    public event PageStartedDelegate OnPageStarted;
    public event PageFinishedDelegate OnPageFinished;
    public event PageErrorReceivedDelegate OnPageErrorReceived;
    public event MessageReceivedDelegate OnMessageReceived;
    public event ShouldCloseDelegate OnShouldClose;
    public event KeyCodeReceivedDelegate OnKeyCodeReceived;
    public event OrientationChangedDelegate OnOrientationChanged;
    public event OnWebContentProcessTerminatedDelegate OnWebContentProcessTerminated;

    static readonly Dictionary<string, Dictionary<string, string>> s_Cookies = new Dictionary<string, Dictionary<string, string>>();
    static readonly Dictionary<string, object> s_GlobalSettings = new Dictionary<string, object>();

    readonly List<string> m_History = new List<string>();
    int m_HistoryIndex = -1;
    readonly List<string> m_Schemes = new List<string> { "uniwebview" };
    readonly List<string> m_Scripts = new List<string>();
    readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
    readonly Dictionary<string, object> m_Settings = new Dictionary<string, object>();
    readonly List<string> m_SslExceptionDomains = new List<string>();
    readonly List<string> m_PermissionTrustDomains = new List<string>();
    string m_Html = "";
    string m_UserAgent = "Mozilla/5.0 (Linux) UniWebView";
    Coroutine m_Loading;

    public Rect Frame { get; set; }
    public RectTransform ReferenceRectTransform { get; set; }
    public string Url { get; private set; } = "";
    public bool CanGoBack { get { return m_HistoryIndex > 0; } }
    public bool CanGoForward { get { return m_HistoryIndex < m_History.Count - 1; } }
    public Color BackgroundColor { get; set; } = Color.white;
    public float Alpha { get; set; } = 1f;
    /// <summary>Whether the view is shown.</summary>
    public bool Visible { get; private set; }

    /// <summary>Takes the frame from ReferenceRectTransform's screen rectangle when one is set.</summary>
    public void UpdateFrame()
    {
        if (ReferenceRectTransform == null) return;
        var corners = new Vector3[4];
        ReferenceRectTransform.GetWorldCorners(corners);
        Frame = new Rect(corners[0].x, Screen.height - corners[2].y, corners[2].x - corners[0].x, corners[2].y - corners[0].y);
    }

    public void Load(string url) { Load(url, false); }
    public void Load(string url, bool skipEncoding)
    {
        if (string.IsNullOrEmpty(url))
        {
            OnPageErrorReceived?.Invoke(this, -1, "The URL is empty.");
            return;
        }
        foreach (string scheme in m_Schemes)
        {
            if (url.StartsWith(scheme + "://", StringComparison.OrdinalIgnoreCase))
            {
                OnMessageReceived?.Invoke(this, new UniWebViewMessage(url));
                return;
            }
        }
        // A load after GoBack drops the forward entries: with history [a, b, c] at index 0,
        // loading d leaves [a, d] at index 1.
        if (m_HistoryIndex < m_History.Count - 1) m_History.RemoveRange(m_HistoryIndex + 1, m_History.Count - m_HistoryIndex - 1);
        m_History.Add(url);
        m_HistoryIndex = m_History.Count - 1;
        m_Html = "";
        Navigate(url);
    }

    public void LoadHTMLString(string htmlString, string baseUrl) { LoadHTMLString(htmlString, baseUrl, false); }
    public void LoadHTMLString(string htmlString, string baseUrl, bool skipEncoding)
    {
        m_Html = htmlString ?? "";
        // Adds no history entry, so a GoBack afterwards still steps back from the last URL given
        // to Load.
        Navigate(baseUrl ?? "");
    }

    void Navigate(string url)
    {
        Stop();
        Url = url;
        OnPageStarted?.Invoke(this, url);
        // OnPageFinished comes with status 200 one frame later, or at once on an inactive object,
        // which cannot start coroutines.
        if (isActiveAndEnabled) m_Loading = StartCoroutine(Finish(url));
        else OnPageFinished?.Invoke(this, 200, url);
    }
    IEnumerator Finish(string url)
    {
        yield return null;
        m_Loading = null;
        OnPageFinished?.Invoke(this, 200, url);
    }

    public void Reload() { Navigate(Url); }
    public void Stop()
    {
        // Cancels the pending Finish, so a navigation cut short by another never raises
        // OnPageFinished.
        if (m_Loading != null) StopCoroutine(m_Loading);
        m_Loading = null;
    }
    public void GoBack() { if (CanGoBack) Navigate(m_History[--m_HistoryIndex]); }
    public void GoForward() { if (CanGoForward) Navigate(m_History[++m_HistoryIndex]); }

    public bool Show() { return Show(false, UniWebViewTransitionEdge.None, 0.4f, null); }
    public bool Show(bool fade) { return Show(fade, UniWebViewTransitionEdge.None, 0.4f, null); }
    public bool Show(bool fade, UniWebViewTransitionEdge edge) { return Show(fade, edge, 0.4f, null); }
    public bool Show(bool fade, UniWebViewTransitionEdge edge, float duration) { return Show(fade, edge, duration, null); }
    public bool Show(bool fade, UniWebViewTransitionEdge edge, float duration, Action completionHandler)
    {
        // Fade, edge and duration are ignored: Visible changes and the handler runs at once, where
        // UniWebView runs it after the transition.
        Visible = true;
        completionHandler?.Invoke();
        return true;
    }

    public bool Hide() { return Hide(false, UniWebViewTransitionEdge.None, 0.4f, null); }
    public bool Hide(bool fade) { return Hide(fade, UniWebViewTransitionEdge.None, 0.4f, null); }
    public bool Hide(bool fade, UniWebViewTransitionEdge edge) { return Hide(fade, edge, 0.4f, null); }
    public bool Hide(bool fade, UniWebViewTransitionEdge edge, float duration) { return Hide(fade, edge, duration, null); }
    public bool Hide(bool fade, UniWebViewTransitionEdge edge, float duration, Action completionHandler)
    {
        Visible = false;
        completionHandler?.Invoke();
        return true;
    }

    public bool AnimateTo(Rect frame, float duration) { return AnimateTo(frame, duration, 0f, null); }
    public bool AnimateTo(Rect frame, float duration, float delay) { return AnimateTo(frame, duration, delay, null); }
    public bool AnimateTo(Rect frame, float duration, float delay, Action completionHandler)
    {
        // The frame jumps at once; duration and delay are ignored and the handler runs now.
        Frame = frame;
        completionHandler?.Invoke();
        return true;
    }

    /// <summary>Kept for the pages to come; no script runs here, so the handler hears success with no data.</summary>
    public void AddJavaScript(string jsString) { AddJavaScript(jsString, null); }
    public void AddJavaScript(string jsString, Action<UniWebViewNativeResultPayload> completionHandler)
    {
        m_Scripts.Add(jsString);
        completionHandler?.Invoke(new UniWebViewNativeResultPayload("0", ""));
    }
    public void EvaluateJavaScript(string jsString) { EvaluateJavaScript(jsString, null); }
    public void EvaluateJavaScript(string jsString, Action<UniWebViewNativeResultPayload> completionHandler)
    {
        // No script runs, so every call reports success ("0") with empty data.
        completionHandler?.Invoke(new UniWebViewNativeResultPayload("0", ""));
    }
    /// <summary>
    /// Gives only what LoadHTMLString set; after a Load it is empty.
    /// </summary>
    public void GetHTMLContent(Action<string> handler) { handler?.Invoke(m_Html); }

    public void AddUrlScheme(string scheme) { if (!m_Schemes.Contains(scheme)) m_Schemes.Add(scheme); }
    public void RemoveUrlScheme(string scheme) { m_Schemes.Remove(scheme); }
    public void AddSslExceptionDomain(string domain) { if (!m_SslExceptionDomains.Contains(domain)) m_SslExceptionDomains.Add(domain); }
    public void RemoveSslExceptionDomain(string domain) { m_SslExceptionDomains.Remove(domain); }
    public void AddPermissionTrustDomain(string domain) { if (!m_PermissionTrustDomains.Contains(domain)) m_PermissionTrustDomains.Add(domain); }
    public void RemovePermissionTrustDomain(string domain) { m_PermissionTrustDomains.Remove(domain); }
    public void SetHeaderField(string key, string value) { if (value == null) m_Headers.Remove(key); else m_Headers[key] = value; }
    public void SetUserAgent(string agent) { m_UserAgent = agent; }
    public string GetUserAgent() { return m_UserAgent; }

    /// <summary>
    /// These settings are only stored; nothing in this view reads them.
    /// </summary>
    public void SetOpenLinksInExternalBrowser(bool flag) { m_Settings["OpenLinksInExternalBrowser"] = flag; }
    public void SetShowSpinnerWhileLoading(bool flag) { m_Settings["ShowSpinnerWhileLoading"] = flag; }
    public void SetSpinnerText(string text) { m_Settings["SpinnerText"] = text; }
    public void SetHorizontalScrollBarEnabled(bool enabled) { m_Settings["HorizontalScrollBar"] = enabled; }
    public void SetVerticalScrollBarEnabled(bool enabled) { m_Settings["VerticalScrollBar"] = enabled; }
    public void SetBouncesEnabled(bool enabled) { m_Settings["Bounces"] = enabled; }
    public void SetZoomEnabled(bool enabled) { m_Settings["Zoom"] = enabled; }
    public void SetBackButtonEnabled(bool enabled) { m_Settings["BackButton"] = enabled; }
    public void SetUseWideViewPort(bool flag) { m_Settings["UseWideViewPort"] = flag; }
    public void SetLoadWithOverviewMode(bool flag) { m_Settings["LoadWithOverviewMode"] = flag; }
    public void SetImmersiveModeEnabled(bool enabled) { m_Settings["ImmersiveMode"] = enabled; }
    public void SetShowToolbar(bool show) { SetShowToolbar(show, false, true, false); }
    public void SetShowToolbar(bool show, bool animated) { SetShowToolbar(show, animated, true, false); }
    public void SetShowToolbar(bool show, bool animated, bool onTop) { SetShowToolbar(show, animated, onTop, false); }
    public void SetShowToolbar(bool show, bool animated, bool onTop, bool adjustInset) { m_Settings["Toolbar"] = show; m_Settings["ToolbarOnTop"] = onTop; }
    public void SetToolbarDoneButtonText(string text) { m_Settings["ToolbarDoneButtonText"] = text; }
    public void SetWindowUserResizeEnabled(bool enabled) { m_Settings["WindowUserResize"] = enabled; }
    public void SetAllowFileAccessFromFileURLs(bool flag) { m_Settings["AllowFileAccessFromFileURLs"] = flag; }
    public void CleanCache() { }
    /// <summary>There is no printer; nothing happens.</summary>
    public void Print() { }

    public static void SetAllowAutoPlay(bool flag) { s_GlobalSettings["AllowAutoPlay"] = flag; }
    public static void SetAllowInlinePlay(bool flag) { s_GlobalSettings["AllowInlinePlay"] = flag; }
    public static void SetJavaScriptEnabled(bool enabled) { s_GlobalSettings["JavaScriptEnabled"] = enabled; }
    public static void SetAllowJavaScriptOpenWindow(bool flag) { s_GlobalSettings["AllowJavaScriptOpenWindow"] = flag; }
    public static void SetWebContentsDebuggingEnabled(bool enabled) { s_GlobalSettings["WebContentsDebugging"] = enabled; }
    public static void ClearHttpAuthUsernamePassword(string host, string realm) { }

    public static void ClearCookies() { s_Cookies.Clear(); }
    /// <summary>Keeps the cookie's first "key=value" pair for the URL's host.</summary>
    public static void SetCookie(string url, string cookie) { SetCookie(url, cookie, false); }
    public static void SetCookie(string url, string cookie, bool skipEncoding)
    {
        // Attributes after the first ';', such as Path or Expires, are dropped, and a pair with no
        // name is ignored.
        string pair = (cookie ?? "").Split(';')[0];
        int eq = pair.IndexOf('=');
        if (eq <= 0) return;
        string host = HostOf(url);
        if (!s_Cookies.TryGetValue(host, out var jar)) s_Cookies[host] = jar = new Dictionary<string, string>();
        jar[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
    }
    public static string GetCookie(string url, string key) { return GetCookie(url, key, false); }
    public static string GetCookie(string url, string key, bool skipEncoding)
    {
        return s_Cookies.TryGetValue(HostOf(url), out var jar) && jar.TryGetValue(key, out string v) ? v : "";
    }
    static string HostOf(string url)
    {
        return Uri.TryCreate(url, UriKind.Absolute, out Uri u) ? u.Host : url ?? "";
    }
}

public enum UniWebViewTransitionEdge { None = 0, Top = 1, Left = 2, Bottom = 3, Right = 4 }
