/*
 * Replaces a combo box's own list with a TreeView hosted in a ToolStripDropDown. WndProc
 * intercepts left clicks to toggle that drop-down, tracking its open state in m_bDropDown.
 * Clicking a node copies its text into the box and closes the drop-down. After every message,
 * DrawImage paints the selected node's image and text straight onto the control's surface.
 */
#pragma warning disable 1591
namespace SuperMap.Desktop.UI
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Drawing;
    using Janus.Windows.EditControls;
    using Janus.Windows.UI.Dock;
    using Janus.Windows.UI.StatusBar;

    /// <summary>
    /// 带树形下拉列表的组合框
    /// </summary>
    internal class ComboBoxTreeView : UIComboBox
    {
        private const int WM_LBUTTONDOWN = 0x0201;

        private const int WM_LBUTTONDBLCLK = 0x0203;

        private const int WM_PAINT = 0x000F;

        private const int WM_CHAR = 0x0102;

        private const int WM_GETTEXT = 0x000d;

        private const int WM_GETTEXTLENGTH = 0x000e;

        /// <summary>
        /// Wraps the tree so it can sit as an item inside m_dropDown. The TreeView property casts
        /// it back through Control.
        /// </summary>
        private ToolStripControlHost m_treeViewHost = null;

        private ToolStripDropDown m_dropDown = null;

        /// <summary>
        /// Treated as "drop-down open". WndProc toggles it on each left button press, and a node
        /// click sets it back to false.
        /// </summary>
        bool m_bDropDown;

        /// <summary>
        /// The tree is created here and reached afterwards only through TreeView. Owner draw and
        /// the Simple style keep the base control from presenting its own list.
        /// </summary>
        public ComboBoxTreeView()
        {
            System.Windows.Forms.TreeView treeView = new System.Windows.Forms.TreeView();

            treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeView_NodeMouseClick);
            treeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            treeView.BorderStyle = BorderStyle.None;

            m_treeViewHost = new ToolStripControlHost(treeView);
            m_dropDown = new ToolStripDropDown();
            // Uses the width at construction time only. ShowDropDown later sizes the host from
            // DropDownWidth and DropDownHeight each time it opens.
            m_dropDown.Width = this.Width;
            m_dropDown.Items.Add(m_treeViewHost);

            this.DroppedDown = false;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.Simple;
        }

        /// <summary>
        /// 获取或设置字体
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // Forwarded to the tree so the drop-down list uses the same font as the box.
                base.Font = value;
                this.TreeView.Font = value;
            }
        }

        /// <summary>
        /// 前景色
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                this.TreeView.ForeColor = value;
            }
        }

        /// <summary>
        /// 树控件
        /// </summary>
        public TreeView TreeView
        {
            get
            {
                return m_treeViewHost.Control as System.Windows.Forms.TreeView;
            }
        }

        /// <summary>
        /// A left button press is handled here and never passed to the base, so the native list
        /// never opens. Double clicks are dropped entirely. Every other message goes to the base.
        /// DrawImage runs after every message, including swallowed ones, so the custom painting is
        /// redone after base painting.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                if (m_bDropDown)
                {
                    m_dropDown.Close();
                    m_bDropDown = false;
                }
                else
                {
                    this.ShowDropDown();
                    m_bDropDown = true;
                }
            }
            //屏蔽鼠标左键双击消息，不然双击屏蔽消息不一致。
            else if (m.Msg != WM_LBUTTONDBLCLK)
            {
                base.WndProc(ref m);
            }

            this.DrawImage();
        }

        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only mouse clicks close the drop-down. Keyboard selection updates the text through
            // AfterSelect but leaves the drop-down open.
            this.Text = e.Node.Text;
            this.m_dropDown.Close();
            this.m_bDropDown = false;
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Text = e.Node.Text;
            // Invalidate queues a WM_PAINT, which passes through WndProc and so ends in DrawImage
            // repainting the new selection.
            this.Invalidate();
        }

        /// <summary>
        /// 显示下拉框
        /// </summary>
        private void ShowDropDown()
        {
            if (m_dropDown != null)
            {
                // Two pixels narrower than DropDownWidth. The drop-down is shown at client point
                // (0, Height), directly under the control.
                this.m_treeViewHost.Size = new Size(this.DropDownWidth - 2, this.DropDownHeight);
                this.m_dropDown.Show(this, 0, this.Height);
            }
        }

        /// <summary>
        /// 绘图标
        /// </summary>
        private void DrawImage()
        {
            // Draws nothing when no node is selected. The icon is drawn at (2,2) only when the
            // tree has an ImageList and the node's ImageIndex is within its range. The text starts
            // at the icon width plus 2, so a 16-pixel icon puts the text at x = 18; without an
            // icon it starts at x = 0.
            TreeNode node = this.TreeView.SelectedNode;
            if (node != null)
            {
                Graphics graphic = Graphics.FromHwnd(this.Handle);
                if (graphic != null)
                {
                    int width = 0;
                    int index = node.ImageIndex;
                    if (this.TreeView.ImageList != null && index >= 0 && index < this.TreeView.ImageList.Images.Count)
                    {
                        width = this.TreeView.ImageList.Images[index].Width + 2;
                        graphic.DrawImage(this.TreeView.ImageList.Images[index], 2, 2);
                    }

                    Point pointF = new Point(width, 2);
                    // Falls back to the control's font when the node has no font of its own.
                    Font font = node.NodeFont;
                    if (font == null)
                    {
                        font = this.Font;
                    }

                    Color color = node.ForeColor;
                    if (color == this.BackColor)
                    {
                        color = this.ForeColor;
                    }

                    graphic.DrawString(node.Text, font, new SolidBrush(this.ForeColor), pointF);

                    // The Graphics was created from the window handle for this one paint, so it is
                    // flushed and disposed here.
                    graphic.Flush();
                    graphic.Dispose();
                }
            }
        }
    }
}

#pragma warning restore 1591
