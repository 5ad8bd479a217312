// Stand-in for Janus.Windows.Ribbon.TabCancelEventArgs: names the tab about to be selected, which a handler can cancel.
using System.ComponentModel;

namespace Janus.Windows.Ribbon
{

    public class TabCancelEventArgs : CancelEventArgs
    {
        public TabCancelEventArgs(RibbonTab tab)
        {
            Tab = tab;
        }

        public RibbonTab Tab { get; private set; }
    }
}
