/*
 * 3D line tool on the shared drawing base. It supplies the allowed dataset types, a
 * GeometryDrawingLine3D and a run-count hook under one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维线绘制
    /// </summary>
    internal class _CtrlActionDrawingLine3D : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingLine3D()
        {

        }

        public _CtrlActionDrawingLine3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // Line-type targets only, plus CAD. Region and point datasets are not listed.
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
            return new GeometryDrawingLine3D(FunctionID.CADDRAWING_LINE3D);
        }

        protected override void StasticRunCount()
        {
            // Must use the same ID as GetGeometryDrawing.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_LINE3D);
        }
    }
}
