// Stand-in for the UniWebView plug-in's result payload of a native call: a result code ("0" is
// success) and its data.
public class UniWebViewNativeResultPayload
{
    public string identifier;
    public string resultCode;
    public string data;

    public UniWebViewNativeResultPayload() { }
    public UniWebViewNativeResultPayload(string resultCode, string data) { this.resultCode = resultCode; this.data = data; }
}
