// Stand-in for Janus.Windows.EditControls.UIComboBoxItem: one item of a UIComboBox: its text, value, image and data row.
using System.Drawing;

namespace Janus.Windows.EditControls
{

    public class UIComboBoxItem
    {
        public UIComboBoxItem()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public Image Image { get; set; }

        public object DataRow { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
