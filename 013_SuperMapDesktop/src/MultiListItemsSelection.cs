/*
 * A user control that moves string entries between a left source list and a right target list and
 * reports the target count after each move. Callers fill the source through SourceItems and read
 * the result from TargetItems; both getters copy each item's text into a new list, so later edits
 * to that list do not reach the control. The buttons, double-clicks and the Delete key on the
 * target list move items. Each of these moves raises TargetItemsChanged with the new number of
 * target entries. Ctrl+A selects every entry in the list that has focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 多个列表项选择控件
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal partial class MultiListItemsSelection : UIUserControl
    {
        #region 事件定义

        /// <summary>
        /// Subscribers get the control as sender; the event fires only after a move, not when
        /// SourceItems is assigned.
        /// </summary>
        public delegate void TargetItemsChangedEventHandler(object sender, TargetItemsChangedEventArgs e);
        public event TargetItemsChangedEventHandler TargetItemsChanged;

        /// <summary>
        /// Carries only the target list's item count at the moment the event was raised, and is
        /// read-only after construction.
        /// </summary>
        public class TargetItemsChangedEventArgs
        {
            #region 变量定义
            int targetItemsCount;
            #endregion

            #region 属性方法
            public int TargetItemsCount
            {
                get
                {
                    return targetItemsCount;
                }
            }
            #endregion

            #region 构造函数
            public TargetItemsChangedEventArgs(int count)
            {
                targetItemsCount = count;
            }
            #endregion
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取与设置Source字段列表
        /// </summary>
        public List<string> SourceItems
        {
            get
            {
                List<string> resItems = new List<string>();
                foreach (ListViewItem item in m_listViewSourceItems.Items)
                {
                    resItems.Add(item.Text);
                }
                return resItems;
            }
            set
            {
                // Assigning replaces the whole source list but leaves the target list untouched,
                // so a string already in the target can end up in both lists; no event is raised.
                m_listViewSourceItems.Items.Clear();
                foreach (var item in value)
                {
                    m_listViewSourceItems.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 获取Target字段列表
        /// </summary>
        public List<string> TargetItems
        {
            get
            {
                List<string> resItems = new List<string>();
                foreach (ListViewItem item in m_listViewTargetItems.Items)
                {
                    resItems.Add(item.Text);
                }
                return resItems;
            }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public MultiListItemsSelection()
        {
            InitializeComponent();
        }


        #region 事件
        private void m_ButtonAddItem_Click(object sender, EventArgs e)
        {
            ItemsFromSourceToTarget();
        }

        private void m_ButtonRemoveItem_Click(object sender, EventArgs e)
        {
            ItemsFromTargetToSource();
        }

        private void m_listViewSourceItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_listViewSourceItems.SelectedItems.Count > 0)
            {
                // Only the first selected entry moves on double-click, even if several are
                // selected; moving several at once goes through the buttons.
                ListViewItem item = m_listViewSourceItems.SelectedItems[0];
                m_listViewTargetItems.Items.Add(item.Text);
                m_listViewSourceItems.Items.Remove(item);

                if (TargetItemsChanged != null)
                {
                    TargetItemsChanged.Invoke(this, new TargetItemsChangedEventArgs(m_listViewTargetItems.Items.Count));
                }
            }
        }

        private void m_listViewTargetItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_listViewTargetItems.SelectedItems.Count > 0)
            {
                ListViewItem item = m_listViewTargetItems.SelectedItems[0];
                m_listViewSourceItems.Items.Add(item.Text);
                m_listViewTargetItems.Items.Remove(item);

                if (TargetItemsChanged != null)
                {
                    TargetItemsChanged.Invoke(this, new TargetItemsChangedEventArgs(m_listViewTargetItems.Items.Count));
                }
            }
        }

        private void m_listViewTargetItems_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete sends the selected target entries back to the source rather than discarding
            // them.
            if (e.KeyCode == Keys.Delete)
            {
                ItemsFromTargetToSource();
            }
            // Control.ModifierKeys reads the live keyboard state, and the equality test means
            // Ctrl+Shift+A or Ctrl+Alt+A does not select all.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.A)
            {
                foreach (ListViewItem item in m_listViewTargetItems.Items)
                {
                    item.Selected = true;
                }
            }
        }

        private void m_listViewSourceItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.A)
            {
                foreach (ListViewItem item in m_listViewSourceItems.Items)
                {
                    item.Selected = true;
                }
            }
        }
        #endregion

        #region 方法
        private void ItemsFromSourceToTarget()
        {
            try
            {
                // Removing an item also drops it from SelectedItems, shifting later selections
                // down, so the inner loop skips every other one; the outer loop repeats until
                // nothing is selected. Example with a, b and c selected: the first pass moves a,
                // then c (now at index 1), the second pass moves b, so the target receives a, c,
                // b.
                while (m_listViewSourceItems.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < m_listViewSourceItems.SelectedItems.Count; i++)
                    {
                        ListViewItem item = m_listViewSourceItems.SelectedItems[i];
                        m_listViewTargetItems.Items.Add(item.Text);
                        m_listViewSourceItems.Items.Remove(item);
                    }
                }

                // Raised even when nothing was selected, in which case the reported count is
                // unchanged.
                if (TargetItemsChanged != null)
                {
                    TargetItemsChanged.Invoke(this, new TargetItemsChangedEventArgs(m_listViewTargetItems.Items.Count));
                }
            }
            catch
            { }
        }

        private void ItemsFromTargetToSource()
        {
            try
            {

                // Same repeat-until-empty pattern as the opposite move, needed because each
                // removal reshuffles SelectedItems.
                while (m_listViewTargetItems.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < m_listViewTargetItems.SelectedItems.Count; i++)
                    {
                        ListViewItem item = m_listViewTargetItems.SelectedItems[i];
                        m_listViewSourceItems.Items.Add(item.Text);
                        m_listViewTargetItems.Items.Remove(item);
                    }
                }

                if (TargetItemsChanged != null)
                {
                    TargetItemsChanged.Invoke(this, new TargetItemsChangedEventArgs(m_listViewTargetItems.Items.Count));
                }
            }
            catch
            { }
        }
        #endregion

    }
}
