/*
 * Wraps HTTP access for the application in static helpers: a wininet connectivity check, status
 * and existence probes, and downloads of a URL as text, lines, bytes or an image, plus reading
 * update-file details from a response. Each method builds and closes its own request, so calls
 * share no state and may run in any order. Failures mostly become sentinel results such as null,
 * 0, false or "0" rather than exceptions. The asynchronous variant hands its response to a
 * callback that checks a marker on the first line before reading the remaining lines. The byte
 * downloads compare the bytes received with the declared ContentLength.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Drawing;
using System.IO.Compression;
using System.Threading;
using System.Runtime.InteropServices;

namespace HMI.Utils
{
    /// <summary>
    /// 处理下载服务器文件的类
    /// </summary>
    class RemoteFileAPI
    {
        #region 访问网络函数库
        /// <summary>
        /// 获取网络状态
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(int Description, int ReservedValue);
        /// <summary>
        /// 获取网络状态
        /// </summary>
        public static bool InternetGetConnectedState()
        {
            // Both arguments are passed by value as zero, so only the returned boolean carries
            // information; the connection flags are not read back.
            int Description = 0;
            int ReservedValue = 0;

            return InternetGetConnectedState(Description, ReservedValue);
        }
        /// <summary>
        /// 获取URL的状态
        /// </summary>
        public static string GetWebStatusCode(object url, int timeout)
        {
            HttpWebRequest req = null;
            HttpWebResponse res = null;
            // Stays "0" when the request fails without an HTTP response, such as on a timeout or a
            // refused connection; exception types other than WebException propagate to the caller.
            string statecode = "0";
            try
            {
                req = WebRequest.Create(url.ToString()) as HttpWebRequest;
                req.Timeout = timeout;
                res = req.GetResponse() as HttpWebResponse;
                // A successful response yields the numeric code as text, e.g. "200".
                statecode = ((int)res.StatusCode).ToString();
            }
            catch (WebException ex)
            {
                WebExceptionStatus status = ex.Status;
                if (status == WebExceptionStatus.ProtocolError)
                {
                    // On an error status the text is the enum name rather than its number, so a
                    // 404 yields "NotFound" while success above yields "200"; callers comparing
                    // the result must expect both forms.
                    statecode = (((HttpWebResponse)ex.Response).StatusCode).ToString();
                }

            }
            finally
            {
                if (res != null) { res.Close(); }
                if (req != null) { req.Abort(); }
            }
            return statecode;
        }

        /// <summary>
        /// 串行获取URL内容并转换为字符数组
        /// </summary>
        /// <param name="strURL">URL</param>
        public static string[] getUrlFileToStringArray(object strURL)
        {
            // Returns null whenever getUrlFileToString fails; otherwise CRs are removed and the
            // text is split on LF, so "a\r\nb\tc\r\n" gives "a", "b c" and a final empty string.
            string st = getUrlFileToString(strURL);

            if (st != null)
            {

                st = st.Replace("\r", "");
                st = st.Replace("\t", " ");
                return st.Split('\n');
            }
            else { return null; }
        }
        /// <summary>
        /// 并行获取URL内容并转换为字符数组，异步调用效率很高，但是执行后无返回值
        /// </summary>
        /// <param name="strURL">URL</param>
        public static void GetUrlFileToStringArrayAsyn(object strURL)
        {
            // Returns as soon as the request is started; GetResponseCallback handles the response
            // on a pool thread and gets the request back through AsyncState.
            WebRequest WebRequestResource = HttpWebRequest.Create(strURL.ToString());
            WebRequestResource.Timeout = 5000;
            WebRequestResource.BeginGetResponse(new AsyncCallback(GetResponseCallback), WebRequestResource);
        }

        private static void GetResponseCallback(object asynchronousResult)
        {
            IAsyncResult result = (IAsyncResult)asynchronousResult;
            HttpWebRequest request = (HttpWebRequest)result.AsyncState;
            HttpWebResponse response;
            // An error status, a refused connection or a timeout throws here, on a pool thread.
            try { response = (HttpWebResponse)request.EndGetResponse(result); }
            catch { return; }
            // Only a 200 response is read; any other status that does not throw is ignored.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                try
                {
                    Stream responseStream = response.GetResponseStream();
                    StreamReader read = new StreamReader(responseStream, System.Text.Encoding.Default);
                    string strTemp = null;
                    string[] str = null;

                    // Caps the loop at 50 passes: the check sees 50, 49 … 0, so the 51st check
                    // closes the streams and returns; blank lines count too, since continue goes
                    // back through the check.
                    int count = 50;
                    strTemp = read.ReadLine();//第一行用于判断配置文件正确性
                    // Appending a space lets a null first line (an empty body) be tested without a
                    // NullReferenceException; a body whose first line lacks the marker takes the
                    // error branch.
                    if ((strTemp + " ").Contains("[BRIVENOR1.0]"))
                    {
                        Thread.Sleep(50);
                        while (true)
                        {
                            if (count-- == 0) //超时
                            {
                                responseStream.Close();
                                response.Close();
                                return;
                            }
                            // End of stream ends the loop normally and marks completion with " @".
                            if ((strTemp = read.ReadLine()) == null)
                            {
                                str = new string[1] { " @" };//表示下载完成
                                break;
                            }
                            else
                            {
                                if (strTemp == "") { continue; }
                                else//获得有效下载信息
                                {
                                    str = new string[1];
                                    str[0] = strTemp;
                                }
                            }
                        }


                    }
                    else
                    {//配置文件错误，增加错误提示行
                        str = new string[2];
                        // The error entry is two lines: the request URI after "@" and a message
                        // after " &".
                        str[0] = "@" + request.RequestUri;
                        str[1] = " &该文件配置错误!";

                    }
                    read.Close();
                    responseStream.Close();
                    response.Close();

                }
                catch
                {
                    string[] strArray = new string[2];
                    strArray[0] = "@" + "gg";
                    strArray[1] = " &" + "错误"; ;
                }

            }
        }

        /// <summary>
        /// 获取URL内容到字符串
        /// </summary>
        /// <param name="strURL">URL</param>
        public static string getUrlFileToString(object strURL)
        {
            //创建请求Http的对象，对URl字符串进行检查并规范化处理，产生一个HTTP的Uri对象
            WebRequest request = HttpWebRequest.Create(strURL.ToString());
            //HttpWebRequest 对象表示对 Internet 上的资源的请求
            HttpWebResponse response;
            Stream s;
            StreamReader sr;
            string strContent;
            try
            {
                //创建Http响应，利用Request发出HTTP请求，并等待一个Internet 资源的响应。调用 GetResponse 方法将请求发送到 Internet 资源
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception e)
            {
                // Any failure of the request, including an HTTP error status, is written to the
                // console and reported as null; exceptions while reading the body are not caught.
                Console.WriteLine(e);
                return null;
            }

            s = response.GetResponseStream();

            // Decodes with Encoding.Default, which on .NET Framework is the system's ANSI code
            // page.
            sr = new System.IO.StreamReader(s, System.Text.Encoding.Default);

            strContent = sr.ReadToEnd();

            sr.Close();

            response.Close();

            return strContent;
        }

        /// <summary>
        /// 获取URL文件大小大小
        /// </summary>
        /// <param name="url">URL</param>
        public static uint GetUrlFileContentLength(object url)
        {
            WebRequest request = HttpWebRequest.Create(url.ToString());
            WebResponse response;
            try { response = request.GetResponse(); }
            catch { return 0; }
            // ContentLength is -1 when the server sends no length, and the cast in the default
            // unchecked context turns that into 4294967295; a failed request returns 0 instead.
            uint length = (uint)response.ContentLength;
            response.Close();
            return length;
        }

        /// <summary>
        /// 获取URL文件内容到字节数组，带进度条的提示
        /// </summary>
        /// <param name="Url">URL</param>
        public static byte[] GetUrlFileToBytes(object Url,ref string errorInfo)
        {
            WebRequest request = HttpWebRequest.Create(Url.ToString());
            WebResponse response;
            Stream responseStream;
            try
            {
                //创建Http响应，利用Request发出HTTP请求，并等待一个Internet 资源的响应。调用 GetResponse 方法将请求发送到 Internet 资源
                response = request.GetResponse();
            }
            catch(Exception e)
            {
                errorInfo = "发生错误!";
                Console.WriteLine(e);
                return null;
            }
            // The int cast keeps -1 for an unknown length; that value feeds both the progress text
            // and the completeness check below.
            int fileLenth = (int)response.ContentLength;
            responseStream = response.GetResponseStream();
            MemoryStream memStream = new MemoryStream();
            // The body is read in 512-byte chunks, and the progress text is updated after each
            // chunk is stored.
            byte[] fileArray = new byte[512];
            int readLength;
            int curLength=0;

            while ((readLength = responseStream.Read(fileArray, 0, 512)) != 0)
            {
                memStream.Write(fileArray, 0, readLength);
                // After every chunk errorInfo is rewritten with the text from
                // SwFileCheckModel.DownloadFileForImage, then " &", then the received and total
                // sizes scaled by 0.0009537 and truncated, e.g. 51200 bytes gives 48; after a full
                // download it holds the last progress text, not an error.
                curLength += readLength;
                //process
               
                errorInfo = SwFileCheckModel.DownloadFileForImage(curLength,fileLenth)
                    + " &" + ((int)(curLength * 0.0009537)).ToString() + " /" + ((int)(fileLenth * 0.0009537)).ToString() + "KB";
            }
            byte[] tempByte = memStream.ToArray();
            memStream.Close();
            responseStream.Close();
            response.Close();
            // The body is accepted only when all of ContentLength arrived: for 10000 bytes, 9999
            // gives null. With no length (-1) any body passes, even an empty one.
            if (curLength >= fileLenth)
                return tempByte;
            else
                return null;
        }

       /// <summary>
       /// 获取URL文件内容到字节数组，带进度条的提示
       /// </summary>
       /// <param name="Url">URL</param>
        public static byte[] GetUrlFileToBytes(object Url,object logInfo,object updateBar)
        {
            // Same download as the progress overload, without reporting progress; a failed request
            // gives null with no error text.
            WebRequest request = HttpWebRequest.Create(Url.ToString());
            WebResponse response;
            Stream responseStream;
            try
            {
                //创建Http响应，利用Request发出HTTP请求，并等待一个Internet 资源的响应。调用 GetResponse 方法将请求发送到 Internet 资源
                response = request.GetResponse();
            }
            catch
            {
                return null;
            }
            int fileLenth = (int)response.ContentLength;
            responseStream = response.GetResponseStream();
            MemoryStream memStream = new MemoryStream();
            byte[] fileArray = new byte[512];
            int readLength;
            int curLength = 0;

            while ((readLength = responseStream.Read(fileArray, 0, 512)) != 0)
            {
                memStream.Write(fileArray, 0, readLength);
                curLength += readLength;
            }
            byte[] tempByte = memStream.ToArray();
            memStream.Close();
            responseStream.Close();
            response.Close();
            // Same acceptance rule as the overload above.
            if (curLength >= fileLenth)
                return tempByte;
            else
                return null;
        }
        /// <summary>
        /// 获取URL文件内容到字节数组，带进度条的提示
        /// </summary>
        /// <param name="Url">URL</param>
        public static byte[] GetUrlFileToBytes(object Url, object updateBar)
        {
            // Same download as the previous overload.
            WebRequest request = HttpWebRequest.Create(Url.ToString());
            WebResponse response;
            Stream responseStream;
            try
            {
                //创建Http响应，利用Request发出HTTP请求，并等待一个Internet 资源的响应。调用 GetResponse 方法将请求发送到 Internet 资源
                response = request.GetResponse();
            }
            catch
            {
                return null;
            }
            int fileLenth = (int)response.ContentLength;
            responseStream = response.GetResponseStream();
            MemoryStream memStream = new MemoryStream();
            byte[] fileArray = new byte[512];
            int readLength;
            int curLength = 0;

            while ((readLength = responseStream.Read(fileArray, 0, 512)) != 0)
            {
                memStream.Write(fileArray, 0, readLength);
                curLength += readLength;
            }
            byte[] tempByte = memStream.ToArray();
            memStream.Close();
            responseStream.Close();
            response.Close();
            // Same acceptance rule as the overload above.
            if (curLength >= fileLenth)
                return tempByte;
            else
                return null;
        }

        /// <summary>
        /// Sends a HEAD request with credentials through KnownHostReqManager and treats every
        /// status except 404 as existing; a failure that carries no HTTP response still throws.
        /// </summary>
        private static bool UrlIsExist(object url)
        {
            WebRequest request = KnownHostReqManager.createHttpWebRequest(new System.Uri(url.ToString()), true);

            HttpWebRequest wbup = ((HttpWebRequest)request);
            wbup.Credentials = new NetworkCredential("demo-user", "<PASSWORD>");
            wbup.Method = "HEAD";
            HttpWebResponse response;
            // A 404 comes as a WebException that carries the response.
            try { response = (HttpWebResponse)wbup.GetResponse(); }
            catch (WebException ex) when (ex.Response is HttpWebResponse) { response = (HttpWebResponse)ex.Response; }
            request.Abort();

            return response.StatusCode != HttpStatusCode.NotFound;
        }

        /// <summary>
        /// 获取URL图片
        /// </summary>
        /// <param name="picUrl">URL</param>
        public static Image GetPic(object picUrl)
        {

            WebRequest request = KnownHostReqManager.createHttpWebRequest(new System.Uri(picUrl.ToString()), true);

            HttpWebRequest wbup = ((HttpWebRequest)request);
            wbup.Credentials = new NetworkCredential("demo-user", "<PASSWORD>");
            // The image is buffered fully in memory because Image.FromStream needs its stream to
            // stay open for the image's lifetime, so this stream is not closed here.
            Stream sReader = new MemoryStream();
            try
            {
                //创建Http响应，利用Request发出HTTP请求，并等待一个Internet 资源的响应。调用 GetResponse 方法将请求发送到 Internet 资源
                WebResponse response = wbup.GetResponse();
                response.GetResponseStream().CopyTo(sReader);
                response.Close();
                request.Abort();
            }
            catch
            {
                // Any network failure yields null; a body that is not a valid image still throws
                // from Image.FromStream below.
                return null;
            }

            // CopyTo leaves the position at the end, so the stream is rewound before decoding.
            sReader.Position = 0;
            return Image.FromStream(sReader);
        }

        /// <summary>
        /// 查询远程文件是否存在
        /// </summary>
        /// <param name="fileUrl">远程文文件地址</param>
        public static bool RemoteFileExists(object fileUrl)
        {
            // A 3-second HEAD probe that bypasses the cache so each call asks the server; any
            // exception from the response, including a 404 or a timeout, gives false.
            WebRequest wr = HttpWebRequest.Create(fileUrl.ToString());
            wr.Timeout = 3000;
            wr.Method = "HEAD";
            wr.CachePolicy = new RequestCachePolicy(RequestCacheLevel.BypassCache);
            try
            {
                WebResponse ws = wr.GetResponse();
                ws.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// 获取URL文件信息
        /// </summary>
        /// <param name="url">URL</param>
        public static HMI.Utils.SwFileCheckModel.UpdateFileInfoS GetUpdateFileInfo(object url)
        {
            // Filled in by SwFileCheckModel.GetFileInfo from the response.
            HMI.Utils.SwFileCheckModel.UpdateFileInfoS updatefileinfo = new HMI.Utils.SwFileCheckModel.UpdateFileInfoS();
            WebRequest wr = HttpWebRequest.Create(url.ToString());
            HttpWebResponse response;
            try
            {
                //创建Http响应，利用Request发出HTTP请求，并等待一个Internet 资源的响应。调用 GetResponse 方法将请求发送到 Internet 资源

                response = (HttpWebResponse)wr.GetResponse();
                HMI.Utils.SwFileCheckModel.GetFileInfo(ref updatefileinfo, response);

            }
            catch
            {
                // Every failure, including one inside GetFileInfo, shows a modal message box on
                // the calling thread before null is returned.
                System.Windows.Forms.MessageBox.Show("网络连接失败或服务器异常或服务器文件地址不正确");
                return null;
            }

            return updatefileinfo;
        }
        #endregion
    }
}
