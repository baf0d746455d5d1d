// Stand-in for the UniWebView plug-in's result payload of a native call.
public class UniWebViewNativeResultPayload
{
}
