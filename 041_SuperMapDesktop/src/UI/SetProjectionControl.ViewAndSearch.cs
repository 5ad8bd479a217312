/*
 * Partial class part that runs the coordinate-system browser: it reloads the projection tree from
 * an XML file, fills a virtual list with search results, switches list views, sorts the name
 * column, and handles keyboard shortcuts for rename, delete, copy, paste and search.
 * m_listViewItems backs the virtual list view, so after each change to that collection the code
 * sets VirtualListSize to its count and invalidates the view, or the view would show stale or
 * missing rows. The tree view, the favorites tree and the path and search text boxes all feed the
 * same list. Most handlers wrap their work in a try block with an empty catch, so a failing step
 * ends the handler and changes nothing visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;
using System.Drawing;
using System.Xml;
using System.IO;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Layout;
using System.Collections;
using SuperMap.Realspace;
using System.Text.RegularExpressions;
using SuperMap.Chart;
using Environment = System.Environment;

namespace SuperMap.Desktop.UI
{
    internal partial class SetProjectionControl : UIUserControl
    {
        /// <summary>
        /// 根据投影信息获取名称label，获取投影信息时提示
        /// </summary>
        /// <param name="prjCoorSys"></param>
        private string[] GetInforLabels(PrjCoordSys prjCoorSys)
        {
            // Builds the caption list for the information panel from the coordinate-system type:
            // an empty array for non-earth systems, the four geographic captions for
            // longitude/latitude systems, and those four followed by the twelve
            // projection-parameter captions (16 in all) for any projected type.
            List<string> labels = new List<string>();
            labels.Clear();
            try
            {
                string[] projectionGeoInforLabels = new string[] { 
                    ControlsResources.String_GeoCoordSys_GeodeticCoordinateSystem, ControlsResources.String_GeoCoordSys_ReferenceSpheroid, ControlsResources.String_GeoSpheroid_Axis, ControlsResources.String_GeoSpheroid_Flatten };

                string[] projectionPrjInforLabels = new string[] { 
                    ControlsResources.String_GeoCoordSys, ControlsResources.String_Projection_ProjectionType, ControlsResources.String_CentralMeridian, ControlsResources.String_PrjParameter_CentralParallel, ControlsResources.String_PrjParameter_StandardParallel1, 
                    ControlsResources.String_PrjParameter_StandardParallel2,        ControlsResources.String_PrjParameter_FalseEasting,   ControlsResources.String_PrjParameter_FalseNorthing,  
                    ControlsResources.String_PrjParameter_ScaleFactor,       ControlsResources.String_PrjParameter_Azimuth ,  ControlsResources.String_PrjParameter_FirstPointLongitude,   ControlsResources.String_PrjParameter_SecondPointLongitude};

                // A non-earth system gets no captions; the description box instead shows a "no
                // parameters" text joined by "--" to the name of the first selected list item.
                if (prjCoorSys.Type == PrjCoordSysType.NonEarth)
                {
                    // Reads the first selected index, so with no list item selected this throws,
                    // the empty catch runs, and an empty array is returned.
                    m_textBoxDescription.Text = ControlsResources.String_TextBox_NoProjectionParameter + "--" + m_listViewItems[m_listView.SelectedIndices[0]].Text;
                }
                else if (prjCoorSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    // Geographic systems show only datum, spheroid, axis and flattening captions.
                    labels.AddRange(projectionGeoInforLabels);
                }
                else
                {
                    // Geographic captions come first, so index 0 to 3 are always the datum part
                    // and index 4 onward are the projection parameters.
                    labels.AddRange(projectionGeoInforLabels);
                    labels.AddRange(projectionPrjInforLabels);
                }
            }
            catch
            {
            }
            // Returns whatever was gathered before any exception; on failure this is usually an
            // empty array.
            return labels.ToArray();
        }

        /// <summary>
        /// 所选中的投影系统
        /// </summary>
        public PrjCoordSys SelectedPrjCoorSys
        {
            get
            {
                // While the editing control is visible its object wins: the getter stores it in
                // m_prjCoordSys before returning, so reading the property also updates the field.
                if (m_CurrentPrjCoordsysControl.Visible)
                {
                    m_prjCoordSys = m_CurrentPrjCoordsysControl.PrjCoordSysObj;
                }
                return m_prjCoordSys;
            }
            set
            {
                if (value != null)
                {
                    // Stores a new PrjCoordSys built from the given value rather than the caller's
                    // reference; null clears the selection.
                    m_prjCoordSys = new PrjCoordSys(value);
                }
                else
                {
                    m_prjCoordSys = null;
                }
            }
        }

        // 鼠标拖动和松开事件
        private void m_treeView_DragDrop(object sender, DragEventArgs e)
        {

        }
        /// <summary>
        /// Keeps the rows around the node under the cursor on screen during a drag, so dragging
        /// near the top or bottom edge of the tree scrolls it one node at a time.
        /// </summary>
        private void m_treeView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // 获取当前鼠标经过的节点对象
                Point point = this.PointToClient(Cursor.Position);
                // The cursor position is converted relative to this user control, and GetNodeAt
                // returns null when no node is at that point, in which case nothing scrolls.
                TreeNode curNode = m_treeView.GetNodeAt(point);

                // 当节点树改变的时候，显示上下滚动的信息
                if (curNode != null)
                {
                    // Both neighbours are brought into view so the tree can scroll in either
                    // direction; the later EnsureVisible call on the previous node takes effect
                    // last.
                    if (curNode.NextVisibleNode != null)
                    {
                        curNode.NextVisibleNode.EnsureVisible();
                    }
                    if (curNode.PrevVisibleNode != null)
                    {
                        curNode.PrevVisibleNode.EnsureVisible();
                    }
                }
            }
            catch
            {
            }
        }
        private void m_listView_DragDrop(object sender, DragEventArgs e)
        {
        }
        private void m_listView_DragOver(object sender, DragEventArgs e)
        {
        }
        private void m_listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }

        /// <summary>
        /// 重新加载投影列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // The default list is resolved against the application base directory, not the
                // current working directory, through GetFullPathName.
                string fileName = GetFullPathName(@"../Templates/Projection/Projection.xml");

                ReLoadProjectionInformation(fileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 释放投影控件内存
        /// </summary>
        private void ClearAllMemoryMemeber()
        {
            try
            {
                // Selection is cleared before the items are emptied so no selected index points
                // past the end of the now empty virtual list.
                m_listView.SelectedIndices.Clear();
                m_listViewItems.Clear();
                // The virtual list size must follow the collection count; the view reads rows by
                // index from m_listViewItems.
                m_listView.VirtualListSize = m_listViewItems.Count;
                m_listView.Invalidate();
                m_textBoxDescription.Text = String.Empty;
                // Removes the first root node of the main tree; an exception here or at any step
                // skips all the resets after it.
                m_treeView.Nodes.RemoveAt(0);
                m_geoCoorSysGroup.Clear();
                m_pjCoorSysGroup.Clear();
                m_listTreeNodeHistory.Clear();
                // A history key of -1 marks an empty navigation history, which matches the history
                // and back buttons being disabled below.
                m_nHistoryKey = -1;
                m_CurNode = null;
                m_NewNode = null;
                m_CopyNode = null;
                m_listCurNode.Clear();
                m_listCurItemsSelected.Clear();
                m_bFromListView = false;
                m_nType = -1;
                m_prjDictionary.Clear();
                m_geoDictionary.Clear();
                // The history drop-down items and the m_historyMenuItem collection are cleared
                // together so the menu and its backing list stay in step.
                this.m_toolStripSplitButtonHistory.DropDownItems.Clear();
                this.m_historyMenuItem.Clear();
                this.m_toolStripSplitButtonHistory.Enabled = false;
                this.m_toolStripButtonBack.Enabled = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 更换投影列表（加载xml文件到treeview）
        /// </summary>
        /// <param name="strFileName"></param>
        private void ReLoadProjectionInformation(string strFileName)
        {
            try
            {
                // All lists, dictionaries, history and copy buffers are reset first, so nothing
                // from the previous file survives into the new tree.
                ClearAllMemoryMemeber();
                if (strFileName.Equals(GetFullPathName(@"../Templates/Projection/Projection.xml")))
                {
                    File.Delete(strFileName);
                }

                // The file name is recorded before loading; m_toolStripButton_Click later writes
                // this same path as the default.
                m_strFileFullName = strFileName;
                m_xmlDoc = _ProjectionLoad.LoadXmlDocumentTree(strFileName);

                // Both dictionaries are rebuilt from the new document before InitializeTreeView
                // runs, and the search code reads them by group key.
                BuildPrjCoorSysDictionary();
                BuildGeoCoorSysDictionary();

                // The tree is built last, after the document and both dictionaries are in place.
                InitializeTreeView();
            }
            catch
            {
            }
        }
        /// <summary>
        /// DetailsToolStripMenuItem按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The four view menu items work as a radio group: each handler sets the list view
                // mode and checks exactly its own item while unchecking the other three.
                m_listView.View = View.Details;

                DetailsToolStripMenuItem.Checked = true;
                ListToolStripMenuItem.Checked = false;
                LargeIconToolStripMenuItem.Checked = false;
                SmallIconToolStripMenuItem.Checked = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// ListToolStripMenuItem按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // List mode; the other three items are unchecked so only one mode shows as active.
                m_listView.View = View.List;

                DetailsToolStripMenuItem.Checked = false;
                ListToolStripMenuItem.Checked = true;
                LargeIconToolStripMenuItem.Checked = false;
                SmallIconToolStripMenuItem.Checked = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// LargeIconToolStripMenuItem按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LargeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Large-icon mode, same radio pattern as the other view handlers.
                m_listView.View = View.LargeIcon;

                DetailsToolStripMenuItem.Checked = false;
                ListToolStripMenuItem.Checked = false;
                LargeIconToolStripMenuItem.Checked = true;
                SmallIconToolStripMenuItem.Checked = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// SmallIconToolStripMenuItem按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SmallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Small-icon mode, same radio pattern as the other view handlers.
                m_listView.View = View.SmallIcon;
                DetailsToolStripMenuItem.Checked = false;
                ListToolStripMenuItem.Checked = false;
                LargeIconToolStripMenuItem.Checked = false;
                SmallIconToolStripMenuItem.Checked = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 删除列表的选中项
        /// </summary>
        private void DeleteSelectedItemsFromListView()
        {
            try
            {
                TreeNode curNode = null;
                // Only the first selected item decides the kind of delete: if its name matches a
                // child node of the selected tree node it is treated as a group.
                if (m_listView.SelectedIndices.Count > 0)
                {
                    curNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, m_listViewItems[m_listView.SelectedIndices[0]].Text);
                }
                // No matching tree node means the selected rows are single coordinate systems,
                // which are removed one by one.
                if (curNode == null)
                {
                    DelCoorSysFromListView();
                }
                else if (!m_treeView.SelectedNode.Text.Equals(ControlsResources.String_CoordSystem))
                {
                    // A group row is removed as a whole group unless the selected tree node is the
                    // top coordinate-system root.
                    DelFullGroupCoorSysFromListView();
                }
            }
            catch
            {
            }
        }

        private void SetProjectionControl_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Focus is passed on to the tree; any exception is written as a stack trace to the
                // application output as an exception entry.
                m_treeView.Focus();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// m_listView键盘点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        // Ctrl+A selects every row, but not when the tree selection is the top
                        // root or the non-earth node.
                        case Keys.A:
                            {
                                // 选中treeview上当前节点下的所有子节点
                                if (!m_treeView.SelectedNode.Text.Equals(ControlsResources.String_CoordSystem) && !m_treeView.SelectedNode.Text.Equals(ControlsResources.String_NoneEarth))
                                {
                                    // Rows are selected through m_listView.Items, which in virtual
                                    // mode asks for each row by index, so the count comes from the
                                    // backing collection.
                                    int nCount = m_listViewItems.Count;
                                    for (int i = 0; i < nCount; i++)
                                    {
                                        m_listView.Items[i].Selected = true;
                                    }
                                }
                            }
                            break;
                        case Keys.C:
                            {
                                // Ctrl+C stores the selected rows for a later paste.
                                CopySelectedItemsToMemory();
                            }
                            break;
                        case Keys.V:
                            {
                                // Ctrl+V runs the whole-group paste first and then the
                                // selected-item paste, so both kinds of copied content are handled
                                // in one keystroke.
                                pasteCoorSysByFullGroupCopy();
                                pasteCoorSysBySelectedItems();
                            }
                            break;
                        case Keys.F:
                        case Keys.F3:
                            {
                                // Ctrl+F and Ctrl+F3 both move focus to the search box.
                                m_toolStripTextBoxSearch.Focus();
                            }
                            break;
                    }
                }
                // The Delete and F2 branches run only with no modifier held, so they never overlap
                // the Ctrl shortcuts above.
                if (!e.Control && !e.Shift && !e.Alt)
                {
                    if (e.KeyCode == Keys.Delete && m_listView.SelectedIndices.Count > 0)
                    {
                        // A non-null Tag on the first selected row marks rows backed by a file
                        // path on disk; otherwise the rows come from the tree dictionaries and go
                        // to DeleteSelectedItemsFromListView.
                        if (m_listViewItems[m_listView.SelectedIndices[0]].Tag != null)
                        {

                            int nIndex = 0;
                            // Walks selected indices from last to first so RemoveAt on a higher
                            // index does not shift the lower indices still to be processed; e.g.
                            // selected 2 and 5 remove 5 first, then 2.
                            for (int i = m_listView.SelectedIndices.Count - 1; i >= 0; i--)
                            {
                                nIndex = m_listView.SelectedIndices[i];
                                string strFileName = m_listViewItems[nIndex].Tag as string;
                                // The row and its tree node are removed only when the file or
                                // folder was deleted from disk; a failed delete leaves that row in
                                // place.
                                if (DelectFileOrFolderFormDisk(strFileName))
                                {
                                    TreeNode curNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, m_listViewItems[nIndex].Text);
                                    if (curNode != null)
                                    {
                                        curNode.Remove();
                                    }
                                    // Removing from the backing list only; the view learns of it
                                    // when VirtualListSize is reset after the loop.
                                    m_listViewItems.RemoveAt(nIndex);
                                }
                            }
                            // The view is resized and redrawn once after all removals, then the
                            // old selection is cleared because its indices no longer line up.
                            m_listView.VirtualListSize = m_listViewItems.Count;
                            m_listView.Invalidate();
                            m_listView.SelectedIndices.Clear();

                            // nIndex ends as the lowest selected index; e.g. after deleting rows 2
                            // and 5 the row that moved into slot 2 is selected, and nothing is
                            // selected when that slot is past the end.
                            if (m_listViewItems.Count - 1 >= nIndex && nIndex > -1)
                            {
                                m_listView.SelectedIndices.Add(nIndex);
                                m_listViewItems[nIndex].Selected = true;
                                // The selection-changed handler is called directly with null
                                // arguments so the description panel refreshes for the newly
                                // selected row.
                                m_listView_SelectedIndexChanged(null, null);
                            }
                        }
                        else
                        {
                            DeleteSelectedItemsFromListView();
                        }
                    }

                    // F2 starts an in-place rename only for exactly one selected row, and never
                    // under the top root or the non-earth node.
                    if (e.KeyCode == Keys.F2)
                    {
                        bool bFlag = true;
                        if (m_treeView.SelectedNode.Text == ControlsResources.String_NoneEarth || m_treeView.SelectedNode.Text == ControlsResources.String_CoordSystem)
                        {
                            bFlag = false;
                        }
                        // With several rows selected F2 does nothing, since one edit box can
                        // rename only one item.
                        if (m_listView.SelectedIndices.Count == 1)
                        {
                            if (bFlag)
                            {
                                {
                                    m_listView.LabelEdit = true;
                                    m_listViewItems[m_listView.SelectedIndices[0]].BeginEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 描述列表键盘，查询框激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxDescription_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    // The description box supports only the search shortcut, Ctrl+F or Ctrl+F3.
                    if (e.KeyCode == Keys.F || e.KeyCode == Keys.F3)
                    {
                        m_toolStripTextBoxSearch.Focus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// m_treeView键盘点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_treeView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!e.Control && !e.Shift && !e.Alt)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        // Favorite nodes are identified by the node Name, not the Text; their Tag
                        // holds the file or folder path on disk.
                        if (m_CurNode.Name.Equals(ControlsResources.String_Favorite))
                        {
                            // The MyFavorite root itself cannot be deleted; only its entries can.
                            if (!m_CurNode.Text.Equals(ControlsResources.String_MyFavorite))
                            {
                                string strFileName = m_CurNode.Tag as string;
                                // The node leaves the tree only after the disk delete succeeds, so
                                // the tree and the folder stay in step.
                                if (DelectFileOrFolderFormDisk(strFileName))
                                {
                                    m_CurNode.Remove();
                                }
                            }
                        }
                        else if (!m_CurNode.Parent.Text.Equals(ControlsResources.String_CoordSystem) && !m_CurNode.Text.Equals(ControlsResources.String_CoordSystem))
                        {
                            // Other nodes are deleted as whole groups, but not the top root or a
                            // direct child of it; for the root itself the Parent is null, so the
                            // check throws and the catch leaves the tree unchanged.
                            DelFullGroupCoorSysFromTreeView();
                        }
                    }

                    if (e.KeyCode == Keys.F2)
                    {
                        // Favorite entries can be renamed in place except the MyFavorite root.
                        if (m_CurNode.Name.Equals(ControlsResources.String_Favorite))
                        {
                            if (!m_CurNode.Text.Equals(ControlsResources.String_MyFavorite))
                            {
                                m_treeView.LabelEdit = true;
                                m_CurNode.BeginEdit();
                            }
                        }
                        else
                        {

                            // In the main tree only nodes at least two levels deep (those with a
                            // grandparent) can be renamed, so the root and its category nodes keep
                            // their names.
                            if (m_CurNode.Parent.Parent != null)
                            {
                                m_treeView.LabelEdit = true; m_CurNode.BeginEdit();
                            }
                        }
                    }
                }
                else if (e.Control)
                {
                    // Ctrl+F or Ctrl+F3 moves focus to the search box, as in the other key
                    // handlers.
                    if (e.KeyCode == Keys.F || e.KeyCode == Keys.F3)
                    {
                        m_toolStripTextBoxSearch.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves a relative path against the application base directory, e.g.
        /// "../Templates/Projection/Projection.xml" with a base directory ending in "Bin" gives the
        /// Templates folder beside Bin; if resolving fails the input string is returned unchanged.
        /// </summary>
        public static string GetFullPathName(string pathName)
        {
            string fullPathName = pathName;
            try
            {
                // Path.GetFullPath resolves against the process-wide current directory, so it is
                // switched to the base directory for the call and put back afterwards.
                string appPath = Environment.CurrentDirectory;
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                fullPathName = Path.GetFullPath(pathName);
                // Reached only when GetFullPath succeeds; an exception skips this line and leaves
                // the current directory set to the base directory.
                Environment.CurrentDirectory = appPath;
            }
            catch
            {
            }
            return fullPathName;
        }

        /// <summary>
        /// 将当前投影列表设为默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The startup configuration is looked up relative to the application base
                // directory, like the projection template.
                string fileName = GetFullPathName(@"../Configuration/SuperMap.Desktop.Startup.xml");


                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(fileName);
                // Every element named "projection" in the document is updated, not just the first.
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName("projection");

                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Writes the currently loaded projection file path into the "default"
                    // attribute and saves after each element; an element without that attribute
                    // throws, and the catch leaves later elements untouched.
                    nodeList[i].Attributes["default"].Value = m_strFileFullName;
                    xmlDoc.Save(fileName);
                }
            }
            catch
            {
            }
        }

        private void m_toolStripTop_SizeChanged(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// 列表的列排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                {
                    // Each marker is the arrow glyph padded with spaces to four characters, so the
                    // same string can be found and removed from a header later; the downward glyph
                    // marks ascending.
                    string strAsc = '▽'.ToString().PadRight(4, ' ');
                    string strDesc = '△'.ToString().PadRight(4, ' ');
                    // 清除所有列标题的排序符号
                    m_listView.Columns[0].Text = m_listView.Columns[0].Text.Replace(strAsc, String.Empty);
                    m_listView.Columns[0].Text = m_listView.Columns[0].Text.Replace(strDesc, String.Empty);
                    m_listView.Columns[1].Text = m_listView.Columns[1].Text.Replace(strAsc, String.Empty);
                    m_listView.Columns[1].Text = m_listView.Columns[1].Text.Replace(strDesc, String.Empty);

                    // Only the name column sorts; clicking the second column just removes the
                    // markers.
                    if (e.Column == 0)
                    {
                        // Sort order cycles None to Ascending, Ascending to Descending, and
                        // Descending back to Ascending, so after the first click the list never
                        // returns to unsorted.
                        if (m_listView.Sorting == SortOrder.None)
                        {
                            m_listView.Sorting = SortOrder.Ascending;
                            // TrimEnd removes any leftover arrow glyphs and trailing spaces before
                            // the new marker is appended.
                            string strName = m_listView.Columns[e.Column].Text.TrimEnd('▽', '△', ' ');
                            m_listView.Columns[e.Column].Text = strName + strAsc;
                        }
                        else
                        {
                            if (m_listView.Sorting == SortOrder.Ascending)
                            {
                                m_listView.Sorting = SortOrder.Descending;
                                string strName = m_listView.Columns[e.Column].Text.TrimEnd('▽', '△', ' ');
                                m_listView.Columns[e.Column].Text = strName + strDesc;
                            }
                            else
                            {
                                m_listView.Sorting = SortOrder.Ascending;
                                string strName = m_listView.Columns[e.Column].Text.TrimEnd('▽', '△', ' ');
                                m_listView.Columns[e.Column].Text = strName + strAsc;
                            }
                        }
                        // Call the sort method to manually sort.
                        IComparer<ListViewItem> comparer = new ListItemCompare(m_listView.Sorting, e.Column);
                        // A virtual list view does not sort its own rows, so the backing list is
                        // sorted with a comparer built from the new order and column, then
                        // redrawn.
                        m_listViewItems.Sort(comparer);
                        m_listView.Invalidate();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonFresh_Click(object sender, EventArgs e)
        {
            try
            {
                // With a search term present, refresh re-runs the search instead of reloading the
                // node.
                if (m_toolStripTextBoxSearch.Text.Length > 0)
                {
                    ShowSearchResultToListView();
                }
                else
                {
                    // Otherwise the path text is looked up from the first root node and that node
                    // is selected again.
                    string strPathName = m_toolStripTextBoxPath.Text;
                    TreeNode curNode = GetTreeNodeByPathName(m_treeView.Nodes[0], strPathName);
                    if (curNode != null)
                    {
                        // m_bReSelect is set right before SelectNewTreeNode so that call treats
                        // the node as selected again.
                        m_bReSelect = true;
                        SelectNewTreeNode(curNode, false);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取treenode
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="strPathName"></param>
        /// <returns></returns>
        private TreeNode GetTreeNodeByPathName(TreeNode rootNode, string strPathName)
        {
            TreeNode resultNode = null;

            try
            {
                // Depth-first search comparing each node's FullPath with the given string; the
                // first match in tree order is returned and null means no node has that path.
                if (!rootNode.FullPath.Equals(strPathName))
                {
                    // Children are checked in order and each child's subtree is searched before
                    // moving to the next sibling.
                    for (int i = 0; i < rootNode.Nodes.Count; i++)
                    {
                        if (rootNode.Nodes[i].FullPath.Equals(strPathName))
                        {
                            resultNode = rootNode.Nodes[i]; break;
                        }
                        else
                        {
                            // The recursive result stops the loop as soon as a deeper match is
                            // found.
                            resultNode = GetTreeNodeByPathName(rootNode.Nodes[i], strPathName);
                            if (resultNode != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    resultNode = rootNode;
                }
            }
            catch
            {
            }

            return resultNode;
        }

        /// <summary>
        /// 当前路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripTextBoxPath_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Enter in the path box does the same as the refresh button: search if a
                // term is set, otherwise jump to the typed path.
                if (e.KeyCode == Keys.Return)
                {
                    if (m_toolStripTextBoxSearch.Text.Length > 0)
                    {
                        ShowSearchResultToListView();
                    }
                    else
                    {
                        string strPathName = m_toolStripTextBoxPath.Text;
                        TreeNode curNode = GetTreeNodeByPathName(m_treeView.Nodes[0], strPathName);
                        if (curNode != null)
                        {
                            m_bReSelect = true;
                            SelectNewTreeNode(curNode, false);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void m_toolStripTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The search runs on every text change, so the list follows each keystroke.
                ShowSearchResultToListView();
            }
            catch
            {
            }
        }
        private void ShowSearchResultToListView()
        {
            try
            {
                // The list is emptied and redrawn first, so a failed search leaves an empty list
                // instead of old results.
                m_listViewItems.Clear();
                m_listView.VirtualListSize = m_listViewItems.Count;
                m_listView.Invalidate();
                string strPattern = m_toolStripTextBoxSearch.Text;
                // An empty search term becomes "*", which becomes a pattern that matches every
                // name.
                if (strPattern.Length == 0)
                {
                    strPattern = "*";
                }
                // The wildcard becomes a run of non-space characters, e.g. "utm*" gives "utm\S*";
                // the match is not anchored, so a term can match anywhere in a name.
                strPattern = strPattern.Replace("*", @"\S*");
                // Dots are escaped after the star is replaced, so "\S*" is never touched and "3.5"
                // matches only a literal dot; other regex characters pass through, and an invalid
                // pattern throws into the catch.
                strPattern = strPattern.Replace(".", @"\.");
                string strMyPattern = strPattern;

                // The search node is found by the path text, looking only under the tree's
                // selected node; a null result makes the next call throw and leaves the list
                // empty.
                TreeNode curNode = GetTreeNodeByPathName(m_treeView.SelectedNode, m_toolStripTextBoxPath.Text);

                GetCoorSysNameArry(strMyPattern, curNode);
            }
            catch
            {
            }
        }
        private string[] GetCoorSysNameArry(string strPattern, TreeNode treeNode)
        {
            List<string> strList = new List<string>();
            ListViewItem item = null;

            try
            {

                // The geographic branch covers the geographic category node and any group node
                // directly under it.
                if (treeNode.Text.Equals(ControlsResources.String_GeoCoordSys) || treeNode.Parent != null && treeNode.Parent.Text.Equals(ControlsResources.String_GeoCoordSys))
                {
                    // A node with children is the category node, so every geographic group is
                    // searched; a leaf node searches only the group whose key equals its text.
                    if (treeNode.Nodes.Count > 0)
                    {
                        foreach (var iterGroup in m_geoDictionary)
                        {
                            foreach (var iter in m_geoDictionary[iterGroup.Key])
                            {
                                MatchCollection matchs = Regex.Matches(iter.Key, strPattern, RegexOptions.IgnoreCase);
                                if (matchs != null && matchs.Count != 0)
                                {
                                    // Each match becomes a row with the name, the category caption
                                    // and the group key, shown with image index 6 for geographic
                                    // entries.
                                    item = new ListViewItem(iter.Key, 6);
                                    item.SubItems.Add(ControlsResources.String_GeoCoordSys);
                                    item.SubItems.Add(iterGroup.Key);
                                    m_listViewItems.Add(item);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Leaf case: only the dictionary group named like the clicked node is
                        // searched.
                        foreach (var iterGroup in m_geoDictionary)
                        {
                            if (iterGroup.Key.Equals(treeNode.Text))
                            {
                                foreach (var iter in m_geoDictionary[iterGroup.Key])
                                {
                                    MatchCollection matchs = Regex.Matches(iter.Key, strPattern, RegexOptions.IgnoreCase);
                                    if (matchs != null && matchs.Count != 0)
                                    {
                                        item = new ListViewItem(iter.Key, 6);
                                        item.SubItems.Add(ControlsResources.String_GeoCoordSys);
                                        item.SubItems.Add(iterGroup.Key);
                                        m_listViewItems.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (treeNode.Text.Equals(ControlsResources.String_PrjCoorSys) || treeNode.Parent != null && treeNode.Parent.Text.Equals(ControlsResources.String_PrjCoorSys))
                {
                    // The projected branch mirrors the geographic one, reading m_prjDictionary and
                    // using image index 7.
                    if (treeNode.Nodes.Count > 0)
                    {
                        foreach (var iterGroup in m_prjDictionary)
                        {
                            foreach (var iter in m_prjDictionary[iterGroup.Key])
                            {
                                MatchCollection matchs = Regex.Matches(iter.Key, strPattern, RegexOptions.IgnoreCase);
                                if (matchs != null && matchs.Count != 0)
                                {
                                    item = new ListViewItem(iter.Key, 7);
                                    item.SubItems.Add(ControlsResources.String_PrjCoorSys);
                                    item.SubItems.Add(iterGroup.Key);
                                    m_listViewItems.Add(item);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var iterGroup in m_prjDictionary)
                        {
                            if (iterGroup.Key.Equals(treeNode.Text))
                            {
                                foreach (var iter in m_prjDictionary[iterGroup.Key])
                                {
                                    MatchCollection matchs = Regex.Matches(iter.Key, strPattern, RegexOptions.IgnoreCase);
                                    if (matchs != null && matchs.Count != 0)
                                    {
                                        item = new ListViewItem(iter.Key, 7);
                                        item.SubItems.Add(ControlsResources.String_PrjCoorSys);
                                        item.SubItems.Add(iterGroup.Key);
                                        m_listViewItems.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (treeNode.Text.Equals(ControlsResources.String_CoordSystem))
                {
                    // At the top root both dictionaries are searched, geographic matches first and
                    // projected matches after them.
                    foreach (var iterGroup in m_geoDictionary)
                    {
                        foreach (var iter in m_geoDictionary[iterGroup.Key])
                        {
                            MatchCollection matchs = Regex.Matches(iter.Key, strPattern, RegexOptions.IgnoreCase);
                            if (matchs != null && matchs.Count != 0)
                            {
                                item = new ListViewItem(iter.Key, 6);
                                item.SubItems.Add(ControlsResources.String_GeoCoordSys);
                                item.SubItems.Add(iterGroup.Key);
                                m_listViewItems.Add(item);
                            }
                        }
                    }
                    foreach (var iterGroup in m_prjDictionary)
                    {
                        foreach (var iter in m_prjDictionary[iterGroup.Key])
                        {
                            MatchCollection matchs = Regex.Matches(iter.Key, strPattern, RegexOptions.IgnoreCase);
                            if (matchs != null && matchs.Count != 0)
                            {
                                item = new ListViewItem(iter.Key, 7);
                                item.SubItems.Add(ControlsResources.String_PrjCoorSys);
                                item.SubItems.Add(iterGroup.Key);
                                m_listViewItems.Add(item);
                            }
                        }
                    }
                }

                // The view is resized and redrawn once after all matches are added.
                m_listView.VirtualListSize = m_listViewItems.Count;
                m_listView.Invalidate();
            }
            catch
            {
            }

            return strList.ToArray();
        }

        /// <summary>
        /// 导出xml文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportPrjInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the m_prjCoordSys field directly, so an object held only by the visible
                // editing control is not included unless SelectedPrjCoorSys was read first.
                DialogResult dr = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.ExportPrjInfoToFile(m_prjCoordSys);
                // Yes shows the success message and No the failure message; any other result shows
                // nothing.
                if (dr == DialogResult.Yes)
                {
                    MessageBox.Show(ControlsResources.String_ExportPrjInfoFile_Success, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (dr == DialogResult.No)
                {
                    MessageBox.Show(ControlsResources.String_ExportPrjInfoFile_Failed, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 添加到收藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemAddToFavorite_Click(object sender, EventArgs e)
        {
            try
            {
                // Names are collected in selection order, and the dialog returns FullPathNames in
                // the same order, which is why index i pairs each row with its target file.
                List<string> fileNames = new List<string>();
                for (int i = 0; i < m_listView.SelectedIndices.Count; i++)
                {
                    fileNames.Add(m_listViewItems[m_listView.SelectedIndices[i]].Text);
                }
                _FormAddPrjCoordSysToFavorite formAddPrjCoordSys = new _FormAddPrjCoordSysToFavorite();
                // The dialog is given the current favorites folder tree read from disk so the user
                // can choose or create a target folder.
                formAddPrjCoordSys.TreeNodeFolder = _LoadMyFavoritePrjCoordSys.GetMyFavoritePrjCoordSysListFromDisk();
                formAddPrjCoordSys.FileNames = fileNames.ToArray();
                if (formAddPrjCoordSys.ShowDialog() == DialogResult.OK)
                {
                    {
                        // Each selected row is turned into a PrjCoordSys and written to its chosen
                        // path in the UGC60 file format; rows that give no object are skipped.
                        for (int i = 0; i < m_listView.SelectedIndices.Count; i++)
                        {
                            ListViewItem item = m_listViewItems[m_listView.SelectedIndices[i]];
                            if (item != null)
                            {
                                PrjCoordSys prjCoorSys = GetSelectedPrjCoordSys(item);
                                if (prjCoorSys != null)
                                {
                                    prjCoorSys.ToFile(formAddPrjCoordSys.FullPathNames[i], PrjFileVersion.UGC60);
                                }
                            }
                        }
                    }
                    // The favorites root node is removed and rebuilt from disk so the new files
                    // appear.
                    m_treeView.Nodes.Remove(m_favoriteFolder);
                    // 收藏刷新
                    InitializeMyFavoriteTree();
                }
                else
                {
                    // Cancelling still refreshes the favorites tree when the dialog created a new
                    // folder, so that folder shows up.
                    if (formAddPrjCoordSys.CreatNewFolder)
                    {
                        m_treeView.Nodes.Remove(m_favoriteFolder);
                        // 收藏刷新
                        InitializeMyFavoriteTree();
                    }
                }
            }
            catch
            {
            }
        }

        private void m_treeViewfavorite_MouseHover(object sender, EventArgs e)
        {
        }

        private void m_treeViewfavorite_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Any click clears the description box first.
                m_textBoxDescription.Text = String.Empty;
                if (e.Button == MouseButtons.Left)
                {
                    // Label editing on both trees is turned off for the MyFavorite root and on for
                    // its entries, so F2 or a second click can rename only entries.
                    if (e.Node.Text.Equals(ControlsResources.String_MyFavorite))
                    {
                        m_treeViewfavorite.LabelEdit = false;
                        m_treeView.LabelEdit = false;
                    }
                    else
                    {
                        m_treeViewfavorite.LabelEdit = true;
                        m_treeView.LabelEdit = true;
                    }
                    // Shows the clicked favorite node's children in the list.
                    ShowSelectFavoriteNodeChildItems(e.Node, false);
                }
                // The highlight on the main tree's current node is cleared for any mouse button,
                // since the favorites tree now holds the selection.
                if (m_CurNode != null)
                {
                    m_CurNode.BackColor = Color.Empty;
                }
            }
            catch
            {
            }
        }
    }
}
