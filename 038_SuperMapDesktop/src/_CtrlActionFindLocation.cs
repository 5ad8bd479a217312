/*
 * Sets up a location analysis with a center group and a result root. The center group is made the
 * only active element, so placed points become centers. Reading InstanceType also records a run of
 * the find-location function.
 */
using System.Windows.Forms;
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
    internal class _CtrlActionFindLocation : _CtrlActionInstance
    {
        public override InstanceType InstanceType
        {
            get
            {
                // This is a side effect of a getter: each read records a run of the function.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.findlocation);
                return InstanceType.FindLocation;
            }
        }

        public _CtrlActionFindLocation()
        { }

        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement netElementCenter = networkInstance.CreateNetElement(
                NetworkAnalystResources.String_Center,
                ElementType.Center);
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(netElementCenter);
            // The result root is created after the center is made active, so it never becomes the
            // active group.
            networkInstance.CreateNetElement(NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
        }

        public _CtrlActionFindLocation(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
    }

}
