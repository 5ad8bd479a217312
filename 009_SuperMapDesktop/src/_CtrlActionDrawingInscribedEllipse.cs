/*
 * Inscribed-ellipse tool on the shared drawing base. It returns the dataset types it may draw
 * into, a GeometryDrawingInscribedEllipse and a usage-count hook sharing one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 圆中绘制椭圆
    /// </summary>
    internal class _CtrlActionDrawingInscribedEllipse : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingInscribedEllipse()
        {

        }


        public _CtrlActionDrawingInscribedEllipse(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // Six types: CAD, Line, LineM, Line3D, Network and Region. This is the same list as
            // the diameter-circle tool.
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D,
                DatasetType.Network,
                DatasetType.Region
            };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // The same ID is recorded in StasticRunCount. Changing one without the other splits
            // drawing and usage statistics.
            return new GeometryDrawingInscribedEllipse(FunctionID.CADDRAWING_INSCRIBEDELLIPSE);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_INSCRIBEDELLIPSE);
        }
    }
}
