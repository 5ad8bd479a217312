using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Toolbar action for the explosion tool; it limits targets to particle and CAD datasets and hands
    /// drawing to a point-based explosion drawing.
    /// </summary>
    internal class _CtrlActionDrawingParticleExplode : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingParticleExplode()
        {

        }

        public _CtrlActionDrawingParticleExplode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.Particle, DatasetType.CAD };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParticleExplode(FunctionID.SceneDrawingParticleExplode);
        }

        /// <summary>
        /// Records one run of the explosion function under its function ID for usage statistics.
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleExplode);
        }
    }
}
