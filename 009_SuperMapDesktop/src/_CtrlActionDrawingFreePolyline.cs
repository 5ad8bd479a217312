using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 曲线自由绘制
    /// </summary>
    internal class _CtrlActionDrawingFreePolyline : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingFreePolyline()
        {

        }

        public _CtrlActionDrawingFreePolyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// Acts as a toggle. When the tool is not active, it starts free drawing on the map
        /// control; when it is active, it returns the map control to Track and Pan.
        /// </summary>
        public override void Run()
        {
            // This assumes the active form is a map window. Any other form yields null and the
            // calls below would throw.
            IFormMap formMap = Application.ActiveForm as IFormMap;
            if (Check() != CheckState.Checked)
            {
                base.Run();

                GeoStyle trackingStyle = new GeoStyle();
                trackingStyle.LineSymbolID = 0;
                // The drawing manager is cleared so that the map control's own CreateFreePolyline
                // action handles the input, not a GeometryDrawing.
                formMap.GeometryDrawingManager.CurrentGeometryDrawing = null;

                formMap.MapControl.TrackMode = TrackMode.Edit;
                formMap.MapControl.Action = Action.CreateFreePolyline;
                formMap.MapControl.TrackingStyle = trackingStyle;
            }
            else
            {
                formMap.MapControl.TrackMode = TrackMode.Track;
                formMap.MapControl.Action = Action.Pan;
            }
        }

        /// <summary>
        /// Free drawing targets line-style datasets only; network and region datasets are not
        /// accepted.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D
            };
        }

        /// <summary>
        /// Returns null because this tool draws through the map control action rather than through
        /// a GeometryDrawing.
        /// </summary>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            return null;
        }

        /// <summary>
        /// Active only while the map control is both in Edit track mode and running
        /// CreateFreePolyline; either one alone reads as unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState checkstate = CheckState.Unchecked;
            IFormMap formMap = Application.ActiveForm as IFormMap;
            if (formMap != null && formMap.MapControl.Action == Action.CreateFreePolyline && formMap.MapControl.TrackMode == TrackMode.Edit)
            {
                checkstate = CheckState.Checked;
            }
            return checkstate;
        }
    }
}
