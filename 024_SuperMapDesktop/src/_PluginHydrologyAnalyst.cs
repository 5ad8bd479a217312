/*
 * Hydrology analysis plugin that refuses to load unless the desktop type carries a qualifying
 * edition bit together with the module bit. When allowed, it hooks the main form's Loaded event in
 * its constructor and unhooks it in ExitInstance. Initialize always reports success, and the
 * default configuration is a resource string.
 */
using System;
using SuperMap.Desktop;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

using SuperMap.Data;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    class _PluginHydrologyAnalyst : Plugin
    {      
        public _PluginHydrologyAnalyst(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            #region license
            // DesktopType is read as a bit mask: at least one of the edition bits 1, 2 or 4 must
            // be set along with bit 128. For example, 129 passes, while 128 alone or 7 alone
            // fails.
            bool hasEditionOne = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & 1) == 1;
            bool hasEditionTwo = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & 2) == 2;
            bool hasEditionFour = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & 4) == 4;
            bool hasModule = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & 128) == 128;

            bool isLoad = (hasEditionOne || hasEditionTwo || hasEditionFour) && hasModule;
            if (!isLoad)
            {
                // Throwing from the constructor stops the plugin instance from being created.
                throw new LicenseException(typeof(Application));
            }
            #endregion

            Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);
        }

        public override bool Initialize()
        {
            bool result = true;
            return result;
        }

        public override bool ExitInstance()
        {
            try
            {
                // Removing a new delegate for the same instance and method detaches the handler
                // added in the constructor. Any error is ignored, so exit still returns true.
                Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            }
            catch
            {

            }
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return Properties.HydrologyAnalystResources.SuperMap_Desktop_HydrologyAnalyst;
        }


        private void MainForm_Loaded(object sender, EventArgs e)
        {
        }
    }
}
