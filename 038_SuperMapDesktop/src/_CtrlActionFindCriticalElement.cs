/*
 * Sets up a critical-element analysis by creating begin-node, end-node and result-root elements on
 * a new instance. The begin node is made the only active element, so the first point the user
 * places goes to it.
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
    internal class _CtrlActionFindCriticalElement : _CtrlActionInstance
    {
        public override InstanceType InstanceType
        {
            get
            {
                // The base action uses this type to decide which kind of instance it creates.
                return InstanceType.FindCriticalElement;
            }
        }

        public _CtrlActionFindCriticalElement()
        { }

        public _CtrlActionFindCriticalElement(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement netElementBeginNode = networkInstance.CreateNetElement(NetworkAnalystResources.String_BeginNode, ElementType.CRTBegin);
            NetElement netElementEndNode = networkInstance.CreateNetElement(NetworkAnalystResources.String_EndNode, ElementType.CRTEnd);
            networkInstance.CreateNetElement(NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);
            // Clearing first means the begin node is the only active element.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(netElementBeginNode);
        }
    }

}
