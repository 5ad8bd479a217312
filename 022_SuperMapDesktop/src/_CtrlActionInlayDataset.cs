/*
 * Command that opens _FormInlayDataset as a modal dialog and is enabled only while the workspace
 * holds at least one datasource that is not read-only. Run blocks until the dialog closes and
 * writes the stack trace of any exception to the output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 镶嵌数据集命令
    /// </summary>
    class _CtrlActionInlayDataset:CtrlAction
    {
        public _CtrlActionInlayDataset( )
        {
        }

        public _CtrlActionInlayDataset( IBaseItem caller, IForm formClass )
            : base( caller, formClass )
        {
        }

        public override void Run()
        {
            try
            {                
                _FormInlayDataset formInlayDataset = new _FormInlayDataset();
                formInlayDataset.ShowDialog();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // The loop stops at the first writable datasource; an empty workspace, or an
                // exception while reading it, leaves the command disabled.
                foreach (Datasource datasource in datasources)
                {
                   
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                        break;
                    }
                }

            }
            catch
            {
            }
            return enable;
        }
    }
}
