/*
 * Turns a raw login response string into a state code, a success flag and a localized message. A
 * string that WebAPI.IsSuccessResult accepts gives Success with an empty message. Otherwise the
 * exact strings "2001", "2002" and "2028" map to their own state and resource text. Everything
 * else maps to Exception. All three values are set in the constructor and are read-only after
 * that.
 */
using System;
using System.Xml.Serialization;


namespace SuperMap.Desktop
{
    internal class ResponseMessage
    {
        /// <summary>
		/// 状态代码
		/// </summary>
        private StateCode m_stateCode;
        public StateCode StateCode
        {
            get { return this.m_stateCode; }
        }

        /// <summary>
		/// 返回操作是否成功
		/// </summary>
        private bool m_isSuccess;
        public bool IsSuccess
        {
            get { return this.m_isSuccess; }
        }

        /// <summary>
		/// 返回结果信息
		/// </summary>
        private string m_message;
        public string Message
        {
            get { return this.m_message; }
        }

        /// <summary>
		/// 登录操作结果信息
		/// </summary>
		/// <param name="response">结果返回码</param>
        public ResponseMessage(string response)
        {
            // These defaults hold only until one of the branches below overwrites them. Every path
            // sets the state again.
            this.m_stateCode = StateCode.None;
            this.m_isSuccess = false;
            this.m_message = string.Empty;

            // An empty string skips the success check entirely and falls through to the failure
            // handling.
            if (response.Length > 0 && WebAPI.IsSuccessResult(response))
            {
                this.m_stateCode = StateCode.Success;
                this.m_isSuccess = true;
                return;
            }

            // On failure the state starts as Exception and is then narrowed by the exact-match
            // checks. For example, "2002" becomes ErrorPassword with the Error2002 text.
            this.m_isSuccess = false;
            this.m_stateCode = StateCode.Exception;

            if (response == "2001")
            {
                this.m_stateCode = StateCode.UserNoExisting;
                this.m_message = Properties.CoreResources.String_UserLogin_Error2001;
            }
            else if (response == "2002")
            {
                this.m_stateCode = StateCode.ErrorPassword;
                this.m_message = Properties.CoreResources.String_UserLogin_Error2002;
            }
            else if (response == "2028")
            {
                this.m_stateCode = StateCode.ErrorUserNotActivate;
                this.m_message = Properties.CoreResources.String_UserLogin_Error2028;
            }
            else
            {
                // Any other string ends here, including the empty string. For example, "2003" gets
                // Exception and the generic login exception message.
                this.m_stateCode = StateCode.Exception;
                this.m_message = Properties.CoreResources.String_UserLogin_Exception;
            }
        }
    }
}
