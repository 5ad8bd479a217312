/*
 * Keeps an ordered list of unique strings, draws a window of them as 25-pixel rows on a panel, and
 * lets the user select rows with plain, Ctrl and Shift clicks. m_items holds every item,
 * m_shownItems the contiguous slice currently on screen, and m_currentItems the selection.
 * AddItem, Remove and the Scoll methods rebuild the on-screen slice from m_items, and OnPaint
 * draws it with the selection highlighted. The row capacity m_maxShownCount comes from the height,
 * so it must be set through Size or a resize before items are added; while it is zero, AddItem
 * leaves the slice empty. Selection changes from clicks raise CurrentItemChanged, and deletions
 * raise Removed with the deleted strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 项列表控件
    /// </summary>
    internal class IDListControl : Panel
    {
        #region 定义变量
        //存储所有项的集合
        private List<string> m_items;
        //存储显示项的集合
        private List<string> m_shownItems;
        /// <summary>
        /// Maps an item string to an integer that is read and written through DataGridIndex, keyed
        /// by the first selected item; Clear and Remove leave its entries in place.
        /// </summary>
        private Dictionary<string, int> m_itemDatagridIndex;

        //存储选择项的集合
        private List<string> m_currentItems;
        //最后一个所选项（当ctrl多选时使用）
        private string m_lastCurrentItem;
        //选择项颜色
        private Color m_selectItemColor = Color.Gray;

        /// <summary>
        /// Created in the constructor and released in Dispose; white is used for selected-row text
        /// and the arrow triangles, black for unselected text.
        /// </summary>
        private Brush m_brushWhite;
        private Brush m_brushBlack;
        private Brush m_brushLightGray;

        //控制是否绘制滚动条
        private bool m_drawScroll = false;
        //最大显示数
        private int m_maxShownCount;
        //文本的起始位置
        private int m_textBeginLocation = 10;

        //是否多选标志
        private bool m_multiSelectContinue = false;
        /// <summary>
        /// Set by Ctrl (toggle mode), while m_multiSelectContinue is set by Shift (range mode);
        /// each KeyDown clears the other flag, so at most one mode is active.
        /// </summary>
        private bool m_multiSelectNotContinue = false;

        //滚动条的上面区域大小
        private Rectangle m_rectRemove = new Rectangle(0, 0, 0, 0);
        //滚动条的下面区域大小
        private Rectangle m_rectCancelRemove = new Rectangle(0, 0, 0, 0);
        #endregion
        
        #region 属性
        public new Size Size
        {
            // Hides Control.Size, so only assignments made through an IDListControl reference run
            // this setter; OnSizeChanged recomputes the capacity in every case. Example: height
            // 130 gives 130 / 25 = 5 rows, and the remaining 5 pixels stay empty.
            set
            {
                base.Size = value;
                m_maxShownCount = Size.Height / 25;
            }
            get
            {
                return base.Size;
            }
        }

        /// <summary>
        /// Read by DrawItems on each paint; setting it does not invalidate, so the new color shows
        /// on the next repaint.
        /// </summary>
        public Color SelectItemColor
        {
            set
            {
                m_selectItemColor = value;
            }
            get
            {
                return m_selectItemColor;
            }
        }
        /// <summary>
        /// Returns the internal selection list itself, not a copy, so changes made through it show
        /// on the next paint. SelectInverse replaces the list object, so a reference taken earlier
        /// stops tracking the selection.
        /// </summary>
        public List<string> CurrentItems
        {
            get
            {
                return m_currentItems;
            }
        }
        /// <summary>
        /// Reads or writes the integer stored for the first selected item; the getter returns 1
        /// when that item has no entry. At least one item must be selected, otherwise indexing
        /// m_currentItems[0] throws ArgumentOutOfRangeException.
        /// </summary>
        public int DataGridIndex
        {
            set
            {
                if (m_itemDatagridIndex.ContainsKey(m_currentItems[0]))
                {
                    m_itemDatagridIndex[m_currentItems[0]] = value;
                }
                else
                {
                    m_itemDatagridIndex.Add(m_currentItems[0], value);
                }
            }
            get
            {
                if (m_itemDatagridIndex.ContainsKey(m_currentItems[0]))
                {
                    return m_itemDatagridIndex[m_currentItems[0]];
                }
                else
                {
                    return 1;
                }
            }
        }
        /// <summary>
        /// Counts every item, not only the rows currently on screen.
        /// </summary>
        public int Count
        {
            get
            {
                return m_items.Count;
            }
        }
        #endregion
        
        #region 构造函数
        public IDListControl()
        {
            // Double buffering matters because every Invalidate repaints all rows, the scroll
            // marks and the border.
            this.DoubleBuffered = true;

            m_items = new List<string>();
            m_shownItems = new List<string>();
            m_itemDatagridIndex = new Dictionary<string, int>();
            m_currentItems = new List<string>();
            m_brushWhite = new SolidBrush(Color.White);
            m_brushBlack = new SolidBrush(Color.Black);
            m_brushLightGray = new SolidBrush(Color.LightGray);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 增加项
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(string item)
        {
            // A duplicate string is ignored entirely: the selection does not change and nothing is
            // repainted.
            if (!m_items.Contains(item))
            {
                m_items.Add(item.ToString());
                int count = m_items.Count;
                // While the list still fits, the new item is appended. Otherwise the view jumps to
                // the last full page. Example: with capacity 5, adding the 6th item keeps indices
                // i >= 6 - 5 = 1, so items 1 to 5 are shown and the new item sits on the bottom
                // row.
                if (count <= m_maxShownCount && !m_shownItems.Contains(item))
                {
                    m_shownItems.Add(item);
                }
                else
                {
                    m_shownItems.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        if (i >= (count - m_maxShownCount))
                        {
                            m_shownItems.Add(m_items[i]);
                        }
                    }
                }
                // The new item becomes the only selection, but CurrentItemChanged is not raised
                // here.
                m_currentItems.Clear();
                m_currentItems.Add(item);
                Invalidate();
            }
        }

        /// <summary>
        /// 删除选中项
        /// </summary>
        public void RemoveItem()
        {
            // With an empty selection nothing is removed and Removed is not raised.
            if (m_currentItems.Count > 0)
            {
                Remove();
            }
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool IsExist(string item)
        {
            // List<string>.Contains uses the default string equality, which is ordinal and
            // case-sensitive.
            return m_items.Contains(item);
        }
        /// <summary>
        /// 清空所有项
        /// </summary>
        public void Clear()
        {
            // The full list, the visible rows and the selection are all emptied.
            m_items.Clear();
            m_shownItems.Clear();
            m_currentItems.Clear();
            // No CurrentItemChanged is raised here, and the Shift anchor and the stored
            // DataGridIndex values are kept.
            Invalidate();
        }
        /// <summary>
        /// 全选
        /// </summary>
        public void SelectAll()
        {
            // Because the selection only ever holds items from m_items, a smaller count means
            // something is unselected. When everything is already selected, neither the repaint
            // nor the event happens.
            if (m_currentItems.Count < m_items.Count)
            {
                m_currentItems.Clear();
                foreach (string item in m_items)
                {
                    m_currentItems.Add(item);
                }
                Invalidate();
                if (CurrentItemChanged != null)
                {
                    CurrentItemChanged(this, null);
                }
            }
        }
        /// <summary>
        /// 反选
        /// </summary>
        public void SelectInverse()
        {
            // Builds the complement in m_items order. The old list is emptied before being
            // replaced, so a caller still holding it sees an empty list. The event is raised even
            // when nothing changes, for example on an empty control.
            List<string> items = new List<string>();
            foreach (string item in m_items)
            {
                if (!m_currentItems.Contains(item))
                {
                    items.Add(item);
                }
            }
            m_currentItems.Clear();
            m_currentItems = items;
            Invalidate();
            if (CurrentItemChanged != null)
            {
                CurrentItemChanged(this, null);
            }
        }
        #endregion

        #region 事件（重写）

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g;

                // Rows and scroll marks are drawn only when something is on screen. The border
                // below is drawn in every case, and any exception during painting is swallowed.
                if (m_shownItems.Count > 0)
                {
                    g = e.Graphics;

                    DrawItems(g);

                    if (m_drawScroll)
                    {
                        DrawScoll(g);
                    }
                }

                // The rectangle is one pixel smaller than the control so that its right and bottom
                // edges fall inside the client area.
                Pen pen = new Pen(Color.FromArgb(150, 150, 150));//绘制边框

                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.Size.Width - 1, this.Size.Height - 1));
                pen.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Key events only arrive while the control has focus, which OnMouseEnter provides; the
        /// flags then choose the selection mode for the next click.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                m_multiSelectContinue = true;
                m_multiSelectNotContinue = false;
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                m_multiSelectContinue = false;
                m_multiSelectNotContinue = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Releasing a key clears only its own mode flag.
            if (e.KeyCode == Keys.ShiftKey)
            {
                m_multiSelectContinue = false;
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                m_multiSelectNotContinue = false;
            }
            base.OnKeyUp(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // A copy of the selection taken before the click, compared afterwards to decide
                // whether to raise CurrentItemChanged.
                List<string> oldItems = new List<string>();
                foreach (string currentItem in m_currentItems)
                {
                    oldItems.Add(currentItem);
                }
                // Maps the click to a visible row. Example: a click at y = 60 gives 60 / 25 = 2,
                // the third row on screen.
                int y = e.Y / 25;
                // When the items overflow the capacity, the arrow hit boxes are tested before any
                // row. They match the squares DrawScoll paints, and they respond even while the
                // arrows are hidden.
                if (m_items.Count > m_maxShownCount)
                {
                    Rectangle rectUp = new Rectangle(Size.Width - 15, 5, 10, 10);
                    // The down square's top edge is 25 * capacity - 15. For capacity 5 that is
                    // 110, so it covers y from 110 to 119, just above the bottom of the last row.
                    Rectangle rectDown = new Rectangle(Size.Width - 15, 25 * m_maxShownCount - 15, 10, 10);
                    if (rectUp.Contains(e.Location))
                    {
                        //上移
                        ScollUp();
                    }
                    else if (rectDown.Contains(e.Location))
                    {
                        //下移
                        ScollDown();
                    }
                    else
                    {
                        if (y < m_shownItems.Count)
                        {
                            string item = m_shownItems[y];
                            // Ctrl toggles the clicked row, but the last remaining selected item
                            // cannot be deselected, so the selection never becomes empty this way.
                            if (m_multiSelectNotContinue)
                            {
                                //ctrl多选
                                if (!m_currentItems.Contains(item))
                                {
                                    m_currentItems.Add(item);
                                }
                                else
                                {
                                    if (m_currentItems.Count > 1)
                                    {
                                        m_currentItems.Remove(item);
                                    }
                                }
                            }
                            else if (m_multiSelectContinue)
                            {
                                //shift连续多选
                                string startItem = m_lastCurrentItem;
                                // Shift walks m_items in order and flips isSelectContinue at each
                                // endpoint, so everything from the first endpoint met to the
                                // second is selected, in either click order. Example: with items A
                                // to E, anchor B and a click on D, the result is B, C, D. If no
                                // anchor exists yet, only the clicked item flips the flag, so the
                                // range runs from it to the end of the list.
                                string endItem = item;
                                m_currentItems.Clear();
                                bool isSelectContinue = false;
                                if (startItem != endItem)
                                {
                                    foreach (string i in m_items)
                                    {
                                        if (i.Equals(startItem) || i.Equals(endItem))
                                        {
                                            isSelectContinue = !isSelectContinue;
                                            m_currentItems.Add(i);
                                        }
                                        else
                                        {
                                            if (isSelectContinue)
                                            {
                                                m_currentItems.Add(i);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Shift-clicking the anchor itself leaves just that item
                                    // selected.
                                    m_currentItems.Add(startItem);
                                }
                            }
                            else
                            {
                                m_currentItems.Clear();
                                m_currentItems.Add(item);
                            }
                            // The Shift anchor moves to the clicked row whenever exactly one item
                            // ends up selected. A Shift range of several items keeps the old
                            // anchor.
                            if (m_currentItems.Count == 1)
                            {
                                m_lastCurrentItem = item;
                            }
                        }
                    }
                }
                else if (y < m_shownItems.Count)
                {
                    // Clicks below the last drawn row fail the y check and leave the selection as
                    // it was.
                    string item = m_shownItems[y];
                    if (m_multiSelectNotContinue)
                    {
                        //ctrl多选
                        if (!m_currentItems.Contains(item))
                        {
                            m_currentItems.Add(item);
                        }
                        else
                        {
                            if (m_currentItems.Count > 1)
                            {
                                m_currentItems.Remove(item);
                            }
                        }
                    }
                    else if (m_multiSelectContinue)
                    {
                        //shift连续多选
                        string startItem = m_lastCurrentItem;
                        string endItem = item;
                        m_currentItems.Clear();
                        bool isSelectContinue = false;
                        if (startItem != endItem)
                        {
                            foreach (string i in m_items)
                            {
                                if (i.Equals(startItem) || i.Equals(endItem))
                                {
                                    isSelectContinue = !isSelectContinue;
                                    m_currentItems.Add(i);
                                }
                                else
                                {
                                    if (isSelectContinue)
                                    {
                                        m_currentItems.Add(i);
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_currentItems.Add(startItem);
                        }
                    }
                    else
                    {
                        m_currentItems.Clear();
                        m_currentItems.Add(item);
                    }
                    if (m_currentItems.Count == 1)
                    {
                        m_lastCurrentItem = item;
                    }
                }
                Invalidate();
                // The selection counts as changed if the counts differ or any old item is missing.
                // The same set reached in a different order counts as unchanged.
                bool isChanged = false;
                if (oldItems.Count == m_currentItems.Count)
                {
                    foreach (string oldItem in oldItems)
                    {
                        if (!m_currentItems.Contains(oldItem))
                        {
                            isChanged = true;
                            break;
                        }
                    }
                }
                else
                {
                    isChanged = true;
                }
                // Both mode flags are cleared only after a real change and only when a handler is
                // attached. The following click then uses plain selection unless another KeyDown
                // sets a flag again.
                if (CurrentItemChanged != null )
                {
                    if ( isChanged )
                    {
                        CurrentItemChanged( this, null );
                        m_multiSelectContinue = false;
                        m_multiSelectNotContinue = false;
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        /// <summary>
        /// With no button pressed, the scroll marks are switched on whenever the items overflow the
        /// capacity, and the control repaints on every such move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.None)
                {
                    if (m_rectRemove.Contains(e.Location) || m_rectCancelRemove.Contains(e.Location))
                    {
                        this.Cursor = Cursors.Hand;
                    }

                    if (m_items.Count > m_maxShownCount)
                    {
                        m_drawScroll = true;
                        this.Invalidate();
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Taking focus on hover lets the Ctrl and Shift key events reach OnKeyDown and OnKeyUp
            // without a prior click.
            this.Focus();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // The scroll marks are hidden as soon as the pointer leaves the control.
            m_drawScroll = false;
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // This guard keeps the scroll methods from indexing into empty lists. Each wheel notch
            // then moves the view by one item: a positive delta scrolls up, anything else down.
            if (m_items.Count == 0 || m_shownItems.Count == 0)
            {
                return;
            }
            if (e.Delta > 0)
            {
                //上滚动滚轮
                ScollUp();
            }
            else
            {
                //下滚动滚轮
                ScollDown();
            }
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Only the capacity is updated here. The on-screen slice is not rebuilt until the next
            // add, remove or scroll.
            m_maxShownCount = Size.Height / 25;
        }
        #endregion

        #region 滚动操作
        /// <summary>
        /// 从当前显示的第一项起重新填充显示项
        /// </summary>
        private void ScollNone()
        {
            // Refills the on-screen slice from its current first item up to the capacity. It acts
            // only when the view is not already at the top.
            if (m_items[0] != m_shownItems[0])
            {
                string firstItemNotScolled = m_shownItems[0];
                m_shownItems.Clear();

                bool toChangeItems = false;
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (i < m_items.Count)
                    {
                        if (m_items[i].Equals(firstItemNotScolled))
                        {
                            toChangeItems = true;
                        }
                    }
                    if (toChangeItems)
                    {
                        if (m_shownItems.Count < m_maxShownCount && !m_shownItems.Contains(m_items[i]))
                        {
                            m_shownItems.Add(m_items[i]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 向上滚
        /// </summary>
        private void ScollUp()
        {
            // Moves the window up by one item. The flag turns on at the index just before the
            // current first item, so filling starts one row earlier. Example: items A to F,
            // capacity 3, showing D, E, F becomes C, D, E. Nothing happens when the first item is
            // already on screen.
            if (m_items[0] != m_shownItems[0])
            {
                string firstItemNotScolled = m_shownItems[0];
                m_shownItems.Clear();

                bool toChangeItems = false;
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (i + 1 < m_items.Count)
                    {
                        if (m_items[i + 1].Equals(firstItemNotScolled))
                        {
                            toChangeItems = true;
                        }
                    }
                    if (toChangeItems)
                    {
                        if (m_shownItems.Count < m_maxShownCount && !m_shownItems.Contains(m_items[i]))
                        {
                            m_shownItems.Add(m_items[i]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 向下滚
        /// </summary>
        private void ScollDown()
        {
            // Moves the window down by one item, but only while the last item is not yet on
            // screen. The flag turns on at the current first item, and the else-if skips that item
            // itself. Example: showing A, B, C of A to F becomes B, C, D.
            if (m_items[m_items.Count - 1] != m_shownItems[m_shownItems.Count - 1])
            {
                object firstItemNotScolled = m_shownItems[0];
                m_shownItems.Clear();

                bool toChangeItems = false;
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (m_items[i].Equals(firstItemNotScolled))
                    {
                        toChangeItems = true;
                    }
                    else if (toChangeItems)
                    {
                        if (m_shownItems.Count < m_maxShownCount && !m_shownItems.Contains(m_items[i]))
                        {
                            m_shownItems.Add(m_items[i]);
                        }
                    }
                }
            }
        }
        #endregion

        #region 绘制方法
        //绘制项项
        private void DrawItems(Graphics g)
        {
            try
            {
                // Created for each paint from the current SelectItemColor and disposed at the end
                // of the method.
                Brush brushSelect = new SolidBrush(m_selectItemColor);
                
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                // The number of rows drawn is capped at the capacity, even if the on-screen list
                // is longer.
                int maxRow = 0;
                if (m_shownItems.Count <= m_maxShownCount)
                {
                    maxRow = m_shownItems.Count;
                }
                else
                {
                    maxRow = m_maxShownCount;
                }
                for (int i = 0; i < maxRow; i++)
                {
                    string item = m_shownItems[i];

                    // Each row is 25 pixels tall with text inset 10 pixels across and 7 pixels
                    // down. A selected row is filled with SelectItemColor and its text is drawn in
                    // white.
                    Rectangle rectTemp = new Rectangle(0, i * 25, Size.Width - 1, 25);
                    PointF p = new PointF(rectTemp.X + m_textBeginLocation, rectTemp.Y + 7);
                    if (m_currentItems.Contains(item))
                    {
                        g.FillRectangle(brushSelect, rectTemp);
                        g.DrawString(item.ToString(), Font, m_brushWhite, p);
                    }
                    else
                    {
                        g.DrawString(item.ToString(), Font, m_brushBlack, p);
                    }
                }
                brushSelect.Dispose();
            }
            catch
            {
            }
        }
        //绘制滚动条
        private void DrawScoll(Graphics g)
        {
            try
            {
                Brush brush = new SolidBrush(Color.FromArgb(155, 182, 206));
                Pen pen = new Pen(Color.FromArgb(155, 182, 206));

                //圆矩形上下按钮
                Rectangle rectUp = new Rectangle(Size.Width - 15, 5, 10, 10);
                // These squares use the same geometry as the hit boxes in OnMouseDown, so the
                // drawn arrows are the clickable ones.
                Rectangle rectDown = new Rectangle(Size.Width - 15, 25 * m_maxShownCount - 15, 10, 10);
                g.FillRectangle(brush, rectUp);
                g.FillRectangle(brush, rectDown);

                //绘制方块箭头
                GraphicsPath pathTriangleUp = new GraphicsPath();
                // The up triangle is built inside the top square: its tip is at y 6 and its base
                // at y 12, 6 pixels wide and centred at Size.Width - 10.
                pathTriangleUp.AddLine(Size.Width - 10, 6, Size.Width - 13, 12);
                pathTriangleUp.AddLine(Size.Width - 13, 12, Size.Width - 7, 12);
                pathTriangleUp.AddLine(Size.Width - 7, 12, Size.Width - 10, 6);
                g.FillPath(m_brushWhite, pathTriangleUp);
                GraphicsPath pathTriangleDown = new GraphicsPath();
                pathTriangleDown.AddLine(Size.Width - 13, 25 * m_maxShownCount - 12, Size.Width - 7, 25 * m_maxShownCount - 12);
                pathTriangleDown.AddLine(Size.Width - 7, 25 * m_maxShownCount - 12, Size.Width - 10, 25 * m_maxShownCount - 6);
                pathTriangleDown.AddLine(Size.Width - 10, 25 * m_maxShownCount - 6, Size.Width - 13, 25 * m_maxShownCount - 12);
                g.FillPath(m_brushWhite, pathTriangleDown);

                //滚动条起始点（整数）
                int index = 0;
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (m_shownItems[0].Equals(m_items[i]))
                    {
                        index = i;
                        break;
                    }
                }
                // The track is 25 * capacity - 34 pixels long, starting at y 15. The thumb offset
                // scales the first visible index over count - 1, and its length scales the visible
                // count over the total. Example: capacity 5 gives a 91-pixel track; with 11 items
                // and index 6 first, the offset is 6 * 91 / 10 = 54 and the length is 5 * 91 / 11
                // = 41, using integer division.
                int beginScollLocationInt = index * (25 * m_maxShownCount - 34) / (m_items.Count - 1);
                //滚动条长度
                int endScollLocationInt = (m_shownItems.Count * (25 * m_maxShownCount - 34)) / m_items.Count;

                //绘制圆角矩形
                Rectangle rect = new Rectangle(this.Size.Width - 12, 15 + beginScollLocationInt, 4, endScollLocationInt);
                g.DrawPath(pen, GetRoundRectangle(rect, 3));

                //绘制选中列表
                for (int i = 0; i < m_items.Count; i++)
                {
                    // The dot marks the first selected item in m_items order. When nothing is
                    // selected, index keeps the first-visible position found above.
                    if (m_currentItems.Contains(m_items[i]))
                    {
                        index = i;
                        break;
                    }
                }
                // Uses the same scaling as the thumb, so the dot lines up with the thumb when the
                // first selected item is also the first visible one.
                int currentLocation = index * (25 * m_maxShownCount - 34) / (m_items.Count - 1);
                g.FillEllipse(brush, this.Size.Width - 12, 15 + currentLocation, 4, 4);

                brush.Dispose();
                pen.Dispose();
            }
            catch
            {
            }
        }
        //释放资源
        protected override void Dispose(bool disposing)
        {
            // The shared brushes are released here, then the base control.
            if (m_brushWhite != null)
            { m_brushWhite.Dispose(); }
            if (m_brushBlack != null)
            { m_brushBlack.Dispose(); }
            if (m_brushLightGray != null)
            { m_brushLightGray.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 改变列表中节点顺序
        /// </summary>
        /// <param name="item1">选中的节点信息</param>
        /// <param name="item2">鼠标所指向的节点信息</param>
        private void ChangeNodeLocation(string item1, string item2, List<string> items)
        {
            try
            {
                // Swaps the two items only when they sit next to each other in the list. Equal
                // arguments or items further apart leave the list unchanged, and exceptions are
                // swallowed.
                if (item1 != item2)
                {
                    int iItem1 = -1;
                    int iItem2 = -1;
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (items[i].Equals(item1))
                        {
                            iItem1 = i;
                        }
                        else if (items[i].Equals(item2))
                        {
                            iItem2 = i;
                        }
                    }
                    if (Math.Abs(iItem1 - iItem2) == 1)
                    {
                        items[iItem1] = item2;
                        items[iItem2] = item1;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获得圆角矩形区域
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundRectangle(Rectangle rectangle, int r)
        {
            // Traces the outline clockwise from the top edge. Each corner is a 90-degree arc
            // inside a 2r square: starting at 270 for the top-right corner, 0 for bottom-right, 90
            // for bottom-left and 180 for top-left.
            int l = 2 * r;
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(new Point(rectangle.X + r, rectangle.Y), new Point(rectangle.Right - r, rectangle.Y));
            gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Y, l, l), 270, 90);
            gp.AddLine(new Point(rectangle.Right, rectangle.Y + r), new Point(rectangle.Right, rectangle.Bottom - r));
            gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Bottom - l, l, l), 0, 90);
            gp.AddLine(new Point(rectangle.Right - r, rectangle.Bottom), new Point(rectangle.X + r, rectangle.Bottom));
            gp.AddArc(new Rectangle(rectangle.X, rectangle.Bottom - l, l, l), 90, 90);
            gp.AddLine(new Point(rectangle.X, rectangle.Bottom - r), new Point(rectangle.X, rectangle.Y + r));
            gp.AddArc(new Rectangle(rectangle.X, rectangle.Y, l, l), 180, 90);
            return gp;
        }
        /// <summary>
        /// 获取删除后，应选中项的索引
        /// </summary>
        /// <returns></returns>
        private int GetNewSelectIndex()
        {
            // Finds the first selected item at index 1 or later and picks which index to select
            // after deletion. If more items follow it than are selected, it keeps i, which is the
            // next survivor's position once the selection is gone; otherwise it returns i - 1.
            // Example: 6 items with index 2 selected gives 6 - 2 = 4 > 1, so 2. With indices 4 and
            // 5 selected, 2 is not > 2, so the result is 3. If only index 0 is selected, the
            // result is 0.
            int currentItemIndex = 0;
            for (int i = 0; i < m_items.Count; i++)
            {
                if (m_currentItems.Contains(m_items[i]) && i >= 1)
                {
                    if ((m_items.Count - i) > m_currentItems.Count)
                    {
                        currentItemIndex = i;
                    }
                    else
                    {
                        currentItemIndex = i - 1;
                    }

                    break;
                }
            }
            return currentItemIndex;
        }
        /// <summary>
        /// 获取当前显示系列第一项的原始索引
        /// </summary>
        /// <returns></returns>
        private int GetShowStartIndex()
        {
            // Returns the position of the first on-screen item in m_items, or 0 if it is not
            // found. It needs a non-empty on-screen list, otherwise m_shownItems[0] throws.
            int showStartIndex = 0;
            for (int i = 0; i < m_items.Count; i++)
            {
                if (m_shownItems[0].Equals(m_items[i]))
                {
                    showStartIndex = i;
                    break;
                }
            }
            return showStartIndex;
        }
        /// <summary> 
        /// 删除选中项
        /// </summary>
        private void Remove()
        {
            try
            {
                // Both positions must be computed before any item is deleted, because they depend
                // on the list as it stands before the removal.
                int index = GetNewSelectIndex();
                int showStartIndex = GetShowStartIndex();

                List<string> removeItems = new List<string>();
                foreach (string item in m_currentItems)
                {
                    removeItems.Add(item);
                    m_items.Remove(item);
                }

                // When the remaining items fit, all of them are shown and the scroll marks are
                // hidden.
                if (m_items.Count <= m_maxShownCount)
                {
                    m_shownItems.Clear();
                    foreach (string item in m_items)
                    {
                        m_shownItems.Add(item);
                    }
                    m_drawScroll = false;
                }
                else
                {
                    // The old start position is kept if a full screen still fits from there;
                    // otherwise the view is pinned to the last full page. Example: 12 items
                    // remain, capacity 5, old start 9: 12 - 9 = 3 < 5, so filling starts at 7 and
                    // shows items 7 to 11.
                    if (m_shownItems.Count > 0)
                    {
                        m_shownItems.Clear();
                        // 删除项不满一屏时，保持上部位置，继续显示
                        if (m_items.Count - showStartIndex >= m_maxShownCount)
                        {
                            // 1、显示当前项往后的项
                            FillShownItems(showStartIndex);
                        }
                        else // 2、显示上部足够数量的选中项
                        {
                            FillShownItems(m_items.Count - m_maxShownCount);
                        }
                    }
                    else if (m_shownItems.Count <= 0)
                    {
                        // If the on-screen list was empty, the refill starts from the top.
                        FillShownItems(0);
                    }
                }

                m_currentItems.Clear();
                if (m_shownItems.Count > 0)
                {
                    // The new selection is a single item at the clamped index, which also becomes
                    // the Shift anchor. It may lie outside the on-screen slice. Only Removed is
                    // raised here, not CurrentItemChanged.
                    index = Math.Min(index, m_items.Count - 1);
                    m_currentItems.Add(m_items[index]);
                    m_lastCurrentItem = m_items[index];
                }
                Invalidate();
                if (Removed != null)
                {
                    // removeItems holds the deleted strings in selection order. It is built
                    // separately because m_currentItems is cleared above.
                    Removed(this, new RemovedEventArgs(removeItems));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 填充显示集合
        /// </summary>
        /// <param name="startIndex"></param>
        private void FillShownItems(int startIndex)
        {
            // Appends items from startIndex onward until the capacity is reached, skipping any
            // already present. Callers clear m_shownItems first, so the result is a contiguous
            // window.
            for (int i = startIndex; i < m_items.Count; i++)
            {
                if (m_shownItems.Count < m_maxShownCount && !m_shownItems.Contains(m_items[i]))
                {
                    m_shownItems.Add(m_items[i]);
                }
            }
        }
        #endregion

        #region 自定义事件
        //对外公开当前选中项变化事件
        public event EventHandler CurrentItemChanged;

        public delegate void RemovedHandler(object sender, RemovedEventArgs e);
        public event RemovedHandler Removed;

        /// <summary>
        /// Carries the list of deleted strings to Removed handlers. It is a plain class and does
        /// not derive from EventArgs.
        /// </summary>
        public class RemovedEventArgs
        {
            private List<string> m_removedItems;
            public RemovedEventArgs(List<string> removedItems)
            {
                m_removedItems = removedItems;
            }

            public List<string> RemovedItems
            {
                get
                {
                    return m_removedItems;
                }
            }
        }
        #endregion
    }
}
