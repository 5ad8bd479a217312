/*
 * A plugin that runs only in the desktop edition and adds two startup behaviours. When a workspace
 * opens, it checks for saved SDB datasources that did not open and offers to convert them through
 * the SDB upgrade form. After conversion it reopens the new workspace. Initialize starts the
 * update check once across processes, guarded by a named mutex, and hooks the workspace Opened
 * event. ExitInstance saves the update products and unhooks both events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UpdateNotifier;

namespace SuperMap.Desktop
{
    internal class _PluginAssistance : Plugin
    {
        /// <summary>
        /// Throws LicenseException when not running as the desktop edition, so the plugin cannot
        /// load elsewhere.
        /// </summary>
        public _PluginAssistance(PluginInfo pluginInfo)
            :base(pluginInfo)
        {
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                throw new LicenseException(typeof(SuperMap.Desktop.Application));
            }
            Application.ActiveApplication.MainForm.Loaded += MainForm_Loaded;
        }

        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            try
            {
                // GetFullPath resolves the relative path against the process current directory,
                // and nothing happens when the converter is absent.
                string sdTooFile = System.IO.Path.GetFullPath("../Tools/UpGradeSDB/SDBtoUDBwithDefault/SDBToUDBDefault.exe");
                if (File.Exists(sdTooFile))
                {
                    DatasourceConnectionInfo[] datasourceConnectionInfos = e.Workspace.GetSaveedDatasourceInfos();
                    // Equal counts mean every saved datasource opened, so no prompt appears.
                    if (datasourceConnectionInfos.Length != e.Workspace.Datasources.Count)
                    {
                        int sdbLost = 0;
                        List<string> sdbLostFiles = new List<string>();
                        for (int i = 0; i < datasourceConnectionInfos.Length; i++)
                        {
                            DatasourceConnectionInfo info = datasourceConnectionInfos[i];
                            // Every saved connection whose server ends in sdb, ignoring case, is
                            // counted, e.g. saved a.sdb, b.udb and c.SDB give 2.
                            if (info.Server.EndsWith("sdb", StringComparison.OrdinalIgnoreCase))
                            {
                                sdbLost++;
                                sdbLostFiles.Add(Path.GetFileName(info.Server));
                            }
                        }
                        if (sdbLost > 0)
                        {
                            // Path and password are read before the workspace is closed below,
                            // since the upgrade form needs them afterwards.
                            string fileStr = e.Workspace.ConnectionInfo.Server;
                            string fileName = Path.GetFileName(fileStr);
                            string passwd = e.Workspace.ConnectionInfo.Password;
                            string sdbLostFilesStr = "";
                            foreach (string sdbLostFile in sdbLostFiles)
                            {
                                sdbLostFilesStr += String.Format(AssistanceResources.String_UpGradeSDB_OpenWsTipMember, sdbLostFile);
                            }
                            // Drops the last character of the joined list; sdbLost above zero
                            // guarantees at least one entry was appended.
                            sdbLostFilesStr = sdbLostFilesStr.Substring(0, sdbLostFilesStr.Length - 1);

                            string contentStr = String.Format(AssistanceResources.String_UpGradeSDB_OpenWsTip, fileName, sdbLostFilesStr);
                            DialogResult result = MessageBox.Show(contentStr, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                // The workspace is closed before the upgrade starts so the
                                // converter works on its file without it being open.
                                e.Workspace.Close();
                                _FormUpGradeSDB form = new _FormUpGradeSDB(fileStr, passwd);
                                form.Excuted += new _FormUpGradeSDB.ExcutedEventHandler(form_Excuted);
                                form.ShowProcessBar = form.IsExistSDB;
                                form.Start();
                            }
                            else
                            {
                                // On No each counted SDB file is reported to the output window and
                                // the workspace stays open.
                                foreach (string sdbLostFile in sdbLostFiles)
                                {
                                    Application.ActiveApplication.Output.Output(String.Format(AssistanceResources.String_UpGradeSDB_OutputSDBLost, sdbLostFile));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void form_Excuted(object sender, EventArgs e)
        {
            try
            {
                // Only the first new workspace file is reopened, with an empty password.
                String newFile = (sender as _FormUpGradeSDB).NewWorkspaceFiles[0];
                SuperMap.Desktop.UI.CommonToolkit.InvokeOpenWorkspace(newFile, string.Empty);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Initialize()
        {
            bool result = true;
            try
            {
                // 自动更新检测
                if (GlobalParameters.LaunchAutoUpdate)
                {
                    bool createNew;
                    // The named mutex starts owned; createNew is true only for the process that
                    // created it, so only that process runs the check and releases it.
                    Mutex m = new Mutex(true, "UpdateNotifier", out createNew);
                    if (createNew && VersionCheck.Instance != null)
                    {
                        // With no registered products the check is skipped, but the mutex is still
                        // released.
                        if (VersionCheck.Instance.Products.Count > 0)
                        {
                            VersionCheck.Instance.StartCheck(false);
                        }
                        
                        m.ReleaseMutex();
                    }
                }
                
                // Subscribed even when auto-update is off, but an exception in the update block
                // above skips this line; Initialize returns true either way.
                Application.ActiveApplication.Workspace.Opened += new WorkspaceOpenedEventHandler(Workspace_Opened);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Products are saved before the singleton is cleared, so the saved state comes from the
        /// live instance.
        /// </summary>
        public override bool ExitInstance()
        {
            if (VersionCheck.Instance != null)
            {
                VersionCheck.Instance.SaveProducts();
                VersionCheck.SetInstanceNull();
            }

            Application.ActiveApplication.MainForm.Loaded -= MainForm_Loaded;
            if (Application.ActiveApplication.Workspace != null)
            {
                // Removing a new delegate works because delegates compare by target and method.
                Application.ActiveApplication.Workspace.Opened -= new WorkspaceOpenedEventHandler(Workspace_Opened);
            }
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return AssistanceResources.SuperMap_Desktop_Assistance;
        }

        private void MainForm_Loaded(object sender, EventArgs e)
        {
        }
    }
}
