using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Status block of a service reply. Every field is a string, including returnCode, so numeric
    /// codes must be compared as text.
    /// </summary>
    [Serializable]
    public class AuthStatus
    {
        /// <summary>
        /// description(描述)
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// message(消息内容)
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// path
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// returnCode(返回码)
        /// </summary>
        public string returnCode { get; set; }
        /// <summary>
        /// serviceCode
        /// </summary>
        public string serviceCode { get; set; }
        /// <summary>
        /// time(时间)
        /// </summary>
        public string time { get; set; }
    }
}
