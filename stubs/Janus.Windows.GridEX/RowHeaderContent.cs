// Stand-in for Janus.Windows.GridEX.RowHeaderContent: what a grid's row headers show.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum RowHeaderContent
    {
    }
}
