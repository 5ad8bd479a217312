/*
 * Drawing command for inscribed ellipses, built the same way as the elliptic pie command. It gives
 * _CtrlActionDrawingBase its target dataset types, a GeometryDrawingInscribedEllipse and the
 * function ID to record each run under.
 */
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingInscribedEllipse : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingInscribedEllipse()
        {
            
        }
        public _CtrlActionDrawingInscribedEllipse(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // CAD, line, network and region dataset types, including their M and 3D forms, in a
            // fresh array on each call.
            return new SuperMap.Data.DatasetType[]{    
                SuperMap.Data.DatasetType.CAD,
                SuperMap.Data.DatasetType.Line,
                SuperMap.Data.DatasetType.LineM,
                SuperMap.Data.DatasetType.Line3D ,
                SuperMap.Data.DatasetType.Network ,
                SuperMap.Data.DatasetType.Network3D ,
                SuperMap.Data.DatasetType.Region,
                SuperMap.Data.DatasetType.Region3D};
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingInscribedEllipse(FunctionID.InscribedEllipseDrawing);            
        }
        protected override void StasticRunCount()
        {
            // Records one use of InscribedEllipseDrawing with the user info manager.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.InscribedEllipseDrawing);
        }
    }
}
