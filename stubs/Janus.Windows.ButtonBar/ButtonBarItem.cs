// Stand-in for Janus.Windows.ButtonBar.ButtonBarItem: one item of a button bar group.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class ButtonBarItem
    {
    }
}
