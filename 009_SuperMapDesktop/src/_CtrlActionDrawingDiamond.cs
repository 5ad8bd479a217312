/*
 * Diamond tool on the shared drawing base. It returns the allowed dataset types, a
 * GeometryDrawingDiamond and a usage-count hook keyed to one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 菱形绘制
    /// </summary>
    internal class _CtrlActionDrawingDiamond : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingDiamond()
        {

        }

        public _CtrlActionDrawingDiamond(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // CAD, the three line types and Region. Network and point datasets are excluded.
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
            // The CADDRAWING_DIAMOND ID here and in StasticRunCount must match.
            return new GeometryDrawingDiamond(FunctionID.CADDRAWING_DIAMOND);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_DIAMOND);
        }
    }
}
