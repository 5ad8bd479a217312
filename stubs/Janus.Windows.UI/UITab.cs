// Stand-in for Janus.Windows.UI.Tab.UITab: a tab control whose pages are UITabPages.
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Tab
{

    public class UITab : TabControl
    {
        public UITab()
        {
            TabPages = new UITabPageCollection(base.TabPages);
        }

        public new UITabPageCollection TabPages { get; private set; }

        public new UITabPage SelectedTab
        {
            get { return base.SelectedTab as UITabPage; }
            set { base.SelectedTab = value; }
        }

        public TabVisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }
    }
}
