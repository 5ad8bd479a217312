/*
 * Desktop plugin that throws when the running application is not the desktop and otherwise hooks
 * the main form's Loaded event. The constructor subscribes to that event, ExitInstance
 * unsubscribes from it, and GetDefaultConfigString returns a resource string as the default
 * configuration.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data.Processing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    internal class _PluginProcessing : Plugin
    {

        public _PluginProcessing(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
           // A LicenseException thrown here aborts construction, so in that case the Loaded
           // handler below is never attached.
           if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
           {
               throw new LicenseException(typeof(Application));
           }
            Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);

        }

        #region 实现父方法
        public override bool Initialize()
        {
            bool isSuccessful = true;
          
            return isSuccessful;
        }

        public override bool ExitInstance()
        {
            Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return global::SuperMap.Desktop.Properties.ProcessingResources.SuperMap_Desktop_Processing;
        }
        #endregion

        void MainForm_Loaded(object sender, EventArgs e)
        {
           
        }

    }
}
