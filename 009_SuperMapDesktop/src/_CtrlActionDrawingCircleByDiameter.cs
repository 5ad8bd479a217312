/*
 * Circle-by-diameter tool on the shared drawing base. It supplies target dataset types, a
 * GeometryDrawingCircleByDiameter and a usage-count hook sharing one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通过直径绘制圆
    /// </summary>
    internal class _CtrlActionDrawingCircleByDiameter : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCircleByDiameter()
        {

        }

        public _CtrlActionDrawingCircleByDiameter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // Six types, the widest list here. Region is added because a closed circle can form a
            // face, and Network is kept alongside the line types.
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
            // The ID passed here is reused in StasticRunCount. The two calls must stay in step.
            return new GeometryDrawingCircleByDiameter(FunctionID.CADDRAWING_CIRCLEBYDIAMETER);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_CIRCLEBYDIAMETER);
        }
    }
}
