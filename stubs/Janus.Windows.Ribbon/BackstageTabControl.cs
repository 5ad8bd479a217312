// Stand-in for Janus.Windows.Ribbon.BackstageTabControl: the control shown by a start-menu tab.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class BackstageTabControl : UserControl
    {
    }
}
