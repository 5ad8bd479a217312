/*
 * Saves the coordinate transformation window's parameters to a file chosen in a save dialog, and
 * logs the function's run, start and success. It is enabled only while a transformation window
 * with at least one original point is active.
 */
using System;
using System.Windows.Forms;

using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 坐标设置->保存变换参数
    /// </summary>
    internal class _CtrlActionTransformOutput : CtrlAction
    {
        public _CtrlActionTransformOutput()
        {
        }
        public _CtrlActionTransformOutput(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                // 在应用程序中记录ActionID
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.COMMON_TRANSFORMWINDOW_SAVEPARAMETER);


                // The run is recorded before the dialog opens. Start and success are recorded only
                // after the user confirms with OK, so a cancelled dialog leaves only the run
                // record.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = Properties.AssistanceResources.String_Transform_fliter;
                saveFileDialog.FileName = Properties.AssistanceResources.String_Transformation_SettingFileName;

                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.COMMON_TRANSFORMWINDOW_SAVEPARAMETER);

                    _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                    // TransData writes the parameters to the chosen path. An exception here skips
                    // the success record and is logged under the save-parameter function ID.
                    mapCoordinatesFrame.TransData.Output(saveFileDialog.FileName);

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.COMMON_TRANSFORMWINDOW_SAVEPARAMETER);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.COMMON_TRANSFORMWINDOW_SAVEPARAMETER);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                if (mapCoordinatesFrame != null)
                {
                    // With no original points there is nothing to save, so the command stays
                    // disabled. Exceptions are written to the output as stack traces and also
                    // leave it disabled.
                    if (mapCoordinatesFrame.TransData.OriginalPoints.Count > 0)
                    {
                        enable = true;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
