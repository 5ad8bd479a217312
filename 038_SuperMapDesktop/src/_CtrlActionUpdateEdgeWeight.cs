/*
 * Opens the edge-weight update window for the network form of the active window, and reports a
 * checked state from the analysis parameter dock bar. Run looks up the NetForm for the active
 * form, restores that form if minimized, and shows FormUpdateEdgeWeight as a non-modal window it
 * owns.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 更新弧段网络权值控件命令
    /// </summary>
    class _CtrlActionUpdateEdgeWeight : CtrlAction
    {
        /// <summary>
        /// 更新弧段网络权值控件命令构造函数
        /// </summary>
        public _CtrlActionUpdateEdgeWeight()
        {

        }
        /// <summary>
        /// 更新弧段网络权值控件命令构造函数
        /// </summary>
        /// <param name="caller">命令容器</param>
        /// <param name="formClass">命令窗体</param>
        public _CtrlActionUpdateEdgeWeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        /// <summary>
        /// 响应流程
        /// </summary>
        public override void Run()
        {
            try
            {
                // Looked up by the active form; nothing opens when this yields null.
                NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Desktop.Application.ActiveForm];
                if (netForm != null)
                {
                    FormUpdateEdgeWeight frm = new FormUpdateEdgeWeight(netForm);
                    Form form = Desktop.Application.ActiveForm as Form;
                    // A minimized owner is restored first, so the owned window does not appear
                    // over a hidden parent.
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                    frm.SetParentForm(form);
                    frm.Show(form);
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// 设定 Check 状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                // Checked only while the _AnalystParameterContainer dock bar is visible and
                // currently shows an _AnalystParameter control; otherwise unchecked, also after a
                // logged exception.
                IDockBar dockbarProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
                // 只有当分析参数容器显示的时候会有所响应
                if (dockbarProperty != null && dockbarProperty.Visible)
                {
                    state = (dockbarProperty.Control as _AnalystParameterContainer).CurrentControl is _AnalystParameter ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return state;
        }
        /// <summary>
        /// 设定控件 Enable 状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                // The command stays enabled whatever the active form.
                result = true;
            }
            catch 
            {                
            }
            return result;
        }
    }
}
