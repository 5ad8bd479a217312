/*
 * Builds a context menu of favourite coordinate systems from a tree loaded from disk, and defines
 * a header control that paints a gradient band with bold text. In the menu, folder nodes become
 * nested submenus and file nodes become clickable items. Clicking an item loads the coordinate
 * system from that item's file path, raises SelectedPrjCoordSys when one was loaded and a listener
 * exists, then hides the menu. Listeners read the result from PrjCoordSysObj inside the event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class RecentlyUsePrjCoordSysDropDown : ContextMenuStrip
    {
        ImageList m_imageList;
        PrjCoordSys m_prjCoordSys;
        internal event EventHandler SelectedPrjCoordSys;
        public RecentlyUsedPrjCoordSysListControl m_recentlyListControl;
        /// <summary>
        /// Holds the last coordinate system chosen from either the menu or the recently-used list;
        /// it is null until a selection succeeds.
        /// </summary>
        public PrjCoordSys PrjCoordSysObj
        {
            get
            {
                return m_prjCoordSys;
            }
        }

        public RecentlyUsePrjCoordSysDropDown()
        {
            m_imageList = new ImageList();
            m_imageList.Images.Add(ControlsResources.Image_Folder16);
            m_imageList.Images.Add(ControlsResources.Image_GeoCoordSysFile16);
            m_imageList.Images.Add(ControlsResources.Image_PrjCoordSys16);
            this.ImageList = m_imageList;

            //可以用GetMyFavoritePrjCoordSysListFromDisk()获取我的常用坐标列表，也可以自己组装一个我的坐标列表
            //即：自己构造一个根节点，然后根节点下有子节点，则添加在菜单中
            TreeNode rootNode = _LoadMyFavoritePrjCoordSys.GetMyFavoritePrjCoordSysListFromDisk();
            // Only the root's children are added, so the root itself never appears as a menu
            // entry.
            foreach (TreeNode node in rootNode.Nodes)
            {
                InitializeFavoriteMenuItems(node, this.Items);
            }
        }

        /// <summary>
        /// Recurses depth-first; each call has its own try/catch, so a node that throws is dropped
        /// while its siblings and its parent folder are still added.
        /// </summary>
        private void InitializeFavoriteMenuItems(TreeNode parentNode, ToolStripItemCollection items)
        {
            try
            {
                // Children are added to their folder's drop-down items, so the menu keeps the
                // folder structure.
                if (parentNode.Nodes.Count > 0)   //表明有子节点
                {
                    // The folder item is added to the collection only after its children are
                    // built.
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(parentNode.Text);
                    menuItem.Tag = parentNode;
                    menuItem.Image = ControlsResources.Image_Folder16;

                    foreach (TreeNode node in parentNode.Nodes)
                    {
                        InitializeFavoriteMenuItems(node, menuItem.DropDownItems);
                    }
                    items.Add(menuItem);
                }
                else //表明没有子节点
                {
                    ToolStripMenuItem subItem = new ToolStripMenuItem(parentNode.Text);
                    subItem.Tag = parentNode;

                    if (Path.GetExtension(parentNode.Tag.ToString()).Length < 1)    //此情况是项目“我的坐标系统”，表明为文件夹节点
                    {
                        subItem.Image = ControlsResources.Image_Folder16;
                    }
                    else
                    {
                        // Each file node is read from disk once while the menu is built, only to
                        // choose its icon.
                        PrjCoordSys prjCoordSys = _LoadMyFavoritePrjCoordSys.GetPrjCoordSysFromFile(parentNode.Tag.ToString());
                        // A file that fails to load (null) gets the projected-system icon, the
                        // same as any type other than EarthLongitudeLatitude.
                        if (prjCoordSys != null && prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                        {
                            subItem.Image = ControlsResources.Image_GeoCoordSysFile16;
                        }
                        else
                        {
                            subItem.Image = ControlsResources.Image_PrjCoordSysFile16;
                        }
                        // The tooltip shows the full file path stored in the node's Tag.
                        subItem.ToolTipText = parentNode.Tag.ToString();
                        subItem.Click += new EventHandler(this.toolPrjMenuItem_Click);
                        items.Add(subItem);
                    }
                }
            }
            catch
            {
            }
        }

        void toolPrjMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem toolPrjMenuItem = sender as ToolStripMenuItem;
                TreeNode node = toolPrjMenuItem.Tag as TreeNode;
                // The 'as' cast yields null for a missing or non-TreeNode Tag, and this check
                // returns early in that case.
                if (!(node is TreeNode))
                {
                    return;
                }
                //根据完整路径去文件中查找
                m_prjCoordSys = _LoadMyFavoritePrjCoordSys.GetPrjCoordSysFromFile(node.Tag.ToString());
                if (m_prjCoordSys != null && SelectedPrjCoordSys != null)
                {
                    SelectedPrjCoordSys(this, e);
                }
                // The menu hides even when loading failed or nobody subscribed.
                this.Hide();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the selection from the recently-used list control and re-raises it as this menu's
        /// own SelectedPrjCoordSys event.
        /// </summary>
        private void m_recentlyListControl_SelectedPrjCoordSys(object sender, EventArgs e)
        {
            try
            {
                m_prjCoordSys = m_recentlyListControl.PrjCoordSysObj;
                if (m_prjCoordSys != null && SelectedPrjCoordSys != null)
                {
                    SelectedPrjCoordSys(this, e);
                }
                this.Hide();
            }
            catch
            {
            }
        }
    }

    internal class OptionHeader : UIUserControl
    {
        Icon m_icon;
        string m_text;
        public OptionHeader()
        {
            m_icon = null;
            // "Header" is drawn until OptionText is assigned.
            m_text = "Header";
            InitializeComponent();
            this.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
        }
        public Icon Icon
        {
            get
            {
                return m_icon;
            }
            set
            {
                m_icon = value;
            }
        }
        public string OptionText
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font(this.Font.Name, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            // 
            //OptionHeader
            //
            this.Name = "OptionHeader";
            this.Size = new System.Drawing.Size(525, 46);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Paints into an offscreen bitmap the size of the client area, then copies it to the
        /// screen in one DrawImage call.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //创建Graphics对象
            Bitmap bmp = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            Graphics g = Graphics.FromImage(bmp);
            Color color1 = Color.FromArgb(176, 205, 255);
            // The theme's button colour replaces the default top colour unless no theme is set or
            // the panel uses the Bubble inner-area style.
            if (ThemeStyleWrap.CurrentThemeStyle != null && ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.Bubble)
            {
                color1 = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer.ButtonColor2;
            }
            Color color2 = Color.FromArgb(255, 255, 255);
            LinearGradientBrush lgb = new LinearGradientBrush(this.ClientRectangle,
                color1, color2, LinearGradientMode.Vertical);
            g.FillRectangle(lgb, this.ClientRectangle);
            string text = m_text;
            int height = this.Font.Height;
            Point point = new Point();
            point.X = this.Font.Height + 16;
            // Centres the text vertically with integer division: a 46-pixel-high control with a
            // 17-pixel font gives Y = (46 - 17) / 2 = 14 and X = 17 + 16 = 33.
            point.Y = (this.ClientRectangle.Height - height) / 2;
            g.DrawString(text, this.Font, Brushes.DarkBlue, point);

            // The bitmap's Graphics is released before the bitmap is copied to the screen and
            // disposed.
            g.Dispose();
            e.Graphics.DrawImage(bmp, 0, 0);
            bmp.Dispose();
        }

        /// <summary>
        /// OnPaint fills the whole client rectangle, so erasing the background first would only
        /// draw the area twice.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //重写此方法，防止OnPaintBackground被调用，解决卡顿问题
        }
    }
}
