/*
 * Network-analysis action for closest-facility analysis. Reading InstanceType records a run of
 * that function and returns FindClosestFacility. AddElements builds the element roots of a new
 * instance: the event root first, made the only active element, followed by the service, barrier
 * and result roots.
 */
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFindClosestFacility : _CtrlActionInstance
    {
        public override InstanceType InstanceType
        {
            get
            {
                // Logged on every read of the property, not just the first.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.findClosestFacility);
                return SuperMap.Desktop.InstanceType.FindClosestFacility;
            }
        }

        public _CtrlActionFindClosestFacility()
            : base()
        {
        }

        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement eventRooteElement = networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EventStop, ElementType.Event);
            // Clearing before adding makes the event root ActiveElements[0], the element the
            // export dialog reads.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(eventRooteElement);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ServiceStop, ElementType.Service);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SetBarrierNode, ElementType.BarrierStop);
            networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
        }

        public _CtrlActionFindClosestFacility(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
    }
}
