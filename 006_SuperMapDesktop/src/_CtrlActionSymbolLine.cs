/*
 * Always-enabled command that opens the symbol library for line symbols through
 * _PluginDataView.ShowSymbolLibrary.
 */
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionSymbolLine : CtrlAction
    {
        public _CtrlActionSymbolLine()
        {
        }

        public override void Run()
        {
            // Any exception is swallowed without output, so a failed open shows the user nothing.
            try
            {                
                _PluginDataView.ShowSymbolLibrary(SymbolType.Line);
            }
            catch
            { 
            }
        }

        public override bool Enable()
        {
            bool result = true;
            return result;
        }
    }
}
