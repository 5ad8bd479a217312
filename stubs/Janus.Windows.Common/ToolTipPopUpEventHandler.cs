// Stand-in for Janus.Windows.Common.ToolTipPopUpEventHandler: handles a tip about to pop up.
namespace Janus.Windows.Common
{
    public delegate void ToolTipPopUpEventHandler(object sender, ToolTipPopUpEventArgs e);
}
