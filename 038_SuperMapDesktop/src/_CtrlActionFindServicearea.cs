/*
 * Instance type for service-area analysis. It reports its type and seeds each new instance with
 * its starting elements.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 区域服务面状态机功能类型
    /// </summary>
    class _CtrlActionFindServiceArea : _CtrlActionInstance
    {
        /// <summary>
        /// 返回该状态机的功能类型
        /// </summary>
        public override InstanceType InstanceType
        {
            // Each read of this property also records a function run for new region service before
            // returning the type.
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.networkNewRegionService);
                return SuperMap.Desktop.InstanceType.FindServiceArea;
            }
        }

        public _CtrlActionFindServiceArea()
            : base()
        {
        }

        /// <summary>
        /// Seeds a new instance: active elements are cleared so the service-center element is the
        /// only active one, and a result-root element is created after it.
        /// </summary>
        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement nodeServiceCenter = networkInstance.CreateNetElement(NetworkAnalystResources.String_ServiceCenterStop, ElementType.ServiceCenter);
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(nodeServiceCenter);
            NetElement nodeResult = networkInstance.CreateNetElement(NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
        }

        public _CtrlActionFindServiceArea(SuperMap.Desktop.IBaseItem caller,SuperMap.Desktop.IForm formClass)
            : base(caller,formClass)
        {
        }
    }
}
