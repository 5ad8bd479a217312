/*
 * Sets up a 3D path analysis with groups for stops, barrier nodes and results. Their names are the
 * resource strings Instance3DFindPath uses to look up the stop group and the result group. Reading
 * InstanceType records a run of the 3D find-path function.
 */
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.MapWorld;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.UI.ObjectsOperator;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFindPath3D : _CtrlActionInstance3D
    {
        public override Instance3DType InstanceType
        {
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.findpath3d);
                return Instance3DType.FindPath;
            }
        }

        public _CtrlActionFindPath3D()
        { }

        protected override void AddElements(NetInstance3D networkInstance)
        {
            // The stop group is the first active element, so new points become stops.
            // CreateNetElement takes its element type from this active element.
            NetElement3D netElementStop = networkInstance.CreateNetElement(NetworkAnalystResources.String_Stop, Element3DType.Stop);
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(netElementStop);
            networkInstance.CreateNetElement(NetworkAnalystResources.String_SetBarrierNode, Element3DType.BarrierStop);
            // The result root is the group that SaveResult fills with routes and ClearOldResult
            // empties.
            networkInstance.CreateNetElement(NetworkAnalystResources.String_AnalstResult, Element3DType.ResultRoot);
        }

        public _CtrlActionFindPath3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
    }

}
