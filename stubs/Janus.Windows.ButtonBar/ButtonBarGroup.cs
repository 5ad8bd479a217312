// Stand-in for Janus.Windows.ButtonBar.ButtonBarGroup: one group of a button bar: a header and its items, or a control.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{

    public class ButtonBarGroup
    {
        private ButtonBarContainerControl m_containerControl;

        public ButtonBarGroup()
            : this(string.Empty)
        {
        }

        public ButtonBarGroup(string text)
        {
            Text = text;
            Items = new ButtonBarItemCollection(this);
            Enabled = true;
            Visible = true;
            ImageIndex = DisabledImageIndex = FocusImageIndex = -1;
            View = ButtonBarView.Small;
        }

        public ButtonBarItemCollection Items { get; private set; }

        public ButtonBar ButtonBar { get; internal set; }

        public string Key { get; set; }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        public object Tag { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        public ButtonBarView View { get; set; }

        public Image Image { get; set; }

        public Icon Icon { get; set; }

        public Image BackgroundImage { get; set; }

        public ButtonBarImageDrawMode BackGroundImageDrawMode { get; set; }

        public Cursor Cursor { get; set; }

        public int ImageIndex { get; set; }

        public string ImageKey { get; set; }

        public int DisabledImageIndex { get; set; }

        public string DisabledImageKey { get; set; }

        public int FocusImageIndex { get; set; }

        public string FocusImageKey { get; set; }

        public Alignment ImageAlignment { get; set; }

        public Alignment TextAlignment { get; set; }

        /// <summary>
        /// Whether the group shows its ContainerControl instead of items.
        /// </summary>
        public bool Container { get; set; }

        public ButtonBarContainerControl ContainerControl
        {
            get { return m_containerControl; }
            set
            {
                m_containerControl = value;
                Changed();
            }
        }

        public int HeaderHeight
        {
            get { return 24; }
        }

        public int Index
        {
            get { return ButtonBar != null ? ButtonBar.Groups.IndexOf(this) : -1; }
        }

        public bool Selected
        {
            get { return ButtonBar != null && ButtonBar.SelectedGroup == this; }
            set
            {
                if (value && ButtonBar != null)
                {
                    ButtonBar.SelectedGroup = this;
                }
            }
        }

        public Rectangle Bounds { get; internal set; }

        internal void Changed()
        {
            if (ButtonBar != null)
            {
                ButtonBar.LayoutGroups();
            }
        }
    }
}
