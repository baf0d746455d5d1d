// Stand-in for the UniWebView plug-in's message type: a "scheme://path?key=value&..." URL that a
// page opened, split into its parts.
using System;
using System.Collections.Generic;

/// <summary>
/// Splits the URL into Scheme, unescaped Path and Args; a repeated key keeps its last value, and a
/// key without '=' gets an empty string.
/// </summary>
public struct UniWebViewMessage
{
    public string RawMessage { get; private set; }
    public string Scheme { get; private set; }
    public string Path { get; private set; }
    public Dictionary<string, string> Args { get; private set; }

    public UniWebViewMessage(string rawMessage) : this()
    {
        RawMessage = rawMessage;
        Args = new Dictionary<string, string>();
        int sep = rawMessage.IndexOf("://", StringComparison.Ordinal);
        Scheme = sep < 0 ? "" : rawMessage.Substring(0, sep);
        string rest = sep < 0 ? rawMessage : rawMessage.Substring(sep + 3);
        int q = rest.IndexOf('?');
        Path = Uri.UnescapeDataString(q < 0 ? rest : rest.Substring(0, q));
        if (q < 0) return;
        foreach (string pair in rest.Substring(q + 1).Split('&'))
        {
            if (pair.Length == 0) continue;
            int eq = pair.IndexOf('=');
            string k = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
            Args[k] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
        }
    }
}
