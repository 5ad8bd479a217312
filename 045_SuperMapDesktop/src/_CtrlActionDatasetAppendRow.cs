/*
 * Menu action that opens the append-row dialog. Run records the function use and shows the dialog
 * modally, and it logs any failure as a stack trace. Enable turns the item on when the whole
 * workspace, not just the active selection, holds at least one datasource that is not read-only.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加记录事件处理类
    /// </summary>
    internal class _CtrlActionDatasetAppendRow : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionDatasetAppendRow()
            : base()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionDatasetAppendRow(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// 执行向属性表中添加一条空白记录
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)139522);
                _FormDatasetAppendRow frm = new _FormDatasetAppendRow();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 判断事件处理类是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            // Starts false, so an empty workspace or an exception while reading datasources leaves
            // the item disabled.
            bool enable = false;
            try
            {
                SuperMap.Data.Datasources datasources = SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources;
                foreach (SuperMap.Data.Datasource datasource in datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                        // One writable datasource is enough, so the remaining ones are not
                        // checked.
                        break;
                    }
                }
            }
            catch
            {
                //nothing
            }

            return enable;
        }
    }
}
