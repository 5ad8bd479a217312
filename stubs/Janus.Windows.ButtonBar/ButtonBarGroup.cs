// Stand-in for Janus.Windows.ButtonBar.ButtonBarGroup: one group of a button bar.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class ButtonBarGroup
    {
    }
}
