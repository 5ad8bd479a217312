/*
 * Opens a color library dialog on the shared ColorButton.ColorLibrary and, when the user confirms,
 * writes that library to ColorButton.XmlFilePath if a path is set. The run and the success of the
 * function are reported to the user info manager, and any exception goes to the application
 * output.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 配色方案
    /// </summary>
    class _CtrlActionColorLibrary : CtrlAction
    {
        public _CtrlActionColorLibrary()
        {
        }

        public _CtrlActionColorLibrary(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The run is recorded before the dialog opens, so a cancelled dialog leaves a run
                // with no matching success.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ColorLibrary);

                ColorLibraryDialog dialog = new ColorLibraryDialog();
                dialog.Library = ColorButton.ColorLibrary;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // With no path set, nothing is written, yet success is still reported.
                    if (!string.IsNullOrEmpty(ColorButton.XmlFilePath))
                    {
                        ColorButton.ColorLibrary.ToFile(ColorButton.XmlFilePath);
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ColorLibrary);
                }
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ColorLibrary);
            }
        }

        public override bool Enable()
        {
            // The action is always enabled.
            bool result = true;
            return result;
        }

        public override CheckState Check()
        {
            // The action never shows a checked state.
            CheckState result = CheckState.Unchecked;
            return result;
        }
    }
}
