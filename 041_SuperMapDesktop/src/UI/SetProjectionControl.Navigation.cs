using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using System.Drawing;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 投影坐标选择界面
	/// </summary>
	internal partial class SetProjectionControl : UIUserControl
	{
        /// <summary>
        /// 导入坐标系信息
        /// </summary>
        /// <param name="prjCoordSys"></param>
        private void AddFilePrjCoordSysInfoToXml(PrjCoordSys prjCoordSys)
        {
            // Adds one imported coordinate system to the matching group dictionary and tree group,
            // writes it to the XML file, then shows its group with the last list entry selected.
            // Any exception, such as a missing category node, is caught and ignored, and the steps
            // already done stay in place.
            try
            {
                // A null argument does nothing.
                if (prjCoordSys != null)
                {
                    ProjectionParamsArry projectionPara = new ProjectionParamsArry();
                    // Fills projectionPara from the coordinate system. Its GroupCaption and
                    // CoorSysCaption are the keys used below for the outer and inner dictionaries.
                    _ProjectionLoad.GetPrjCoordSysparams(prjCoordSys, projectionPara);
                    TreeNode treeNode = null;
                    // Stays true unless the caption already exists in its group. That keeps a
                    // second copy of the caption out of the XML file.
                    bool bAddNodeToXml = true;
                    // A missing projection or the non-projection type puts the entry under the
                    // geographic category. Any other projection type goes under the projected
                    // category.
                    if (prjCoordSys.Projection == null || prjCoordSys.Projection.Type == ProjectionType.PRJ_NONPROJECTION)
                    {
                        // The category node is found by its resource path under the tree's first
                        // root; group nodes are its direct children.
                        TreeNode geoNode = this.GetTreeNodeByPathName(m_treeView.Nodes[0], ControlsResources.String_GeoCoordSysPath);
                        if (m_geoDictionary.ContainsKey(projectionPara.GroupCaption))
                        {
                            // Scans the group nodes from the end and stops at the first whose text
                            // equals the group caption. If none matches, treeNode stays null and
                            // the final select step is skipped.
                            for (int i = geoNode.Nodes.Count - 1; i >= 0; i--)
                            {
                                if (geoNode.Nodes[i].Text.Equals(projectionPara.GroupCaption))
                                {
                                    treeNode = geoNode.Nodes[i];
                                    break;
                                }
                            }

                            try
                            {
                                // Dictionary.Add throws when the group already holds this caption,
                                // for example when the same file is imported twice. The catch then
                                // only turns off the XML write, and the existing entry is kept.
                                m_geoDictionary[projectionPara.GroupCaption].Add(projectionPara.CoorSysCaption, projectionPara);
                            }
                            catch
                            {
                                bAddNodeToXml = false;
                            }
                        }
                        else
                        {
                            // New group: an inner dictionary seeded with this entry is registered
                            // under the group caption. A new tree node is added with image 4, the
                            // image this file uses for group rows.
                            Dictionary<string, ProjectionParamsArry> geoGroupDictionary = new Dictionary<string, ProjectionParamsArry>();
                            geoGroupDictionary.Add(projectionPara.CoorSysCaption, projectionPara);
                            m_geoDictionary.Add(projectionPara.GroupCaption, geoGroupDictionary);
                            TreeNode groupNode = new TreeNode();
                            groupNode.Text = projectionPara.GroupCaption;
                            groupNode.ImageIndex = 4;
                            groupNode.SelectedImageIndex = 4;
                            int iAdd = geoNode.Nodes.Add(groupNode);
                            // Expanding the category and the new group, then scrolling to it,
                            // brings the new group into view at once.
                            geoNode.Expand();
                            geoNode.Nodes[iAdd].Expand();
                            geoNode.Nodes[iAdd].EnsureVisible();
                            treeNode = geoNode.Nodes[iAdd];

                        }
                        //创建投影参数字典
                        CreateParamsArryDictionary(geoNode, m_geoDictionary[projectionPara.GroupCaption], projectionPara, 6);
                        //将数据添加到XML文件中  
                        if (bAddNodeToXml)
                        {
                            // Written under the geographic defines element of the file named by
                            // m_strFileFullName.
                            _ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", projectionPara, m_strFileFullName);
                        }
                    }
                    else
                    {
                        // Same steps as the geographic branch, run against the projected category
                        // node and m_prjDictionary.
                        TreeNode projNode = this.GetTreeNodeByPathName(m_treeView.Nodes[0], ControlsResources.String_PrjCoordSysPath);
                        if (m_prjDictionary.ContainsKey(projectionPara.GroupCaption))
                        {
                            for (int i = projNode.Nodes.Count - 1; i >= 0; i--)
                            {
                                if (projNode.Nodes[i].Text.Equals(projectionPara.GroupCaption))
                                {
                                    treeNode = projNode.Nodes[i];
                                    break;
                                }
                            }

                            // A duplicate caption here likewise turns off only the XML write.
                            try
                            {
                                m_prjDictionary[projectionPara.GroupCaption].Add(projectionPara.CoorSysCaption, projectionPara);
                            }
                            catch
                            {
                                bAddNodeToXml = false;
                            }
                        }
                        else
                        {
                            Dictionary<string, ProjectionParamsArry> projGroupDictionary = new Dictionary<string, ProjectionParamsArry>();
                            projGroupDictionary.Add(projectionPara.CoorSysCaption, projectionPara);
                            m_prjDictionary.Add(projectionPara.GroupCaption, projGroupDictionary);
                            TreeNode groupNode = new TreeNode();
                            groupNode.Text = projectionPara.GroupCaption;
                            groupNode.ImageIndex = 4;
                            groupNode.SelectedImageIndex = 4;
                            int iAdd = projNode.Nodes.Add(groupNode);
                            projNode.Expand();
                            projNode.Nodes[iAdd].Expand();
                            projNode.Nodes[iAdd].EnsureVisible();
                            treeNode = projNode.Nodes[iAdd];
                        }
                        //创建投影参数字典
                        CreateParamsArryDictionary(projNode, m_prjDictionary[projectionPara.GroupCaption], projectionPara, 6);
                        //将数据添加到XML文件中          
                        if (bAddNodeToXml)
                        {
                            // Written under the projected defines element of the same file.
                            _ProjectionLoad.AddProjectionToXml("sml:PJCoordSysDefines", projectionPara, m_strFileFullName);
                        }
                    }
                    // Shows the group just touched. It becomes the tree selection,
                    // SelectNewTreeNode rebuilds the list from that group and records a history
                    // entry (false means not replaying history), and the last row of the rebuilt
                    // list is selected.
                    if (treeNode != null)
                    {
                        treeNode.ExpandAll();
                        treeNode.EnsureVisible();
                        m_treeView.SelectedNode = treeNode;
                        this.SelectNewTreeNode(treeNode, false);
                        m_listView.Items[m_listViewItems.Count - 1].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 导入坐标系文件
        /// </summary>
        /// <returns></returns>
        internal Boolean  ImportPrjCoordsysFormFile()
        { 
            // Becomes true once at least one chosen file yields a coordinate system. It stays
            // false on cancel, when every file fails, or when an exception is thrown before any
            // success.
            bool bReault = false;
            try 
	        {
                OpenFileDialog openFile = new OpenFileDialog();

                string strFileFilter = string.Empty;

                strFileFilter += ControlsResources.String_PrjFile_Filter;

                openFile.Filter = strFileFilter;

                openFile.Title = ControlsResources.String_ImportProjectionInfo;

                // Several files can be imported in one pass, and each is handled on its own below.
                openFile.Multiselect = true;

                openFile.CheckFileExists = true;

                PrjCoordSys prjCoorSys = null;

                if (openFile.ShowDialog() == DialogResult.OK)
                {

                    foreach (string StrFileName in openFile.FileNames)
                    {
                        if (StrFileName.Length != 0)
                        {
                            // Parses the file; a null result means it could not be read as a
                            // coordinate system.
                            prjCoorSys = PrjCoordSysWrap.GetPrjCoordSysFromFile(StrFileName);
                            if (prjCoorSys != null)
                            {
                                AddFilePrjCoordSysInfoToXml(prjCoorSys);
                                bReault = true;
                            }
                            else
                            {
                                // A failed file shows an error box, but the loop goes on with the
                                // remaining files. One import can therefore report failures and
                                // still return true.
                                MessageBox.Show(ControlsResources.String_ImportPrjInfo_Failed, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
	        }
	        catch
	        {
	        }
            return bReault;
        }
        /// <summary>
        /// 导入坐标系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemImportPrjInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The success message appears only when the import reported at least one file
                // added.
                if (ImportPrjCoordsysFormFile())
                {
                    MessageBox.Show(ControlsResources.String_ImportPrjInfo_Success,                                     
                                       CommonToolkit.GetMessageBoxTitle(),
                                       MessageBoxButtons.OK, 
                                       MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The open and browse buttons both call OpenProjectionFile, and the save and
                // export buttons both call SaveProjectionFile; their errors are ignored.
                OpenProjectionFile();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveProjectionFile();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenProjectionFile();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveProjectionFile();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 全部选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Gives the list view focus, then selects each item by index from 0 to Items.Count
                // - 1.
                int iCount = m_listView.Items.Count;
                for (int i = 0; i < iCount; i++)
                {
                    m_listView.Focus();
                    m_listView.Items[i].Selected = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 反向选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemSelectReve_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles each item's selection state. With items 0 and 2 of four selected, the
                // result is items 1 and 3 selected.
                int iCount = m_listView.Items.Count;
                for (int i = 0; i < iCount; i++)
                {
                    m_listView.Focus();
                    if (m_listView.Items[i].Selected)

                    {
                        m_listView.Items[i].Selected = false;
                    }
                    else
                    {
                        m_listView.Items[i].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 从Xml文件中删除选中的投影节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.DeleteSelectedItemsFromListView();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 后退
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonBack_Click(object sender, EventArgs e)
        {
            // Moves one step back in the history. The check mark in the history drop-down moves
            // from entry m_nHistoryKey to m_nHistoryKey - 1, then the node stored at the new index
            // is shown without adding a history entry. With three entries and key 2, one click
            // leaves key 1 with both back and forward enabled.
            try
            {
                // Clearing m_bReSelect stops a later SetTreeNodeHistory call from dropping the
                // entries after the current one, until something sets it true again (the list
                // double-click does).
                m_bReSelect = false;
                ToolStripMenuItem selectMenu = null;
                if (m_toolStripSplitButtonHistory.DropDownItems.Count != 0)
                {
                    // The previous node's highlight is cleared before the move; LightBlue is
                    // applied to the newly selected node at the end.
                    m_treeView.SelectedNode.BackColor = Color.Empty;
                    // Post-decrement: the entry at the old key is unchecked, then the entry one
                    // lower is checked. SetBackOrForwardButtonEnable disables Back when the key is
                    // 0.
                    selectMenu = m_toolStripSplitButtonHistory.DropDownItems[m_nHistoryKey--] as ToolStripMenuItem;
                    selectMenu.Checked = false;
                    selectMenu = m_toolStripSplitButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    selectMenu.Checked = true;
                }
                // Runs before the node is shown, so the buttons match the new key even if showing
                // the node throws.
                SetBackOrForwardButtonEnable();
                //后退的时候传递一个bool参数，表示是从列表框后退的
                if (m_listTreeNodeHistory[m_nHistoryKey].Name.Equals(ControlsResources.String_Favorite))
                {
                    this.ShowSelectFavoriteNodeChildItems(m_listTreeNodeHistory[m_nHistoryKey], true);
                }
                else
                {
                    this.SelectNewTreeNode(m_listTreeNodeHistory[m_nHistoryKey], true);
                }

                m_treeView.SelectedNode.BackColor = Color.LightBlue;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 前进
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonForward_Click(object sender, EventArgs e)
        {
            // Mirror of the back handler. The key is post-incremented, so the check mark moves to
            // the next entry and that node is shown without recording history.
            try
            {
                m_bReSelect = false;
                ToolStripMenuItem selectMenu = null;
                if (m_toolStripSplitButtonHistory.DropDownItems.Count != 0)
                {
                    m_treeView.SelectedNode.BackColor = Color.Empty;
                    // SetBackOrForwardButtonEnable disables Forward when the key is at the last
                    // entry, which keeps this increment inside the drop-down's range.
                    selectMenu = m_toolStripSplitButtonHistory.DropDownItems[m_nHistoryKey++] as ToolStripMenuItem;
                    selectMenu.Checked = false;
                    selectMenu = m_toolStripSplitButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    selectMenu.Checked = true;
                  
                }
                SetBackOrForwardButtonEnable();
                //传入一个bool参数，表示是从列表框返回的
                if (m_listTreeNodeHistory[m_nHistoryKey].Name.Equals(ControlsResources.String_Favorite))
                {
                    this.ShowSelectFavoriteNodeChildItems(m_listTreeNodeHistory[m_nHistoryKey],true);
                }
                else
                {
                    this.SelectNewTreeNode(m_listTreeNodeHistory[m_nHistoryKey], true);
                }
                
                m_treeView.SelectedNode.BackColor = Color.LightBlue;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 设置前进或后退按钮是否可用
        /// </summary>
        private void SetBackOrForwardButtonEnable()
        { 
            // Back is off at the first entry and Forward is off at the last. The history drop-down
            // is off when it has no items. For four entries and key 3: Back enabled, Forward
            // disabled.
            try
            {
                if (m_nHistoryKey == 0)
                {
                    m_toolStripButtonBack.Enabled = false;
                }
                else
                {
                    m_toolStripButtonBack.Enabled = true;
                }
                if (m_nHistoryKey == m_toolStripSplitButtonHistory.DropDownItems.Count - 1)
                {
                    m_toolStripButtonForward.Enabled = false;
                }
                else
                {
                    m_toolStripButtonForward.Enabled = true;
                }
                if (m_toolStripSplitButtonHistory.DropDownItems.Count  > 0)
                {
                    m_toolStripSplitButtonHistory.Enabled = true;
                }
                else
                {
                    m_toolStripSplitButtonHistory.Enabled = false;
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 用户选择的时候对节点记录进行操作(后退或者前进除外)
        /// </summary>
        private void SetTreeNodeHistory(TreeNode treeNode)
        { 
            // Records a node chosen by the user as the newest history entry. The node list, the
            // drop-down items and m_historyMenuItem must stay in step, because all three are
            // addressed by the same index.
            try
            {
                // When the user has stepped back and m_bReSelect is set, the entries after the
                // current one are dropped from all three structures, highest index first. Example:
                // with entries 0 to 4 and key 2, entries 4 and 3 are removed and the new node
                // becomes entry 3.
                if (m_nHistoryKey != m_toolStripSplitButtonHistory.DropDownItems.Count - 1 && m_bReSelect)
                {
                    for (int i = m_toolStripSplitButtonHistory.DropDownItems.Count - 1; i > m_nHistoryKey; i--)
                    {
                        m_toolStripSplitButtonHistory.DropDownItems.RemoveAt(i);
                        m_historyMenuItem.Remove(i);
                        m_listTreeNodeHistory.RemoveAt(i);
                    }
                }
                m_listTreeNodeHistory.Add(treeNode);
                ToolStripMenuItem selectMenu=null;
                // The current entry loses its check mark before the new one is appended; nothing
                // is unchecked when the drop-down is empty.
                if (m_toolStripSplitButtonHistory.DropDownItems.Count != 0)
                {
                    selectMenu = m_toolStripSplitButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    selectMenu.Checked = false;
                  
                }
                // The key always moves to the new last entry, whether or not older entries were
                // cut off.
                m_nHistoryKey = m_listTreeNodeHistory.Count - 1;
                selectMenu = new ToolStripMenuItem();
                selectMenu.Text = treeNode.Text;
                selectMenu.Tag = treeNode;
                selectMenu.Checked = true;
                // The drop-down index of the new item is stored as the key in m_historyMenuItem,
                // with its caption as the value. toolMenuItem_Click uses this to map a clicked
                // item back to a history index.
                int index = m_toolStripSplitButtonHistory.DropDownItems.Add(selectMenu);
                selectMenu.Click += new EventHandler(toolMenuItem_Click);
                m_historyMenuItem.Add(index, selectMenu.Text);
                this.SetBackOrForwardButtonEnable();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 历史记录的按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolMenuItem_Click(object sender, EventArgs e)
        {
            // Jumps to a history entry picked from the drop-down. It finds the first stored
            // caption equal to the clicked item's string form and shows that entry's node without
            // recording history. It then moves the check mark and m_nHistoryKey to that entry.
            try
            {
                ToolStripMenuItem selectMenu=null;
                foreach (KeyValuePair<int, string> pairs in m_historyMenuItem)
                {
                    if (pairs.Value.Equals(sender.ToString()))
                    {
                        selectMenu = null;
                        selectMenu = m_toolStripSplitButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                        selectMenu.Checked = false;
                        // Favorite nodes are listed from the file system and other nodes through
                        // SelectNewTreeNode, as in back and forward.
                        if (m_listTreeNodeHistory[pairs.Key].Name.Equals(ControlsResources.String_Favorite))
                        {
                            this.ShowSelectFavoriteNodeChildItems(m_listTreeNodeHistory[pairs.Key],true);
                        }
                        else
                        {
                            this.SelectNewTreeNode(m_listTreeNodeHistory[pairs.Key], true);
                        }
                       
                        m_treeView.SelectedNode.BackColor = Color.LightBlue;
                        // The old entry was unchecked before the key changes, so the mark ends up
                        // only on the clicked entry.
                        m_nHistoryKey = pairs.Key;
                        selectMenu = m_toolStripSplitButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                        selectMenu.Checked = true;
                        this.SetBackOrForwardButtonEnable();
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据投影类型创建列表框项
        /// </summary>
        /// <param name="groupDictionary"></param>
        /// <param name="imageIndex"></param>
        private void BuidlListViewByCoorSysType(Dictionary<string, Dictionary<string, ProjectionParamsArry>> groupDictionary, int imageIndex)
        {
            // Fills the backing list with one row per group key, with empty type and group
            // columns, and sets the virtual size to the group count. It appends to
            // m_listViewItems, so callers clear the list first; SelectNewTreeNode does this for
            // any node with non-empty text.
            try
            {
                ListViewItem listItem = null;
                foreach (KeyValuePair<string, Dictionary<string, ProjectionParamsArry>> pairs in groupDictionary)
                {
                    listItem = new ListViewItem(pairs.Key, imageIndex);
                    listItem.SubItems.Add("");
                    listItem.SubItems.Add("");
                    m_listViewItems.Add(listItem);
                }
                // The virtual size equals the row count only when m_listViewItems was empty before
                // this call.
                m_listView.VirtualListSize = groupDictionary.Count;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 创建选中分组下的列表框项
        /// </summary>
        /// <param name="strGroupName"></param>
        /// <param name="imageIndex"></param>
        private void BuildListViewByGroup(Dictionary<string, Dictionary<string, ProjectionParamsArry>> groupDictionary, string strGroupName, int imageIndex)
        {
            // Lists the coordinate systems of one group. Each row shows the caption, a type label
            // chosen by the image index (6 geographic, 7 projected), and the group name. Any other
            // index adds no type label, so the group name lands in the second column.
            try
            {       
                ListViewItem listItem = null;
                // Indexing throws KeyNotFoundException for a group missing from the dictionary;
                // the catch then leaves the backing list without new rows.
                Dictionary<string, ProjectionParamsArry> dictionary = groupDictionary[strGroupName];
                foreach (KeyValuePair<string, ProjectionParamsArry> pairs in dictionary)
                {
                    listItem = new ListViewItem(pairs.Key, imageIndex);
                    if (imageIndex == 6)
                    {
                        listItem.SubItems.Add(ControlsResources.String_GeoCoordSys);
                    }
                    if (imageIndex == 7)
                    {
                        listItem.SubItems.Add(ControlsResources.String_PrjCoorSys);
                    }
                    // Columns 1 and 2 are read back as type and group name by the list's mouse
                    // double-click handler.
                    listItem.SubItems.Add(strGroupName);
                    m_listViewItems.Add(listItem);
                }
                m_listView.VirtualListSize = dictionary.Count;
            }
            catch
            {           
            }
        }
        /// <summary>
        /// 显示选中的树节点的子项
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="bFromHistory">是否是从历史记录返回</param>
        private void ShowSelectFavoriteNodeChildItems(TreeNode treeNode,bool bFromHistory)
        { 
            // Shows the contents of the directory stored in the node's Tag. Subfolders become rows
            // with image 4 and files rows with image 7, each named without its extension, and all
            // rows are sorted by the first column in the list view's current Sorting direction.
            try
            {   
                // History is recorded only for direct user choices; back, forward and the history
                // menu pass true.
                if (!bFromHistory)
                {
                    this.SetTreeNodeHistory(treeNode);
                }
                m_listView.SelectedIndices.Clear();
                if (m_treeView.SelectedNode != null)
                {
                    m_treeView.SelectedNode.BackColor = Color.Empty;
                    m_treeView.SelectedNode = treeNode;
                }
                m_toolStripTextBoxPath.Text = treeNode.FullPath;
                m_listViewItems.Clear();
                // The virtual size is reset to 0 before the directory is read. A null, missing or
                // unreadable path then throws, and the catch leaves an empty list.
                m_listView.VirtualListSize = m_listViewItems.Count;
                m_textBoxDescription.Text = string.Empty;               
                // Only the top level of the directory is read.
                string[] PjPaths = System.IO.Directory.GetDirectories(treeNode.Tag as string, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                string[] PjFiles = System.IO.Directory.GetFiles(treeNode.Tag as string, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                // The size is set to folders plus files up front, and the rows are added below.
                m_listView.VirtualListSize = PjPaths.Length + PjFiles.Length;

                ListViewItem listItem = null;
                foreach (string Path in PjPaths)
                {
                    // Folder rows get image 4, which ShowCoordSysContextMenus treats as a group
                    // row.
                    listItem = new ListViewItem(System.IO.Path.GetFileNameWithoutExtension(Path), 4);
                    listItem.SubItems.Add("");
                    listItem.SubItems.Add("");
                    listItem.Tag = Path;
                    m_listViewItems.Add(listItem);
                }

                foreach (string Path in PjFiles)
                {
                    listItem = new ListViewItem(System.IO.Path.GetFileNameWithoutExtension(Path), 7);
                    listItem.SubItems.Add("");
                    listItem.SubItems.Add("");
                    listItem.Tag = Path;
                    m_listViewItems.Add(listItem);
                }

                IComparer<ListViewItem> lvwItemComparer = new ListItemCompare(m_listView.Sorting, 0);
                m_listViewItems.Sort(lvwItemComparer);
                m_listView.Invalidate();
                // The summary panel shows the node's text, the row count and the folder image.
                this.ShowSelectedFolderInfo(treeNode.Text, m_listViewItems.Count, ControlsResources.Image_Folder128);
            }
            catch
            {
            }
            
        }
        /// <summary>
        /// 显示点击的树节点的信息
        /// </summary>
        /// <param name="treeNode">点击的一个树节点</param>
        /// <param name="bFromHistory">是否是从历史记录返回的</param>
        private void SelectNewTreeNode(TreeNode treeNode,bool bFromHistory)
        {
            // Shows the content for a tree node. It resets the list and the detail state, then
            // picks the rows and visible toolbar buttons by the node's level: the root
            // coordinate-system node, non-earth, a geographic or projected category, or a group
            // under one of them.
            try
            {
                // Removes sort arrows from the first column header. Each mark is padded to four
                // characters, so a header such as "▽   Name" returns to "Name".
                String downMark = '▽'.ToString().PadRight(4, ' ');
                String upMark = '△'.ToString().PadRight(4, ' ');
                m_listView.Columns[0].Text = m_listView.Columns[0].Text.Replace(downMark, string.Empty);
                m_listView.Columns[0].Text = m_listView.Columns[0].Text.Replace(upMark, string.Empty);
                if (!bFromHistory)
                {
                    this.SetTreeNodeHistory(treeNode);
                }
                m_listView.Visible = true;
                // Hides any coordinate-system detail control so the list is what is shown, and
                // clears the chosen coordinate system. A null m_prjCoordSys is what makes a list
                // double-click navigate rather than apply.
                if (m_CurrentPrjCoordsysControl != null)
                {
                    m_CurrentPrjCoordsysControl.Visible = false;
                }
                m_listView.SelectedIndices.Clear();
                m_toolStripMenuItemDelete.Enabled = false;
                m_prjCoordSys = null;
                // Only when a node is already selected are the highlight cleared and the selection
                // and m_CurNode moved to this node.
                if (m_treeView.SelectedNode != null)
                {
                    m_treeView.SelectedNode.BackColor = Color.Empty;
                    m_treeView.SelectedNode = treeNode;
                    m_CurNode = treeNode;
                }
                m_toolStripTextBoxPath.Text = treeNode.FullPath;
                // A node with empty text keeps the previous rows and description.
                if (treeNode.Text.Length != 0)
                {
                    m_listViewItems.Clear();
                    m_listView.VirtualListSize = m_listViewItems.Count;
                    m_textBoxDescription.Text = string.Empty;
                }

                ListViewItem listItem = null;
                if (treeNode.Text == ControlsResources.String_CoordSystem)
                {
                    // Adds one row per visible top-level category, and each visible row takes the
                    // next image index from 1. With all three visible the size is 3 and the icons
                    // are 1, 2, 3. With non-earth hidden, the geographic row gets 1 and the
                    // projected row 2.
                    m_listView.VirtualListSize = (m_noneEarthVisible ? 1 : 0) + (m_geoCoorSysVisible ? 1 : 0) + (m_prjCoorSysVisible ? 1 : 0);
                    int index=0;
                    if (m_noneEarthVisible)
                    {
                        listItem = new ListViewItem(ControlsResources.String_NoneEarth, ++index);
                        listItem.SubItems.Add("");
                        listItem.SubItems.Add("");
                        m_listViewItems.Add(listItem);
                    }
                    if (m_geoCoorSysVisible)
                    {
                        listItem = new ListViewItem(ControlsResources.String_GeoCoordSys, ++index);
                        listItem.SubItems.Add("");
                        listItem.SubItems.Add("");
                        m_listViewItems.Add(listItem);
                    }
                    if (m_prjCoorSysVisible)
                    {
                        listItem = new ListViewItem(ControlsResources.String_PrjCoorSys, ++index);
                        listItem.SubItems.Add("");
                        listItem.SubItems.Add("");
                        m_listViewItems.Add(listItem);
                    }
                    // At this level and the non-earth level, none of add-to-favorite, open, apply,
                    // new group or new coordinate system is offered.
                    m_toolStripButtonAddtofavorite.Visible = false;
                    m_toolStripButtonOpenFile.Visible = false;
                    m_toolStripButtonApply.Visible = false;
                    m_toolStripButtonNewGroup.Visible = false;
                    m_toolStripButtonNewCoordSys.Visible = false;
                }
                else if (treeNode.Text == ControlsResources.String_NoneEarth)
                {
                    // Non-earth lists one row per unit from UnitWrap, using image 5 and the node's
                    // text in both extra columns.
                    Unit[] Units = UnitWrap.GetUnitTypeList();
                    m_listView.VirtualListSize = Units.Length;
                    for (int i = 0; i < Units.Length; i++)
                    {
                        listItem = new ListViewItem(UnitWrap.GetDistanceUnitName(Units[i]), 5);
                        listItem.SubItems.Add(treeNode.Text);
                        listItem.SubItems.Add(treeNode.Text);
                        m_listViewItems.Add(listItem);
                    }
                    m_toolStripButtonAddtofavorite.Visible = false;
                    m_toolStripButtonOpenFile.Visible = false;
                    m_toolStripButtonApply.Visible = false;
                    m_toolStripButtonNewGroup.Visible = false;
                    m_toolStripButtonNewCoordSys.Visible = false;
                }
                else if (treeNode.Text == ControlsResources.String_GeoCoordSys)
                {
                    // Category level: the rows are the group names, and only New Group is offered.
                    BuidlListViewByCoorSysType(m_geoDictionary, 4);
                    m_toolStripButtonAddtofavorite.Visible = false;
                    m_toolStripButtonOpenFile.Visible = false;
                    m_toolStripButtonApply.Visible = false;
                    m_toolStripButtonNewGroup.Visible = true;
                    m_toolStripButtonNewCoordSys.Visible = false;
                }
                else if (treeNode.Text == ControlsResources.String_PrjCoorSys)
                {
                    BuidlListViewByCoorSysType(m_prjDictionary, 4);
                    m_toolStripButtonAddtofavorite.Visible = false;
                    m_toolStripButtonOpenFile.Visible = false;
                    m_toolStripButtonApply.Visible = false;
                    m_toolStripButtonNewGroup.Visible = true;
                    m_toolStripButtonNewCoordSys.Visible = false;
                }
                else if (treeNode.Parent.Text == ControlsResources.String_GeoCoordSys)
                {
                    BuildListViewByGroup(m_geoDictionary, treeNode.Text, 6);
                    m_toolStripButtonAddtofavorite.Visible = false;
                    m_toolStripButtonOpenFile.Visible = false;
                    m_toolStripButtonApply.Visible = false;
                    m_toolStripButtonNewCoordSys.Visible = true;
                    m_toolStripButtonNewGroup.Visible = false;
                }
                else if (treeNode.Parent.Text == ControlsResources.String_PrjCoorSys)
                {
                    BuildListViewByGroup(m_prjDictionary, treeNode.Text, 7);
                    m_toolStripButtonAddtofavorite.Visible = false;
                    m_toolStripButtonOpenFile.Visible = false;
                    m_toolStripButtonApply.Visible = false;
                    m_toolStripButtonNewCoordSys.Visible = true;
                    m_toolStripButtonNewGroup.Visible = false;
                }
                // The summary always uses the folder image and the final row count.
                this.ShowSelectedFolderInfo(treeNode.Text, m_listViewItems.Count, ControlsResources.Image_Folder128);
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据传入的节点名称，获取一个节点
        /// </summary>
        private TreeNode GetCurrentTreeNodeByName(TreeNode treeNode, string strName)
        {
            // Returns the node itself if its text equals strName, otherwise the first direct child
            // with that text, otherwise null. Deeper descendants are not searched, and a null
            // treeNode is caught and also yields null.
            TreeNode node = null;
            try
            {
                if (!treeNode.Text.Equals(strName))
                {
                    for (int i = 0; i < treeNode.Nodes.Count; i++)
                    {
                        if (treeNode.Nodes[i].Text.Equals(strName))
                        {
                            node = treeNode.Nodes[i];
                            break;
                        }
                    }
                }
                else
                {
                    node = treeNode;
                }
            }
            catch
            {
            }
            return node;
        }
        /// <summary>
        /// 双击列表框
        /// </summary>
        private void DoubleClickOnFolder()
        {
            try
            {
                // Opens the first selected list row as a tree node. The row's text is matched
                // against the current tree node and its direct children, and a match is shown with
                // history recorded. Rows with no matching node are left alone.
                if (m_listView.SelectedIndices.Count > 0)
                {
                    //判断选中的项是不是分组信息
                    TreeNode treeNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, m_listViewItems[m_listView.SelectedIndices[0]].Text);
                    if (treeNode != null)
                    {
                        m_treeView.SelectedNode.BackColor = Color.Empty;
                        // Nodes named as favorites list a directory; the rest go through
                        // SelectNewTreeNode.
                        if (treeNode.Name.Equals(ControlsResources.String_Favorite))
                        {
                            this.ShowSelectFavoriteNodeChildItems(treeNode, false);
                        }
                        else
                        {
                            SelectNewTreeNode(treeNode, false);
                        }
                        m_treeView.SelectedNode.BackColor = Color.LightBlue;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 显示坐标系窗体
        /// </summary>
        /// <param name="strTypeName">类型名一个是地理坐标系，一个是投影坐标系</param>
        /// <param name="strGroupName">选择的坐标系所在的分组名称</param>
        private void ShowPrjCoordSysForm(string strTypeName,string strGroupName)
        {
            // Opens an edit dialog for the first selected row, looked up by its caption in the
            // given group of the dictionary chosen by strTypeName. On OK, the row text, the
            // dictionary key and the XML file are updated to the edited caption.
            try
            {

                string caption = m_listViewItems[m_listView.SelectedIndices[0]].Text;               
                ProjectionParamsArry projParmas = null;
                //如果是投影坐标系
                if (strTypeName.Equals(ControlsResources.String_PrjCoorSys))
                {
                    // Throws KeyNotFoundException if the group or caption is not present, and the
                    // catch then skips the edit.
                    projParmas = m_prjDictionary[strGroupName][caption];
                    _FormUserDefineCoordinateSystem form = new _FormUserDefineCoordinateSystem(m_geoDictionary,projParmas);
                    //创建或者修改成功，修改当前的TreeView和ListView中相应的名称;删除对应的XML节点并添加新的节点
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog may have renamed projParmas, so the entry is re-keyed by
                        // removing the old caption and adding the new one. If the new caption
                        // already exists in the group, Add throws and the steps after it are
                        // skipped.
                        m_listViewItems[m_listView.SelectedIndices[0]].Text = projParmas.CoorSysCaption;
                        m_prjDictionary[strGroupName].Remove(caption);
                        projParmas.CoorSysTypeCode = -1;//为用户自定义投影
                        m_prjDictionary[strGroupName].Add(projParmas.CoorSysCaption, projParmas);
                        this.ShowProjectionInformation(this.GetSelectedPrjCoordSys(m_listViewItems[m_listView.SelectedIndices[0]]), m_listViewItems[m_listView.SelectedIndices[0]].Text);

                        //根据名称删除XML文件中添加的节点,并添加新的节点
                        _ProjectionLoad.DeleteProjectionFromXml("sml:PJCoordSysCaption", strGroupName, caption);                       
                        _ProjectionLoad.AddProjectionToXml("sml:PJCoordSysDefines", projParmas, m_strFileFullName);
                        
                    }
                }
                //如果是地理坐标系
                if (strTypeName.Equals(ControlsResources.String_GeoCoordSys))
                {
                    projParmas = m_geoDictionary[strGroupName][caption];
                    // Before the dialog opens, the geographic parameters are refreshed from the
                    // currently chosen coordinate system. m_prjCoordSys must be set, or this call
                    // throws and the edit is skipped.
                    _ProjectionLoad.GetGeoCoordSysparams(m_prjCoordSys.GeoCoordSys, projParmas);
                    _FormGeoCoordinateSystem form = new _FormGeoCoordinateSystem(m_geoDictionary, projParmas);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        m_listViewItems[m_listView.SelectedIndices[0]].Text = projParmas.CoorSysCaption;
                        // Same re-keying as the projected branch, without changing the type code.
                        m_geoDictionary[strGroupName].Remove(caption);
                        m_geoDictionary[strGroupName].Add(projParmas.CoorSysCaption, projParmas);
                        this.ShowProjectionInformation(this.GetSelectedPrjCoordSys(m_listViewItems[m_listView.SelectedIndices[0]]), m_listViewItems[m_listView.SelectedIndices[0]].Text);

                        //根据名称删除XML文件中添加的节点,并添加新的节点
                        _ProjectionLoad.DeleteProjectionFromXml("sml:PJGeoCoordSysCaption", strGroupName, caption);
                        _ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", projParmas, m_strFileFullName);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 打开文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The open toolbar button performs the same navigation as double-clicking a folder
                // row.
                DoubleClickOnFolder();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 鼠标双击列表框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Acts on the row under the pointer; a click on empty space does nothing.
                ListViewItem items = m_listView.GetItemAt(e.X, e.Y);
                if (items != null)
                {
                    string strTypeName = items.SubItems[1].Text;
                    string strGroupName = items.SubItems[2].Text;

                    // With no coordinate system chosen, the row is treated as a folder.
                    // m_bReSelect is set so SetTreeNodeHistory drops any forward entries, then
                    // navigation runs. Under the non-earth node no navigation happens.
                    if (m_prjCoordSys == null)
                    {
                        if (m_treeView.SelectedNode.Text != ControlsResources.String_NoneEarth)
                        {
                            m_bReSelect = true;
                            this.DoubleClickOnFolder();
                        }
                    }
                    else
                    {                       
                        // Applying needs a chosen coordinate system, m_bSelectedData and a
                        // subscribed ApplySelectedPrjCoordSys. The callback runs only after the user answers
                        // Yes.
                        if (m_bSelectedData && m_prjCoordSys != null && ApplySelectedPrjCoordSys != null)
                        {
                            string mess = ControlsResources.String_message_Apply;
                            if (MessageBox.Show(mess, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                               this.ApplySelectedPrjCoordSys(this, e);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void m_listView_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 绑定右键菜单
        /// </summary>
        private void ShowCoordSysContextMenus()
        {
            // Picks the list view's context menu from the tree level and the list selection. It
            // then records the current node and sets m_bFromListView before ContextMenuStripEnable
            // runs.
            try
            {
                // At the root and non-earth levels, only a click with no rows selected gets a
                // menu, shown without the create-group item and its separator. With rows selected
                // the list has no menu.
                if (m_treeView.SelectedNode.Text.Equals(ControlsResources.String_NoneEarth) ||
                    m_treeView.SelectedNode.Text.Equals(ControlsResources.String_CoordSystem))
                {
                    if (m_listView.SelectedIndices.Count<1)
                    {                       
                        m_treetoolStripMenuItem.Visible = true;
                        m_ToolStripMenuItemCreateGroup.Visible = false;
                        m_treetoolStripSeparator.Visible = false;
                        m_listView.ContextMenuStrip = m_contextMenuStripItemsGroup;
                    }
                    else
                    {
                        m_listView.ContextMenuStrip = null;
                    }
                    
                }
                else
                {
                    if (m_listView.SelectedIndices.Count < 1)
                    {                        
                        // With nothing selected, a category node (one whose parent is the root or
                        // non-earth) gets the group menu with create group. A group node gets the
                        // list menu.
                        if (m_treeView.SelectedNode.Parent.Text.Equals(ControlsResources.String_NoneEarth) ||
                        m_treeView.SelectedNode.Parent.Text.Equals(ControlsResources.String_CoordSystem))
                        {
                            m_treetoolStripMenuItem.Visible = true;
                            m_treetoolStripSeparator.Visible = true;
                            m_ToolStripMenuItemCreateGroup.Visible = true;
                            m_listView.ContextMenuStrip = m_contextMenuStripItemsGroup;
                        }
                        else
                        {                         
                            m_treetoolStripMenuItem.Visible = true;
                            m_treetoolStripSeparator.Visible = true;
                            m_ToolStripMenuItemCreateGroup.Visible = true;
                            m_ToolStripMenuItemExportPrjInfo.Visible = (m_listView.SelectedIndices.Count == 1);
                            m_listView.ContextMenuStrip = m_contextMenuStripListView;                                                       
                        }
                    }
                    else
                    {                       
                        // If any selected row has the group image 4, the tree-style menu is used.
                        // Otherwise the list menu is used, with export shown only for a single
                        // selection.
                        bool bIsGroup = false;
                        for (int i = 0; i < m_listView.SelectedIndices.Count; i++)
                        {                           
                            ListViewItem items = m_listViewItems[m_listView.SelectedIndices[i]];
                           
                            if (items.ImageIndex == 4)
                            {
                                bIsGroup = true;
                                break;
                            }
                        }
                        //当鼠标选中的项中含有文件夹时，绑定一个菜单，否则绑定另一个菜单
                        if (bIsGroup)
                        {                            
                            m_listView.ContextMenuStrip = m_contextMenuStripItemsTreeView;                            
                        }
                        else
                        {
                            m_ToolStripMenuItemExportPrjInfo.Visible = (m_listView.SelectedIndices.Count == 1);
                            m_listView.ContextMenuStrip = m_contextMenuStripListView;
                        }
                    }

                }
                m_CurNode = m_treeView.SelectedNode;
                m_bFromListView = true;
                this.ContextMenuStripEnable();               
            }
            catch
            {
            }
        }
	}

}
