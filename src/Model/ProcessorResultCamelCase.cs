using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Same fields as ProcessorResult but with lowercase names, so the default serialized JSON keys
    /// come out camelCase.
    /// </summary>
    [Serializable]
    public class ProcessorResultCamelCase
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool success { get; set; }      
        /// <summary>
        /// 提示信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回码
        /// </summary>
        public int returnCode { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public object data { get; set; }
    }
}
