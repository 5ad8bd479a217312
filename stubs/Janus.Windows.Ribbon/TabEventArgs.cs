// Stand-in for Janus.Windows.Ribbon.TabEventArgs: names the tab selected and the one selected before.
using System;

namespace Janus.Windows.Ribbon
{

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(RibbonTab tab, RibbonTab previousTab)
        {
            Tab = tab;
            PreviousTab = previousTab;
        }

        public RibbonTab Tab { get; private set; }

        public RibbonTab PreviousTab { get; private set; }
    }
}
