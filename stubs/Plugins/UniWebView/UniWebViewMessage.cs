// Stand-in for the UniWebView plug-in's message type (a "uniwebview://" URL sent by the page).
public struct UniWebViewMessage
{
}
