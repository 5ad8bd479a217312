/*
 * Command that opens the node-weight update window for the active network form. It shows as
 * checked when the analysis parameter dock bar is visible and displaying a parameter panel, and it
 * is enabled at all times. Exceptions in Run and Check are caught and written to the application
 * output, so the command itself never throws.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using static SuperMap.Desktop.NetworkAnalyst;
using SuperMap.Mapping;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 观察更新结点权值动态的管理类
	/// <para>
	/// 该类为辅助功能，一般比较简单，或者固定的操作直接实例化系统CtrlAction类
	/// </para>
	/// </summary>
    internal class _CtrlActionUpdateNodeWeight : CtrlAction
    {
		/// <summary>
		///  构造函数
		/// </summary>
        public _CtrlActionUpdateNodeWeight()
            : base()
        {
        }
		/// <summary>
		/// 构造函数 
		/// </summary>
		/// <param name="caller">调用对象</param>
		/// <param name="formClass">窗体帮助类</param>
        public _CtrlActionUpdateNodeWeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

		/// <summary>
		/// 执行CtrlAction
		/// </summary>
        public override void Run()
        {
            try
            {
                // The net form is looked up by the currently active window. If the lookup yields
                // null, the command opens nothing.
                NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                if (netForm != null)
                {
                    FormUpdateNodeWeight formNodeWeight = new FormUpdateNodeWeight(netForm);
                    // A minimized owner is restored first, because an owned window stays hidden
                    // while its owner is minimized.
                    Form form = Application.ActiveForm as Form;
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                    formNodeWeight.SetParentForm(form);
                    formNodeWeight.Show(form);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

		/// <summary>
		/// 确定 CtrlAction 的选中状态，例如 MenuItem 的 Checked 属性。
		/// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
                // Checked requires all three conditions: the bar exists, it is visible, and its
                // container's current control is an _AnalystParameter. If Control is not an
                // _AnalystParameterContainer, the cast gives null and the resulting exception is
                // logged, leaving Unchecked.
                state=bar != null && bar.Visible && (((bar.Control as _AnalystParameterContainer).CurrentControl is _AnalystParameter))?CheckState.Checked:CheckState.Unchecked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return state;
        }

		/// <summary>
		/// CtrlAction是否可用，如果可用返回 true，反之返回 false
		/// </summary>
        public override bool Enable()
        {
            // Nothing in the try block can throw, so this always returns true.
            bool enable = false;
            try
            {
                enable = true;
            }
            catch
            {
            }
            return enable;
        }
    }
}
