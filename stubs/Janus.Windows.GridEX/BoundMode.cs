// Stand-in for Janus.Windows.GridEX.BoundMode: whether a grid is bound to a data source.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum BoundMode
    {
    }
}
