/*
 * Provides the point drawing command for layout forms. It builds on _CtrlActionLayoutDraw and
 * supplies Action.CreatePoint and FunctionID.DrawPoint. Its Check override shows the button
 * pressed while the layout control is running that action in Edit mode.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionPointNormal : _CtrlActionLayoutDraw
    {
        public _CtrlActionPointNormal()
        {
            // Set in each constructor, so m_funID is the same whichever constructor runs.
            m_funID = FunctionID.DrawPoint;
        }
        public _CtrlActionPointNormal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.DrawPoint;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.CreatePoint; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Requires the CreatePoint action together with Edit mode. A missing layout form
                // or an exception returns Unchecked.
                if (formLayout != null &&
                    formLayout.MapLayoutControl.LayoutAction == LayoutControlAction &&
                    formLayout.MapLayoutControl.TrackMode == TrackMode.Edit) 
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
