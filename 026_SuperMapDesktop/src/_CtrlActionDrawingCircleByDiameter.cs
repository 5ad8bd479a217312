/*
 * Defines the circle-by-diameter drawing command by overriding three hooks of
 * _CtrlActionDrawingBase: the dataset types it can draw into, the GeometryDrawing object that
 * builds the circle, and the usage counter it records.
 */
using System.Drawing;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通过直径画圆
    /// </summary>
    class _CtrlActionDrawingCircleByDiameter : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCircleByDiameter()
            : base()
        {
        }

        public _CtrlActionDrawingCircleByDiameter(IBaseItem caller, IForm formClass):base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // Line, network, region and CAD datasets are accepted, including the listed M and 3D
            // variants; point and text datasets are absent from the list.
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D, SuperMap.Data.DatasetType.Network, SuperMap.Data.DatasetType.Network3D, SuperMap.Data.DatasetType.Region, SuperMap.Data.DatasetType.Region3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingCircleByDiameter(FunctionID.DrawingCircle);
        }

        /// <summary>
        /// The same DrawingCircle ID is used here and when constructing the drawing object.
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DrawingCircle);
        }
    }
}
