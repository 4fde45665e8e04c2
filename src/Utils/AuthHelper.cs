/*
 * Keeps one login for the whole process in static fields. Login posts the name and password as
 * JSON to the configured AuthUrl and, on an ok reply, stores the token and user; LoginOut clears
 * them. NetHelper reads IsAuth and Token for every request, so the login state decides the headers
 * of all later posts.
 */
using NOTE_MAIN.Model;
using Newtonsoft.Json;
using System;
using System.Configuration;

namespace NOTE_MAIN.Utils
{
    public static class AuthHelper
    {
        private static string authUrl = ConfigurationManager.AppSettings["AuthUrl"];

        private static bool isAuth = false;

        public static bool IsAuth
        {
            get
            {
                return isAuth;
            }
        }

        private static string token;

        public static string Token
        {
            get
            {
                return token;
            }
        }

        private static AuthUser authUser;

        public static AuthUser AuthUser
        {
            get
            {
                return authUser;
            }
        }

        public static ProcessorResult Login(string loginName, string password)
        {
            var result = new ProcessorResult
            {
                Success = false
            };

            // Rejected before any network call, without touching the stored state.
            if (string.IsNullOrEmpty(loginName) || string.IsNullOrEmpty(password))
            {
                result.Message = "请输入登录帐号和密码";
                return result;
            }

            try
            {
                var postData = JsonConvert.SerializeObject(new { loginName = loginName, password = password });
                // Post returns the exception message instead of throwing on a network failure, so
                // this text may not be JSON; the parse error then lands in the catch below and is
                // reported as a login failure.
                var response = NetHelper.Post(authUrl, postData, "utf-8", "application/json");
                if (string.IsNullOrEmpty(response))
                {
                    result.Message = "未获取到授权结果";
                    return result;
                }
                var auth = JsonConvert.DeserializeObject<RequestResult<AuthBody>>(response);
                if (auth == null)
                {
                    result.Message = "获取授权结果错误：" + auth;
                    return result;
                }

                if (!auth.ok)
                {
                    result.Message = "登录失败：" + auth.status.message;
                    return result;
                }

                // State changes only after every check passes, so a failed attempt leaves any
                // earlier login in place.
                isAuth = true;
                token = auth.body.token;
                authUser = auth.body.user;

                result.Success = true;
            }
            catch (Exception ex)
            {

                result.Message = "登录失败：" + ex.Message;
            }
            return result;
        }

        public static void LoginOut()
        {
            isAuth = false;
            token = null;
            authUser = null;
        }
    }
}
