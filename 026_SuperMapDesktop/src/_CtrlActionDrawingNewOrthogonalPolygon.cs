/*
 * Supplies the three hooks the shared drawing action base asks for, so that base can run an
 * orthogonal polygon tool: the dataset types a drawn shape may go into, the GeometryDrawing object
 * that draws it, and the call that counts a run.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Ctrls;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 画直角多边形
    /// </summary>
    internal class _CtrlActionDrawingNewOrthogonalPolygon : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingNewOrthogonalPolygon() : base()
        {
        }
        public _CtrlActionDrawingNewOrthogonalPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.LineZ, DatasetType.Region, DatasetType.RegionZ };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // The drawing object and the run count share one function ID, so both are reported
            // under the same function.
            return new GeometryDrawingNewOrthogonalPolygon(FunctionID.NEWORTHOGONALPOLYGONJIT);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NEWORTHOGONALPOLYGONJIT);
        }
    }
}
