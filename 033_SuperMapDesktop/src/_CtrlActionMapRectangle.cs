/*
 * Switches rectangle drawing on and off in the active layout using rectangle tracking. Run moves
 * between three states of the layout control's TrackMode and LayoutAction. Check reports pressed
 * for the state Run turns on. The class uses Action.CreateRectangle, the same action as
 * _CtrlActionRectangle, and the two are told apart only by TrackMode: TrackingRectangle here, Edit
 * there.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionMapRectangle : _CtrlActionLayoutDraw
    {
        public _CtrlActionMapRectangle() { }
        public _CtrlActionMapRectangle(IBaseItem caller, IForm formClass) : base(caller, formClass) { }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateRectangle; }
        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DrawMapRectangle);
                IFormLayout layoutForm = Application.ActiveForm as IFormLayout;
               

                // First case: the control is not tracking rectangles, for example it is in Edit
                // after selecting. Tracking starts and the action is set to CreateRectangle.
                if (layoutForm.MapLayoutControl.TrackMode != TrackMode.TrackingRectangle)
                {
                    layoutForm.MapLayoutControl.TrackMode = TrackMode.TrackingRectangle;
                    layoutForm.MapLayoutControl.LayoutAction = LayoutControlAction;
                }
                else
                {
                    // Second case: the control is already tracking with CreateRectangle, so a
                    // second click ends drawing by restoring Select and Edit.
                    if (layoutForm.MapLayoutControl.LayoutAction == LayoutControlAction)
                    {
                        layoutForm.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Select;
                        layoutForm.MapLayoutControl.TrackMode = TrackMode.Edit;
                    }
                    else
                    {
                        // Third case: the control is tracking for a different action, for example
                        // CreateCircle from the map-circle command. The action is swapped and
                        // TrackingRectangle remains.
                        layoutForm.MapLayoutControl.LayoutAction = LayoutControlAction;
                    }
                }
            }
            catch (Exception ex)
            {
                
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DrawMapRectangle);
            }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Requires TrackingRectangle, so this button is not pressed while
                // _CtrlActionRectangle has CreateRectangle active in Edit mode.
                if (formLayout != null &&
                    formLayout.MapLayoutControl.LayoutAction == LayoutControlAction &&
                    formLayout.MapLayoutControl.TrackMode == TrackMode.TrackingRectangle)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
            }
            return checkState;
        } 
    }
}
