/*
 * Provides the parallelogram drawing command for layout forms on top of _CtrlActionLayoutDraw. The
 * class supplies Action.CreateParallelogram as its layout action and FunctionID.DrawParallogon as
 * m_funID. Check shows the button pressed while the layout control uses that action in Edit mode.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionParallelogram : _CtrlActionLayoutDraw
    {
        public _CtrlActionParallelogram()
        {
            // Both constructors set the same id, so creation by either path gives one m_funID.
            m_funID = FunctionID.DrawParallogon;
        }
        public _CtrlActionParallelogram(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.DrawParallogon;
        }
        internal override Action LayoutControlAction
        {
            get { return SuperMap.UI.Action.CreateParallelogram; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Checked only with a layout form, the CreateParallelogram action and TrackMode
                // Edit. Any exception keeps Unchecked.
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
