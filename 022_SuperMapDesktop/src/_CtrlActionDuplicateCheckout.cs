/*
 * Command that is enabled only while the workspace holds at least one datasource using the
 * OraclePlus engine.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 拷出副本
    /// </summary>
    internal class _CtrlActionDuplicateCheckout : CtrlAction
    {
        public _CtrlActionDuplicateCheckout()
        {
        }
        public _CtrlActionDuplicateCheckout(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 重写基类的方法
        /// </summary>
        public override void Run()
        {
        }

        /// <summary>
        /// 对数据源引擎进行有效性检查
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The scan stops at the first OraclePlus datasource. An empty workspace, or an
                // exception while reading the datasources, leaves the command disabled.
                foreach (SuperMap.Data.Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (datasource.EngineType == SuperMap.Data.EngineType.OraclePlus)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            { }
            return enable;
        }
    }
}
