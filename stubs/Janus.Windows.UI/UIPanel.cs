// Stand-in for Janus.Windows.UI.Dock.UIPanel: a dockable panel that shows its caption and holds controls in its inner container.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{

    public class UIPanel : UIPanelBase
    {
        private readonly Label m_caption;
        private UIPanelInnerContainer m_innerContainer;
        private UIPanelCaptionContainer m_captionControl;

        public UIPanel()
        {
            InnerContainerFormatStyle = new UIFormatStyle();
            m_caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(m_caption);
            InnerContainer = new UIPanelInnerContainer();
        }

        public UIFormatStyle InnerContainerFormatStyle { get; private set; }

        public PanelInnerAreaStyle InnerAreaStyle { get; set; }

        public TabDisplayMode AutoHideTabDisplay { get; set; }

        public UIPanelInnerContainer InnerContainer
        {
            get { return m_innerContainer; }
            set
            {
                if (m_innerContainer != null)
                {
                    Controls.Remove(m_innerContainer);
                }
                m_innerContainer = value;
                if (value != null)
                {
                    value.Dock = System.Windows.Forms.DockStyle.Fill;
                    Controls.Add(value);
                    value.BringToFront();
                }
            }
        }

        public UIPanelCaptionContainer ContainerCaptionControl
        {
            get { return m_captionControl; }
            set
            {
                if (m_captionControl != null)
                {
                    m_caption.Controls.Remove(m_captionControl);
                }
                m_captionControl = value;
                if (value != null)
                {
                    value.Dock = System.Windows.Forms.DockStyle.Right;
                    value.Width = 0;
                    m_caption.Controls.Add(value);
                }
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            m_caption.Text = Text;
            base.OnTextChanged(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!InnerContainerFormatStyle.BackColor.IsEmpty && m_innerContainer != null)
            {
                m_innerContainer.BackColor = InnerContainerFormatStyle.EffectiveBackColor;
            }
            if (!CaptionFormatStyle.ForeColor.IsEmpty)
            {
                m_caption.ForeColor = CaptionFormatStyle.ForeColor;
            }
            if (CaptionFormatStyle.Font != null)
            {
                m_caption.Font = CaptionFormatStyle.Font;
            }
        }
    }
}
