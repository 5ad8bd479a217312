/*
 * Supplies the scene drawing action for tail-flame particles; drawing targets are limited to CAD
 * datasets and the matching geometry drawing is built.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;

    internal class _CtrlActionDrawingParticleTailflame : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingParticleTailflame()
        {
        }

        public _CtrlActionDrawingParticleTailflame(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.CAD };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParticleTailflame(FunctionID.SceneDrawingParticleTailflame);
        }

        /// <summary>
        /// Reports a run with the tail-flame identifier, the same one passed to the geometry
        /// drawing.
        /// </summary>
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleTailflame);
        }
    }
}
