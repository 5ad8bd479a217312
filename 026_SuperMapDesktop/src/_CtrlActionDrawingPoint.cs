/*
 * Point drawing command for map editing. It names the CAD and 2D/3D point dataset types it
 * targets, picks a 2D or 3D point drawing object, and records usage under the point function ID.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图编辑-绘制-点
    /// </summary>
    internal class _CtrlActionDrawingPoint : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPoint() : base()
        { 
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">调用对象</param>
        /// <param name="formClass">窗体</param>
        public _CtrlActionDrawingPoint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { 
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Point, SuperMap.Data.DatasetType.Point3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // The dimension decides the drawing object. Anything other than Dimension2D falls
            // through to the 3D point drawing, and both objects share the same function ID.
            if(this.GetDimension() == DrawingParameterDimension.Dimension2D)
            {
                return new GeometryDrawingPoint(SuperMap.Desktop.FunctionID.GeometryOdersDrawingPoint);
            }
            return new GeometryDrawingPoint3D(SuperMap.Desktop.FunctionID.GeometryOdersDrawingPoint);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.GeometryOdersDrawingPoint);
        }
    }
}
