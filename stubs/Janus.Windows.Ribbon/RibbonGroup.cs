// Stand-in for Janus.Windows.Ribbon.RibbonGroup: one group of commands of a ribbon tab.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class RibbonGroup
    {
    }
}
