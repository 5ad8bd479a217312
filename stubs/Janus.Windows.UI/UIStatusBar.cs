// Stand-in for Janus.Windows.UI.StatusBar.UIStatusBar: a status bar at the foot of a form.
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{

    public class UIStatusBar : StatusStrip
    {
        public UIStatusBar()
        {
            Panels = new UIStatusBarPanelCollection(this);
        }

        public UIStatusBarPanelCollection Panels { get; private set; }
    }
}
