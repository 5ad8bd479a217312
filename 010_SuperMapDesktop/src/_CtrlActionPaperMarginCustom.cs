/*
 * Opens the paper settings dialog at its margin tab. Run records the function use and shows
 * _FormPaperSetting modally. Enable always returns true, and Check always returns Unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionPaperMarginCustom : CtrlAction
    {

        public _CtrlActionPaperMarginCustom()
        {
        }
        public _CtrlActionPaperMarginCustom(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.smLayoutViewCustomMargin);
                // Index 1 reaches SelectTab in the dialog's InitControls, so the second (margin)
                // page is shown first.
                _FormPaperSetting frmPaperSetting = new _FormPaperSetting(1);
                // Blocks until the dialog closes; its result is not examined here.
                frmPaperSetting.ShowDialog();
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.smLayoutViewCustomMargin);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                // Nothing here can throw, so the command is always enabled.
                enabled = true;
            }
            catch
            {
            }
            return enabled;
        }
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            return checkState;
        }


    }
}
