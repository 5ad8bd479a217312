// Stand-in for Janus.Windows.Ribbon.RibbonContextualTab: a tab of a ribbon shown only in a context.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class RibbonContextualTab : RibbonTab
    {
    }
}
