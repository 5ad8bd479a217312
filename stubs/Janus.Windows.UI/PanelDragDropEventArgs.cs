// Stand-in for Janus.Windows.UI.Dock.PanelDragDropEventArgs: names the panel dropped after a drag.
using System;

namespace Janus.Windows.UI.Dock
{

    public class PanelDragDropEventArgs : EventArgs
    {
        public PanelDragDropEventArgs(UIPanelBase panel)
        {
            Panel = panel;
        }

        public UIPanelBase Panel { get; private set; }
    }
}
