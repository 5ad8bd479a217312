// Stand-in for Janus.Windows.ButtonBar.ButtonBarContainerControl: the control that a container group of a button bar shows instead of items.
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{

    public class ButtonBarContainerControl : Panel
    {
    }
}
