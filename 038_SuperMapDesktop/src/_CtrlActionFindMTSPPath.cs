/*
 * Network-analysis action for multi-TSP path analysis. Reading InstanceType records a run of that
 * function and returns FindMTSPPath. AddElements creates the center root, made the only active
 * element, followed by the goal, barrier and result roots.
 */
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFindMTSPPath : _CtrlActionInstance
    {

        public override  InstanceType InstanceType
        {
            get 
            {
                // Logged on every read of the property, not just the first.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.findMTSPPath);
                return SuperMap.Desktop.InstanceType.FindMTSPPath;
            }
        }

        public _CtrlActionFindMTSPPath() : base() { }

        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement eventRooteElement = networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_MTSPCenterStop, ElementType.MTSPCenter);
            // Clearing before adding makes the center root ActiveElements[0], the element the
            // export dialog reads.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(eventRooteElement);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_MTSPGoalStop, ElementType.MTSPGoal);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SetBarrierNode, ElementType.BarrierStop);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
        }

        public _CtrlActionFindMTSPPath(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
    }
}
