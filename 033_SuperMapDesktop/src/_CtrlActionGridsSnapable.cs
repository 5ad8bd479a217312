/*
 * Switches snapping to the paper grid of the active layout on and off. Run flips
 * MapLayout.Paper.Grid.IsSnapable. Check reads the same flag so the button shows the current
 * setting. Enable only requires the active form to be a layout form, so the command is available
 * whatever is selected. Exceptions in Run and Check are logged as stack-trace text without a
 * function id.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 磁吸网格
    /// </summary>
    internal class _CtrlActionGridsSnapable : CtrlAction
    {
        public _CtrlActionGridsSnapable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // This is a pure toggle: true becomes false and false becomes true, so two runs
                // restore the original setting. Nothing is reported to UserInfoManage here.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable)
                {
                    formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable = false;
                }
                else
                {
                    formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable = true;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace string is written, with no function id, unlike the other
                // layout commands.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // The selection does not matter: any active layout form enables the command.
                if (formLayout != null)
                {
                    enable = true;
                }
            }
            catch (Exception ex)
            {
            }
            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // When the active form is not a layout form, the exception from this line is
                // caught below, its stack trace is logged, and Unchecked is returned.
                if (formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable)
                {
                    state = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return state;
        }
    }
}
