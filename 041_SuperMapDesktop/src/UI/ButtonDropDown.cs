/*
 * Implements a split button with a drop-down context menu: a click to the right of a painted
 * divider opens or closes the menu, and a click to the left runs the handler of the current menu
 * item. AddItem hooks each menu item's Click to ItemClick and stores the caller's handler in
 * m_dict, and both ItemClick and OnClick look that handler up to invoke it. OnPaint computes the
 * divider position m_splitX, which OnClick then uses for hit testing, so the split only matches
 * the drawing after a paint. Changing the current item unchecks every menu item and then gives the
 * new one the button's CheckState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 表示一个带下拉菜单的按钮，类似VS的Build和Debug按钮
    /// </summary>
    internal class ButtonDropDown : UIButton
    {
        /// Required designer variable.
        private System.ComponentModel.Container m_components = null;
        private ContextMenuStrip m_menu;
        /// <summary>
        /// Handler per menu item, filled only for ToolStripMenuItem entries, since other item types
        /// get no handler.
        /// </summary>
        private Dictionary<ToolStripItem, EventHandler> m_dict;
        private bool m_autoChecked;
        private ButtonDropDownMode m_dropDownMode;
        private ToolStripMenuItem m_currentItem;
        /// <summary>
        /// Client X of the divider, written by OnPaint and read by OnClick; it stays 0 before the
        /// first paint, so in ButtonAndMenu mode almost any click opens the menu until then.
        /// </summary>
        private int m_splitX;

        /// <summary>
        /// 获取和设置下拉模式
        /// </summary>
        internal ButtonDropDownMode DropDownMode
        {
            get
            {
                return this.m_dropDownMode;
            }
            set
            {
                this.m_dropDownMode = value;
            }
        }

        /// <summary>
        /// Applied to whichever item becomes current, so by default the current item shows as
        /// checked.
        /// </summary>
        private CheckState m_checkState = CheckState.Checked;
        /// <summary>
        /// 构造
        /// </summary>
        public ButtonDropDown()
        {
            this.InitializeComponent();
            this.m_autoChecked = true;
            // By default the button has both a button part and a menu part, split at m_splitX.
            this.m_dropDownMode = ButtonDropDownMode.ButtonAndMenu;
            this.m_menu = new _ContextMenu(null);
            this.m_dict = new Dictionary<ToolStripItem, EventHandler>();
        }

        /// <summary>
        /// 添加菜单项
        /// </summary>
        /// <param name="item">可以作为下拉按钮的菜单项</param>
        /// <param name="eventHand">单击该菜单项时调用的自定义处理函数（该项成为当前项后，单击按钮也调用此函数）</param>
        public bool AddItem(ToolStripItem item, EventHandler eventHand)
        {
            bool rValue = false;

            // Returns false for null or for an item already in the menu.
            if (item != null && !m_menu.Items.Contains(item))
            {
                ToolStripMenuItem toolStripMenuItem = item as ToolStripMenuItem;
                // Other item types, such as separators, are still added to the menu but get no
                // click hook and cannot become current.
                if (toolStripMenuItem != null)
                {
                    toolStripMenuItem.Click += ItemClick;
                    // Only the first menu item added becomes current, and only while AutoChecked
                    // is true.
                    if (CurrenyItem == null && m_autoChecked)
                    {
                        CurrenyItem = toolStripMenuItem;
                    }
                    // Re-adding a removed item overwrites its old handler.
                    m_dict[toolStripMenuItem] = eventHand;
                }
                m_menu.Items.Add(item);
                rValue = true;
            }
            return rValue;
        }

        /// <summary>
        /// 移除菜单项
        /// </summary>
        /// <param name="item">菜单项</param>
        public bool RemoveItem(ToolStripMenuItem item)
        {
            bool rValue = false;

            if (item != null && m_menu.Items.Contains(item))//移除
            {
                item.Click -= ItemClick;
                m_menu.Items.Remove(item);
                // Removing the current item falls back to the first remaining entry; assigning the
                // field directly skips the setter, so check states are left as they were.
                if (CurrenyItem == item)
                {
                    if (m_menu.Items.Count == 0)//无菜单项了
                    {
                        m_currentItem = null;
                    }
                    else
                    {
                        // Becomes null if the first remaining entry is not a ToolStripMenuItem,
                        // which disables the button part of OnClick.
                        m_currentItem = m_menu.Items[0] as ToolStripMenuItem;
                    }
                }
                rValue = true;
            }

            return rValue;
        }

        /// <summary>
        /// 获取或设置 是否选中
        /// </summary>
        public CheckState CheckState
        {
            get
            {
                return this.m_checkState;
            }
            set
            {
                this.m_checkState = value;
                // Only the current item follows the button's state; other items keep theirs.
                if (m_currentItem != null)
                {
                    m_currentItem.CheckState = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置单击菜单项时是否自动将其设为当前项
        /// </summary>
        public bool AutoChecked
        {
            get
            {
                return m_autoChecked;
            }
            set
            {
                m_autoChecked = value;
            }
        }

        /// <summary>
        /// 获取或设置当前项，设置时其余菜单项置为未选中
        /// </summary>
        public ToolStripMenuItem CurrenyItem
        {
            get
            {
                return m_currentItem;
            }
            set
            {
                // A null value is ignored, so the current item cannot be cleared through this
                // setter.
                if (value != null)
                {
                    m_currentItem = value;
                    // Every menu item, the new one included, is unchecked first, so only the
                    // current item can end up checked.
                    foreach (ToolStripItem item in m_menu.Items)
                    {
                        ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                        if (menuItem != null)
                        {
                            menuItem.CheckState = CheckState.Unchecked;
                        }
                    }
                    m_currentItem.CheckState = CheckState;
                }
            }
        }

        /// <summary>
        /// 响应单击菜单的事件函数,设置当前项，切换菜单中的此项，然后触发与菜单相关联的单击事件
        /// </summary>
        private void ItemClick(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            // With AutoChecked, any clicked item becomes current; otherwise only items whose
            // CheckOnClick is set do.
            if (m_autoChecked)//单击时是否改变当前的菜单项
            {
                this.CurrenyItem = sender as ToolStripMenuItem;
            }
            else//菜单添加时决定是否该变，但添加通常较早，不一定为目标项，因此
            {
                if (item.CheckOnClick)
                {
                    this.CurrenyItem = sender as ToolStripMenuItem;
                }
            }

            // The item's handler is called with the item as sender and null event args, the same
            // way OnClick calls it.
            m_dict[item]((object)item, null);//激发item上挂的事件
        }

        //Override
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_components != null))
            {
                m_components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.m_components = new System.ComponentModel.Container();

        }
        #endregion

        #region Override Method

        //Override
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int shift = 0;

            // The body rectangle is inset 5 px; for an 80×30 button r is (5,5,56,19), so r.Right
            // is 61 and the divider falls at x=65.
            Rectangle r = new Rectangle(5 + shift, 5 + shift, this.Bounds.Width - 24, this.Bounds.Height - 11);
            Pen pen = new Pen(SystemColors.ControlDark);
            SolidBrush textBrush = new SolidBrush(Color.Black);
            if (!this.Enabled)
            {
                textBrush = new SolidBrush(Color.Gray);
            }
            e.Graphics.DrawString(this.Text, this.Font, textBrush, new PointF(0, this.Bounds.Bottom));
            // Saved so that OnClick can tell the button part from the arrow part.
            m_splitX = r.Right + 4;
            e.Graphics.DrawLine(pen, r.Right + 4, r.Top, r.Right + 4, r.Bottom);
            // A light line one pixel to the right of the dark divider gives it an etched look.
            e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), r.Right + 5, r.Top, r.Right + 5, r.Bottom);

            Pen arrowPen = new Pen(Enabled ? SystemColors.ControlText : SystemColors.GrayText);
            // The arrow is centred vertically; for the 80×30 example p is (61,15), giving rows
            // from x 70–74 at y 14 and x 71–73 at y 15, plus a tip at x 72 on y 15–16.
            Point p = new Point(r.Right, (this.Bounds.Height + shift) / 2);
            e.Graphics.DrawLine(arrowPen, p.X + 9, p.Y - 1, p.X + 13, p.Y - 1);
            e.Graphics.DrawLine(arrowPen, p.X + 10, p.Y, p.X + 12, p.Y);
            e.Graphics.DrawLine(arrowPen, p.X + 11, p.Y, p.X + 11, p.Y + 1);
        }

        //Override
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);


        }

        //Override
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);


        }

        //Override
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The cursor position is read in screen coordinates and converted to client
            // coordinates for the hit test against m_splitX.
            Point point = Cursor.Position;
            point = new Point(point.X, Cursor.Position.Y);

            Point p = this.PointToClient(point);
            // With a parent, the menu is anchored at the button's bottom-left edge, 3 px up;
            // without one it opens at the cursor.
            if (this.Parent != null)//root无法计算坐标
            {
                point = this.Parent.PointToScreen(new Point(this.Bounds.Left, this.Bounds.Bottom - 3));
            }

            if (this.Enabled)
            {
                // MenuOnly always treats a click as a menu click; ButtonAndMenu does so only to
                // the right of the divider.
                if ((m_dropDownMode == ButtonDropDownMode.ButtonAndMenu && p.X > m_splitX) || m_dropDownMode == ButtonDropDownMode.MenuOnly)
                {
                    //DropDown mode menu on

                    if (m_menu.Visible)
                    {
                        m_menu.Close();
                    }
                    else
                    {
                        // The button is repainted before the menu opens, which also refreshes
                        // m_splitX.
                        this.Refresh();
                        m_menu.Show(point);
                    }
                }
                else//Button
                {
                    // The button part does nothing when there is no current item.
                    if (CurrenyItem != null)
                    {
                        // An open menu is closed first, so the handler runs with the menu hidden.
                        if (m_menu.Visible)
                        {
                            m_menu.Close();
                        }
                        m_dict[CurrenyItem]((object)CurrenyItem, null);//激发item上挂的事件
                    }
                }
            }
        }

        #endregion
    }
}
