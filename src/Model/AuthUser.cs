using System;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Account details returned at login. The createTime, lastLoginTime and updateTime fields are
    /// longs, not DateTime, so they need conversion before display.
    /// </summary>
    [Serializable]
    public class AuthUser
    {
        /// <summary>
        /// 账户是否生效
        /// </summary>
        public bool activated { get; set; }

        /// <summary>
        /// 企业Id
        /// </summary>
        public string companyId { get; set; }

        /// <summary>
        /// 账户创建时间
        /// </summary>
        public long createTime { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 最后登录IP
        /// </summary>
        public string lastLoginIP { get; set; }

        /// <summary>
        /// 最后登录时间
        /// </summary>
        public long lastLoginTime { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string loginName { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string nickName { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// Account last update time, held as a long like createTime.
        /// </summary>
        public long updateTime { get; set; }

        /// <summary>
        /// 账号(id)
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// 账户类型
        /// </summary>
        public string userType { get; set; }
    }
}
