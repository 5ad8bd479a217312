// Stand-in for Janus.Windows.UI.Dock.UIPanelInnerContainer: the area of a panel that holds its controls.
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{

    public class UIPanelInnerContainer : Panel
    {
    }
}
