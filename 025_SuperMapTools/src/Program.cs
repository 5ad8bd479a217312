/*
 * Starts a registration tool. Main first sets the thread's UI culture from a startup XML file. It
 * then checks whether any of the VSVersion values VS2008, VS2010 or VS2012 is installed, and only
 * then maps the first command-line argument to a register or unregister Action on a FormPrompt and
 * runs that form. SetCurrentUICulture relies on GetRootNode and GetFullPathName, which resolve the
 * configuration path against the application's base directory, load the file, and return its root
 * only when its xmlns attribute matches the expected value. Failures in the culture lookup are
 * swallowed, so a missing or malformed file leaves the UI culture unchanged.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using SuperMap.Tools.Properties;
using System.Globalization;

namespace SuperMap.Tools
{
    internal class Program
    {
        //启动文件
        public const string g_FileStartupXML = "../Configuration/SuperMap.Desktop.Startup.xml";
        public const string g_NodeCulture = "culture";
        public const string g_AttributionCurrentCulture = "currentCulture";
        public const string g_AttributionCurrentUICulture = "currentUICulture";

        public const string g_AttributionXMLNamespace = "xmlns";
        /// <summary>
        /// This is compared against the root's xmlns after the attribute is lowercased, so this
        /// constant must stay lowercase for any match to succeed.
        /// </summary>
        public const string g_ValueXMLNamespace = "http://www.vendor.example/desktop";
      
        private static void Main(string[] args)
        {
            // This runs before any form or message box is built, so the resource strings used
            // below are looked up under the configured UI culture.
            SetCurrentUICulture();

            bool HasVSInstalled = false;
            // The loop stops at the first installed version; if none is installed, Main returns
            // without showing anything.
            VSVersion[] vsVersions = { VSVersion.VS2008, VSVersion.VS2010,VSVersion.VS2012};
            foreach (VSVersion vsVersion in vsVersions)
            {
                if (RegisterBase.IsVSInstalled(vsVersion))
                {
                    HasVSInstalled = true;
                    break;
                }
            }
            if (HasVSInstalled)
            {
                FormPrompt formPrompt = new FormPrompt();
                string sErrorMessage = string.Empty;

                string param = string.Empty;
                try
                {
                    // With no arguments this throws, and the empty catch leaves param empty, which
                    // the check below treats as a register request.
                    param = args[0];
                }
                catch
                { 
                }

                // Both comparisons ignore case, so "/I" and "/U" also match.
                if (param.Length == 0 || string.Compare(param, "/i", true) == 0)
                {
                    formPrompt.Action = Action.Register;
                }
                else if (string.Compare(param, "/u", true) == 0)
                {
                    formPrompt.Action = Action.Unregister;
                }
                else
                {
                    sErrorMessage = RegisterTemplateResources.String_Error_UnknownCommand;
                }

                if (sErrorMessage.Length > 0)
                {
                    MessageBox.Show(sErrorMessage, RegisterTemplateResources.String_Application_Name);
                    return;
                }

                Application.Run(formPrompt);
            }
        }

        internal static void SetCurrentUICulture()
        {
            try
            {
                string filePath = GetFullPathName(g_FileStartupXML);
                XmlNode rootNode = GetRootNode(filePath);
                string defaultLanguage = string.Empty;

                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    try
                    {
                        if (node.Name.ToLower().Equals(g_NodeCulture.ToLower()))
                        {
                            // If a culture node lacks this attribute, the indexer returns null and
                            // the inner catch skips that node; when several culture nodes exist,
                            // the last valid one wins.
                            defaultLanguage = node.Attributes[g_AttributionCurrentUICulture].Value;
                            if (defaultLanguage.Length > 0)
                            {
                                try
                                {
                                    // An unknown culture name throws here and is ignored, which
                                    // keeps the previous UI culture.
                                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(defaultLanguage);
                                }
                                catch
                                { }
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            catch
            { }
        }

        #region Common functions
        /// <summary>
        /// 根据相对路径名获取绝对路径名
        /// </summary>
        /// <param name="pathName">相对路径名</param>
        /// <returns>绝对路径名</returns>
        internal static string GetFullPathName(string pathName)
        {
            return GetFullPathName(AppDomain.CurrentDomain.BaseDirectory, pathName);
        }

        /// <summary>
        /// 根据相对路径名和根路径获取绝对路径名
        /// </summary>
        /// <param name="rootPath">根路径</param>
        /// <param name="pathName">相对路径名</param>
        /// <returns>绝对路径名</returns>
        internal static string GetFullPathName(string rootPath, string pathName)
        {
            string fullPathName = pathName;
            try
            {
                // An empty pathName is returned unchanged.
                if (pathName != string.Empty)
                {
                    // The working directory is switched to rootPath so that Path.GetFullPath
                    // resolves pathName against it, and is then restored; for example, rootPath
                    // C:\App\Bin with "../Configuration/x.xml" gives C:\App\Configuration\x.xml.
                    string currentEnvironmentDirectory = Environment.CurrentDirectory;
                    Environment.CurrentDirectory = rootPath;
                    fullPathName = Path.GetFullPath(pathName);
                    Environment.CurrentDirectory = currentEnvironmentDirectory;
                }
            }
            catch { }
            return fullPathName;
        }

        /// <summary>
        /// 取xml文档的根节点
        /// </summary>
        /// <param name="xmlFile">xml文件名</param>
        /// <returns>XmlNode</returns>
        internal static XmlNode GetRootNode(string xmlFile)
        {
            XmlNode rootNode = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities.
                xmlDoc.XmlResolver = null;
                string sXmlFileFullPath = GetFullPathName(xmlFile);
                xmlDoc.Load(sXmlFileFullPath);
                // This takes the second top-level node, which is the root element when the file
                // starts with an XML declaration.
                rootNode = xmlDoc.ChildNodes[1];

                // A root without an xmlns attribute throws here, and the method reports null, as
                // it does for any other load failure.
                string namespaceXML = rootNode.Attributes[g_AttributionXMLNamespace].Value;
                if (!namespaceXML.ToLower().Equals(g_ValueXMLNamespace))
                {
                    rootNode = null;
                }
            }
            catch
            {
                rootNode = null;
            }
            return rootNode;
        }
        #endregion
    }
}
