/*
 * Point tool on the shared drawing base. It supplies the dataset types points may go into, a
 * GeometryDrawingPoint and a usage-count hook sharing one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点绘制
    /// </summary>
    internal class _CtrlActionDrawingPoint : _CtrlActionDrawingBase
    {
        /// <summary>
        /// control nothing
        /// </summary>
        public _CtrlActionDrawingPoint()
        {

        }

        public _CtrlActionDrawingPoint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // The only tool here that lists point datasets, and the only one with no line or
            // region type. CAD is the one type it shares with the others.
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Point,
                DatasetType.Point3D
            };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingPoint(FunctionID.CADDRAWING_POINT);
        }

        protected override void StasticRunCount()
        {
            // Keep CADDRAWING_POINT the same here and in GetGeometryDrawing.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_POINT);
        }
    }
}
