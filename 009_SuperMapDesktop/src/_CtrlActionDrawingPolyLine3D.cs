/*
 * 3D polyline tool on the shared drawing base. It returns target dataset types, a
 * GeometryDrawingPolyLine3D and a run-count hook under one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 3D 折线绘制
    /// </summary>
    internal class _CtrlActionDrawingPolyLine3D : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolyLine3D()
        {

        }

        public _CtrlActionDrawingPolyLine3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // CAD plus Line, LineM, Line3D and Network. The list is identical to the 3D line tool.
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
            return new GeometryDrawingPolyLine3D(FunctionID.CADDRAWING_POLYLINE3D);

        }

        protected override void StasticRunCount()
        {
            // Same ID as the drawing object. A mismatch would log runs under another function.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_POLYLINE3D);
        }
    }
}
