/*
 * Command that is always enabled; Run opens the symbol library for fill symbols and silently
 * ignores any exception thrown by that call.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionSymbolFill : CtrlAction
    {
        public _CtrlActionSymbolFill()
            : base()
        {
        }

        #region 重载基类方法

        public override void Run()
        {
            try
            {
                _PluginDataView.ShowSymbolLibrary(SuperMap.Data.SymbolType.Fill);
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool enable = true;
            return enable;
        }
        #endregion
    }
}
