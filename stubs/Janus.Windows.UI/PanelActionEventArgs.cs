// Stand-in for Janus.Windows.UI.Dock.PanelActionEventArgs: names the panel that an action happened to.
using System;

namespace Janus.Windows.UI.Dock
{

    public class PanelActionEventArgs : EventArgs
    {
        public PanelActionEventArgs(UIPanelBase panel)
        {
            Panel = panel;
        }

        public UIPanelBase Panel { get; private set; }
    }
}
