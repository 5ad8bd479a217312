/*
 * Action that creates a trace-multi network analysis instance. It reports a function run whenever
 * its instance type is read, and it seeds the new instance with one node-stop element as the only
 * active element, plus a result-root element.
 */
namespace SuperMap.Desktop
{
    using SuperMap;
	using SuperMap.UI;
    using SuperMap.Realspace.NetworkAnalyst;
    using SuperMap.Desktop.Properties;

	/// <summary>
	/// 新建回溯要素分析类
	/// </summary>
	internal class _CtrlActionTraceMulti : _CtrlActionInstance
	{
		public _CtrlActionTraceMulti()
			: base()
		{
		}

		public _CtrlActionTraceMulti(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// 实例类型
		/// </summary>
        public override InstanceType InstanceType
		{
			get
			{
                // Because the usage call sits in the getter, it fires on every read of
                // InstanceType, not once per action.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkAnalystTraceMultiAnalyst);
                return InstanceType.TraceMulti;
			}
		}

        /// <summary>
        /// 向实例中添加节点
        /// </summary>
        /// <param name="networkInstance"></param>
        protected override void AddElements(NetInstance networkInstance)
        {
            NetElement node = networkInstance.CreateNetElement(NetworkAnalystResources.String_Node, ElementType.NodeStop);
            // Clearing before the add leaves the new node as the single active element; the
            // result-root element created next is not added to that list.
            networkInstance.ActiveElements.Clear();

            networkInstance.ActiveElements.Add(node);

            networkInstance.CreateNetElement(NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
        }
	}
}
