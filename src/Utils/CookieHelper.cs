using System;
using System.Runtime.InteropServices;
using System.Text;

namespace NOTE_MAIN.Utils
{
    public static class CookieHelper
    {
        /// <summary>
        /// 检索Cookie 扩展简介
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InternetGetCookieEx(string pchURL, string pchCookieName, StringBuilder pchCookieData, ref uint pcchCookieData, int dwFlags, IntPtr lpReserved);

        /// <summary>
        /// 设置Cookies 扩展简介
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int InternetSetCookieEx(string lpszURL, string lpszCookieName, string lpszCookieData, int dwFlags, IntPtr dwReserved);

        [DllImport("Kernel32.dll")]
        private extern static int FormatMessage(int flag, ref IntPtr source, int msgid, int langid, ref string buf, int size, ref IntPtr args);

        /// <summary>
        /// Cookie 域
        /// </summary>
        public static String CookieDomain = "http://localhost";


        /// <summary>
        /// 获取 Cookies
        /// </summary>
        /// <param name="url">从该url中获取cookie</param>
        public static string GetCookies(string url)
        {
            // Starts with a 256-character buffer; on failure the API writes the required size into
            // length, and the retry uses that size.
            uint length = 256;//cookieData 的长度
            StringBuilder cookieData = new StringBuilder((int)length);

            // Flag 0x40 asks for HttpOnly cookies as well.
            if (!InternetGetCookieEx(url, null, cookieData, ref length, 0x00000040, IntPtr.Zero))
            {
                cookieData = new StringBuilder((int)length);
                if (!InternetGetCookieEx(url, null, cookieData, ref length, 0x00000040, IntPtr.Zero))
                    return null;
            }
            return cookieData.ToString();
        }

        /// <summary>
        /// 获取Cookies中键值的值
        /// </summary>
        /// <param name="url">从该url中获取cookie</param>
        /// <param name="cookieKey">cookies中的键值名称</param>
        /// <returns></returns>
        public static string GetCookies(string url, string cookieKey)
        {
            var cookieKeyValue = string.Empty;

            var cookies = GetCookies(url);
            if (!string.IsNullOrEmpty(cookies))
            {
                var keyValues = cookies.Split(';');
                foreach (var keyValue in keyValues)
                {
                    // Only the cookie named exactly cookieKey matches, so "id" does not match "idx".
                    if (!String.IsNullOrEmpty(keyValue) && keyValue.Trim().StartsWith(cookieKey + "="))
                    {
                        // Everything after the first '=' is the value, so a value containing '='
                        // (base64 padding) is kept whole.
                        cookieKeyValue = keyValue.Trim().Split(new char[] { '=' }, 2)[1];
                    }
                }
            }
            return cookieKeyValue;
        }

        /// <summary>
        /// 设置 Cookies
        /// </summary>
        /// <param name="url">设置cookie到该 URL</param>
        /// <param name="cookieName">cookie name</param>
        /// <param name="cookieData">cookie 值</param>
        /// <param name="expiresDate">过期时间 DateTime</param>
        public static int SetCookies(string url, string cookieName, string cookieData, DateTime expiresDate)
        {
            // The "r" format gives the RFC1123 date form required for the expires attribute.
            cookieData = string.Format("{0}={1};path=/;expires={2}", cookieName, cookieData, expiresDate.ToString("r"));


            // Returns the raw API result; zero means failure and GetErrMsg can describe it.
            return InternetSetCookieEx(url, null, cookieData, 0x00000040, IntPtr.Zero);
        }


        /// <summary>
        /// 返回错误描述字符串
        /// </summary>
        public static string GetErrMsg()
        {
            int err = Marshal.GetLastWin32Error();
            IntPtr HMODULE = IntPtr.Zero;
            string errMsg = null;
            // The flags ask the system to allocate the buffer, read system message text and ignore
            // inserts.
            FormatMessage(0x00001000 | 0x00000100 | 0x00000200, ref HMODULE, err, 0, ref errMsg, 255, ref HMODULE);//转换成字符串
            return errMsg;
        }
    }
}
