// Stand-in for Janus.Windows.Ribbon.RibbonGroup: one group of commands of a ribbon tab.
using System;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.Common;

namespace Janus.Windows.Ribbon
{

    public class RibbonGroup : Component
    {
        private bool m_visible = true;

        public RibbonGroup()
        {
            Commands = new CommandCollection(this);
            SuperTipSettings = new SuperTipSettings();
            Text = string.Empty;
        }

        public event EventHandler DialogButtonClick;

        public CommandCollection Commands { get; private set; }

        public string Key { get; set; }

        public string Text { get; set; }

        public Image Image { get; set; }

        public object Tag { get; set; }

        public bool CenterItems { get; set; }

        public bool DialogButtonVisible { get; set; }

        public SuperTipSettings SuperTipSettings { get; set; }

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

        public Rectangle Bounds { get; internal set; }

        public Ribbon Ribbon
        {
            get { return Janus.Windows.Ribbon.Ribbon.Of(Tab); }
        }

        internal RibbonTab Tab { get; set; }

        internal void OnDialogButtonClick()
        {
            if (DialogButtonClick != null)
            {
                DialogButtonClick(this, EventArgs.Empty);
            }
        }
    }
}
