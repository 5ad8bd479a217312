// Stand-in for the namespace SuperMap.Desktop.UI.Controls, which seven of part 026's files import (`using SuperMap.Desktop.UI.Controls;`)
// and where _CtrlActionOffset.cs and _CtrlActionDeleteGeometry.cs alias its ContextMenuStrip, of which they call nothing:
// the context menu strip of Windows Forms.
namespace SuperMap.Desktop.UI.Controls
{
    internal class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
    }
}
