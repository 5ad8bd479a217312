/*
 * Sets up the loop-check network instance. It reports its type as CheckLoops, and when elements
 * are added it creates a single result-data element and makes it the only active element.
 */
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Enums;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 环检查。 回路检查
    /// </summary>
    internal class _CtrlActionCheckLoops : _CtrlActionInstance
    {
        public _CtrlActionCheckLoops() : base()
        {
        }

        public _CtrlActionCheckLoops(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.CheckLoops;
            }
        }

        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement element = networkInstance.CreateNetElement(NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
            // Clearing first drops any elements activated earlier, so only the new result root
            // stays active.
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(element);
        }

    }
}
