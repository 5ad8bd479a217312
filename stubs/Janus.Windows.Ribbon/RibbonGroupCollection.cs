// Stand-in for Janus.Windows.Ribbon.RibbonGroupCollection: the groups of a ribbon tab.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class RibbonGroupCollection
    {
    }
}
