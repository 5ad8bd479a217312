using System;
using System.IO;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The signed-in user and the sign-in choices (save password, sign in at start), kept in the
    /// user's file beside the configuration.
    /// </summary>
    internal static class UserConfig
    {
        /// <summary>The file of the sign-in choices.</summary>
        internal static readonly string s_UserConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Configuration/SuperMap.Desktop.UserConfig.xml");

        /// <summary>The file of the user (name, password and cookie, written through User.SerializeToFile).</summary>
        internal static readonly string UserDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Configuration/SuperMap.Desktop.User.dat");

        private static User m_user;

        static UserConfig()
        {
            try
            {
                if (File.Exists(s_UserConfigFile))
                {
                    XmlDocument document = new XmlDocument();
                    document.Load(s_UserConfigFile);
                    XmlElement root = document.DocumentElement;
                    IsSavePassword = root.GetAttribute("savePassword").Equals("true", StringComparison.OrdinalIgnoreCase);
                    IsAutoLogin = root.GetAttribute("autoLogin").Equals("true", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch
            {
            }
        }

        internal static bool IsSavePassword { get; set; }

        internal static bool IsAutoLogin { get; set; }

        /// <summary>The user: the one saved in UserDataPath, else a new one that has not signed in.</summary>
        internal static User User
        {
            get
            {
                if (m_user == null)
                {
                    m_user = File.Exists(UserDataPath) ? User.SerializeFromFile(UserDataPath) : null;
                    if (m_user == null)
                    {
                        m_user = new User();
                    }
                }
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }

        /// <summary>Names the user in usage records: the user's name, else this machine's.</summary>
        internal static string UserTag
        {
            get
            {
                string name = User.Name;
                return string.IsNullOrEmpty(name) ? System.Environment.MachineName : name;
            }
        }

        /// <summary>Writes the sign-in choices to s_UserConfigFile.</summary>
        internal static void SaveToFile()
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("UserConfig");
            root.SetAttribute("savePassword", IsSavePassword ? "true" : "false");
            root.SetAttribute("autoLogin", IsAutoLogin ? "true" : "false");
            document.AppendChild(root);
            document.Save(s_UserConfigFile);
        }
    }
}
