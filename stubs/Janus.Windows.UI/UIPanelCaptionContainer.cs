// Stand-in for Janus.Windows.UI.Dock.UIPanelCaptionContainer: the area of a panel's caption that can hold controls.
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{

    public class UIPanelCaptionContainer : Panel
    {
    }
}
