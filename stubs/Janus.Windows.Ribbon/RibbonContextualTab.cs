// Stand-in for Janus.Windows.Ribbon.RibbonContextualTab: a set of ribbon tabs shown while a form of one kind is active.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{

    public class RibbonContextualTab : Component
    {
        private bool m_visible = true;

        public RibbonContextualTab()
        {
            Tabs = new RibbonTabCollection(this);
            Controls = new List<Control>();
            Text = string.Empty;
        }

        public RibbonContextualTab(string key)
        : this()
    {
        Key = key;
    }

    public RibbonTabCollection Tabs { get; private set; }

        /// <summary>
        /// The forms or controls the tabs belong to.
        /// </summary>
        public List<Control> Controls { get; private set; }

        public string Key { get; set; }

        public string Text { get; set; }

        public Color BackColor { get; set; }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (Ribbon != null)
                {
                    Ribbon.ContentChanged();
                }
            }
        }

        /// <summary>
        /// Whether one of the tabs is the ribbon's selected tab.
        /// </summary>
        public bool Active
        {
            get { return Ribbon != null && Ribbon.SelectedTab != null && Tabs.Contains(Ribbon.SelectedTab); }
        }

        public Ribbon Ribbon { get; internal set; }
    }
}
