// Stand-in for Janus.Windows.UI.StatusBar.UIStatusBarPanelCollection: the panels a status bar shows, in their order.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{

    public class UIStatusBarPanelCollection
    {
        private readonly List<UIStatusBarPanel> m_panels = new List<UIStatusBarPanel>();
        private readonly UIStatusBar m_statusBar;

        internal UIStatusBarPanelCollection(UIStatusBar statusBar)
        {
            m_statusBar = statusBar;
        }

        /// <summary>
        /// Shows the panel last on the bar: the control it hosts, or its text (as wide as the text, or as the panel), which follows the panel's text.
        /// </summary>
        public void Add(UIStatusBarPanel panel)
        {
            m_panels.Add(panel);
            ToolStripItem shown = panel.Control != null ? (ToolStripItem)new ToolStripControlHost(panel.Control) : new ToolStripStatusLabel(panel.Text);
            shown.AutoSize = panel.Control == null && panel.AutoSize == StatusBarPanelAutoSize.Contents;
            if (!shown.AutoSize)
            {
                shown.Width = panel.Control != null ? panel.Control.Width : panel.Width;
            }
            shown.Visible = panel.Visible;
            panel.Shown = shown;
            m_statusBar.Items.Add(shown);
        }

        public void Clear()
        {
            m_panels.Clear();
            m_statusBar.Items.Clear();
        }
    }
}
