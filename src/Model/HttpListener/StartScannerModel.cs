using System;

namespace NOTE_MAIN.Model.HttpListener
{
    /// <summary>
    /// Start parameters for uploading with a storage token and key prefix.
    /// </summary>
    [Serializable]
    public class StartScannerModel
    {
        /// <summary>
        /// 文件上传前缀
        /// </summary>
        public string keyPrefix { get; set; }

        /// <summary>
        /// 上传token
        /// </summary>
        public string token { get; set; }

        /// <summary>
        /// 上传URL
        /// </summary>
        public string uploadUrl { get; set; }
    }
}
