namespace SuperMap.Desktop
{
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;

    /// <summary>
    /// Drawing action for custom 3D particle points into CAD datasets. It passes FunctionID.None
    /// and overrides no run counting.
    /// </summary>
    internal class _CtrlActionDrawingParticlePoint3D : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingParticlePoint3D()
        {
        }

        public _CtrlActionDrawingParticlePoint3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.CAD };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParticleCustomPoint3D(FunctionID.None);
        }
    }
}
