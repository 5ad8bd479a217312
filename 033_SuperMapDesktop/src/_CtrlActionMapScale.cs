/*
 * Provides the map scale editing command. It supplies Action.MapScaleEdit and
 * FunctionID.SetMapScale to _CtrlActionLayoutDraw. Enable restricts the command to a selection of
 * exactly one element that turns out to be a map.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionMapScale : _CtrlActionLayoutDraw
    {
        public _CtrlActionMapScale()
        {
            m_funID = FunctionID.SetMapScale;
        }
        public _CtrlActionMapScale(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
            m_funID = FunctionID.SetMapScale;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.MapScaleEdit; }
        }

        /// <summary>
        /// Enabled only for a layout form whose selection holds exactly one element, whose
        /// ActiveGeoMapID is -1, and whose selected element's geometry is a GeoMap. For example,
        /// two selected maps, a single text element or no layout form all return false. Exceptions
        /// also return false.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout layoutForm = Application.ActiveForm as IFormLayout;
                if (layoutForm != null)
                {
                    SuperMap.Layout.LayoutSelection layoutSelection = layoutForm.MapLayoutControl.MapLayout.Selection;
                    if (layoutSelection.Count == 1 && layoutForm.MapLayoutControl.ActiveGeoMapID == -1)
                    {
                        // GetGeometry takes no argument, so it relies on this SeekID placing the
                        // elements collection on the selected id first.
                        layoutForm.MapLayoutControl.MapLayout.Elements.SeekID(layoutSelection[0]);
                        SuperMap.Data.Geometry geometry = layoutForm.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        if (geometry is SuperMap.Data.GeoMap)
                        {
                            enable = true;
                        }
                        // The geometry is disposed whether or not it was a GeoMap, because the
                        // test needs only its type.
                        if (geometry != null)
                        {
                            geometry.Dispose();
                            geometry = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return enable;
        }
    }
}
