// Stand-in for the UniWebView plug-in's web view component and its delegate types; it shows no
// web page.
using UnityEngine;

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
}
