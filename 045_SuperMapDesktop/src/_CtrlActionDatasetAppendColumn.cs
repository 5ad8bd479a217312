/*
 * Runs the dataset append-column command, which records the run with the user info manager, opens
 * the append-column dialog modally, and sends any exception to the output window under the same
 * function ID. The command is enabled only while the workspace holds at least one writable
 * datasource.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 【数据集】【追加列】功能
    /// </summary>
    class _CtrlActionDatasetAppendColumn : CtrlAction
    {
        public _CtrlActionDatasetAppendColumn()
            : base()
        {

        }

        public _CtrlActionDatasetAppendColumn( IBaseItem caller, IForm formClass )
            : base( caller, formClass )
        {

        }

        /// <summary>
        /// 【数据集】【追加列】功能
        /// </summary>
        public override void Run()
        {
            try
            {
                // The run is recorded before the dialog is built, so it is logged even if creating
                // or showing the form throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun( FunctionID.DatasetAppendColumn );
                _FormDatasetAppendColumn frm = new _FormDatasetAppendColumn();
                frm.ShowDialog();
                
            }
            catch( Exception ex )
            {
                Application.ActiveApplication.Output.Output( ex, InfoType.Exception, FunctionID.DatasetAppendColumn );
            }
        }
        /// <summary>
        /// 设置“数据集追加列”功能可用
        /// </summary>
        /// <returns>可用返回True,否则返回False</returns>
        public override bool Enable()
        {
            // This stays false when the workspace has no datasources, when every datasource is
            // read-only, or when enumeration throws, because the catch swallows the error.
            bool result = false;
            try
            {
                SuperMap.Data.Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                foreach( SuperMap.Data.Datasource datasource in datasources )
                {
                    if(!datasource.IsReadOnly)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {

            }


            return result;
        }
    }
}
