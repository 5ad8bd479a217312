/*
 * Restores the default plugin configuration after a license check and a user confirmation. All
 * open forms are closed first; if any refuses, nothing changes. Each plugin, from last to first,
 * is unloaded, has its PluginInfo overwritten from its default config string, and is reloaded at
 * the same index. If at least one plugin was restored, the active work environment's UI elements
 * are merged again and the main form rebuilds its UI. Usage events are reported at run, start, and
 * at success or failure.
 */
using System;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 还原默认配置信息
    /// </summary>
    internal class _CtrlActionBackDefaultConfig : CtrlAction
    {
        public _CtrlActionBackDefaultConfig()
        {

        }

        public override void Run()
        {
            try
            {
                // Bitwise tests on the DesktopType flags: either the SuperMapDesktop bit or the
                // SuperMapDesktopMultiply bit is enough to continue. Only when both are clear does
                // the license error box show.
                bool isDesktop = ((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.SuperMapDesktop) == DesktopType.SuperMapDesktop;
                bool isMultiply = ((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.SuperMapDesktopMultiply) == DesktopType.SuperMapDesktopMultiply;
                if (!isDesktop && !isMultiply)
                {
                    System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError, SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }

                // FunctionRun is recorded before the confirmation dialog, so it is logged even
                // when the user cancels. FunctionStart is recorded only after the forms have
                // closed.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Ribbon_Customize_BackDefaultConfig);
                if (System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CustomizeResources.String_MakeDefaultConfigInfo,//"请确定是否还原为默认配置信息?",
                    SuperMap.Desktop.Properties.CustomizeResources.String_MakeDefaultConfigTitle, //"提示",
                    System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // If any form refuses to close, the restore stops here with no plugin touched.
                    if (Application.ActiveApplication.MainForm.FormManager.CloseAll(true))
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Ribbon_Customize_BackDefaultConfig);

                        PluginManager pluginManager = Application.ActiveApplication.PluginManager;
                        bool success = false;
                        // The loop walks from the last plugin down to the first. Passing i back to
                        // Load puts each plugin at the same index it had.
                        for (int i = pluginManager.Count - 1; i >= 0; i--)
                        {
                            Plugin plugin = pluginManager[i];
                            // The plugin is unloaded before its definition is replaced. If no
                            // default could be loaded, it is loaded again with its current definition.
                            Application.ActiveApplication.PluginManager.Unload(plugin, false, false);
                            bool restored = LoadDefaultConfig(plugin);
                            Application.ActiveApplication.PluginManager.Load(plugin, i);
                            // One restored plugin is enough to mark the whole run as successful.
                            // Plugins without a usable default are reloaded unchanged.
                            if (restored)
                            {
                                success = true;

                                string infoSuccess = string.Format(SuperMap.Desktop.Properties.CustomizeResources.String_SuccessLoadDefaultConfig, plugin.PluginInfo.Name);
                                Application.ActiveApplication.Output.Output(infoSuccess, InfoType.Information);
                            }
                        }
                        if (success)
                        {
                            // UI elements are merged again before LoadUI so that the main form is
                            // rebuilt from the restored UI definitions.
                            Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.PluginInfos.MergeUIElements();
                            (Application.ActiveApplication.MainForm as FormBase).LoadUI();

                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Ribbon_Customize_BackDefaultConfig);
                        }
                        else
                        {
                            // Reached when no plugin produced a default config, for example when
                            // every default string is empty.
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Ribbon_Customize_BackDefaultConfig);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors anywhere in the run are logged with the function ID, not just the stack
                // trace.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Ribbon_Customize_BackDefaultConfig);
            }

        }

        /// <summary>
        /// Returns true only when the plugin supplies a non-empty default config string that
        /// PluginInfo.FromConfig can parse. An empty or null string returns false with no message.
        /// A failed parse writes an information line. Exceptions are logged, and false is returned.
        /// </summary>
        private bool LoadDefaultConfig(Plugin plugin)
        {
            bool success = false;
            try
            {
                string defaultConfig = plugin.GetDefaultConfigString();
                if (defaultConfig != null && defaultConfig != string.Empty)
                {
                    PluginInfo pluginInfo = PluginInfo.FromConfig(defaultConfig);

                    if (pluginInfo != null)
                    {
                        // Seven fields are copied onto the plugin's existing PluginInfo object
                        // instead of replacing it.
                        plugin.PluginInfo.AssemblyName = pluginInfo.AssemblyName;
                        plugin.PluginInfo.ClassName = pluginInfo.ClassName;
                        plugin.PluginInfo.UIDefinition = pluginInfo.UIDefinition;
                        plugin.PluginInfo.URL = pluginInfo.URL;
                        plugin.PluginInfo.LoadOrder = pluginInfo.LoadOrder;
                        plugin.PluginInfo.Name = pluginInfo.Name;
                        plugin.PluginInfo.Description = pluginInfo.Description;

                        // ParseUI runs after the new UIDefinition is assigned, so the UI is parsed
                        // from the default definition.
                        plugin.PluginInfo.ParseUI();

                        success = true;
                    }
                    else
                    {
                        string info1 = string.Format(SuperMap.Desktop.Properties.CustomizeResources.String_FailLoadDefaultConfig, plugin.PluginInfo.Name);
                        Application.ActiveApplication.Output.Output(info1, InfoType.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return success;
        }

        /// <summary>
        /// The command is always enabled; the license check happens inside Run.
        /// </summary>
        public override bool Enable()
        {
            return true;
        }

        /// <summary>
        /// This is an action command, so it never shows as checked.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
