// Stand-in for the vendor library's HTTP helper: URL joining and a plain file download.
using System.Net;

namespace XZLIB
{
    public static class HttpIO
    {
        /// <summary>
        /// The URL or path with a trailing '/'.
        /// </summary>
        public static string PathSplit(string path)
        {
            return path.EndsWith("/") ? path : path + "/";
        }

        public static void DownFile(string url, string localPath)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, localPath);
            }
        }
    }
}
