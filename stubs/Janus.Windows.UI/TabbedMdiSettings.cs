// Stand-in for Janus.Windows.UI.Dock.TabbedMdiSettings: the settings of the tabbed MDI area of a panel manager.
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{

    public class TabbedMdiSettings
    {
        public TabbedMdiSettings()
        {
            TabStateStyles = new UIStateStyles();
        }

        public DockingStyleMode DockingStyleMode { get; set; }

        public MdiGroupOrientation GroupOrientation { get; set; }

        public TabScrollButtons ScrollButtons { get; set; }

        public bool ShowCloseButtonOnSelectedTab { get; set; }

        public UIStateStyles TabStateStyles { get; private set; }

        public bool UseFormIcons { get; set; }
    }
}
