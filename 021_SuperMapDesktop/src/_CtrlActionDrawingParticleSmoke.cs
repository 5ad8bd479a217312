/*
 * Supplies the scene drawing action for smoke particles, building a smoke geometry drawing that
 * may only write into CAD datasets.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;

    internal class _CtrlActionDrawingParticleSmoke : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingParticleSmoke()
        {
        }

        public _CtrlActionDrawingParticleSmoke(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.CAD };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParticleSmoke(FunctionID.SceneDrawingParticleSmoke);
        }

        /// <summary>
        /// Reports a run under the identifier given to the smoke drawing, so usage and drawing
        /// share one key.
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleSmoke);
        }
    }
}
