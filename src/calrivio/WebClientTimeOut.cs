using System;
using System.Net;

namespace calrivio
{
    /// <summary>
    /// A WebClient whose requests give up after Timeout milliseconds instead of WebClient's 100 s.
    /// </summary>
    public class WebClientTimeOut : WebClient
    {
        public int Timeout = 10000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request != null)
            {
                request.Timeout = Timeout;
            }
            return request;
        }
    }
}
