/*
 * Adds a regular-polygon drawing command on top of the shared drawing base. Before handing control
 * to the base Run, it asks the user for an edge count, keeps it in m_edgeCount and builds a
 * GeometryDrawingRegularPolygon from it. The count must therefore be set before GetGeometryDrawing
 * is called.
 */
using System.Drawing;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionDrawingRegularPolygon : _CtrlActionDrawingBase
    {
        /// <summary>
        /// Edge count last accepted from the dialog; it stays zero until the user enters a valid
        /// value.
        /// </summary>
        private int m_edgeCount;

        public _CtrlActionDrawingRegularPolygon() : base() 
        {
        }

        public _CtrlActionDrawingRegularPolygon(IBaseItem caller,IForm formClass):base(caller, formClass)
        {
        }

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DrawingRegularPolygon);
            // When the command is already checked, the dialog is skipped and base.Run is called
            // directly.
            if (this.Check() != System.Windows.Forms.CheckState.Checked)
            {
                SuperMap.Desktop._FormRegularPolygonEdgeCount edgeCount = new _FormRegularPolygonEdgeCount();
                edgeCount.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                if (edgeCount.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A polygon needs at least three edges: entering 2 prints a message and
                    // returns without drawing, while entering 6 builds a hexagon drawing.
                    if (edgeCount.EdgeCount > 2)
                    {
                        this.m_edgeCount = edgeCount.EdgeCount;
                        this.m_geometryDrawing = GetGeometryDrawing();
                        if (this.GeometryDrawing != null)
                        {
                            (this.GeometryDrawing as GeometryDrawingRegularPolygon).EdgeCount = this.m_edgeCount;
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output("The value you input is invalid!", InfoType.Information);
                        return;
                    }
                }
                else
                {
                    // Cancelling the dialog also returns before base.Run, so no drawing starts.
                    return;
                }
            }
            base.Run();

        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D, SuperMap.Data.DatasetType.Network, SuperMap.Data.DatasetType.Network3D, SuperMap.Data.DatasetType.Region, SuperMap.Data.DatasetType.Region3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingRegularPolygon(m_edgeCount);
        }
    }
}
