/*
 * Opens the turn table dialog for the network form bound to the active window. Its checked state
 * follows whether the analyst settings dock bar is visible, and the command is always enabled.
 * Errors in Run and Check are written as stack traces to the application output.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSetTurnTable : CtrlAction
    {
        public _CtrlActionSetTurnTable()
        {

        }

        public _CtrlActionSetTurnTable(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Nothing opens when the active form has no network form, and a failing lookup is
                // logged by the catch.
                NetForm netForm = SuperMap.Desktop.NetworkAnalyst.NetworkAnalystManager.NetForms[SuperMap.Desktop.Application.ActiveForm];
                if (null != netForm)
                {
                    FormSetTurnTable formSetTurnTable = new FormSetTurnTable(netForm);
                    // The dialog is modal, so Run returns only after the user closes it.
                    formSetTurnTable.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The checked state follows whether the analyst settings dock bar is visible, not whether
        /// the turn table dialog is open.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = System.Windows.Forms.CheckState.Unchecked;

            try
            {
                IDockBar analystDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystSetting)];
                // A missing dock bar and a hidden one both leave the item unchecked.
                if (null != analystDockBar && analystDockBar.Visible == true)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return checkState;
        }

        /// <summary>
        /// Because the try block only assigns true, this method always returns true.
        /// </summary>
        public override bool Enable()
        {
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
