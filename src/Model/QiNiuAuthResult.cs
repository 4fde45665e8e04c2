using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Upload grant from the service: token, target address and the prefix for object keys.
    /// </summary>
    [Serializable]
    public class QiNiuAuthResult
    {
        /// <summary>
        /// 文件上传的前缀
        /// </summary>
        public string keyPrefix { get; set; }

        /// <summary>
        /// 上传的token
        /// </summary>
        public string token { get; set; }

        /// <summary>
        /// 上传的地址
        /// </summary>
        public string uploadUrl { get; set; }
    }
}
