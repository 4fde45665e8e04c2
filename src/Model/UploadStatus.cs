using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Status block of an upload reply, field for field the same as AuthStatus; returnCode is text.
    /// </summary>
    [Serializable]
    public class UploadStatus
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
