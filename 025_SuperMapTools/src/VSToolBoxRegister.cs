/*
 * Registers or unregisters toolbox assemblies with a chosen Visual Studio version by launching an
 * external installer executable that sits beside the running assembly. Register reads assembly
 * paths from an XML settings file in that same directory, turns relative paths into absolute ones,
 * and passes them quoted after a "/r" switch and the numeric version. Unregister passes "/u" and
 * the version instead. Both wait for the installer to exit and return None only when it exists and
 * ran without an exception.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace SuperMap.Tools
{
    /// <summary>
    /// Class VSToolBoxRegister
    /// </summary>
    internal class VSToolBoxRegister
    {
        #region Fields
        /// <summary>
        /// Resolved against the running assembly's directory; its "assembly" elements list the
        /// paths to register.
        /// </summary>
        private const string SETTING_FILE_PATH = "SuperMap.Tools.ToolBoxSetting.xml";
        private const string TOOLBOX_FILE_PATH = "VSToolBoxInstaller.exe";
        #endregion

        #region Public Static Functions
        public static RegisterEnvironmentError Register(VSVersion vsVersion)
        {
            // Stays the failure value unless the installer runs, so a missing settings file, an
            // empty list, a missing installer or any exception all return it.
            var error = RegisterEnvironmentError.FailedToRegisterToolBox;
            try
            {
                var rootDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string[] files = GetAssemblyXMLPaths(rootDir);
                if (files != null && files.Length > 0)
                {
                    StringBuilder argsBuilder = new StringBuilder();
                    argsBuilder.Append("/r ");
                    // The version is sent as its integer enum value plus a space, so the arguments
                    // begin "/r <n> " before the paths.
                    argsBuilder.Append(string.Format("{0} ", (int)vsVersion));

                    string registerFilePath = Path.Combine(rootDir, TOOLBOX_FILE_PATH);
                    if (File.Exists(registerFilePath))
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            // Relative entries are resolved against the assembly directory, not
                            // the working directory, and the array is overwritten in place.
                            if (!Path.IsPathRooted(files[i]))
                            {
                                files[i] = Path.Combine(rootDir, files[i]);
                            }
                            // Quoting keeps a path containing spaces as one argument.
                            argsBuilder.Append(string.Format("\"{0}\"", files[i]));
                            argsBuilder.Append(" ");
                        }
                        string args = argsBuilder.ToString();

                        var p = Process.Start(registerFilePath, args);
                        // Blocks until the installer ends; its exit code is not read, so None only
                        // means it ran.
                        p.WaitForExit();

                        error = RegisterEnvironmentError.None;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return error;
        }

        public static RegisterEnvironmentError Unregister(VSVersion vsVersion)
        {
            var error = RegisterEnvironmentError.FailedToUnregisterToolBox;

            try
            {
                StringBuilder argsBuilder = new StringBuilder();
                argsBuilder.Append("/u ");
                argsBuilder.Append(string.Format("{0} ", (int)vsVersion));

                var location = Assembly.GetExecutingAssembly().Location;
                var rootDir = Path.GetDirectoryName(location);
                string registerFilePath = Path.Combine(rootDir, TOOLBOX_FILE_PATH);
                if (File.Exists(registerFilePath))
                {
                    // For these three versions the number is appended a second time with no
                    // separator, giving "/u <n> <n>"; other versions send just "/u <n> ".
                    if (vsVersion == VSVersion.VS2008
                        || vsVersion == VSVersion.VS2010
                        || vsVersion == VSVersion.VS2012)
                    {
                        argsBuilder.Append(string.Format("{0}", (int)vsVersion));
                    }

                    string args = argsBuilder.ToString();

                    var p = Process.Start(registerFilePath, args);
                    p.WaitForExit();

                    error = RegisterEnvironmentError.None;
                }
            }
            catch (System.Exception)
            {
            }

            return error;
        }
        #endregion

        #region Internal Static Functions
        internal static string[] GetAssemblyXMLPaths(string xmlDirectory)
        {
            // Returned unchanged when loading fails or no elements match, so callers get an empty
            // array, never null.
            string[] result = new string[] { };

            try
            {
                var xmlDoc = new XmlDocument();
                // A null resolver keeps the loader from fetching external DTDs or entities.
                xmlDoc.XmlResolver = null;
                var xmlFilePath = Path.Combine(xmlDirectory, SETTING_FILE_PATH);
                xmlDoc.Load(xmlFilePath);

                // Matches "assembly" elements at any depth in document order; each one's full
                // InnerText becomes one path.
                var xmlNodeList = xmlDoc.GetElementsByTagName("assembly");
                if (xmlNodeList != null && xmlNodeList.Count > 0)
                {
                    result = new string[xmlNodeList.Count];
                    for (int i = 0; i < xmlNodeList.Count; i++)
                    {
                        result[i] = xmlNodeList[i].InnerText;
                    }
                }
            }
            catch
            {
            }

            return result;
        }
        #endregion
    }
}
