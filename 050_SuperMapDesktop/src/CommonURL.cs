using System;
using System.IO;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The addresses of the account and upload services. Load reads them from
    /// ../Configuration/SuperMap.Desktop.URL.xml (elements named after the properties, each with a
    /// "url" attribute); until then, and for any address the file leaves out, they point at this machine.
    /// LoginURL takes the user name and password as {0} and {1}.
    /// </summary>
    internal static class CommonURL
    {
        private const string g_DefaultRoot = "http://127.0.0.1:8049/";

        internal static string LoginURL = g_DefaultRoot + "login?user={0}&password={1}";
        internal static string LogoffURL = g_DefaultRoot + "logoff";
        internal static string RegisterURL = g_DefaultRoot + "register";
        internal static string GetPasswordURL = g_DefaultRoot + "getpassword";
        internal static string UserInfoURL = g_DefaultRoot + "userinfo";
        internal static string MapUploadURL = g_DefaultRoot + "mapupload";
        internal static string MapUploadInfoURL = g_DefaultRoot + "mapupload/info";
        internal static string MapUploadPositionURL = g_DefaultRoot + "mapupload/position";
        internal static string ProductCenterURL = g_DefaultRoot + "products";

        internal static void Load()
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Configuration/SuperMap.Desktop.URL.xml");
                if (!File.Exists(path))
                {
                    return;
                }
                XmlDocument document = new XmlDocument();
                document.Load(path);
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    XmlElement element = node as XmlElement;
                    string url = element == null ? string.Empty : element.GetAttribute("url");
                    if (url.Length == 0)
                    {
                        continue;
                    }
                    System.Reflection.FieldInfo field = typeof(CommonURL).GetField(element.Name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                    if (field != null && field.FieldType == typeof(string) && !field.IsLiteral)
                    {
                        field.SetValue(null, url);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
