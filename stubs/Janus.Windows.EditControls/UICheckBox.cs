// Stand-in for Janus.Windows.EditControls.UICheckBox: a check box.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{

    public class UICheckBox : CheckBox
    {
        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        public bool ShowFocusRectangle { get; set; }
        private readonly UIFormatStyle m_formatStyle = new UIFormatStyle();

        public UIFormatStyle FormatStyle
        {
            get { return m_formatStyle; }
        }

        /// <summary>
        /// The format style's fore colour when it is set, else the box's own.
        /// </summary>
        public override Color ForeColor
        {
            get { return m_formatStyle.ForeColor.IsEmpty ? base.ForeColor : m_formatStyle.ForeColor; }
            set { base.ForeColor = value; }
        }
    }
}
