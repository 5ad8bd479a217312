/*
 * Lets the active _FormTransformation load one file chosen in an open dialog, which uses a
 * resource string as its filter. Enable is true only while the active form is a
 * _FormTransformation, and Run relies on that. Run records a function run on entry; cancelling the
 * dialog records nothing more.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionTransformInput : CtrlAction
    {
        public _CtrlActionTransformInput()
        {
        }

        public _CtrlActionTransformInput(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ASSISTANCE_TRANSFORM_INPUT);
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = AssistanceResources.String_Transform_fliter;
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A start is recorded before Input, and a success only after Input returns; an
                    // exception skips the success and goes to the output with this function's ID.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ASSISTANCE_TRANSFORM_INPUT);
                    _FormTransformation formTransformation = Application.ActiveForm as _FormTransformation;
                    formTransformation.Input(openFileDialog.FileName);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ASSISTANCE_TRANSFORM_INPUT);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.ASSISTANCE_TRANSFORM_INPUT);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                _FormTransformation formTransformation = Application.ActiveForm as _FormTransformation;

                if (formTransformation != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }
    }
}
