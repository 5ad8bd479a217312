/*
 * Action that sets up a trace-find-path analysis instance, supplying its instance type and the
 * elements it starts with.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTraceFindPath : _CtrlActionInstance
    {
        public _CtrlActionTraceFindPath()
        {
        }

        public _CtrlActionTraceFindPath(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override InstanceType InstanceType
        {
            // Each read of this property logs the function as run before returning TraceFindPath.
            get { Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NETWORKANALYST_TRACEFINDCATSEWAY); return InstanceType.TraceFindPath; }
        }

        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement beginNode = networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BeginNode, ElementType.BeginStop);
            // Active elements are cleared before the begin stop is added, so it becomes the only
            // active element. The end stop and the result root are created on the instance but are
            // not added to that list.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(beginNode);
            NetElement endNode = networkInstance.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_EndNode, ElementType.EndStop);
            NetElement results = networkInstance.CreateNetElement(NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
        }
    }
}
