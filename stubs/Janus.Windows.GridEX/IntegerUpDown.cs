// Stand-in for Janus.Windows.GridEX.EditControls.IntegerUpDown: a box for whole numbers with up and down buttons.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Janus.Windows.GridEX.EditControls
{

    public class IntegerUpDown : NumericUpDown
    {
        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }

        public new int Maximum
        {
            get { return (int)base.Maximum; }
            set { base.Maximum = value; }
        }

        public new int Minimum
        {
            get { return (int)base.Minimum; }
            set { base.Minimum = value; }
        }

        public Image Image { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public new int Increment
        {
            get { return (int)base.Increment; }
            set { base.Increment = value; }
        }
    }
}
