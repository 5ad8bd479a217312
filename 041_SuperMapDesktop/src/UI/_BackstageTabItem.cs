/*
 * Draws and runs one entry of the ribbon's backstage menu, either a command button or a recent
 * workspace or datasource entry. Most state lives in the XMLRibbonButton passed in, and because
 * Text, Enabled and Visible are redeclared here, code in this class using them reaches that XML
 * button rather than the Button base. OnPaint covers the base drawing with its own background,
 * icon and text lines. A click runs the enabled CtrlAction, raises CtrlActionRun and hides the
 * backstage menu, while theme changes arrive through a static event between handle creation and
 * destruction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    using SuperMap.UI;
    using SuperMap.Desktop;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Desktop.UI.Properties;

    /// <summary>
    /// 自定义后台菜单按钮类
    /// </summary>
    internal class _BackstageTabItem : Button, IBaseItem, IChangeItemByXml
    {
        /// <summary>
        /// Picks the icon in the three-argument constructor: Datasource gets the datasource image,
        /// Workspace and Custom both get the workspace image.
        /// </summary>
        public enum ItemType
        {
            Workspace,
            Datasource,
            Custom
        }
        private UIControlRenderer m_renderer;
        /// <summary>
        /// Set on mouse down and cleared on mouse up; IsPushed also needs the cursor inside the
        /// item.
        /// </summary>
        private bool m_buttonPushed;
        private Janus.Windows.Ribbon.Ribbon m_ribbon;
        private XMLRibbonButton m_xmlRibbonButton;
        
        private IRibbonTip m_tip;
        private ItemType m_itemType;
        /// <summary>
        /// Lines drawn by OnPaint; the Text setter replaces it with a single line holding the
        /// label.
        /// </summary>
        private string[] m_textArray = null;

        /// <summary>
        /// 所属分组（内部使用）
        /// </summary>
        private IRecentFileGroup m_group;

        #region IBaseItem成员

        /// <summary>
        /// 提示
        /// </summary>
        public string ToolTip
        {
            get
            {
                return m_xmlRibbonButton.Tooltip;
            }
            set
            {
                m_xmlRibbonButton.Tooltip = value;
            }
        }

        /// <summary>
        /// 特殊样式提示
        /// </summary>
        public IRibbonTip Tip
        {
            get
            {
                return m_tip;
            }
            set
            {
                m_tip = value;
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        public Image Image
        {
            get
            {
                return m_xmlRibbonButton.Image;
            }
        }

        public ItemType RecentFileItemType
        {
            get
            {
                return m_itemType;
            }
            set
            {
                m_itemType = value;
            }
        }

        /// <summary>
        /// 文字段落
        /// </summary>
        public string[] TextArray
        {
            get
            {
                return m_textArray;
            }
            set
            {
                m_textArray = value;
                if (m_textArray != null && m_textArray.Length > 0)
                {
                    // Base height 32 plus 14 for each extra line: three lines give 32 + 2 * 14 =
                    // 60. A null or empty array leaves the height unchanged.
                    this.Height = 32 + (m_textArray.Length - 1) * 14;
                }
            }
        }

        private string m_fileName = string.Empty;
        private string m_filePathRoot = string.Empty;

        /// <summary>
        /// 带按钮的文本菜单按钮构造函数
        /// </summary>
        /// <param name="ribbon"> ribbon 控件 </param>
        /// <param name="xmlRibbonButton"> xml ribbon按钮 </param>
        public _BackstageTabItem(Janus.Windows.Ribbon.Ribbon ribbon, XMLRibbonButton xmlRibbonButton)
        {
            this.m_xmlRibbonButton = xmlRibbonButton;
            this.m_ribbon = ribbon;

            // Resolves to this class's Text, so it writes the label back and fills m_textArray; it
            // does not set the Button's own text, and the label is shown only through OnPaint.
            this.Text = m_xmlRibbonButton.Label;
            // base.Visible sets the control directly; this class's Visible would also write the
            // XML button.
            base.Visible = this.m_xmlRibbonButton.Visible;

            // Loads the image only when a file is named and none is loaded yet.
            if (m_xmlRibbonButton.ImageFile != string.Empty && m_xmlRibbonButton.Image == null)
            {
                m_xmlRibbonButton.LoadImage();
            }

            m_xmlRibbonButton.BuildCtrlAction(this);

            this.m_renderer = new UIControlRenderer(System.Drawing.Color.White);
            // Height 32 is the one-line height that the TextArray formula starts from.
            this.Size = new System.Drawing.Size(2000, 32);
            this.Click += new EventHandler(_BackstageTabItem_Click);
        }

        /// <summary>
        /// 工作空间的构造函数
        /// </summary>
        /// <param name="ribbon"></param>
        /// <param name="xmlRibbonButton"></param>
        /// <param name="type"></param>
        public _BackstageTabItem(Janus.Windows.Ribbon.Ribbon ribbon, XMLRibbonButton xmlRibbonButton, ItemType type)
        {
            this.m_xmlRibbonButton = xmlRibbonButton;
            this.m_ribbon = ribbon;

            this.Text = m_xmlRibbonButton.Label;
            this.m_itemType = type;
            // This constructor neither loads an image file nor copies the XML visibility onto the
            // control.
            if (type == ItemType.Datasource)
            {
                m_xmlRibbonButton.Image = ControlsResources.Image_Datasource;//数据源
            }
            else
            {
                m_xmlRibbonButton.Image = ControlsResources.Image_Workspace;//工作空间
            }

            m_xmlRibbonButton.BuildCtrlAction(this);

            this.m_renderer = new UIControlRenderer(System.Drawing.Color.White);
            this.Size = new System.Drawing.Size(2000, 46);
            this.Click += new EventHandler(_BackstageTabItem_Click);
        }

        protected bool IsPushed()
        {
            return this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position) && m_buttonPushed; ;
        }

        protected bool IsMouseIn()
        {
            return this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position);
        }

        /// <summary>
        /// 创建控件句柄时触发；应用当前样式，订阅主题变化事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // handle已经创建了，但是Visible还没有设置
            this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            // The static event keeps a reference to this item while subscribed; the removal in
            // OnHandleDestroyed releases it, and a re-created handle subscribes again.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += this.OnThemeStyleChanged;

            base.OnHandleCreated(e);
        }

        /// <summary>
        /// 释放控件句柄时触发；取消订阅主题变化事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= this.OnThemeStyleChanged;
            base.OnHandleDestroyed(e);
        }

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            this.OnChangeThemeStyle(args.ThemeStyle);
        }

        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // Ignores the theme and uses white, matching the white fill in OnPaint; subclasses may
            // override this.
            this.BackColor = System.Drawing.Color.White;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            this.Refresh();
        }

        /// <summary>
        /// 绘制按钮图标和背景
        /// </summary>
        /// <param name="e">绘图参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_xmlRibbonButton.CtrlAction != null)
            {
                // Writes this class's Enabled, the XML button's flag, on every paint, so the grey
                // text below follows the action's current state.
                Enabled = m_xmlRibbonButton.CtrlAction.Enable();
            }

            base.OnPaint(e);

            if (m_renderer != null)
            {
                bool isMouseIn = IsMouseIn();
                bool isPushed = IsPushed();

                // One pixel past each edge, so the fill covers everything base.OnPaint drew in the
                // client area.
                Rectangle rectangle = new Rectangle(-1, -1, this.Bounds.Width + 2, this.Bounds.Height + 2);

                if (!isMouseIn)
                {
                    e.Graphics.FillRectangle(Brushes.White, rectangle);
                }
                else
                {
                    // Only a hovered item gets the renderer's button background, drawn pushed
                    // while the mouse button is held.
                    m_renderer.DrawButtonBackground(e.Graphics, rectangle, isMouseIn, isPushed, !this.Enabled);
                }
                Brush brush = Brushes.Black;
                if (!Enabled)
                {
                    // Grey 160 text marks a disabled item; enabled items use black.
                    brush = new SolidBrush(Color.FromArgb(160, 160, 160));
                }
                if (Image != null)
                {
                    // Icon at x 5, centred vertically: a 32-pixel image in a 46-pixel item lands
                    // at y 7.
                    e.Graphics.DrawImage(Image, 5, (this.Height - Image.Height) / 2, Image.Width, Image.Height);
                }
                if (m_textArray != null && m_textArray.Length > 0)
                {
                    int translateNum = m_textArray.Length;
                    int x = 16;
                    if (Image != null)
                    {
                        // Text starts 11 pixels right of the icon, so a 32-pixel icon puts it at x
                        // 48; without an icon it starts at x 16.
                        x = 5 + Image.Width + 11;
                    }
                    // Spreads the lines evenly: a 46-pixel item with two 12-pixel lines gives span
                    // (46 - 24) / 3 = 7, so the lines sit at y 7 and 26.
                    int span = (this.Height - this.Font.Height * translateNum) / (translateNum + 1);
                    for (int i = 0; i < translateNum; i++)
                    {
                        //字符左右的空隙
                        e.Graphics.DrawString(m_textArray[i], this.Font, brush, new Point(x, (i + 1) * span + i * this.Font.Height));
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_buttonPushed = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_buttonPushed = false;
            base.OnMouseUp(e);
        }

        private void _BackstageTabItem_Click(object sender, EventArgs e)
        {
            RunCtrlAction();
        }

        /// <summary>
        /// 由可以用的图片生成不可用的图片
        /// </summary>
        /// <param name="sourceImage">原来的可以用的图片</param>
        /// <returns>不可用的图片</returns>
        private Image GetUnEnableImage(Bitmap sourceImage)
        {
            // Works on a clone, leaving the source intact; each pixel becomes the mean of R, G and
            // B with alpha kept, so (200, 100, 30) turns into grey 110.
            Bitmap enableImage = sourceImage.Clone() as Bitmap;
            for (int i = 0; i < sourceImage.Width; i++)
            {
                for (int j = 0; j < sourceImage.Height; j++)
                {
                    Color color = sourceImage.GetPixel(i, j);
                    int pixelGray = (color.R + color.G + color.B) / 3;
                    Color pixelGrayColor = Color.FromArgb(color.A, pixelGray, pixelGray, pixelGray);
                    enableImage.SetPixel(i, j, pixelGrayColor);
                }
            }
            return enableImage;
        }

        /// <summary>
        /// 运行该按钮对应的事件
        /// </summary>
        private void RunCtrlAction()
        {
            if (this.CtrlAction != null)
            {
                if (this.CtrlAction.Enable())
                {
                    this.CtrlAction.Run();
                    // CtrlActionRun fires only after Run has returned.
                    OnCtrlActionRun();
                }
            }
            // The menu is hidden whether or not an action ran, including when the action is
            // missing or disabled.
            m_ribbon.BackstageMenu.Hide();
        }

        public string Text
        {
            get
            {
                return m_xmlRibbonButton.Label;
            }
            set
            {
                m_xmlRibbonButton.Label = value;
                if (!string.IsNullOrEmpty(m_xmlRibbonButton.Label))
                {
                    // A non-empty label replaces any multi-line TextArray with one line, but
                    // Height is not recomputed; an empty label keeps the old lines.
                    m_textArray = new string[] { m_xmlRibbonButton.Label };
                }
            }
        }

        /// <summary>
        /// 按钮标识
        /// </summary>
        public string ID
        {
            get
            {
                return m_xmlRibbonButton.Key;
            }
            set
            {
                m_xmlRibbonButton.Key = value;
            }
        }

        /// <summary>
        /// 按钮可用
        /// </summary>
        public bool Enabled
        {
            get { return m_xmlRibbonButton.Enabled; }
            set { m_xmlRibbonButton.Enabled = value; }
        }

        /// <summary>
        /// 按钮可见
        /// </summary>
        public bool Visible
        {
            get { return m_xmlRibbonButton.Visible; }
            set
            {
                m_xmlRibbonButton.Visible = value;
                // Sets both the XML flag and the real control visibility.
                base.Visible = value;

            }
        }

        /// <summary>
        /// 索引
        /// </summary>
        public int Index
        {
            get
            {
                int index = -1;

                _RecentFileGroup group = m_group as _RecentFileGroup;
                if (group != null)
                {
                    // Position of this item's Name inside the group; -1 when no group is set or it
                    // is not a _RecentFileGroup. Assigning Index has no effect.
                    index = group.IndexOf(Name);
                }

                return index;
            }
            set
            {
            }
        }

        /// <summary>
        /// 充当该按钮的事件的实现
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get { return m_xmlRibbonButton.CtrlAction ; }
            // A value that implements ICtrlAction but is not a CtrlAction is stored as null.
            set { m_xmlRibbonButton.CtrlAction = value as CtrlAction; }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
        public string CustomProperty
        {
            get { return m_xmlRibbonButton.CustomProperty; }
            set { m_xmlRibbonButton.CustomProperty = value; }
        }

        public Rectangle DesktopBounds
        {
            get
            {
                // Always empty, just as RibbonContainer below is always null.
                return Rectangle.Empty;
            }
        }

        public IBaseItem RibbonContainer
        {
            get
            {
                return null;
            }
        }

        #endregion

        internal IRecentFileGroup Group
        {
            get
            {
                return m_group;
            }
            set
            {
                m_group = value;
            }
        }

        #region IButton 成员

        public event EventHandler CtrlActionRun;

        /// <summary>
        /// 触发 CtrlActionRun 事件
        /// </summary>
        protected void OnCtrlActionRun()
        {
            if (CtrlActionRun != null)
            {
                // Raised with this item as sender and empty arguments.
                CtrlActionRun(this, new EventArgs());
            }
        }

        #endregion



        #region IChangeItemByXml 成员



        public void RefreshProperties()
        {
            base.Visible = m_xmlRibbonButton.Visible;
            // Re-reads the XML button: its visibility goes onto the control, and its label goes
            // through Text, which resets TextArray to that one line.
            Text = m_xmlRibbonButton.Label; 
        }

        public XMLCommandBase XMLElements
        {
            get { return m_xmlRibbonButton; }
        }

        #endregion
        /// <summary>
        /// Does nothing, as for the other ribbon items.
        /// </summary>
        void IChangeItemByXml.Remove()
        {
        }
    }
}
