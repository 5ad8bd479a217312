/*
 * Plugin entry for 3D editing. The constructor refuses to build the plugin outside the desktop
 * application. Initialize subscribes an empty handler to the main form's Loaded event, and
 * ExitInstance removes it. The default config string comes from the resource class.
 */
using System;
using System.ComponentModel;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维编辑插件
    /// </summary>
    internal class _PluginRealspaceEditor : Plugin
    {
        public _PluginRealspaceEditor(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // A non-desktop host throws LicenseException here, so no plugin object is created and
            // Initialize is never reached.
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                throw new LicenseException(typeof(Application));
            }
        }

        /// <summary>
        /// 启动插件
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                // Must be paired with the removal in ExitInstance.
                Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged. Startup continues and Initialize still returns
                // true.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
            return true;
        }

        private void MainForm_Loaded(object sender, EventArgs e)
        {
        }

        public override string GetDefaultConfigString()
        {
            return Properties.RealspaceEditorResources.SuperMap_Desktop_RealspaceEditor;
        }

        /// <summary>
        /// 退出插件
        /// </summary>
        public override bool ExitInstance()
        {
            // A new delegate for the same instance method compares equal, so this detaches the
            // handler added in Initialize.
            Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            return true;
        }
    }
}
