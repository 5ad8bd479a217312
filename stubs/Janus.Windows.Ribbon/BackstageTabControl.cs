// Stand-in for Janus.Windows.Ribbon.BackstageTabControl: the panel that a start-menu tab shows.
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{

    public class BackstageTabControl : Panel
    {
    }
}
