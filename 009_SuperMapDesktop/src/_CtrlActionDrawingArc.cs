/*
 * Cardinal-curve counterpart of the arc tool. It hands the shared drawing base the dataset types
 * an arc may go into, a GeometryDrawingArc, and a hook that records each run.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 弧线绘制
    /// </summary>
    internal class _CtrlActionDrawingArc : _CtrlActionDrawingBase
    {
        /// <summary>
        /// control nothing
        /// </summary>
        public _CtrlActionDrawingArc()
        {

        }

        public _CtrlActionDrawingArc(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // CAD plus the four line-type datasets. No point or region dataset is listed.
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D,
                DatasetType.Network
            };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Keep this function ID equal to the one in StasticRunCount so the drawing and its
            // usage record name the same function.
            return new GeometryDrawingArc(FunctionID.CADDRAWING_ARC);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_ARC);
        }
    }
}
