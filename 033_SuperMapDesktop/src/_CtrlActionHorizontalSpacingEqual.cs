/*
 * Command that asks the active layout's control to make the horizontal spacing of the selected
 * elements equal.
 */
using System;
using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionHorizontalSpacingEqual : CtrlAction
    {
        public _CtrlActionHorizontalSpacingEqual(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Without a layout window the cast gives null, and the resulting exception is reported
        /// under GraphicsSpaceEqual.
        /// </summary>
        public override void Run()
        {
            try
            {
                //功能标记
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GraphicsSpaceEqual);
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                ifrmLay.MapLayoutControl.MakeHorizontalSpacingEqual();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GraphicsSpaceEqual);
            }
        }

        /// <summary>
        /// Needs more than two selected elements: with two it stays disabled, and with three it is
        /// enabled. Errors while reading the selection leave it disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    if (ifrmLay.MapLayoutControl.MapLayout.Selection.Count > 2)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
