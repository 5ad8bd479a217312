// Stand-in for the engine's SuperMap.UI.SymbolLibraryDialog: the dialog for picking symbols out of a library is not rebuilt.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class SymbolLibraryDialog
    {
        // Shows nothing and answers as a cancelled dialog does: no symbol IDs, the list left as it was.
        public static List<int> ShowDialogSelectingSymbol(Point location, Resources resources, SymbolType symbolType, ref List<Symbol> selectedSymbols, IWin32Window owner)
        {
            return new List<int>();
        }
    }
}
