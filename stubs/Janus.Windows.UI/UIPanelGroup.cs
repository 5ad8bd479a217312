// Stand-in for Janus.Windows.UI.Dock.UIPanelGroup: a group of dockable panels shown as tabs or side by side.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{

    public class UIPanelGroup : UIPanelBase
    {
        private PanelGroupStyle m_groupStyle;
        private TabControl m_tabs;

        public UIPanelGroup()
        {
            Panels = new UIPanelCollection(null, this);
        }

        public UIPanelCollection Panels { get; private set; }

        public PanelGroupStyle GroupStyle
        {
            get { return m_groupStyle; }
            set
            {
                m_groupStyle = value;
                ArrangePanels();
            }
        }

        public UIPanelBase SelectedPanel
        {
            get
            {
                if (m_tabs != null && m_tabs.SelectedTab != null && m_tabs.SelectedTab.Controls.Count > 0)
                {
                    return m_tabs.SelectedTab.Controls[0] as UIPanelBase;
                }
                return Panels.Count > 0 ? Panels[0] : null;
            }
            set
            {
                if (m_tabs == null)
                {
                    return;
                }
                foreach (TabPage page in m_tabs.TabPages)
                {
                    if (page.Controls.Contains(value))
                    {
                        m_tabs.SelectedTab = page;
                    }
                }
            }
        }

        /// <summary>
        /// The size the group needs to show its panels at the given size each.
        /// </summary>
        public Size CalculateSize(Size panelSize)
        {
            int count = System.Math.Max(1, Panels.Count);
            switch (m_groupStyle)
            {
                case PanelGroupStyle.Horizontal:
                case PanelGroupStyle.HorizontalTiles:
                    return new Size(panelSize.Width * count, panelSize.Height);
                case PanelGroupStyle.Vertical:
                case PanelGroupStyle.VerticalTiles:
                    return new Size(panelSize.Width, panelSize.Height * count);
                default:
                    return panelSize;
            }
        }

        /// <summary>
        /// Shows the panels as the pages of a tab control, or one beside or below the other.
        /// </summary>
        internal void ArrangePanels()
        {
            SuspendLayout();
            Controls.Clear();
            if (m_tabs != null)
            {
                m_tabs.TabPages.Clear();
            }
            if (m_groupStyle == PanelGroupStyle.Tabbed)
            {
                if (m_tabs == null)
                {
                    m_tabs = new TabControl { Dock = System.Windows.Forms.DockStyle.Fill, Alignment = TabAlignment.Bottom };
                }
                foreach (UIPanelBase panel in Panels)
                {
                    TabPage page = new TabPage(panel.Text);
                    panel.Dock = System.Windows.Forms.DockStyle.Fill;
                    page.Controls.Add(panel);
                    m_tabs.TabPages.Add(page);
                }
                Controls.Add(m_tabs);
            }
            else
            {
                bool horizontal = m_groupStyle == PanelGroupStyle.Horizontal || m_groupStyle == PanelGroupStyle.HorizontalTiles;
                int count = System.Math.Max(1, Panels.Count);
                for (int i = Panels.Count - 1; i >= 0; i--)
                {
                    UIPanelBase panel = Panels[i];
                    panel.Dock = horizontal ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
                    if (horizontal)
                    {
                        panel.Width = Width / count;
                    }
                    else
                    {
                        panel.Height = Height / count;
                    }
                    Controls.Add(panel);
                }
            }
            ResumeLayout();
        }
    }
}
