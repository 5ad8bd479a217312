// Stand-in for Janus.Windows.Ribbon.OfficeFormAdorner: gives a form a ribbon-like frame: its title font and colours.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{

    public class OfficeFormAdorner : Component, ISupportInitialize
    {
        private Font m_titleBarFont;

        public OfficeFormAdorner()
        {
        }

        public OfficeFormAdorner(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Form Form { get; set; }

        public bool EnableGlassEffect { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public Font TitleBarFont
        {
            get { return m_titleBarFont ?? (Form != null ? Form.Font : SystemFonts.CaptionFont); }
            set { m_titleBarFont = value; }
        }
        // The designer brackets the settings with these; nothing waits for them.
        public void BeginInit() { }
        public void EndInit() { }
    }
}
