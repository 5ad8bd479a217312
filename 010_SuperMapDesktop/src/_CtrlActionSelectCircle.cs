/*
 * Switches the current layout window's control into circle selection and reports that mode back as
 * the button's checked state. Run sets the action, and Check reads it back from the same
 * MapLayoutControl, so the button shows as checked for as long as that action stays set.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSelectCircle : CtrlAction
    {
        public _CtrlActionSelectCircle()
        {

        }

        public _CtrlActionSelectCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapCircleSelect);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // TrackMode Edit is set together with the action. If no layout is current, the
                // null access throws here and the exception is reported to the output instead.
                formLayout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.SelectByCircle;
                formLayout.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.MapCircleSelect);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The action is enabled only when a layout is current and its ActiveGeoMapID
                // equals -1. Any other ID, or an exception, keeps it disabled.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enable = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return enable;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // If no layout is current, this line throws, and the empty catch leaves the state
                // Unchecked.
                if (formLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.SelectByCircle)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }

            return state;
        }
    }
}
