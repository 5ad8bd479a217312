namespace SuperMap.Desktop.UI
{
using System.Windows.Forms;

    /// <summary>
    /// <para type="Description">预设符号树.</para>
    /// </summary>
    internal class _SymbolTreeView : TreeView
    {
    }
}
