// Stand-in for the engine's SuperMap.UI.SymbolEditDialog: the engine's symbol editor is not rebuilt; the stand-in shows nothing and reports a cancel (no symbol).
using SuperMap.Data;

namespace SuperMap.UI
{
    public class SymbolEditDialog
    {
        public static Symbol ShowDialog(Symbol symbol, Resources resources) { return null; }
    }
}
