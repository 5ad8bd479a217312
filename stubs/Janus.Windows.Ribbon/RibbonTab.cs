// Stand-in for Janus.Windows.Ribbon.RibbonTab: one tab of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class RibbonTab
    {
    }
}
