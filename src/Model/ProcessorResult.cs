using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Result with PascalCase names; the properties match ProcessorResultCamelCase but the
    /// serialized key names differ.
    /// </summary>
    [Serializable]
    public class ProcessorResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }      
        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 返回码
        /// </summary>
        public int ReturnCode { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public object Data { get; set; }
    }
}
