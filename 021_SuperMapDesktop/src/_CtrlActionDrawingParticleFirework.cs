/*
 * Supplies the scene drawing action for firework particles: drawing targets are limited to CAD
 * datasets, and the geometry drawing is built with the firework function identifier.
 */
namespace SuperMap.Desktop
{
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;

    internal class _CtrlActionDrawingParticleFirework : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingParticleFirework()
        {
        }

        public _CtrlActionDrawingParticleFirework(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.CAD };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParticleFirework(FunctionID.SceneDrawingParticleFirework);
        }

        /// <summary>
        /// Counts each run under the same identifier that the geometry drawing receives, so a run
        /// and its drawing are recorded against one function.
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleFirework);
        }
    }
}
