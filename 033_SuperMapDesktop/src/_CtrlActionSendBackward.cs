/*
 * Command that calls SendBackward on the active layout's control, enabled only while exactly one
 * element is selected.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSendBackward : CtrlAction
    {
        public _CtrlActionSendBackward(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Usage is recorded before the call; any exception, including one caused by a non-layout
        /// active form, goes to the output under GraphicsSendBackward.
        /// </summary>
        public override void Run()
        {
            try
            {
                //功能标记
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GraphicsSendBackward);
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                ifrmLay.MapLayoutControl.SendBackward();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GraphicsSendBackward);
            }
        }

        /// <summary>
        /// Any error while reading the selection leaves the command disabled.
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
