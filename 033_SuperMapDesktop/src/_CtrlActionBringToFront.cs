/*
 * Layout command that calls BringToFront on the active layout window's MapLayoutControl and is
 * enabled only while exactly one layout element is selected.
 */
using System;
using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionBringToFront : CtrlAction
    {
        public _CtrlActionBringToFront(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Usage is recorded before acting. If the active form is not a layout window, the cast
        /// gives null and the resulting exception is reported under the same function ID.
        /// </summary>
        public override void Run()
        {
            try
            {
                //功能标记
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GraphicsBringToFront);
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                ifrmLay.MapLayoutControl.BringToFront();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GraphicsBringToFront);
            }
        }

        /// <summary>
        /// Any failure while reading the selection leaves the command disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    if (ifrmLay.MapLayoutControl.MapLayout.Selection.Count == 1)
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
