/*
 * A menu action for vector resampling: Run records usage and shows the resample dialog, Enable
 * requires at least one writable datasource, and Check reports the item as unchecked. Errors from
 * Run are passed to the output as the exception object with its info type and function ID, not
 * just the stack trace.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重采样一定距离的矢量数据点串，减少一定数量的结点。
    /// </summary>
    internal class _CtrlActionVectorResample : CtrlAction
    {
        /// <summary>
        /// 构造函数，初始化CtrlActionVectorResample。
        /// </summary>
        public _CtrlActionVectorResample()
        {
        }

        /// <summary>
        /// 构造函数，初始化CtrlActionVectorResample。
        /// </summary>
        public _CtrlActionVectorResample(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 矢量重采样，执行方法 
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.VectorResample);
                _FormVectorResample frmVectorResample = new _FormVectorResample();
                frmVectorResample.ShowDialog();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.VectorResample);
            }
        }

        /// <summary>
        /// 方法只有在有可写的数据源的情况下才可用。
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool bEnabled = false;
            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // There is no early break: the loop visits every datasource, but a single writable
                // one is enough to return true. An empty workspace returns false.
                foreach (Datasource datasource in datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        bEnabled = true;
                    }
                }
            }
            catch
            {
            }
            return bEnabled;
        }

        /// <summary>
        /// 获取菜单项或工具栏项是否选中。
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // This value is fixed, so the menu or toolbar item never shows a checked state.
            return CheckState.Unchecked;
        }
    }
}
