/*
 * Command that makes the selected layout elements the same height through the control's
 * MakeSameHeight.
 */
using System;
using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSameHeight : CtrlAction
    {
        public _CtrlActionSameHeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Records usage first. A missing layout window surfaces as an exception, which is reported
        /// under GraphicsMakeSameHeight.
        /// </summary>
        public override void Run()
        {
            try
            {
                //功能标记
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GraphicsMakeSameHeight);
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                ifrmLay.MapLayoutControl.MakeSameHeight();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GraphicsMakeSameHeight);
            }
        }

        /// <summary>
        /// Enabled when two or more elements are selected. Unlike the sibling commands, a failure
        /// here writes its stack trace to the output before returning disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    if (ifrmLay.MapLayoutControl.MapLayout.Selection.Count > 1)
                    {
                        enable = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
