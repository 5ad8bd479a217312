/*
 * Defines the ellipse-by-axis drawing tool by overriding three hooks of _CtrlActionDrawingBase:
 * accepted dataset types, the GeometryDrawing to create, and the usage counter to increment, all
 * keyed by FunctionID.ellipseByAxis.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Accepts CAD, line and region datasets, but, unlike the circumscribed-circle and
    /// common-parallel tools, no network types.
    /// </summary>
    internal class _CtrlActionDrawingEllipseByAxis : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingEllipseByAxis()
            : base()
        {
        }

        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionDrawingEllipseByAxis(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <returns></returns>
        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // 线、面数据集类型支持“绘制椭圆”
            return new SuperMap.Data.DatasetType[]{ DatasetType.CAD 
                                                  , DatasetType.Line 
                                                  , DatasetType.LineM 
                                                  , DatasetType.Line3D 
                                                  , DatasetType.Region 
                                                  , DatasetType.Region3D };
        }

        /// <summary>
        /// 记录copy后的定义
        /// </summary>
        /// <returns></returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Each call returns a new GeometryDrawingEllipseByAxis, so no drawing state carries
            // over between calls.
            return new GeometryDrawingEllipseByAxis(FunctionID.ellipseByAxis);
        }

        /// <summary>
        /// 用户行为记录, 按轴画椭圆
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ellipseByAxis);
        }
    }
}
