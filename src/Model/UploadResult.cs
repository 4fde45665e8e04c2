using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Upload reply envelope; unlike RequestResult, body is always a plain string.
    /// </summary>
    [Serializable]
    public class UploadResult
    {
        /// <summary>
        /// body(返回结果)
        /// </summary>
        public string body { get; set; }
        /// <summary>
        /// ok(是否成功)
        /// </summary>
        public bool ok { get; set; }
        /// <summary>
        /// status(请求状态)
        /// </summary>
        public UploadStatus status { get; set; }
    }
}
