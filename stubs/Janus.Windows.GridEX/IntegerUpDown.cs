// Stand-in for Janus.Windows.GridEX.EditControls.IntegerUpDown: a box for whole numbers with up and down buttons.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class IntegerUpDown : NumericUpDown
    {
    }
}
