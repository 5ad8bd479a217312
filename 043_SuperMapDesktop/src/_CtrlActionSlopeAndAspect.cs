namespace SuperMap.Desktop
{
    /// <summary>
    /// 坡度坡向分析
    /// </summary>
    internal class _CtrlActionSlopeAndAspect : CtrlAction
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionSlopeAndAspect()
            : base()
        {
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        public override void Run()
        {
        }

        /// <summary>
        /// 控件能否操作
        /// </summary>
        /// <returns>控件能否操作的状态</returns>
        public override bool Enable()
        {
            // Run does nothing, but the button still enables whenever at least one datasource is
            // open.
            bool enable = false;
            
            try
            {
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }

            return enable;
        }
    }
}
