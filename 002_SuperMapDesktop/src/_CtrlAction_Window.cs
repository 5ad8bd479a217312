/*
 * Two window-arrangement actions that call LayoutMdi on the main form's form manager: one tiles
 * the windows vertically and the other cascades them. Both are enabled only when at least one form
 * is open and the main form's MDI type is Tab. Otherwise, or if reading those values throws,
 * Enable returns false. Errors in Run are written to the output window as stack traces.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionWindowsVertical:CtrlAction
    {
        public _CtrlActionWindowsVertical()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.MainForm.FormManager.LayoutMdi(MdiLayout.TileVertical);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // For example, two open forms with Tab type give true. Zero forms give false
                // whatever the type.
                if (Application.ActiveApplication.MainForm.FormManager.Count > 0 && Application.ActiveApplication.MainForm.MdiFormType==MdiFormType.Tab)
                {
                    result = true;
                }

            }
            catch
            {

            }
            return result;
        }
    }

	internal class _CtrlActionWindowsCascade:CtrlAction
	{
        public _CtrlActionWindowsCascade()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.MainForm.FormManager.LayoutMdi(MdiLayout.Cascade);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                var main = Application.ActiveApplication.MainForm;
                // This uses the same rule as the vertical tiling action: at least one open form
                // and the Tab MDI type.
                if (Application.ActiveApplication.MainForm.FormManager.Count > 0 && Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.Tab)
                {
                    result = true;
                }

            }
            catch
            {

            }
            return result;
        }
	}
}
