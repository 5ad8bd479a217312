/*
 * Ellipse-by-axis tool on the shared drawing base. It supplies target dataset types, a
 * GeometryDrawingEllipseByAxis and a run-count hook, both using one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 轴向和角度绘制椭圆
    /// </summary>
    internal class _CtrlActionDrawingEllipseByAxis : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingEllipseByAxis()
        {

        }
        public _CtrlActionDrawingEllipseByAxis(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // Same five types as the pie and diamond tools: Region is in, Network is out.
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D,
                DatasetType.Region
            };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Keep CADDRAWING_ELLIPSEBYAXIS in step with StasticRunCount below.
            return new GeometryDrawingEllipseByAxis(FunctionID.CADDRAWING_ELLIPSEBYAXIS);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_ELLIPSEBYAXIS);
        }
    }
}
