/*
 * Straight line by length and angle, built on the shared drawing base. It supplies the target
 * dataset types, a GeometryDrawingLineByParams and a run-count hook.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 按长度直线绘制
    /// </summary>
    internal class _CtrlActionDrawingLineByParams : _CtrlActionDrawingBase
    {
        /// <summary>
        /// control nothing
        /// </summary>
        public _CtrlActionDrawingLineByParams()
        {

        }

        public _CtrlActionDrawingLineByParams(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // CAD and the four line-type datasets. A straight segment is not offered for region or
            // point datasets.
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
            // The drawing class name and the function ID name differ. The ID
            // CADDRAWING_STRAIGHTBYLENGTHANGLE is what ties this drawing to StasticRunCount.
            return new GeometryDrawingLineByParams(FunctionID.CADDRAWING_STRAIGHTBYLENGTHANGLE);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_STRAIGHTBYLENGTHANGLE);
        }
    }
}
