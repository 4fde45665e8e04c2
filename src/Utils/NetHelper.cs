/*
 * Sends HTTP POST requests and reports connectivity. Post encodes a string body and PostForm
 * builds a multipart/form-data body in memory. Both hand the bytes to PostBytes, which adds the
 * token from AuthHelper when one is held and decodes the reply with the request's encoding.
 * Neither public method throws: on failure it returns the exception message in place of the
 * response text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NOTE_MAIN.Model;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;

namespace NOTE_MAIN.Utils
{
    public static class NetHelper
    {

        /// <summary>
        /// 确定网络连接
        /// 注意，此函数在网络断开时延迟较长！
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);
        /// <summary>
        /// 确定是否联网
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectInternet()
        {
            int Description = 0;
            return InternetGetConnectedState(Description, 0);
        }

        public static string Post(string url, string postData, string encodeType, string contentType = "application/x-www-form-urlencoded")
        {
            string strResult = null;
            try
            {
                // An unknown encoding name throws here. That error, like network errors and
                // non-success statuses that GetResponse raises as WebException, comes back as the
                // message string.
                var postEncoding = Encoding.GetEncoding(encodeType);
                byte[] postDataBytes = postEncoding.GetBytes(postData);
                strResult = PostBytes(url, postDataBytes, contentType, postEncoding);
            }
            catch (Exception e)
            {
                strResult = e.Message;
            }

            return strResult;
        }

        /// <summary>
        /// multipart/form-data 提交：每个文本项一段，每个文件项一段
        /// </summary>
        public static string PostForm(string url, List<FormItem> formItems, string encodeType = "utf-8")
        {
            string strResult = null;
            try
            {
                var postEncoding = Encoding.GetEncoding(encodeType);
                // The boundary is the current tick count in hex, so ticks of 255 would give
                // ----ff; it must not occur inside any part's content.
                string boundary = "----" + DateTime.Now.Ticks.ToString("x");
                var body = new MemoryStream();
                foreach (var item in formItems)
                {
                    // File parts carry a filename and an octet-stream type, with the content
                    // copied after the blank line; text parts put the value straight after it.
                    // Each part then gets a CRLF, and the body ends with the boundary followed by
                    // --.
                    string header = item.IsFile
                        ? string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, item.Key, item.FileName)
                        : string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", boundary, item.Key, item.Value);
                    byte[] headerBytes = postEncoding.GetBytes(header);
                    body.Write(headerBytes, 0, headerBytes.Length);
                    if (item.IsFile)
                    {
                        // Copies from the stream's current position, so a stream already read to
                        // its end adds no bytes.
                        item.FileContent.CopyTo(body);
                    }
                    byte[] lineEnd = postEncoding.GetBytes("\r\n");
                    body.Write(lineEnd, 0, lineEnd.Length);
                }
                byte[] endBytes = postEncoding.GetBytes("--" + boundary + "--\r\n");
                body.Write(endBytes, 0, endBytes.Length);
                strResult = PostBytes(url, body.ToArray(), "multipart/form-data; boundary=" + boundary, postEncoding);
            }
            catch (Exception e)
            {
                strResult = e.Message;
            }

            return strResult;
        }

        private static string PostBytes(string url, byte[] postDataBytes, string contentType, Encoding postEncoding)
        {
            HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(url);
            webRequest.Method = "POST";
            // The token is sent as the bare Authorization value with no scheme prefix; until Login
            // succeeds no header is added.
            if (AuthHelper.IsAuth)
            {
                webRequest.Headers.Add("Authorization", AuthHelper.Token);
            }
            webRequest.ContentType = contentType;
            webRequest.ContentLength = postDataBytes.Length;
            using (Stream stream = webRequest.GetRequestStream())
            {
                stream.Write(postDataBytes, 0, postDataBytes.Length);
            }

            using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
            using (StreamReader sr = new StreamReader(webResponse.GetResponseStream(), postEncoding))
            {
                // The reply is decoded with the request's encoding, not with any charset the
                // server declares.
                return sr.ReadToEnd();
            }
        }
    }
}
