/*
 * Map-frame tool for layouts. Unlike the base drawing tools, it pairs the DrawGeoMap action with
 * TrackMode.Element and undoes both when toggled off.
 */
using SuperMap.Layout;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMap : _CtrlActionLayoutDraw
    {
        public _CtrlActionMap()
        {
        }

        public _CtrlActionMap(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawGeoMap;
            }
        }

        /// <summary>
        /// Replaces the base Run. If TrackMode is not Element, it switches to Element and this
        /// action. If tracking is Element and this action is current, it returns to Select with
        /// Default tracking. If Element is on with another action, only the action changes. No
        /// usage is recorded, and errors are output as the stack trace alone.
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormLayout ifrmMap = Application.ActiveForm as IFormLayout;
                if (ifrmMap.MapLayoutControl.TrackMode != TrackMode.Element)
                {
                    ifrmMap.MapLayoutControl.TrackMode = TrackMode.Element;
                    ifrmMap.MapLayoutControl.LayoutAction = LayoutControlAction;
                }
                else
                {
                    if (ifrmMap.MapLayoutControl.LayoutAction == LayoutControlAction)
                    {
                        ifrmMap.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Select;
                        ifrmMap.MapLayoutControl.TrackMode = TrackMode.Default; 
                    }
                    else
                    {
                        ifrmMap.MapLayoutControl.LayoutAction = LayoutControlAction;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Checked whenever TrackMode is Element, whatever the action, so it also reads checked
        /// while another Element-mode tool, such as the map round rectangle, is active.
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    if (ifrmLay.MapLayoutControl.TrackMode == TrackMode.Element)
                    {
                        state = CheckState.Checked;
                    }
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
