// Stand-in for Janus.Windows.ButtonBar.ButtonBarItem: one item of a button bar group, raising Click when clicked.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{

    public class ButtonBarItem
    {
        public ButtonBarItem()
            : this(string.Empty)
        {
        }

        public ButtonBarItem(string text)
            : this(text, -1)
        {
        }

        public ButtonBarItem(string text, int smallImageIndex)
            : this(text, smallImageIndex, -1)
        {
        }

        public ButtonBarItem(string text, int smallImageIndex, int largeImageIndex)
        {
            Text = text;
            SmallImageIndex = smallImageIndex;
            LargeImageIndex = largeImageIndex;
            SmallImageDisabledIndex = SmallImageFocusIndex = LargeImageDisabledIndex = LargeImageFocusIndex = -1;
            Enabled = true;
            Visible = true;
            StateStyles = new ButtonBarItemStateStyles();
        }

        public event ItemEventHandler Click;

        public string Key { get; set; }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        public object Tag { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        public Image Image { get; set; }

        public Icon Icon { get; set; }

        public Cursor Cursor { get; set; }

        public Alignment ImageAlignment { get; set; }

        public Alignment TextAlignment { get; set; }

        public int SmallImageIndex { get; set; }

        public string SmallImageKey { get; set; }

        public int SmallImageDisabledIndex { get; set; }

        public string SmallImageDisabledKey { get; set; }

        public int SmallImageFocusIndex { get; set; }

        public string SmallImageFocusKey { get; set; }

        public int LargeImageIndex { get; set; }

        public string LargeImageKey { get; set; }

        public int LargeImageDisabledIndex { get; set; }

        public string LargeImageDisabledKey { get; set; }

        public int LargeImageFocusIndex { get; set; }

        public string LargeImageFocusKey { get; set; }

        public ButtonBarItemStateStyles StateStyles { get; private set; }

        public ButtonBarGroup Group { get; internal set; }

        public ButtonBar ButtonBar
        {
            get { return Group != null ? Group.ButtonBar : null; }
        }

        public int Index
        {
            get { return Group != null ? Group.Items.IndexOf(this) : -1; }
        }

        public bool Selected
        {
            get { return ButtonBar != null && ButtonBar.SelectedItem == this; }
        }

        public Rectangle Bounds { get; internal set; }

        internal void OnClick()
        {
            if (Click != null)
            {
                Click(this, new ItemEventArgs(this));
            }
        }
    }
}
