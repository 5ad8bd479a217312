/*
 * Layout tool for the DrawRegionPolygon2Cardinal action, switched on and off by the base Run.
 */
using System;
using SuperMap.UI;
using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionPolygon2Cardinal : _CtrlActionLayoutDraw
    {
        /// <summary>
        /// Neither constructor sets m_funID, so the base Run records usage under the value the base
        /// class already holds.
        /// </summary>
        public _CtrlActionRegionPolygon2Cardinal()
        {
        }

        public _CtrlActionRegionPolygon2Cardinal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawRegionPolygon2Cardinal;
            }
        }

        /// <summary>
        /// Checked only when this action is current and TrackMode is Default, not merely when the
        /// action matches.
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
