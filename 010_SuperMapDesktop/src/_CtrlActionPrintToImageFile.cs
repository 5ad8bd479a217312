/*
 * Opens the dialog for printing the layout to an image file as a modal window and hands it the
 * MapLayoutControl of the active layout form. Enable is true when a current layout exists, and
 * Check always returns Unchecked.
 */
using System;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    class _CtrlActionPrintToImageFile : CtrlAction
    {
        public _CtrlActionPrintToImageFile()
        { }

        public _CtrlActionPrintToImageFile(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.LayoutPrintToImageFile);

                _FormPrintToImageFile printToImageFileForm = new _FormPrintToImageFile();
                // The form here comes from Application.ActiveForm, not from
                // _PluginLayoutView.CurrentFormLayout as in Enable. If the active form is not an
                // IFormLayout, formLayout is null, the next line throws, and the catch logs the
                // stack trace.
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                printToImageFileForm.MapLayoutControl = formLayout.MapLayoutControl;
                printToImageFileForm.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                if (formLayout != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            // Nothing tracks the dialog, so the button never shows as checked.
            return checkState;
        }
    }
}
