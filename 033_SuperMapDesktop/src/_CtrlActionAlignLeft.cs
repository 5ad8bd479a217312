/*
 * Left-aligns the selected elements of the active layout form. Run reports FunctionID.AlignLeft to
 * UserInfoManage and then asks MapLayoutControl to align the selection to the left. Enable allows
 * the command only while a layout form is active with two or more selected elements.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 左对齐
    /// </summary>
    internal class _CtrlActionAlignLeft : CtrlAction
    {
        public _CtrlActionAlignLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The function id is reported before the alignment, so the report is made even if
                // Align then throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AlignLeft);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                formLayout.MapLayoutControl.Align(ElementsAlignment.Left);
            }
            catch (Exception ex)
            {
                // An exception from the cast, the report or Align ends up here and goes to Output
                // under the same function id instead of leaving Run.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AlignLeft);
            }
        }
        public override bool Enable()
        {
            bool enable = false; 
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Count > 1 means two selected elements enable the command and one or none do not.
                // Any exception leaves enable false.
                if (formLayout != null && formLayout.MapLayoutControl.MapLayout.Selection.Count > 1)
                {
                    enable = true;
                }
            }
            catch(Exception ex)
            {
            }
            return enable;

        }
    }
}
