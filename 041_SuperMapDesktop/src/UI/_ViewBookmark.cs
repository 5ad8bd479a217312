/*
 * Draws a bookmark drop-down: three command rows (add, delete, manager) at the top, then up to
 * MaxViewBookmarkCount bookmark rows read from ViewBookmarkManager, with a vertical scroll bar
 * when there are more bookmarks than rows. The caller sets ViewBookmarkManager and
 * MaxViewBookmarkCount before Load, because Load runs InitControls, which reads both and measures
 * row heights from the hidden designer button and panel. Mouse movement hit-tests the rows top to
 * bottom into a shared hot index, and painting highlights that index. A left click raises
 * BookmarkButtonClicked with a command code or an absolute bookmark index. Every row is followed
 * by a 1-pixel separator, so each row's pitch is its height plus one, and painting and hit testing
 * both rely on that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal partial class _ViewBookmark : UIUserControl
    {
        /// <summary>
        /// Negative values code the three command rows and the "nothing hit" state. Zero and up are
        /// visible bookmark rows, counted from the top of the list area, not from the first
        /// bookmark.
        /// </summary>
        public enum BUTTON_TYPE : int
        {
            button_empty = -4,
            button_add = -3,
            button_del = -2,
            button_manager = -1,
            button_bookmark = 0,
            // The names the map's bookmark command reads a click by: a miss, the add, delete and manager rows.
            ADD = button_empty,
            DELETE = button_add,
            EDIT = button_del,
            LIST = button_manager
        }

        /// <summary>
        /// Handlers receive the code built in _ViewBookmark_MouseClick: a negative command or miss
        /// code, or a bookmark index into ViewBookmarkManager.
        /// </summary>
        public delegate void BookmarkButtonClickedEventHandler(object sender, BookmarkButtonClickedEventArgs e);

        /// <summary>
        /// Raised on every left click inside the client area, including clicks on a separator or
        /// empty space, which report button_empty.
        /// </summary>
        public event BookmarkButtonClickedEventHandler BookmarkButtonClicked;

        /// <summary>
        /// Width of the bookmark rows. It is the full control width, or, when the scroll bar is
        /// shown, the width minus the bar's width plus one, so rows stop at the bar.
        /// </summary>
        private int m_nViewBookmarkWidth;
        //书签按钮宽度
        private int m_nVisibleCount;

        //可见书签按钮个数

        /// <summary>
        /// 保存的地图书签数据
        /// </summary>
        private ViewBookmarkManager m_viewBookmarkmanager;

        /// <summary>
        /// Copied from m_buttonDefault.Height in InitControls (23 in the designer). Every
        /// command-row position and text box is derived from it.
        /// </summary>
        private int m_nCommandButtonHeight;
        //命令按钮高度
        private int m_nViewBookmarkHeight;
        //书签按钮高度

        private int m_nMaxViewBookmarkCount;
        //最大可见书签按钮数

        private int m_nSelectedItemIndex;
        //选中的书签按钮索引

        private int m_nCurrentViewBookmarkIndex; //当前书签按钮索引

        /// <summary>
        /// The control is inert until Load, because row heights and the visible count stay zero
        /// until InitControls runs.
        /// </summary>
        public _ViewBookmark()
        {
            InitializeComponent();
            Load += _ViewBookmark_Load;
        }

        #region  属性定义

        /// <summary>
        /// Read by InitControls and by every paint. If it is null, the resulting exceptions are
        /// swallowed by the catch blocks and nothing is sized or drawn.
        /// </summary>
        internal ViewBookmarkManager ViewBookmarkManager
        {
            set { m_viewBookmarkmanager = value; }
            get { return m_viewBookmarkmanager; }
        }

        /// <summary>
        /// Caps the rows drawn at once and becomes the scroll bar's LargeChange. Left at zero, no
        /// bookmark rows appear and the scroll bar always shows if any bookmark exists.
        /// </summary>
        internal int MaxViewBookmarkCount
        {
            set { m_nMaxViewBookmarkCount = value; }
            get { return m_nMaxViewBookmarkCount; }
        }

        /// <summary>
        /// An absolute index into ViewBookmarkManager. DrawListButton compares it with i + Value -
        /// 1 for each drawn row.
        /// </summary>
        internal int SelectedItemIndex
        {
            set { m_nSelectedItemIndex = value; }
            get { return m_nSelectedItemIndex; }
        }
        #endregion

        /// <summary>
        /// Worked example: button height 23, panel height 70, max 5, eight bookmarks. Visible rows
        /// are 5, and the height is 24*3 + 71*5 = 427. The bar is shown at y = 24*2 - 1 = 47 with
        /// height 427 - 48 = 379, Minimum 1, Maximum 8, LargeChange 5. A WinForms scroll bar
        /// reaches at most Maximum - LargeChange + 1 = 4, so the offset Value - 1 runs 0..3 and the
        /// last row shows bookmark 7. Any exception leaves the control partly set up.
        /// </summary>
        public void InitControls()
        {
            try
            {
                m_nVisibleCount = m_nMaxViewBookmarkCount;
                // With fewer bookmarks than the cap, only existing bookmarks get rows. With none,
                // the height is just the three command rows, 72 pixels in the example.
                if (m_viewBookmarkmanager.Count < m_nVisibleCount)
                {
                    m_nVisibleCount = m_viewBookmarkmanager.Count;
                }
                m_nCommandButtonHeight = m_buttonDefault.Height; //命令条算到书签选择框里面去

                // The designer button and panel are templates only. Their heights are captured,
                // then they are hidden so they never cover the painted rows.
                m_buttonDefault.Visible = false;
                m_nViewBookmarkHeight = m_panelDefault.Height;
                m_panelDefault.Visible = false;
                Size size = Size;
                // Three command rows plus the visible bookmark rows, each one pixel taller for its
                // separator line.
                size.Height = (m_nCommandButtonHeight + 1)*3 + (m_nViewBookmarkHeight + 1)*m_nVisibleCount;
                BackColor = Color.Red;

                Size = size;
                m_labelCorner.Text = "";
                // Puts the emptied label at the right edge, level with the control's bottom.
                m_labelCorner.Location = new Point(size.Width, size.Height - m_labelCorner.Size.Height);
                AutoSize = true;
                // The default range is still 0..100 here, so 1 is valid before Minimum is raised
                // to 1 below.
                m_vScrollBarViewBookmark.Value = 1;
                // Uses the same bound as the visible count: the bar appears only when some
                // bookmarks cannot get a row.
                if (m_viewBookmarkmanager.Count <= m_nMaxViewBookmarkCount)
                {
                    m_vScrollBarViewBookmark.Visible = false;
                    m_nViewBookmarkWidth = Bounds.Width;
                }
                else
                {
                    m_vScrollBarViewBookmark.Visible = true;
                    // y starts one pixel above the manager row (command rows sit at 0, 24 and 48
                    // for height 23), so the bar spans the manager row and the list area.
                    m_vScrollBarViewBookmark.Location = new Point(size.Width - m_vScrollBarViewBookmark.Size.Width + 4,
                        (m_nCommandButtonHeight + 1)*2 - 1);
                    m_vScrollBarViewBookmark.Size = new Size(m_vScrollBarViewBookmark.Size.Width,
                        size.Height - (m_nCommandButtonHeight + 1)*2);
                    m_nViewBookmarkWidth = Bounds.Width - m_vScrollBarViewBookmark.Size.Width + 1;
                    m_vScrollBarViewBookmark.Minimum = 1;
                    m_vScrollBarViewBookmark.Maximum = m_viewBookmarkmanager.Count;
                    m_vScrollBarViewBookmark.LargeChange = m_nMaxViewBookmarkCount;
                    m_vScrollBarViewBookmark.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repaints at once through a temporary Graphics, which is disposed afterwards, instead of
        /// waiting for a paint message.
        /// </summary>
        public void RefershBookmarkControl()
        {
            Graphics mg = CreateGraphics();
            RefreshButton(mg);
            mg.Dispose();
        }

        #region  绘图命令

        protected override void OnPaint(PaintEventArgs e)
        {
            RefreshButton(e.Graphics);
        }

        /// <summary>
        /// Left empty because RefreshButton fills the whole client area itself before drawing the
        /// rows.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// The background goes straight onto the target Graphics. The rows are drawn into an
        /// off-screen bitmap of client size, which is then copied over it at offset (Left, Top -
        /// 4).
        /// </summary>
        protected void RefreshButton(Graphics graphic)
        {
            Size size = ClientSize;
            var bitmap = new Bitmap(size.Width, ClientSize.Height);
            Graphics g = Graphics.FromImage(bitmap);

            if (ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.General)
            {
                var brushGeneral = new SolidBrush(Color.FromArgb(SystemColors.Control.ToArgb()));
                graphic.FillRectangle(brushGeneral, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
            }
            else
            {
                UIControlRenderer cr = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
                cr.DrawButtonBackground(graphic, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height), false,
                    false, false);
            }

            // Order matters: the hot highlight is drawn last, so its half-transparent fill lies
            // over the row's icon and text.
            DrawCommandButton(g); //画命令按钮
            DrawListButton(g); //画现有书签按钮
            DrawHotButton(g);
            graphic.DrawImage(bitmap, Left, Top - 4);
        }

        //画命令按钮
        protected void DrawCommandButton(Graphics graphic)
        {
            try
            {
                //绘制添加书签命令按钮
                Image imgButton = ControlsResources.Image_Bookmark;
                // The three rows sit at y = 0, h + 1 and 2(h + 1), the same pitch the mouse
                // handlers step through.
                DrawCommandButton(graphic, 0, 0, imgButton, ControlsResources.String_Add_BookMark);
                //绘制删除书签命令按钮
                imgButton = ControlsResources.Image_Bookmark_del;
                DrawCommandButton(graphic, 0, m_nCommandButtonHeight + 1, imgButton, ControlsResources.String_Delete_BookMark);
                //绘制打开书签管理器命令按钮
                imgButton = ControlsResources.Image_Bookmark_Manager;
                DrawCommandButton(graphic, 0, (m_nCommandButtonHeight + 1) * 2, imgButton, ControlsResources.String_Manger_BookMark);
            }
            catch
            {
            }
        }

        //画命令按钮
        protected void DrawCommandButton(Graphics graphic, int x, int y, Image imgButton, string strText)
        {
            try
            {
                // The background spans the whole control width, under the scroll bar too, since
                // command rows are not narrowed.
                var rect = new Rectangle(x, y, Bounds.Width, m_nCommandButtonHeight);
                if (ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.General)
                {
                    var brushCommand = new SolidBrush(Color.FromArgb(SystemColors.Control.ToArgb()));
                    graphic.FillRectangle(brushCommand, rect);
                }
                else
                {
                    UIControlRenderer cr = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
                    cr.DrawButtonBackground(graphic, rect, false, false, false);
                }

                // The icon is a square of side h - 7, inset 5 across and 3 down. With h = 23, that
                // is 16 by 16.
                rect = new Rectangle(x + 5, y + 3, m_nCommandButtonHeight - 7, m_nCommandButtonHeight - 7);
                graphic.DrawImage(imgButton, rect);

                var brush = new SolidBrush(ForeColor);
                // Text starts at h + h/3 across and h/4 down. With h = 23, that is 23 + 7 = 30
                // across and 5 down.
                rect = new Rectangle(x + m_nCommandButtonHeight + m_nCommandButtonHeight/3, y + m_nCommandButtonHeight/4,
                    Bounds.Width - 25, m_nCommandButtonHeight - 4);
                graphic.DrawString(strText, Font, brush, rect);
                var doubleBrush = new SolidBrush(Color.FromArgb(197, 197, 197));
                // The 1-pixel grey line right below the row is the separator that makes the row
                // pitch h + 1.
                rect = new Rectangle(x, y + m_nCommandButtonHeight, Bounds.Width, 1);
                graphic.FillRectangle(doubleBrush, rect);
                doubleBrush.Dispose();
            }
            catch
            {
            }
        }

        //画现有的书签按钮
        protected void DrawListButton(Graphics graphic)
        {
            try
            {
                int x = 0;
                int y = 0;
                string strTime = string.Empty;
                string strName = string.Empty;

                ViewBookmark viewBookmark = null;

                // Runs only over the visible rows. The scroll offset selects which bookmarks fill
                // them.
                for (int i = 0; i < m_nVisibleCount; i++)
                {
                    // Turns visible row i into a bookmark index using the bar's 1-based Value. Row
                    // 0 with Value 3 shows bookmark 2.
                    viewBookmark = m_viewBookmarkmanager[i + m_vScrollBarViewBookmark.Value - 1];
                    x = 0;
                    // Bookmark rows begin below the three command rows and step by panel height
                    // plus one.
                    y = (m_nCommandButtonHeight + 1)*3 + i*(m_nViewBookmarkHeight + 1);
                    // Only the creation time, as two-digit hour, minute and second, is shown. The
                    // date is omitted.
                    strTime = string.Format("{0} : {1} : {2}", viewBookmark.BookmarkCreatedDataTime.Hour.ToString("D2"),
                        viewBookmark.BookmarkCreatedDataTime.Minute.ToString("D2"),
                        viewBookmark.BookmarkCreatedDataTime.Second.ToString("D2"));
                    strName = viewBookmark.Name;

                    DrawListButton(graphic, x, y, viewBookmark.Miniature, strTime, strName,
                        (i + m_vScrollBarViewBookmark.Value - 1) == m_nSelectedItemIndex);
                }
            }
            catch
            {
            }
        }

        //画书签按钮
        protected void DrawListButton(Graphics graphic, int x, int y, Image image, string strTime, string strName,
            bool bSelected)
        {
            try
            {
                UIControlRenderer cr = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
                // Uses m_nViewBookmarkWidth, so the row leaves room for the scroll bar when it is
                // shown.
                var rect = new Rectangle(x, y, m_nViewBookmarkWidth, m_nViewBookmarkHeight);
                if (ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.General)
                {
                    var brushListButton = new SolidBrush(Color.FromArgb(SystemColors.Control.ToArgb()));
                    graphic.FillRectangle(brushListButton, rect);
                }
                else
                {
                    cr.DrawButtonBackground(graphic, rect, false, false, false);
                }
                // The thumbnail is a square of side height - 10 with a 5-pixel margin. With a
                // height of 70, that is 60 by 60.
                rect = new Rectangle(x + 5, y + 5, m_nViewBookmarkHeight - 10, m_nViewBookmarkHeight - 10);
                graphic.DrawImage(image, rect);

                var brush = new SolidBrush(ForeColor);
                //绘制名称和时间
                rect = new Rectangle(x + m_nViewBookmarkHeight + 5, y + 15, m_nViewBookmarkWidth - 25,
                    m_nCommandButtonHeight - 4);
                graphic.DrawString(ControlsResources.String_Label_Name, Font, brush, rect);
                // Values sit at height + height/1.8 across, rounded by Convert.ToInt32. With 70,
                // 70/1.8 ≈ 38.9 gives 39, so 109, against 75 for the captions.
                rect = new Rectangle(x + m_nViewBookmarkHeight + Convert.ToInt32(m_nViewBookmarkHeight/1.8), y + 15,
                    m_nViewBookmarkWidth - 25, m_nCommandButtonHeight - 4);
                graphic.DrawString(strName, Font, brush, rect);
                // The time line starts four sevenths down the row: 70*4/7 = 40, in integer
                // arithmetic.
                rect = new Rectangle(x + m_nViewBookmarkHeight + 5, y + m_nViewBookmarkHeight*4/7, m_nViewBookmarkWidth - 25,
                    m_nCommandButtonHeight - 4);
                graphic.DrawString(ControlsResources.String_Bookmark_Time, Font, brush, rect);
                rect = new Rectangle(x + m_nViewBookmarkHeight + Convert.ToInt32(m_nViewBookmarkHeight/1.8),
                    y + m_nViewBookmarkHeight*4/7, m_nViewBookmarkWidth - 25, m_nCommandButtonHeight - 4);
                graphic.DrawString(strTime, Font, brush, rect);

                var doubleBrush = new SolidBrush(Color.FromArgb(197, 197, 197));
                rect = new Rectangle(x, y + m_nViewBookmarkHeight, m_nViewBookmarkWidth, 1);
                graphic.FillRectangle(doubleBrush, rect);
                doubleBrush.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The hot index is compared with visible row numbers, not bookmark indices, the same
        /// numbering SetViewIndex stores. A bookmark highlight is one pixel taller to cover its
        /// separator.
        /// </summary>
        protected void DrawHotButton(Graphics graphic)
        {
            try
            {
                int x = 0;
                int y = 0;

                // The alpha of 128 keeps the highlighted row's content visible under the fill.
                SolidBrush brush = new SolidBrush(Color.FromArgb(128, 253, 212, 129));
                if (m_nCurrentViewBookmarkIndex == Convert.ToInt32(BUTTON_TYPE.button_add))
                {
                    graphic.FillRectangle(brush, x, y, Bounds.Width, m_nCommandButtonHeight);
                }
                y += m_nCommandButtonHeight + 1;
                if (m_nCurrentViewBookmarkIndex == Convert.ToInt32(BUTTON_TYPE.button_del))
                {
                    graphic.FillRectangle(brush, x, y, Bounds.Width, m_nCommandButtonHeight);
                }
                y += m_nCommandButtonHeight + 1;
                if (m_nCurrentViewBookmarkIndex == Convert.ToInt32(BUTTON_TYPE.button_manager))
                {
                    graphic.FillRectangle(brush, x, y, Bounds.Width, m_nCommandButtonHeight);
                }
                y += m_nCommandButtonHeight + 1;
                for (int i = 0; i < m_nVisibleCount; i++)
                {
                    if (m_nCurrentViewBookmarkIndex == i)
                    {
                        graphic.FillRectangle(brush, x, y + (m_nViewBookmarkHeight + 1)*i, m_nViewBookmarkWidth,
                            m_nViewBookmarkHeight + 1);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true whenever pt lies in rc. It changes the hot index and invalidates only when
        /// the index differs, so moving within one row does not repaint.
        /// </summary>
        protected bool SetViewIndex(Rectangle rc, Point pt, int index)
        {
            bool bRet = false;
            try
            {
                if (rc.Contains(pt))
                {
                    if (m_nCurrentViewBookmarkIndex != index)
                    {
                        m_nCurrentViewBookmarkIndex = index;
                        Invalidate();
                    }
                    bRet = true;
                }
            }
            catch
            {
            }

            return bRet;
        }
        #endregion

        #region  事件响应响应命令

        /// <summary>
        /// Hit-tests with the cursor's screen position turned to client space, not e.Location. Rows
        /// are tried top to bottom and testing stops at the first hit. The 1-pixel separators
        /// belong to no row.
        /// </summary>
        private void _ViewBookmark_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                bool bFind = false;
                if (RectangleToScreen(ClientRectangle).Contains(Cursor.Position))
                {
                    Point pt = PointToClient(Cursor.Position);
                    int x = 0;
                    int y = 0;
                    if (SetViewIndex(new Rectangle(x, y, Width, m_nCommandButtonHeight), pt,
                        Convert.ToInt32(BUTTON_TYPE.button_add)))
                    {
                        bFind = true;
                    }
                    y += m_nCommandButtonHeight + 1;

                    if (!bFind)
                    {
                        if (SetViewIndex(new Rectangle(x, y, Width, m_nCommandButtonHeight), pt,
                            Convert.ToInt32(BUTTON_TYPE.button_del)))
                        {
                            bFind = true;
                        }

                        y += m_nCommandButtonHeight + 1;
                    }

                    if (!bFind)
                    {
                        if (SetViewIndex(new Rectangle(x, y, Width, m_nCommandButtonHeight), pt,
                            Convert.ToInt32(BUTTON_TYPE.button_manager)))
                        {
                            bFind = true;
                        }
                        y += m_nCommandButtonHeight + 1;
                    }

                    if (!bFind)
                    {
                        for (int i = 0; i < m_nVisibleCount; i++)
                        {
                            if (SetViewIndex(new Rectangle(x, y, Width, m_nViewBookmarkHeight), pt, i))
                            {
                                bFind = true;
                            }

                            y += m_nViewBookmarkHeight + 1;
                        }
                    }

                    // A point on a separator or below the last row clears the highlight to
                    // button_empty.
                    if (!bFind && m_nCurrentViewBookmarkIndex != Convert.ToInt32(BUTTON_TYPE.button_empty))
                    {
                        m_nCurrentViewBookmarkIndex = Convert.ToInt32(BUTTON_TYPE.button_empty);
                        Invalidate();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeats the hover hit test at the click point, so the reported index matches where the
        /// click landed even without a prior move.
        /// </summary>
        private void _ViewBookmark_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    bool bFind = false;
                    Rectangle bounds = RectangleToScreen(ClientRectangle);

                    if (RectangleToScreen(ClientRectangle).Contains(Cursor.Position))
                    {
                        Point pt = PointToClient(Cursor.Position);
                        int x = 0;
                        int y = 0;
                        if (SetViewIndex(new Rectangle(x, y, Width, m_nCommandButtonHeight), pt,
                            Convert.ToInt32(BUTTON_TYPE.button_add)))
                        {
                            bFind = true;
                        }
                        y += m_nCommandButtonHeight + 1;

                        if (!bFind)
                        {
                            if (SetViewIndex(new Rectangle(x, y, Width, m_nCommandButtonHeight), pt,
                                Convert.ToInt32(BUTTON_TYPE.button_del)))
                            {
                                bFind = true;
                            }
                            y += m_nCommandButtonHeight + 1;
                        }

                        if (!bFind)
                        {
                            if (SetViewIndex(new Rectangle(x, y, Width, m_nCommandButtonHeight), pt,
                                Convert.ToInt32(BUTTON_TYPE.button_manager)))
                            {
                                bFind = true;
                            }
                            y += m_nCommandButtonHeight + 1;
                        }
                        if (!bFind)
                        {
                            for (int i = 0; i < m_nVisibleCount; i++)
                            {
                                if (SetViewIndex(new Rectangle(x, y, Width, m_nViewBookmarkHeight), pt, i))
                                {
                                    bFind = true;
                                }

                                y += m_nViewBookmarkHeight + 1;
                            }
                        }

                        if (!bFind && m_nCurrentViewBookmarkIndex != Convert.ToInt32(BUTTON_TYPE.button_empty))
                        {
                            m_nCurrentViewBookmarkIndex = Convert.ToInt32(BUTTON_TYPE.button_empty);
                            Invalidate();
                        }


                        // The event fires even on a miss or on a command row. A command row or a
                        // miss passes its negative code as it is; a bookmark row passes its row plus
                        // the scroll offset, Value - 1.
                        if (BookmarkButtonClicked != null)
                        {
                            // Example: visible row 2 clicked with Value 3 reports bookmark 4. The
                            // add row reports -3 whatever the scroll position.
                            var eBookmarkButtonClicked =
                                new BookmarkButtonClickedEventArgs(m_nCurrentViewBookmarkIndex < 0 ? m_nCurrentViewBookmarkIndex : m_nCurrentViewBookmarkIndex +
                                                                   m_vScrollBarViewBookmark.Value - 1);
                            BookmarkButtonClicked(sender, eBookmarkButtonClicked);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repaints through a fresh Graphics at once, so the rows follow the scroll position while
        /// dragging.
        /// </summary>
        private void m_vScrollBarViewBookmark_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshButton(CreateGraphics());
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// InitControls empties the label text again, so the resource string set first does not
        /// stay shown.
        /// </summary>
        private void _ViewBookmark_Load(object sender, EventArgs e)
        {
            try
            {
                m_labelCorner.Text = ControlsResources.String_ViewBookmark_LabelCorner;
                InitControls();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives the scroll bar focus, as InitControls does when it shows the bar.
        /// </summary>
        public void focuseBar()
        {
            m_vScrollBarViewBookmark.Focus();
        }
    }
}
