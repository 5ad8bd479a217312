/*
 * Pie (sector) tool on the shared drawing base. It supplies the target dataset types, a
 * GeometryDrawingCirclePie and a run-count hook under one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 扇形绘制
    /// </summary>
    internal class _CtrlActionDrawingCirclePie : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCirclePie()
        {

        }

        public _CtrlActionDrawingCirclePie(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // Region is allowed but Network is not, unlike the diameter-circle tool. Adding or
            // removing a type here changes where the tool applies.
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
            return new GeometryDrawingCirclePie(FunctionID.CADDRAWING_PIE);
        }

        protected override void StasticRunCount()
        {
            // Same function ID as the drawing object above.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_PIE);
        }
    }
}
