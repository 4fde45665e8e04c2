using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Cached upload token; createTime records when it was fetched so its age can be checked.
    /// </summary>
    [Serializable]
    public class QiNiuToken
    {
        /// <summary>
        /// 文件上传的前缀
        /// </summary>
        public string preFix { get; set; }

        /// <summary>
        /// 七牛的token
        /// </summary>
        public string token { get; set; }

        /// <summary>
        /// token获取时间
        /// </summary>
        public DateTime createTime { get; set; }
    }
}
