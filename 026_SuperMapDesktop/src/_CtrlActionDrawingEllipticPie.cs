/*
 * Drawing command for elliptic pies that plugs into _CtrlActionDrawingBase. It names the dataset
 * types it can target, the geometry drawing it creates and the function ID recorded for each run.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingEllipticPie : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingEllipticPie()
        {
            
        }
        public _CtrlActionDrawingEllipticPie(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // Eight types: CAD plus the line, network and region kinds. A new array is built on
            // each call.
            return new DatasetType[]{    
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D ,
                DatasetType.Network ,
                DatasetType.Network3D ,
                DatasetType.Region,
                DatasetType.Region3D};
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Uses the same FunctionID as StasticRunCount, so the drawing and the run count refer
            // to one function.
            return new GeometryDrawingEllipticPie(FunctionID.EllipticPieDrawing);            
        }
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EllipticPieDrawing);
        }
    }
}
