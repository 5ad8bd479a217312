/*
 * Command that adds a critical-facilities analysis instance to the active 3D network layer. The
 * base class Run creates an instance of the type reported by InstanceType, then calls AddElements
 * here to seed it before the parameter panels open.
 */
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFindCriticalFacilities : _CtrlActionInstance3D
    {
        public _CtrlActionFindCriticalFacilities()
        {
        }

        public override Instance3DType InstanceType
        {
            get
            {
                return Instance3DType.FindCriticalFacilities;
            }
        }
        protected override void AddElements(NetInstance3D networkInstance)
        {
            // After the clear, the begin-node element is the only active element. The result-data
            // root is created but not added to the active elements.
            NetElement3D element = networkInstance.CreateNetElement(NetworkAnalystResources.String_BeginNode, Element3DType.BeginStop);
            networkInstance.ActiveElements.Clear();
            networkInstance.ActiveElements.Add(element);

            networkInstance.CreateNetElement(NetworkAnalystResources.String_ResultData, Element3DType.ResultRoot);
        }

        #region 构造函数

        /// <summary>
        /// 添加一个查找关键设施分析实例
        /// <param name="caller">触发命令的接口对象</param>
        /// <param name="formClass">命令执行后需要激活的窗口类实例</param>
        /// </summary>
        public _CtrlActionFindCriticalFacilities(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion
    }
}
