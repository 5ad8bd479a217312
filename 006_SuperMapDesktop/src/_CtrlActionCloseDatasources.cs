/*
 * Menu action that is always disabled and unchecked. Running it only shows a message box with the
 * text _CtrlActionCloseDatasources, and any exception is logged to the application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于 Workspace管理器 弹出的右键菜单中的“关闭所有数据源”菜单项的事件处理类
    /// </summary>
    internal class _CtrlActionCloseDatasources : CtrlAction
    {
        public _CtrlActionCloseDatasources()
        {
        }

        public override void Run()
        {
            try
            {
                MessageBox.Show("_CtrlActionCloseDatasources");
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                Debug.PrintStackTrace(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            return enable;
        }

        public override CheckState Check()
        {
            CheckState state = System.Windows.Forms.CheckState.Unchecked;

            return state;
        }
    }
}
