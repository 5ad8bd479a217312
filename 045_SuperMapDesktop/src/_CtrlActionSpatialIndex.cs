/*
 * Opens the dataset spatial index manager as a modal dialog and logs any exception's stack trace.
 * The command is enabled when the workspace holds at least one datasource that is not read-only.
 * It stays disabled when there are no datasources or when enumerating them throws.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSpatialIndex : CtrlAction
    {
        public _CtrlActionSpatialIndex()
        {
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The loop keeps going after the first writable datasource, but the result is the
                // same as stopping there.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {                    
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        public override void Run()
        {
            try
            {
                _FormDatasetSpatialIndexManager fParentBuildSpatialIndex = new _FormDatasetSpatialIndexManager();
                fParentBuildSpatialIndex.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
