/*
 * Command whose Run does nothing; it is enabled only while the active workspace holds at least one
 * datasource, and any exception during that check leaves it disabled.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionCloseDatasets : CtrlAction
    {
        public _CtrlActionCloseDatasets() 
        {
        }

        #region 重载基类方法

        public override void Run()
        {
        }

        public override bool Enable()
        {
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
        #endregion
    }
}
