// Stand-in for Unity's UnityEngine.WWWForm: the fields of a form, encoded as
// application/x-www-form-urlencoded for UnityWebRequest.Post.
using System;
using System.Text;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly StringBuilder m_Body = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (m_Body.Length > 0) m_Body.Append('&');
            m_Body.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? string.Empty));
        }

        public byte[] data { get { return Encoding.UTF8.GetBytes(m_Body.ToString()); } }
    }
}
