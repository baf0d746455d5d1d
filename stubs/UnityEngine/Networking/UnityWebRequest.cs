// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest: real HTTP through HttpClient. The
// request runs in the background; its operation completes on a later frame of the stand-in's loop.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get { return responseCode >= 400; } }
        /// <summary>Seconds before the request is given up; 0 waits as long as it takes.</summary>
        public int timeout { get; set; }

        public UnityWebRequest(string url) : this(url, "GET") { }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

        public void SetRequestHeader(string name, string value) { m_Headers[name] = value; }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var www = new UnityWebRequest(uri, "POST") { uploadHandler = new UploadHandlerRaw(formData.data), downloadHandler = new DownloadHandlerBuffer() };
            www.SetRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            return www;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // Each call here starts another send, unlike Unity, which throws
            // InvalidOperationException when a request is sent a second time.
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            Task send = Task.Run(Send);
            EngineLoop.AddPending(() =>
            {
                if (!send.IsCompleted) return false;
                isDone = true;
                op.SetDone();
                return true;
            });
            return op;
        }

        async Task Send()
        {
            try
            {
                var request = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler != null) request.Content = new ByteArrayContent(uploadHandler.data ?? new byte[0]);
                foreach (var h in m_Headers)
                {
                    if (request.Content != null && h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                    {
                        request.Content.Headers.Remove(h.Key);
                        request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                    else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                var cancel = new System.Threading.CancellationTokenSource();
                if (timeout > 0) cancel.CancelAfter(timeout * 1000);
                using (HttpResponseMessage response = await s_Client.SendAsync(request, cancel.Token))
                {
                    responseCode = (long)response.StatusCode;
                    byte[] body = await response.Content.ReadAsByteArrayAsync();
                    if (downloadHandler != null) downloadHandler.Received(body);
                    if (responseCode >= 400) error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e.GetBaseException().Message;
            }
        }

        /// <summary>
        /// Dispose is empty in this stub, while Unity's frees the request and by default also
        /// disposes its attached handlers.
        /// </summary>
        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }
}
