/*
 * Stores the last remote host per user through the .NET application settings system, with an empty
 * string as default.
 */
using System;
using System.Configuration;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 服务器发布的用户设置保存类
    /// </summary>
    internal class ServerReleaseSetting : ApplicationSettingsBase
    {
        /// <summary>
        /// 远程主机
        /// </summary>
        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("")]
        public String RemoteHost
        {
            // The cast assumes the stored value is a string.
            get { return (string)this["RemoteHost"]; }
            set { this["RemoteHost"] = value; }
        }
    }
}
