using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Envelope for service replies; body is typed by T, while ok and status describe the request
    /// outcome.
    /// </summary>
    [Serializable]
    public class RequestResult<T>
    {
        /// <summary>
        /// body(结果对象)
        /// </summary>
        public T body { get; set; }
        /// <summary>
        /// ok(是否成功)
        /// </summary>
        public bool ok { get; set; }
        /// <summary>
        /// status(请求状态)
        /// </summary>
        public AuthStatus status { get; set; }
    }
}
