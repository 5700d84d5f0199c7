/*
 * Builds download progress text as a percentage and copies the length and modification time of a
 * download's HTTP response into a file-info holder.
 */
using System;
using System.Net;

namespace HMI.Utils
{
    /// <summary>
    /// Progress text and file facts for the downloads of RemoteFileAPI.
    /// </summary>
    public class SwFileCheckModel
    {
        public class UpdateFileInfoS
        {
            public long Length;
            public DateTime LastModified;
        }

        public static string DownloadFileForImage(int current, int total)
        {
            // The 100L makes the product a long, so large byte counts cannot overflow. For
            // example, 512 of 2048 gives "25%", and a total of 0 gives empty text.
            return total > 0 ? (current * 100L / total) + "%" : "";
        }

        public static void GetFileInfo(ref UpdateFileInfoS info, HttpWebResponse response)
        {
            info.Length = response.ContentLength;
            info.LastModified = response.LastModified;
        }
    }
}
