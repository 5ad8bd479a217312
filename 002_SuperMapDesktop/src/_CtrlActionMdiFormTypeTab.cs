/*
 * Toolbar action that switches the main window's document display to tabs. Run sets the mode, then
 * re-lays out the first bind group when one exists. Check reports Checked only while tab mode is
 * active, and Enable is always true.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// mdi显示选项工具条选项按钮 显示方式为选项卡
    /// </summary>
    internal class _CtrlActionMdiFormTypeTab : CtrlAction
    {

        public _CtrlActionMdiFormTypeTab()
        {
        }

        public _CtrlActionMdiFormTypeTab(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.Tab;

                FormBase activeForm = Application.ActiveApplication.MainForm as FormBase;

                // Relayout happens only when the main form is a FormBase with at least one bind
                // group. Only index 0 is passed, and the as-cast yields null if that entry is not
                // a BindGroup.
                if (activeForm != null && activeForm.BindGroupManager != null && activeForm.BindGroupManager.Count > 0)
                {
                    _Toolkit.LayoutBindGroupForms(activeForm.BindGroupManager[0] as BindGroup, false, true);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            return true;
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // Any exception, such as a missing main form, leaves the state Unchecked.
                if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.Tab)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
                // ignore
            }

            return checkState;
        }
    }
}
