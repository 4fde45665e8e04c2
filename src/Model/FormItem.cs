/*
 * Holds one form field, either a plain key/value pair or a file upload whose stream and name go
 * together; IsFile decides which by the stream's length.
 */
using System;
using System.IO;

namespace NOTE_MAIN.Model
{
    [Serializable]
    public class FormItem
    {
        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 是否是文件
        /// </summary>
        public bool IsFile
        {
            get { 
                // A null or zero-length stream means a text field, so FileName is not checked; a
                // non-empty stream without a FileName throws instead of returning.
                if (FileContent == null || FileContent.Length == 0)
                    return false; 
                if (FileContent != null && FileContent.Length > 0 && string.IsNullOrEmpty(FileName))
                    throw new Exception("上传文件时 FileName 属性值不能为空");
                return true;
            }
        }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件流
        /// </summary>
        public Stream FileContent { get; set; }
    }
}
