/*
 * Regular-polygon drawing tool that asks for the edge count before drawing starts. Run opens the
 * edge-count dialog only when the tool is not already checked. A value above 2 is stored in
 * m_edgeCount and then base.Run calls the factory, which builds the GeometryDrawingRegularPolygon
 * with that count. When the tool is checked, the dialog is skipped and base.Run switches the tool
 * off.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingRegularPolygon : _CtrlActionDrawingBase
    {
        /// <summary>
        /// Stays zero until a dialog entry above 2 is accepted; later factory calls reuse the last
        /// accepted value.
        /// </summary>
        private int m_edgeCount = 0;

        public _CtrlActionDrawingRegularPolygon()
        { }

        public _CtrlActionDrawingRegularPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            //编辑图层下开始绘制正多边形图形
            if (this.Check() != System.Windows.Forms.CheckState.Checked)
            {
                //录入正多边形边数   
                _FormRegularPolygonEdgeCount form = new _FormRegularPolygonEdgeCount();
                form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // For example, entering 6 stores 6 and starts a hexagon drawing. Entering 2 or
                    // less writes a message and returns without toggling, and cancelling the
                    // dialog also returns without toggling.
                    if (form.EdgeCount > 2)
                    {
                        m_edgeCount = form.EdgeCount;
                        if (this.GeometryDrawing != null && (this.GeometryDrawing as GeometryDrawingRegularPolygon) != null)
                        {
                            (this.GeometryDrawing as GeometryDrawingRegularPolygon).EdgeCount = m_edgeCount;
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
                    return;
                }
            }
            base.Run();
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{
            DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network,DatasetType.Region,DatasetType.Region3D};
            return datasetType;
        }

        /// <summary>
        /// Unlike the other drawing tools, the constructor here receives the edge count instead of
        /// a function ID.
        /// </summary>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingRegularPolygon(m_edgeCount);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingRegularPolygon);
        }

    }
}
