// Stand-in for Janus.Windows.GridEX.GridEXLayout: the design-time layout of a grid.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXLayout
    {
    }
}
