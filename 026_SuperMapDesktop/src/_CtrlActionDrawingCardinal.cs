/*
 * Curve drawing command for map editing. It overrides the hooks that name its target dataset
 * types, create a cardinal-curve drawing object and record a usage count, all under the same curve
 * function ID.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图编辑-绘制-曲线
    /// </summary>
    internal class _CtrlActionDrawingCardinal : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCardinal() : base()
        { 
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">调用对象</param>
        /// <param name="formClass">窗体</param>
        public _CtrlActionDrawingCardinal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { 
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // Curves can be drawn into CAD, line, measured line and 3D line datasets, and into
            // both network dataset types.
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D, SuperMap.Data.DatasetType.Network, SuperMap.Data.DatasetType.Network3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingCardinal(SuperMap.Desktop.FunctionID.GeometryOdersDrawingCurve);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.GeometryOdersDrawingCurve);
        }
    }
}
