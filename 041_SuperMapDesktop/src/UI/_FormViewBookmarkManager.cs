/*
 * Lists the bookmarks of a ViewBookmarkManager in a grid and lets the user rename them, remove
 * them, select all rows or invert the selection. Changes are held until Apply or OK writes them
 * back. Each row's Tag holds its bookmark's index in the manager, and removing a row adds that
 * index to a pending delete list. SaveBookmark writes the names, deletes bookmarks from the
 * highest index down, then renumbers the Tags of the remaining rows. The Apply button also serves
 * as the pending-changes flag: removals and edits enable it, a save disables it, and OK saves only
 * while it is enabled. Set ViewBookmarkType before ViewBookmark, because the ViewBookmark setter
 * fills the grid at once using the current type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal partial class _FormViewBookmarkManager : UIForm
    {
        /// <summary>
        /// Chooses the text of the type column; Add gets an empty type text.
        /// </summary>
        internal enum BookmarkType
        {
            Type_Map,
            Type_Layout,
            Add
        }


        private ViewBookmarkManager m_bookmarkManager;
        /// <summary>
        /// Scratch list that each cell edit refills with the names of the other rows; isNameRepeat
        /// searches it.
        /// </summary>
        private List<string> m_names;
        /// <summary>
        /// Manager indices of rows removed since the last save; it is created on load and cleared
        /// after each save.
        /// </summary>
        private  List<int> m_listDeleteItems;
        /// <summary>
        /// Defaults to Type_Map, the first member, if ViewBookmarkType is never set.
        /// </summary>
        private BookmarkType m_nType;

        internal ViewBookmarkManager ViewBookmark
        {
            get
            {
                return this.m_bookmarkManager;
            }
            set
            {
                this.m_bookmarkManager = value;
                // Appends rows without clearing the grid, so assigning a manager twice lists its
                // bookmarks twice.
                this.AppendBookmarkToGridView(this.m_bookmarkManager);                
            }
        }

        internal BookmarkType ViewBookmarkType
        {
            set
            {
                m_nType = value;
            }
        }

        public _FormViewBookmarkManager()
        {
            InitializeComponent();
            // This single image is what AppendBookmarkToGridView puts in the icon column as
            // Images[0].
            m_imageList.Images.Add(DatasetType.Grid.ToString(), SuperMap.Desktop.UI.Properties.ControlsResources.BookMarkItem);
        }

        private void _FormViewBookmarkManager_Load(object sender, EventArgs e)
        {
            this.InitializeResources();
            // Apply starts disabled because nothing has changed yet.
            m_buttonApply.Enabled = false;
            // These lists exist only after Load, so the remove, edit and save handlers depend on
            // the form having been shown.
            m_listDeleteItems = new List<int>();
            m_names = new List<string>();
            this.CenterToScreen();
            m_dataGridViewBookmark.SelectionChanged += new EventHandler(
                m_dataGridViewBookmark_SelectionChanged);
        }

        private void m_dataGridViewBookmark_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Select All and Invert are enabled whenever the grid has rows; Remove is enabled
                // only while at least one row is selected.
                m_toolStripButtonSelectAll.Enabled = m_dataGridViewBookmark.Rows.Count > 0 ? true : false;
                m_toolStripButtonSelectInvert.Enabled = m_toolStripButtonSelectAll.Enabled;
                m_toolStripButtonRemove.Enabled = m_dataGridViewBookmark.SelectedRows.Count > 0 ? true : false;

            }
            catch
            {
                 
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Manger_BookMark;
                m_ColumnName.HeaderText = SuperMap.Desktop.UI.Properties.ControlsResources.String_Form_BookmarkName;
                m_ColumnType.HeaderText = SuperMap.Desktop.UI.Properties.ControlsResources.String_Form_BookmarkType;
                m_ColumnTime.HeaderText = SuperMap.Desktop.UI.Properties.ControlsResources.String_Form_BookmarkTime;
                m_toolStripButtonRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                m_toolStripButtonSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                m_toolStripButtonSelectInvert.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                m_toolStripButtonRemove.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                m_toolStripButtonSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                m_toolStripButtonSelectInvert.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
                m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
                m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
                m_toolStripButtonSelectInvert.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
                // With an empty grid, all three toolbar buttons start disabled; otherwise they
                // keep their state until the first selection change.
                if ( m_dataGridViewBookmark.Rows.Count == 0)
                {
                    m_toolStripButtonSelectAll.Enabled = false;
                    m_toolStripButtonSelectInvert.Enabled = false;
                    m_toolStripButtonRemove.Enabled = false;
                }
            }
            catch { }
        }

        internal void AppendBookmarkToGridView(ViewBookmarkManager bookmarkManager)
        {
            try
            {
                string layoutType = string.Empty;
                string time = string.Empty;
                // Appends one row per bookmark: Tag holds the manager index i, and cells 0 to 3
                // take the icon, name, type text and creation time.
                for (int i = 0; i < bookmarkManager.Count; i++)
                {
                    // Rows.Add(1) appends a single empty row, which the following lines address as
                    // the last row.
                    m_dataGridViewBookmark.Rows.Add(1);
                    m_dataGridViewBookmark.Rows[m_dataGridViewBookmark.Rows.Count - 1].Tag = i;
                    m_dataGridViewBookmark.Rows[m_dataGridViewBookmark.Rows.Count - 1].Cells[0].Value = m_imageList.Images[0];
                    m_dataGridViewBookmark.Rows[m_dataGridViewBookmark.Rows.Count - 1].Cells[1].Value = bookmarkManager[i].Name;
                    if (m_nType == BookmarkType.Type_Map)
                    {
                        layoutType = SuperMap.Desktop.Properties.CoreResources.String_WorkspaceNodeMap;
                    }
                    else if (m_nType == BookmarkType.Type_Layout)
                    {
                        layoutType = SuperMap.Desktop.Properties.CoreResources.String_WorkspaceNodeLayout;
                    }
                    m_dataGridViewBookmark.Rows[m_dataGridViewBookmark.Rows.Count - 1].Cells[2].Value = layoutType;
                    // Shows only the time of day as two-digit fields; for example, 9:05:07 becomes
                    // "09 : 05 : 07".
                    time = string.Format("{0} : {1} : {2}",
                        bookmarkManager[i].BookmarkCreatedDataTime.Hour.ToString("D2"),
                        bookmarkManager[i].BookmarkCreatedDataTime.Minute.ToString("D2"),
                        bookmarkManager[i].BookmarkCreatedDataTime.Second.ToString("D2"));
                    m_dataGridViewBookmark.Rows[m_dataGridViewBookmark.Rows.Count - 1].Cells[3].Value = time;
                }
            }
            catch { }
        }

        internal void SaveBookmark()
        {
            try
            {
                // Renames go first, while the Tag indices still match the manager. Every remaining
                // row with a non-empty name is written, changed or not.
                for (int i = 0; i < m_dataGridViewBookmark.RowCount; i++)
                {
                    // Convert.ToString turns a null cell value into an empty string, which the
                    // check below skips.
                    string name = Convert.ToString(m_dataGridViewBookmark.Rows[i].Cells[1].Value);
                    if (!string.IsNullOrEmpty(name))
                    {
                        m_bookmarkManager[Convert.ToInt32(m_dataGridViewBookmark.Rows[i].Tag)].Name = name;
                    }
                }

                // Sorting and then walking from the end removes higher indices first, so the lower
                // indices still waiting stay valid. For example, pending {1, 3} removes 3 and then
                // 1; removing 1 first would move bookmark 3 to index 2.
                m_listDeleteItems.Sort();
                for (int i = m_listDeleteItems.Count - 1; i >= 0; i--)
                {
                    m_bookmarkManager.RemoveViewBookmark(m_listDeleteItems[i]);
                }

                // Shift the remaining rows' indices down past the removed bookmarks.
                for (int i = 0; i < m_dataGridViewBookmark.RowCount; i++)
                {
                    int index = Convert.ToInt32(m_dataGridViewBookmark.Rows[i].Tag);
                    int shift = 0;
                    foreach (int deleted in m_listDeleteItems)
                    {
                        if (deleted < index)
                        {
                            shift++;
                        }
                    }
                    // For example, after deleting 1 and 3, a row tagged 4 has two smaller deleted
                    // indices and becomes 2, and a row tagged 2 becomes 1.
                    m_dataGridViewBookmark.Rows[i].Tag = index - shift;
                }
                // Cleared so the next save does not delete the same indices again.
                m_listDeleteItems.Clear();
            }
            catch { }
        }

        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply is enabled only when rows are actually selected for removal.
                if (m_dataGridViewBookmark.SelectedRows.Count > 0)
                {
                    m_buttonApply.Enabled = true;
                }
                foreach (DataGridViewRow row in m_dataGridViewBookmark.SelectedRows)
                {
                    // The bookmark leaves the manager only at the next save; until then, only its
                    // grid row is gone.
                    m_listDeleteItems.Add(Convert.ToInt32( row.Tag));
                    m_dataGridViewBookmark.Rows.Remove(row);
                }
            }
            catch { }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try 
            {
                foreach (DataGridViewRow row in m_dataGridViewBookmark.Rows)
                {
                    // Selecting rows raises SelectionChanged, which then enables Remove.
                    row.Selected = true;
                }
            }
            catch { }
        }

        private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewBookmark.Rows)
                {
                    // Flips each row's selection; for example, with the first and third of four
                    // rows selected, the second and fourth end up selected.
                    row.Selected = !row.Selected;
                }
            }
            catch { }
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            // The cursor is reset after the try block, so it returns to normal even if saving
            // throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SaveBookmark();
                m_buttonApply.Enabled = false;
            }
            catch {}
            this.Cursor = Cursors.Default;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // An enabled Apply means unsaved removals or edits; when Apply is disabled,
                // nothing is written again.
                if (m_buttonApply.Enabled)
                {
                    SaveBookmark();
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch {}
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending removals and edits are dropped, while changes already applied stay in
                // the manager.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch {}
        }

        private bool isNameRepeat(string currentName)
        {
            // Uses exact, case-sensitive comparison against the names collected by the current
            // cell edit.
            bool isRepeat = false;
            foreach (string name in m_names)
            {
                if (name.Equals(currentName))
                {
                    isRepeat = true;
                    break;
                }
            }
            return isRepeat;
        }

        private void m_dataGridViewBookmark_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The edited cell is found through CurrentCell, while its column comes from
                // e.ColumnIndex.
                DataGridViewCell cell = m_dataGridViewBookmark.CurrentCell;
                string currentName = cell.Value.ToString();
                string newName = currentName;
                // Collects the same column's values from every other row, so the edited name is
                // compared only against the other bookmarks.
                m_names.Clear();
                foreach (DataGridViewRow row in m_dataGridViewBookmark.Rows)
                {
                    if (cell.RowIndex != row.Index)
                    {
                        m_names.Add(row.Cells[e.ColumnIndex].Value.ToString());
                    }
                }

                // Appends an increasing counter until the name is unique; for example, "Home" with
                // "Home" and "Home1" already present tries "Home1", then settles on "Home2".
                bool isRepeat = isNameRepeat(newName);
                int i = 0;
                while (isRepeat)
                {
                    newName = currentName + (++i);
                    isRepeat = isNameRepeat(newName);
                }
                currentName = newName;
                cell.Value = currentName;
                // Every completed edit counts as a pending change, even if the name is left as it
                // was.
                m_buttonApply.Enabled = true;
            }
            catch
            {          
            }
        }
    }
}
