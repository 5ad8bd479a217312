// Stand-in for Janus.Windows.Ribbon.CommandBase: a command of a ribbon, the base of its buttons, labels, boxes and galleries: its key, text, images and state, the commands it holds, and its Click event.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.Ribbon
{

    public class CommandBase : Component, IImageListProvider
    {
        private bool m_visible = true;
        private bool m_enabled = true;
        private bool m_checked;
        private string m_text = string.Empty;

        public CommandBase()
        {
            Commands = new CommandCollection(this);
            SuperTipSettings = new SuperTipSettings();
            ForegroundStyle = new ForegroundStyle();
            DescriptionForegroundStyle = new ForegroundStyle();
        }

        public event CommandEventHandler Click;

        public CommandCollection Commands { get; private set; }

        public string Key { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public object Tag { get; set; }

        public Image Image { get; set; }

        public Image LargeImage { get; set; }

        public CommandStyle Style { get; set; }

        public CommandSizeMode SizeStyle { get; set; }

        public SuperTipSettings SuperTipSettings { get; set; }

        public ForegroundStyle ForegroundStyle { get; private set; }

        public ForegroundStyle DescriptionForegroundStyle { get; private set; }

        public string Text
        {
            get { return m_text; }
            set
            {
                if (m_text == (value ?? string.Empty))
                {
                    return;
                }
                m_text = value ?? string.Empty;
                Changed();
            }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                if (m_visible == value)
                {
                    return;
                }
                m_visible = value;
                Changed();
            }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }
                m_enabled = value;
                Changed();
            }
        }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value)
                {
                    return;
                }
                m_checked = value;
                Changed();
            }
        }

        /// <summary>
        /// The ribbon that shows the command, found through the group, box or menu that holds it.
        /// </summary>
        public Ribbon Ribbon
        {
            get { return Ribbon.Of(Owner); }
        }

        /// <summary>
        /// Where the command stands on the ribbon's screen area; empty while it is not shown.
        /// </summary>
        public Rectangle Bounds
        {
            get
        {
            Ribbon ribbon = Ribbon;
            if (ribbon == null || Item == null || Item.Owner == null || !Item.Visible || !Item.Owner.IsHandleCreated)
            {
                return Rectangle.Empty;
            }
            return ribbon.RectangleToClient(Item.Owner.RectangleToScreen(Item.Bounds));
        }
        }

        internal object Owner { get; set; }

        internal ToolStripItem Item { get; set; }

        /// <summary>
        /// Raises Click as a click on the command does.
        /// </summary>
        internal void PerformClick()
        {
            if (Click != null)
            {
                Click(this, new CommandEventArgs(this));
            }
        }

        private void Changed()
        {
            Ribbon ribbon = Ribbon;
            if (ribbon != null)
            {
                ribbon.ContentChanged();
            }
        }
    }
}
