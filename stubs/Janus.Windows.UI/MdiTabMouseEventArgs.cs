// Stand-in for Janus.Windows.UI.Dock.MdiTabMouseEventArgs: names the MDI child tab under the mouse and the mouse's state.
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{

    public class MdiTabMouseEventArgs : MouseEventArgs
    {
        public MdiTabMouseEventArgs(UIMdiChildTab tab, MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Tab = tab;
        }

        public UIMdiChildTab Tab { get; private set; }
    }
}
