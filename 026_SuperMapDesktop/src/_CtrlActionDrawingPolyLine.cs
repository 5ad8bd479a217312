/*
 * Offers polyline drawing on CAD, Line, LineM, Line3D, Network and Network3D datasets. It picks a
 * 2D or a 3D polyline drawing from the current dimension parameter, and each run is counted under
 * the create-line function ID.
 */
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionDrawingPolyLine : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolyLine()
        {
        }

        public _CtrlActionDrawingPolyLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { 
                DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network, DatasetType.Network3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Any dimension other than D2 gets the 3D drawing, which is built with the same
            // create-line ID.
            if (this.GetDimension() == DrawingParameterDimension.D2)
            {
                return new GeometryDrawingPolyLine(FunctionID.EditCreateLine);
            }
            else
            {
                return new GeometryDrawingPolyLine3D(FunctionID.EditCreateLine);
            }
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EditCreateLine);
        }
    }
}
