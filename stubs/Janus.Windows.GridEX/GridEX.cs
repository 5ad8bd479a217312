// Stand-in for Janus.Windows.GridEX.GridEX: a grid showing rows.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEX : DataGridView
    {
    }
}
