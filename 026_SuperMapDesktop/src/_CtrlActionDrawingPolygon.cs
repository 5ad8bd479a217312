/*
 * Polygon drawing button that accepts CAD, line, network and region dataset types in 2D and 3D,
 * and installs a 2D or 3D polygon drawing to match the active layer.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionDrawingPolygon : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolygon()
        {
        }

        public _CtrlActionDrawingPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // These eight types are what the base Enable compares against the active editable
            // layer's dataset type.
            DatasetType[] types = new DatasetType[]
                {
                    DatasetType.CAD, 
                    DatasetType.Line, 
                    DatasetType.LineM, 
                    DatasetType.Line3D, 
                    DatasetType.Network,
                    DatasetType.Network3D,
                    DatasetType.Region, 
                    DatasetType.Region3D
                };
            return types;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Example: an active Line3D layer makes GetDimension return 3D, so
            // GeometryDrawingPolygon3D is created; a CAD layer gets the 2D GeometryDrawingPolygon.
            if (GetDimension() == DrawingParameterDimension.Dimension2D)
            {
                return new GeometryDrawingPolygon(SuperMap.Desktop.FunctionID.sm_AddIn_MapClippand_Draw_Polygon);
            }
            else
            {
                return new GeometryDrawingPolygon3D(SuperMap.Desktop.FunctionID.sm_AddIn_MapClippand_Draw_Polygon);
            }
        }

        /// <summary>
        /// Usage is counted under the same function ID that both polygon drawings are created with.
        /// </summary>
        protected override void StasticRunCount()
        {
            Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.sm_AddIn_MapClippand_Draw_Polygon);
        }

        public override bool Enable()
        {
            return base.Enable();
        }
    }
}
