using System;
using System.Collections.Generic;

namespace NOTE_MAIN.Model
{
    /// <summary>
    /// Login response body that carries the issued token, the signed-in user and the department ids
    /// that user belongs to.
    /// </summary>
    [Serializable]
    public class AuthBody
    {
        /// <summary>
        /// 部门ids
        /// </summary>
        public List<string> departmentIds { get; set; }

        /// <summary>
        /// 认证(token)
        /// </summary>
        public string token { get; set; }

        /// <summary>
        /// 授权认证(user)
        /// </summary>
        public AuthUser user { get; set; }
    }
}
