/*
 * Switches circle drawing on and off in the active layout using rectangle tracking. Run is a
 * three-way switch over the layout control's TrackMode and LayoutAction. Check reads the same
 * pair, so the button shows pressed whenever the control is in TrackingRectangle with
 * Action.CreateCircle, which is the state Run enters. It shares the TrackingRectangle mode with
 * the map-rectangle command, and LayoutAction alone tells the two apart.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制苞置圆形图
    /// </summary>
    class _CtrlActionMapCircle : _CtrlActionLayoutDraw
    {
        public _CtrlActionMapCircle() { }
        public _CtrlActionMapCircle(IBaseItem caller, IForm formClass) : base(caller, formClass) { }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateCircle; }
        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DrawMapRectangle);
                IFormLayout layoutForm = Application.ActiveForm as IFormLayout;


                // First case: the control is in any mode other than TrackingRectangle, for example
                // Edit. The control switches into tracking and takes the circle action.
                if (layoutForm.MapLayoutControl.TrackMode != TrackMode.TrackingRectangle)
                {
                    layoutForm.MapLayoutControl.TrackMode = TrackMode.TrackingRectangle;
                    layoutForm.MapLayoutControl.LayoutAction = LayoutControlAction;
                }
                else
                {
                    // Second case: the control is already tracking with CreateCircle, so this
                    // click turns drawing off by returning to Select in Edit mode.
                    if (layoutForm.MapLayoutControl.LayoutAction == LayoutControlAction)
                    {
                        layoutForm.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Select;
                        layoutForm.MapLayoutControl.TrackMode = TrackMode.Edit;
                    }
                    else
                    {
                        // Third case: the control is tracking for another action, such as
                        // CreateRectangle from the map-rectangle command. Only the action changes
                        // and TrackingRectangle stays, so one click moves straight to circles.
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
                // This matches TrackingRectangle rather than Edit, unlike the plain draw commands,
                // because that is the mode Run sets.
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
