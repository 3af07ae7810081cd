/*
 * Extends WebClient so that all HTTP requests from one instance share a single cookie store,
 * sending cookies set by earlier responses with later requests.
 */
using System;
using System.Net;

namespace RakuRev
{
    /// <summary>
    /// ページが設定したCookieを次の取得にも送るWebClient
    /// </summary>
    public class CustomWebClient : WebClient
    {
        CookieContainer cookieContainer = new CookieContainer();

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            HttpWebRequest httpRequest = request as HttpWebRequest;
            // Requests that are not HTTP get no cookie store.
            if (httpRequest != null)
                httpRequest.CookieContainer = cookieContainer;
            return request;
        }
    }
}
