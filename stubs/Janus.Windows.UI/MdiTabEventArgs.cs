// Stand-in for Janus.Windows.UI.Dock.MdiTabEventArgs: names the MDI child tab that an event happened to.
using System;

namespace Janus.Windows.UI.Dock
{

    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(UIMdiChildTab tab)
        {
            Tab = tab;
        }

        public UIMdiChildTab Tab { get; private set; }
    }
}
