// Stand-in for Janus.Windows.UI.Tab.UITabPage: one page of a UITab.
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{

    public class UITabPage : TabPage
    {
        public string Key { get; set; }
    }
}
