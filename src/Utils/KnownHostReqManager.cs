/*
 * Creates an HTTP request for the address with keep-alive set as asked, without sending it.
 */
using System;
using System.Net;

namespace HMI.Utils
{
    public static class KnownHostReqManager
    {
        public static WebRequest createHttpWebRequest(Uri uri, bool keepAlive)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.KeepAlive = keepAlive;
            return request;
        }
    }
}
