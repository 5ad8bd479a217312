/*
 * Layout drawing tool for the DrawGeoLinePolyline2Polyline action, switched on and off by the base
 * Run.
 */
using System;
using SuperMap.UI;
using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLinePolyline2Polyline : _CtrlActionLayoutDraw
    {
        /// <summary>
        /// Neither constructor assigns m_funID, so Run records usage under whatever value the base
        /// class holds.
        /// </summary>
        public _CtrlActionLinePolyline2Polyline()
        {
        }

        public _CtrlActionLinePolyline2Polyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawGeoLinePolyline2Polyline;
            }
        }

        /// <summary>
        /// Shows checked only when this action is current and TrackMode is Default, not merely when
        /// the action matches as in the base class.
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormLayout ifrmLayout = Application.ActiveForm as IFormLayout;
                if (ifrmLayout != null)
                {
                    if (ifrmLayout.MapLayoutControl.LayoutAction == LayoutControlAction && ifrmLayout.MapLayoutControl.TrackMode == TrackMode.Default)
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
