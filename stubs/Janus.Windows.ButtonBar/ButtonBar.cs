// Stand-in for Janus.Windows.ButtonBar.ButtonBar: a bar that draws its groups one below the other, each header followed by its items, and raises the clicks and selections of groups and items.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{

    public class ButtonBar : Control
    {
        private ButtonBarGroup m_selectedGroup;
        private ButtonBarItem m_selectedItem;
        private TextBox m_renameBox;

        public ButtonBar()
        {
            Groups = new ButtonBarGroupCollection(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ShowToolTips = true;
            KeepSelection = true;
            HeaderGroupVisible = true;
        }

        public event EventHandler ItemSelected;

        public event EventHandler GroupSelected;

        public event GroupEventHandler GroupClick;

        public event GroupEventHandler GroupRenamed;

        public event GroupCancelEventHandler SelectingGroup;

        public event ItemEventHandler ItemClick;

        public event ItemEventHandler ItemRenamed;

        public event ItemCancelEventHandler SelectingItem;

        public ButtonBarGroupCollection Groups { get; private set; }

        public bool AllowDragGroups { get; set; }

        public int Alpha { get; set; }

        public AlphaMode AlphaMode { get; set; }

        public AlphaMode BackColorAlphaMode { get; set; }

        public AlphaMode ForeColorAlphaMode { get; set; }

        public ButtonBarImageDrawMode BackgroundImageDrawMode { get; set; }

        public Color BlendColor { get; set; }

        public float DefaultBlend { get; set; }

        public ButtonBarBorderStyle BorderStyle { get; set; }

        public string ColorScheme { get; set; }

        public int DefaultGroupImageIndex { get; set; }

        public string DefaultGroupImageKey { get; set; }

        public int DefaultItemLargeImageIndex { get; set; }

        public string DefaultItemLargeImageKey { get; set; }

        public int DefaultItemSmallImageIndex { get; set; }

        public string DefaultItemSmallImageKey { get; set; }

        public DragMode DragMode { get; set; }

        public ButtonBarDragStyle DragStyle { get; set; }

        public Color DropLineColor { get; set; }

        public Color FlatBorderColor { get; set; }

        public ButtonBarGroupAppearance GroupAppearance { get; set; }

        public ButtonBarItemAppearance ItemAppearance { get; set; }

        public bool HeaderGroupVisible { get; set; }

        public bool KeepSelection { get; set; }

        public ImageList LargeImageList { get; set; }

        public Size LargeImageSize { get; set; }

        public ImageList SmallImageList { get; set; }

        public Size SmallImageSize { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        public ButtonBarOrientation Orientation { get; set; }

        public ButtonBarScrollLocation ScrollLocation { get; set; }

        public SelectionArea SelectionArea { get; set; }

        public string SettingsKey { get; set; }

        public bool ShadowOnHover { get; set; }

        public bool ShowToolTips { get; set; }

        public bool UseCompatibleTextRendering { get; set; }

        public bool UseMnemonic { get; set; }

        public ButtonBarGroup SelectedGroup
        {
            get { return m_selectedGroup; }
            set
            {
                if (m_selectedGroup == value)
                {
                    return;
                }
                GroupCancelEventArgs e = new GroupCancelEventArgs(value);
                if (SelectingGroup != null)
                {
                    SelectingGroup(this, e);
                }
                if (e.Cancel)
                {
                    return;
                }
                m_selectedGroup = value;
                Invalidate();
                if (GroupSelected != null)
                {
                    GroupSelected(this, EventArgs.Empty);
                }
            }
        }

        public ButtonBarItem SelectedItem
        {
            get { return m_selectedItem; }
            set
            {
                if (m_selectedItem == value)
                {
                    return;
                }
                ItemCancelEventArgs e = new ItemCancelEventArgs(value);
                if (SelectingItem != null)
                {
                    SelectingItem(this, e);
                }
                if (e.Cancel)
                {
                    return;
                }
                m_selectedItem = value;
                Invalidate();
                if (ItemSelected != null)
                {
                    ItemSelected(this, EventArgs.Empty);
                }
            }
        }

        public void SetButtonBarStyle(ButtonBarStyle style)
        {
            Invalidate();
        }

        public void EnsureVisible(ButtonBarItem item)
        {
            if (item != null && item.Group != null)
            {
                SelectedGroup = item.Group;
            }
        }

        public ButtonBarGroup GetGroupFromPoint()
        {
            return GetGroupFromPoint(PointToClient(Cursor.Position));
        }

        public ButtonBarGroup GetGroupFromPoint(int x, int y)
        {
            return GetGroupFromPoint(new Point(x, y));
        }

        public ButtonBarGroup GetGroupFromPoint(Point point)
        {
            foreach (ButtonBarGroup group in Groups)
            {
                if (group.Visible && group.Bounds.Contains(point))
                {
                    return group;
                }
            }
            return null;
        }

        public ButtonBarItem GetItemFromPoint()
        {
            return GetItemFromPoint(PointToClient(Cursor.Position));
        }

        public ButtonBarItem GetItemFromPoint(int x, int y)
        {
            return GetItemFromPoint(new Point(x, y));
        }

        public ButtonBarItem GetItemFromPoint(Point point)
        {
            foreach (ButtonBarGroup group in Groups)
            {
                foreach (ButtonBarItem item in group.Items)
                {
                    if (item.Visible && item.Bounds.Contains(point))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public ButtonBarHitTest HitTest()
        {
            return HitTest(PointToClient(Cursor.Position));
        }

        public ButtonBarHitTest HitTest(int x, int y)
        {
            return HitTest(new Point(x, y));
        }

        public ButtonBarHitTest HitTest(Point point)
        {
            if (GetItemFromPoint(point) != null)
            {
                return ButtonBarHitTest.Item;
            }
            return GetGroupFromPoint(point) != null ? ButtonBarHitTest.Group : ButtonBarHitTest.Nowhere;
        }

        public void RenameGroup(ButtonBarGroup group)
        {
            BeginRename(new Rectangle(group.Bounds.Location, new Size(group.Bounds.Width, group.HeaderHeight)), group.Text, text =>
            {
                group.Text = text;
                if (GroupRenamed != null)
                {
                    GroupRenamed(this, new GroupEventArgs(group));
                }
            });
        }

        public void RenameItem(ButtonBarItem item)
        {
            BeginRename(item.Bounds, item.Text, text =>
            {
                item.Text = text;
                if (ItemRenamed != null)
                {
                    ItemRenamed(this, new ItemEventArgs(item));
                }
            });
        }

        /// <summary>
        /// Places each visible group below the previous one: its header, then its container control or
        /// its items, small or large as the group's view asks.
        /// </summary>
        internal void LayoutGroups()
        {
            int y = 0;
            foreach (ButtonBarGroup group in Groups)
            {
                if (!group.Visible)
                {
                    continue;
                }
                int top = y;
                y += HeaderGroupVisible ? group.HeaderHeight : 0;
                if (group.Container && group.ContainerControl != null)
                {
                    if (group.ContainerControl.Parent != this)
                    {
                        Controls.Add(group.ContainerControl);
                    }
                    group.ContainerControl.SetBounds(0, y, Width, group.ContainerControl.Height);
                    y += group.ContainerControl.Height;
                }
                else
                {
                    int height = group.View == ButtonBarView.Large ? 48 : 22;
                    foreach (ButtonBarItem item in group.Items)
                    {
                        if (!item.Visible)
                        {
                            continue;
                        }
                        item.Bounds = new Rectangle(0, y, Width, height);
                        y += height;
                    }
                }
                group.Bounds = new Rectangle(0, top, Width, y - top);
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutGroups();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color headerColor = OfficeCustomColor.IsEmpty ? SystemColors.ControlDark : OfficeCustomColor;
            foreach (ButtonBarGroup group in Groups)
            {
                if (!group.Visible)
                {
                    continue;
                }
                if (HeaderGroupVisible)
                {
                    Rectangle header = new Rectangle(group.Bounds.X, group.Bounds.Y, group.Bounds.Width, group.HeaderHeight);
                    using (SolidBrush brush = new SolidBrush(headerColor))
                    {
                        e.Graphics.FillRectangle(brush, header);
                    }
                    TextRenderer.DrawText(e.Graphics, group.Text, Font, header, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
                if (group.Container)
                {
                    continue;
                }
                foreach (ButtonBarItem item in group.Items)
                {
                    if (!item.Visible)
                    {
                        continue;
                    }
                    if (item == m_selectedItem)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, item.Bounds);
                    }
                    Rectangle textArea = item.Bounds;
                    ImageList images = group.View == ButtonBarView.Large ? LargeImageList : SmallImageList;
                    int imageIndex = group.View == ButtonBarView.Large ? item.LargeImageIndex : item.SmallImageIndex;
                    Image image = item.Image ?? (images != null && imageIndex >= 0 && imageIndex < images.Images.Count ? images.Images[imageIndex] : null);
                    if (image != null)
                    {
                        e.Graphics.DrawImage(image, item.Bounds.X + 2, item.Bounds.Y + (item.Bounds.Height - image.Height) / 2);
                        textArea = new Rectangle(textArea.X + image.Width + 4, textArea.Y, textArea.Width - image.Width - 4, textArea.Height);
                    }
                    Color color = !item.Enabled ? SystemColors.GrayText : item == m_selectedItem ? SystemColors.HighlightText : ForeColor;
                    TextRenderer.DrawText(e.Graphics, item.Text, Font, textArea, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }

        /// <summary>
        /// A click on a group header selects the group and raises GroupClick; a click on an enabled
        /// item selects it and raises the item's Click and ItemClick.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ButtonBarItem item = GetItemFromPoint(e.Location);
            if (item != null)
            {
                if (!item.Enabled)
                {
                    return;
                }
                SelectedItem = item;
                item.OnClick();
                if (ItemClick != null)
                {
                    ItemClick(this, new ItemEventArgs(item));
                }
                return;
            }
            ButtonBarGroup group = GetGroupFromPoint(e.Location);
            if (group != null && group.Enabled)
            {
                SelectedGroup = group;
                if (GroupClick != null)
                {
                    GroupClick(this, new GroupEventArgs(group));
                }
            }
        }

        private void BeginRename(Rectangle bounds, string text, Action<string> commit)
        {
            if (m_renameBox != null)
            {
                m_renameBox.Dispose();
            }
            TextBox box = new TextBox { Bounds = bounds, Text = text };
            m_renameBox = box;
            bool done = false;
            Action finish = () =>
            {
                if (done)
                {
                    return;
                }
                done = true;
                string newText = box.Text;
                Controls.Remove(box);
                BeginInvoke(new MethodInvoker(box.Dispose));
                commit(newText);
                Invalidate();
            };
            box.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    finish();
                }
            };
            box.LostFocus += (sender, e) => finish();
            Controls.Add(box);
            box.Focus();
            box.SelectAll();
        }
    }
}
