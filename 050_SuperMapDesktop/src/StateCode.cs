/*
 * Numbers status codes: 1000 for success, the 2000s for user and password errors, and 3000 up for
 * exceptions.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态码
    /// </summary>
    internal enum StateCode
    {
        None = 0,
        Success = 1000,
        UserNoExisting=2001,
        ErrorPassword = 2002,
        ErrorUserNotActivate = 2028,
        Exception = 3000,
        /// <summary>
        /// Implicitly takes 3001.
        /// </summary>
        WrongUrl
    }
}
