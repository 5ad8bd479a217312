/*
 * Plugin entry for the customize feature: construction throws a LicenseException unless the
 * desktop type has the SDK, Professional or Basic flag. Its static members serve the rest of the
 * feature. GetPluginCustomize finds the loaded instance, GetRootNode reads an XML file, and
 * ActionEditable is the licence test that property setters check before changing command actions.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Janus.Windows.UI;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.Ribbon;
using System.Xml;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _PluginCustomize : Plugin
    {
        public _PluginCustomize(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // Each flag is tested by masking DesktopType, so a type that combines several flags
            // passes as long as one of the three is set.
            bool bLicenseSDK = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)CommonToolkit.DesktopType.SdkDeveloper) == (int)CommonToolkit.DesktopType.SdkDeveloper;
            bool bLicenseProfessional = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)CommonToolkit.DesktopType.Professional) == (int)CommonToolkit.DesktopType.Professional;
            bool bLicenseBasic = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)CommonToolkit.DesktopType.Basic) == (int)CommonToolkit.DesktopType.Basic;
            if (!bLicenseSDK && !bLicenseProfessional && !bLicenseBasic)
            {
                throw new LicenseException(typeof(Application));
            }
        }

        public override bool Initialize()
        {
            return true;
        }

        public override bool ExitInstance()
        {
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return CustomizeResources.SuperMap_Desktop_Customize;
        }

        public static XmlNode GetRootNode(string fileName)
        {
            XmlNode result = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external DTDs or entities the
                // file refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);
                // ChildNodes[1] is the second top-level node, which is the root element when the
                // file begins with an XML declaration; a failed load gives null.
                result = xmlDoc.ChildNodes[1];
            }
            catch
            {
                result = null;
            }
            return result;
        }



        internal static _PluginCustomize GetPluginCustomize()
        {
            _PluginCustomize pluginCustomize = null;
            try
            {
                // Returns the first _PluginCustomize in the plugin manager's order. It returns
                // null if none is found or if the lookup throws, in which case the stack trace
                // goes to the application output.
                for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
                {
                    if (Application.ActiveApplication.PluginManager[i] is _PluginCustomize)
                    {
                        pluginCustomize = Application.ActiveApplication.PluginManager[i] as _PluginCustomize;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            
            return pluginCustomize;
        }

        /// <summary>
        /// 可编辑命令动作权限
        /// </summary>
        internal static bool ActionEditable
        {
            get
            {
                bool bLicenseSDK = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)CommonToolkit.DesktopType.SdkDeveloper) == (int)CommonToolkit.DesktopType.SdkDeveloper;
                bool bLicenseProfessional = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)CommonToolkit.DesktopType.Professional) == (int)CommonToolkit.DesktopType.Professional;
                bool bLicenseBasic = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)CommonToolkit.DesktopType.Basic) == (int)CommonToolkit.DesktopType.Basic;
                // SDK or Professional gives true outright; otherwise Basic decides. The result is
                // therefore true exactly when one of the constructor's three flags is set.
                if (! bLicenseSDK && !bLicenseProfessional )
                {
                    return bLicenseBasic;
                }
                else
                {
                    return true;
                }
            }
        }




    }
}
