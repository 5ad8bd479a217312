// Stand-in for Janus.Windows.Ribbon.RibbonTabCollection: the tabs of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class RibbonTabCollection
    {
    }
}
