/*
 * Handles the right-click menus, tree clicks and edit commands of a coordinate-system picker,
 * which create, copy, delete and rename groups of geographic and projected coordinate-system
 * definitions. Several pieces of state are shared across the handlers. m_geoDictionary and
 * m_prjDictionary map a group name to a dictionary of definitions keyed by caption; m_treeView
 * holds the group nodes under the geographic and projected category nodes; m_listViewItems backs
 * the virtual m_listView. The mouse-up handlers record the clicked tree node in m_CurNode and
 * which control opened the menu in m_bFromListView, and the later Create, Rename and Create Group
 * commands read both to choose their target. Each edit updates the dictionary, the tree, the list
 * rows and the user XML file through _ProjectionLoad, saving to m_strFileFullName; most methods
 * swallow exceptions, so a failure partway leaves the earlier steps applied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 地理坐标系界面控件
    /// </summary>
    internal partial class SetProjectionControl : UIUserControl
    {
        /// <summary>
        /// Right-click on the list while the Favorite node is selected picks a favorites menu: with
        /// rows selected the file menu appears, otherwise the group menu offering Create Group.
        /// Every other tree node gets its menu from ShowCoordSysContextMenus.
        /// </summary>
        private void m_listView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (m_treeView.SelectedNode.Name == ControlsResources.String_Favorite)
                    {
                        if (m_listView.SelectedIndices.Count > 0)
                        {
                            // Only the first selected row is inspected. It supplies the
                            // group-versus-definition test for the export item below.
                            ListViewItem listItem = m_listViewItems[m_listView.SelectedIndices[0]];
                            m_ToolStripMenuItemFView.Visible = true;
                            m_ToolStripMenuItemExpand.Visible = false;
                            m_ToolStripMenuItemDelFromDisk.Enabled = true;
                            m_ToolStripMenuItemReNameDiskFile.Enabled = true;
                            // Export appears only for exactly one selected row that is a
                            // definition, not a group. With two rows selected, or one group row,
                            // it is hidden.
                            bool bEnable = listItem.ImageIndex != (int)ProjectionImageIndex.GroupImage && m_listView.SelectedIndices.Count == 1;
                            m_ToolStripMenuItemExportPrjInfoFromFavorite.Visible = bEnable;
                            m_listView.ContextMenuStrip = m_contextMenuStripFavorite;
                        }
                        else
                        {
                            m_treetoolStripMenuItem.Visible = true;
                            m_treetoolStripSeparator.Visible = true;
                            m_ToolStripMenuItemCreateGroup.Visible = true;
                            m_listView.ContextMenuStrip = m_contextMenuStripItemsGroup;
                        }
                        // Marks the menu as opened from the list, so that
                        // m_ToolStripMenuItemCreateGroup_Click starts list label editing instead
                        // of selecting the new tree node. This flag is set only in the Favorite
                        // branch; the tree's mouse-up handler resets it.
                        m_bFromListView = true;
                    }
                    else
                    {
                        // Non-favorite nodes build their menus elsewhere, and m_bFromListView
                        // keeps whatever value it last had.
                        ShowCoordSysContextMenus();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 设置ContextMenuStrip状态显示
        /// </summary>

        private void ContextMenuStripEnable()
        {
            try
            {
                // Menu states depend on the selected row count. One or more rows enables copy and
                // delete and disables paste. Exactly one row also enables rename, create and
                // export. Several rows disable rename and create but keep export and
                // add-to-favorite.
                bool bForm = (m_listView.SelectedIndices.Count > 0);
                if (bForm == true)
                {
                    m_ToolStripMenuItemCopy.Enabled = true;
                    m_ToolStripMenuItemDel.Enabled = true;
                    m_toolStripMenuItemListViewPaste.Enabled = false;
                    m_toolStripMenuItemListViewCopy.Enabled = true;
                    m_toolStripMenuItemListViewCreate.Enabled = true;
                    m_toolStripMenuItemListViewDel.Enabled = true;
                    m_toolStripMenuItemListViewModify.Enabled = false;
                    if (m_listView.SelectedIndices.Count == 1)
                    {
                        m_toolStripMenuItemListViewReName.Enabled = true;
                        m_ToolStripMenuItemExportPrjInfo.Enabled = true;
                        m_ToolStripMenuItemAddSelToFavorite.Enabled = true;
                        m_ToolStripMenuItemCreate.Enabled = true;
                        m_ToolStripMenuItemRenameSys.Enabled = true;
                        m_ToolStripMenuItemCreate.Enabled = true;
                        // Modify is enabled only when the displayed node is a group, that is, a
                        // node whose parent is the geographic or projected category. Rows shown
                        // under a category node are groups themselves, so they cannot be modified.
                        if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_GeoCoordSys
                            || m_treeView.SelectedNode.Parent.Text == ControlsResources.String_PrjCoorSys)
                        {
                            m_toolStripMenuItemListViewModify.Enabled = true;
                        }
                    }
                    else
                    {
                        m_toolStripMenuItemListViewReName.Enabled = false;
                        m_ToolStripMenuItemCreate.Enabled = false;
                        m_ToolStripMenuItemRenameSys.Enabled = false;
                        m_ToolStripMenuItemExportPrjInfo.Enabled = true;
                        m_ToolStripMenuItemAddSelToFavorite.Enabled = true;
                    }
                }
                else
                {
                    // With nothing selected, paste is offered only when an earlier copy left
                    // entries in m_listCurItemsSelected or m_listCurNode.
                    if (m_listCurItemsSelected.Count > 0 || m_listCurNode.Count > 0)
                    {
                        m_toolStripMenuItemListViewPaste.Enabled = true;
                    }
                    else
                    {
                        m_toolStripMenuItemListViewPaste.Enabled = false;
                    }
                    m_toolStripMenuItemListViewCopy.Enabled = false;
                    m_toolStripMenuItemListViewCreate.Enabled = true;
                    m_toolStripMenuItemListViewModify.Enabled = false;
                    m_toolStripMenuItemListViewDel.Enabled = false;
                    m_toolStripMenuItemListViewReName.Enabled = false;
                    m_ToolStripMenuItemExportPrjInfo.Enabled = true;
                    m_ToolStripMenuItemAddSelToFavorite.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /////显示当前地理坐标系及描述信息
        private void ShowCurrenPrjControl()
        {
            try
            {
                // Non-earth systems are skipped, so the current-system control and the description
                // keep their previous contents.
                if (m_prjCoordSys.Type != PrjCoordSysType.NonEarth)
                {
                    m_CurrentPrjCoordsysControl.PrjCoordSysObj = m_prjCoordSys;
                    ShowProjectionInformation(m_prjCoordSys, m_prjCoordSys.Name);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 选中树节点处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">点击节点触发的事件参数</param>
        private void m_treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The Favorite node is recognised by its Name, while every other node is matched
                // by its display Text against the resource strings. The length check keeps nodes
                // with an empty Name out of this branch.
                if (e.Node.Name.Length > 0 && e.Node.Name.Equals(ControlsResources.String_Favorite))
                {
                    m_listView.Visible = true;
                    m_CurrentPrjCoordsysControl.Visible = false;
                    // List filling for favorites is delegated to the favorites handler. Of the
                    // buttons set here, only New Group is shown for this view.
                    m_treeViewfavorite_NodeMouseClick(sender, e);
                    m_toolStripButtonAddtofavorite.Visible = false;
                    m_toolStripButtonOpenFile.Visible = false;
                    m_toolStripButtonApply.Visible = false;
                    m_toolStripButtonNewGroup.Visible = true;
                    m_toolStripButtonNewCoordSys.Visible = false;
                    m_CurNode = e.Node;
                }
                else if (e.Node.Text.Equals(ControlsResources.String_PrjCoordSys_Current))
                {
                    // The current-system node shows a property control instead of the list, and
                    // its label cannot be edited.
                    m_treeView.LabelEdit = false;
                    m_listView.Visible = false;
                    m_CurrentPrjCoordsysControl.Visible = true;
                    m_toolStripButtonNewGroup.Visible = false;
                    // The node's Tag holds the PrjCoordSys to show. It is reloaded only when the
                    // clicked node differs from SelectedNode, so clicking the already selected
                    // node does nothing more.
                    if (m_treeView.SelectedNode != e.Node)
                    {
                        m_prjCoordSys = (PrjCoordSys)e.Node.Tag;
                        ShowCurrenPrjControl();
                    }
                }
                else
                {
                    m_listView.Visible = true;
                    m_CurrentPrjCoordsysControl.Visible = false;
                    m_CurNode = e.Node;
                    // Only a left click refills the list. A right click on an ordinary node still
                    // records m_CurNode and shows the list, which gives later menu commands their
                    // target.
                    if (e.Button == MouseButtons.Left)
                    {
                        // The root and the three category nodes have fixed labels. Only group
                        // nodes below them can be renamed in place.
                        if (e.Node.Text.Equals(ControlsResources.String_CoordSystem) ||
                            e.Node.Text.Equals(ControlsResources.String_NoneEarth) ||
                            e.Node.Text.Equals(ControlsResources.String_GeoCoordSys) ||
                            e.Node.Text.Equals(ControlsResources.String_PrjCoorSys))
                        {
                            m_treeView.LabelEdit = false;
                        }
                        else
                        {
                            m_treeView.LabelEdit = true;
                        }

                        // Select-all and invert selection are disabled on the root and non-earth
                        // nodes and enabled on every other ordinary node.
                        if (e.Node.Text.Equals(ControlsResources.String_CoordSystem) || e.Node.Text.Equals(ControlsResources.String_NoneEarth))
                        {
                            m_toolStripMenuItemSelectAll.Enabled = false;
                            m_toolStripMenuItemSelectReve.Enabled = false;
                        }
                        else
                        {
                            m_toolStripMenuItemSelectAll.Enabled = true;
                            m_toolStripMenuItemSelectReve.Enabled = true;
                        }
                        // The search text is cleared before the list is rebuilt for the new node,
                        // so the previous node's filter does not carry over.
                        m_toolStripTextBoxSearch.Text = string.Empty;
                        if (m_treeView.SelectedNode != e.Node)
                        {
                            // The flag is raised before SelectNewTreeNode rebuilds m_listViewItems
                            // for the clicked node. It is skipped when the node is already
                            // selected.
                            m_bReSelect = true;
                            SelectNewTreeNode(e.Node, false);
                        }

                        // m_bEnable records whether any rows are still selected after the refill.
                        // SelectIndexChanged then tells subscribers that the choice may have
                        // changed.
                        if (m_listView.SelectedIndices.Count > 0)
                        {
                            m_bEnable = true;
                        }
                        else
                        {
                            m_bEnable = false;
                        }

                        if (SelectIndexChanged != null)
                        {
                            SelectIndexChanged(this, new System.EventArgs());
                        }
                    }
                }
            }
            catch
            { }
        }

        private void m_treeView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click does not change the tree's SelectedNode, so the node under the
                // pointer is found by hit-testing the mouse coordinates. Clicks on empty space
                // give null and are ignored.
                TreeNode node = m_treeView.GetNodeAt(e.X, e.Y);
                if (e.Button == MouseButtons.Right && node != null)
                {
                    if (node.Name.Length > 0 && node.Name.Equals(ControlsResources.String_Favorite))
                    {
                        m_treeViewfavorite_MouseUp(sender, e);
                    }
                    else if (node.Text.Equals(ControlsResources.String_GeoCoordSys) || node.Text.Equals(ControlsResources.String_PrjCoorSys))
                    {
                        m_treetoolStripMenuItem.Visible = false;
                        m_treetoolStripSeparator.Visible = false;
                        m_ToolStripMenuItemCreateGroup.Visible = true;
                    }

                    // Any right click on a node marks the menu as coming from the tree, so Create,
                    // Rename and Create Group then act on m_CurNode.
                    m_bFromListView = false;
                }
            }
            catch
            { }
        }

        private void m_ToolStripMenuItemCreateGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // When the Favorite node is selected, the favorites folder command handles the
                // request instead.
                if (m_treeView.SelectedNode.Name == ControlsResources.String_Favorite)
                {
                    m_ToolStripMenuItemNewFolder_Click(sender, e);
                }
                else
                {
                    TreeNode treeNode = null;
                    string groupName = CoreResources.String_NewFolder;
                    Dictionary<string, ProjectionParamsArry> dictionary = null;

                    // The target dictionary is chosen from m_CurNode's text. Any node other than
                    // the geographic category is treated as projected.
                    if (m_CurNode.Text == ControlsResources.String_GeoCoordSys)
                    {
                        // GetValidGroupname adjusts groupName, which starts from the localized
                        // new-folder text, until it is not already a key. The new group is
                        // registered with an empty definition dictionary.
                        GetValidGroupname(m_geoDictionary, ref groupName, 0);
                        dictionary = new Dictionary<string, ProjectionParamsArry>();
                        m_geoDictionary.Add(groupName, dictionary);
                    }
                    else
                    {
                        GetValidGroupname(m_prjDictionary, ref groupName, 0);
                        dictionary = new Dictionary<string, ProjectionParamsArry>();
                        m_prjDictionary.Add(groupName, dictionary);
                    }

                    ListViewItem listViewItem = null;

                    // A list row is added only when the category receiving the group is the node
                    // currently displayed. Its type and group columns are left empty.
                    if (m_treeView.SelectedNode == m_CurNode)
                    {
                        listViewItem = new ListViewItem(groupName, (int)ProjectionImageIndex.GroupImage);
                        listViewItem.SubItems.Add("");
                        listViewItem.SubItems.Add("");

                        m_listViewItems.Add(listViewItem);
                        // In virtual mode the list reads rows by index, so VirtualListSize must
                        // follow the count of m_listViewItems. The view is then repainted and
                        // scrolled to the new last row.
                        m_listView.VirtualListSize = m_listViewItems.Count;
                        m_listView.Invalidate();
                        m_listView.EnsureVisible(m_listViewItems.Count - 1);
                    }

                    treeNode = new TreeNode();
                    treeNode.Text = groupName;
                    // The group node's Tag records its category's text.
                    treeNode.Tag = m_CurNode.Text;
                    treeNode.ImageIndex = (int)ProjectionImageIndex.GroupImage;
                    treeNode.SelectedImageIndex = (int)ProjectionImageIndex.GroupImage;
                    treeNode.ContextMenuStrip = m_contextMenuStripItemsTreeView;
                    m_CurNode.Nodes.Add(treeNode);
                    m_NewNode = treeNode;
                    // Started from the tree, the new node is selected, its empty list is shown,
                    // the category is expanded and tree label editing is enabled. Started from the
                    // list, only list label editing is enabled. m_NewNode is cleared in both
                    // cases.
                    if (!m_bFromListView)
                    {
                        m_treeView.SelectedNode = treeNode;
                        SelectNewTreeNode(treeNode, false);
                        m_CurNode.Expand();

                        m_NewNode.TreeView.LabelEdit = true;
                        m_NewNode = null;
                    }
                    else
                    {
                        m_listView.LabelEdit = true;
                        m_NewNode = null;
                    }
                }
            }
            catch
            { }
        }

        ///实现投影信息的复制
        private void m_ToolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Both clipboard lists are cleared first, so each copy replaces the previous one.
                m_listCurNode.Clear();
                m_listCurItemsSelected.Clear();
                // With the tree focused, the copy source is the right-clicked node m_CurNode.
                if (m_treeView.Focused)
                {
                    m_CopyNode = m_CurNode;
                    m_listCurNode.Add(m_CurNode);
                }
                if (m_listView.Focused)
                {
                    TreeNode curTreeNode = null;

                    // With the list focused, each selected row is mapped to the child of the
                    // displayed node that has the same text. Rows with no matching node, such as
                    // definitions, are skipped, so only group nodes are collected.
                    for (int i = 0; i < m_listView.SelectedIndices.Count; i++)
                    {
                        curTreeNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, m_listViewItems[m_listView.SelectedIndices[i]].Text);
                        if (!ReferenceEquals(curTreeNode, null))
                        {
                            m_listCurNode.Add(curTreeNode);
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 返回复制分组的地理坐标系(投影坐标系)的集合
        /// </summary>
        /// <returns>地理坐标系(投影坐标系)分组的集合</returns>
        private Dictionary<string, ProjectionParamsArry> GetCopyGroupCoorSys(TreeNode copyNode)
        {
            Dictionary<string, ProjectionParamsArry> dictionary = null;
            try
            {
                // The category is taken from the copied node's parent. The result is null when the
                // parent is neither category, when the group key is missing, or when the node has
                // no parent, because the exception is caught.
                if (copyNode.Parent.Text == ControlsResources.String_GeoCoordSys)
                {
                    dictionary = m_geoDictionary[copyNode.Text];
                }
                if (copyNode.Parent.Text == ControlsResources.String_PrjCoorSys)
                {
                    dictionary = m_prjDictionary[copyNode.Text];
                }
            }
            catch { }
            return dictionary;
        }

        ///// <summary>
        ///// 创建具体的地理坐标系
        ///// </summary>
        private void CreateGeoCoorSys(TreeNode treeNode)
        {
            try
            {
                // The new definition is placed in the group named by treeNode. It starts as an
                // empty parameter set called "NewCreate".
                ProjectionParamsArry projectionParams = new ProjectionParamsArry();
                projectionParams.GroupCaption = treeNode.Text;
                Dictionary<string, ProjectionParamsArry> coorSysDictionary = m_geoDictionary[projectionParams.GroupCaption];

                string validName = "NewCreate";
                // With one system row selected, its definition becomes the template: SubItems[2] is the
                // row's group column, which finds the source entry even when it lives in another
                // group.
                if (m_listView.SelectedIndices.Count == 1)
                {
                    ListViewItem curListViewItem = m_listViewItems[m_listView.SelectedIndices[0]];
                    if (!ReferenceEquals(curListViewItem, null) && curListViewItem.ImageIndex != (int)ProjectionImageIndex.GroupImage)
                    {
                        validName = m_listViewItems[m_listView.SelectedIndices[0]].Text;
                        string oldGroup = curListViewItem.SubItems[2].Text;
                        projectionParams = new ProjectionParamsArry(m_geoDictionary[oldGroup][validName]);
                    }
                }
                // The starting name is made unique inside the target group before the dialog
                // opens.
                GetValidCoordSysname(coorSysDictionary, ref validName, 0);
                projectionParams.CoorSysCaption = validName;
                // All three fields are overwritten, including on a copied template: the type codes
                // become -1 and the geographic type name follows the caption.
                projectionParams.CoorSysTypeCode = -1;
                projectionParams.GeoTypeCode = -1;
                projectionParams.GeoTypeName = validName;

                // The dialog edits projectionParams in place. After OK, the possibly changed
                // GeoTypeName is checked again for uniqueness in the group, and the caption is set
                // to that checked name.
                _FormGeoCoordinateSystem formGeoCoordinateSystem = new _FormGeoCoordinateSystem(m_geoDictionary, projectionParams);

                if (formGeoCoordinateSystem.ShowDialog() == DialogResult.OK)
                {
                    validName = projectionParams.GeoTypeName;
                    GetValidCoordSysname(coorSysDictionary, ref validName, 0);
                    if (!validName.Equals(projectionParams.GeoTypeName))
                    {
                        projectionParams.GeoTypeName = validName;
                    }
                    projectionParams.CoorSysCaption = validName;
                    // This adds the definition to the group's dictionary and, when the group is
                    // displayed, a list row. The XML file then receives the definition under the
                    // geographic definitions element.
                    CreateParamsArryDictionary(treeNode, coorSysDictionary, projectionParams, (int)ProjectionImageIndex.GeoCoordSysImage);
                    _ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", projectionParams, m_strFileFullName);
                }
            }
            catch (System.Exception exception)
            {
                // Unlike the other handlers here, failures are reported as a stack trace in the
                // application's output window.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建每个节点的对象
        /// </summary>
        /// <param name="coorSysDictionary"></param>
        /// <param name="paramsArry"></param>
        private void CreateParamsArryDictionary(TreeNode treeNode, Dictionary<string, ProjectionParamsArry> coorSysDictionary, ProjectionParamsArry paramsArry, int imageIndex)
        {
            try
            {
                // When the caption is already a key, the dictionary and the list are left
                // unchanged.
                if (!coorSysDictionary.ContainsKey(paramsArry.CoorSysCaption))
                {
                    coorSysDictionary.Add(paramsArry.CoorSysCaption, paramsArry);
                    // A row is added only when treeNode is the node being displayed. Its columns
                    // are the caption, the category label chosen by the image index, and the group
                    // name; the create methods later read that group name as SubItems[2].
                    if (treeNode == m_treeView.SelectedNode)
                    {
                        ListViewItem listViewItem = new ListViewItem(paramsArry.CoorSysCaption, imageIndex);
                        if (imageIndex == (int)ProjectionImageIndex.GeoCoordSysImage)
                        {
                            listViewItem.SubItems.Add(ControlsResources.String_GeoCoordSys);
                        }
                        if (imageIndex == (int)ProjectionImageIndex.PrjCoordSysImage)
                        {
                            listViewItem.SubItems.Add(ControlsResources.String_PrjCoorSys);
                        }

                        listViewItem.SubItems.Add(paramsArry.GroupCaption);
                        m_listViewItems.Add(listViewItem);
                        m_listView.VirtualListSize = m_listViewItems.Count;
                        m_listView.Invalidate();
                        listViewItem.EnsureVisible();
                    }
                }
            }
            catch
            { }
        }

        ///// <summary>
        ///// 创建具体的投影坐标系
        ///// </summary>
        private void CreatePrjCoorSys(TreeNode treeNode)
        {
            try
            {
                // The structure mirrors CreateGeoCoorSys but works on the projected dictionaries.
                // A copied template row is looked up in m_prjDictionary through the row's group
                // column.
                ProjectionParamsArry projectionParams = new ProjectionParamsArry();
                projectionParams.GroupCaption = treeNode.Text;
                Dictionary<string, ProjectionParamsArry> coorSysDictionary = m_prjDictionary[projectionParams.GroupCaption];

                string validName = "NewCreate";
                if (m_listView.SelectedIndices.Count == 1)
                {
                    ListViewItem curListViewItem = m_listViewItems[m_listView.SelectedIndices[0]];
                    if (!ReferenceEquals(curListViewItem, null) && curListViewItem.ImageIndex != (int)ProjectionImageIndex.GroupImage)
                    {
                        validName = m_listViewItems[m_listView.SelectedIndices[0]].Text;
                        string oldGroup = curListViewItem.SubItems[2].Text;
                        projectionParams = new ProjectionParamsArry(m_prjDictionary[oldGroup][validName]);
                    }
                }

                GetValidCoordSysname(coorSysDictionary, ref validName, 0);
                projectionParams.CoorSysCaption = validName;
                // The geographic type name is reset to "UserDefined" even when a template was
                // copied. The dialog is given m_geoDictionary together with the parameters it
                // edits.
                projectionParams.GeoTypeName = "UserDefined";
                _FormUserDefineCoordinateSystem formUserDefineCoordinateSystem = new _FormUserDefineCoordinateSystem(m_geoDictionary, projectionParams);

                if (formUserDefineCoordinateSystem.ShowDialog() == DialogResult.OK)
                {
                    // The caption typed in the dialog may collide with an existing definition, so
                    // it is made unique again before saving.
                    validName = projectionParams.CoorSysCaption;
                    GetValidCoordSysname(coorSysDictionary, ref validName, 0);
                    if (!validName.Equals(projectionParams.CoorSysCaption))
                    {
                        projectionParams.CoorSysCaption = validName;
                    }
                    CreateParamsArryDictionary(treeNode, coorSysDictionary, projectionParams, (int)ProjectionImageIndex.PrjCoordSysImage);
                    _ProjectionLoad.AddProjectionToXml("sml:PJCoordSysDefines", projectionParams, m_strFileFullName);

                    // A GeoTypeCode of -1 after the dialog causes the geographic part to be stored
                    // as well, as its own geographic definition in the "UserDefine" group. Its
                    // caption is taken from GeoTypeName.
                    if (projectionParams.GeoTypeCode == -1)
                    {
                        ProjectionParamsArry paramsArry = new ProjectionParamsArry(projectionParams);
                        paramsArry.GroupCaption = "UserDefine";
                        paramsArry.CoorSysCaption = projectionParams.GeoTypeName;
                        paramsArry.CoorSysTypeCode = projectionParams.GeoTypeCode;

                        string strName = paramsArry.CoorSysCaption;
                        // When "UserDefine" already exists, the caption is made unique within it,
                        // and GeoTypeName is renamed to match. The definition is added only after
                        // that, so Add cannot meet a duplicate key.
                        if (m_geoDictionary.ContainsKey("UserDefine"))
                        {
                            GetValidCoordSysname(m_geoDictionary["UserDefine"], ref strName, 0);
                            if (!strName.Equals(paramsArry.CoorSysCaption))
                            {
                                paramsArry.CoorSysCaption = strName;
                                paramsArry.GeoTypeName = strName;
                            }
                            m_geoDictionary["UserDefine"].Add(paramsArry.CoorSysCaption, paramsArry);
                        }
                        else
                        {
                            // When "UserDefine" is missing, a group node is created under the
                            // geographic category and a new dictionary holding just this
                            // definition is registered under paramsArry.GroupCaption, which is
                            // "UserDefine".
                            TreeNode itemGeo = GetCurrentTreeNodeByName(m_treeView.Nodes[0], ControlsResources.String_GeoCoordSys);
                            TreeNode childTreeNode = new TreeNode();
                            childTreeNode.ImageIndex = (int)ProjectionImageIndex.GroupImage;
                            childTreeNode.SelectedImageIndex = (int)ProjectionImageIndex.GroupImage;
                            childTreeNode.Text = "UserDefine";
                            itemGeo.Nodes.Add(childTreeNode);

                            Dictionary<string, ProjectionParamsArry> dictionary = new Dictionary<string, ProjectionParamsArry>();
                            dictionary.Add(paramsArry.CoorSysCaption, paramsArry);
                            m_geoDictionary.Add(paramsArry.GroupCaption, dictionary);
                        }
                        // The projected definition was written before this call. This call writes
                        // the derived geographic definition under the geographic element.
                        _ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", paramsArry, m_strFileFullName);
                    }
                }
            }
            catch
            { }
        }

        ///// <summary>
        ///// 获取对应选中节点的分组名
        ///// </summary>
        private Dictionary<string, ProjectionParamsArry> GetCoorSysDictionary()
        {
            Dictionary<string, ProjectionParamsArry> dictionary = null;
            try
            {
                // This returns the dictionary of the selected group and sets m_nType to 0 for
                // geographic or 1 for projected. A root or category node without a group parent
                // returns null and leaves m_nType unchanged.
                if (!ReferenceEquals(m_treeView.SelectedNode.Parent, null))
                {
                    if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_GeoCoordSys)
                    {
                        dictionary = m_geoDictionary[m_treeView.SelectedNode.Text];
                        m_nType = 0;
                    }
                    if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_PrjCoorSys)
                    {
                        dictionary = m_prjDictionary[m_treeView.SelectedNode.Text];
                        m_nType = 1;
                    }
                }
            }
            catch
            {
            }
            return dictionary;
        }

        private void m_ToolStripMenuItemCreate_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode treeNode = null;
                // From the list, the target is the child of the displayed node that matches the
                // first selected row's text; from the tree it is m_CurNode. The category of the
                // node's parent then picks the geographic or the projected dialog, and a null
                // target creates nothing.
                if (m_bFromListView)
                {
                    treeNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, m_listViewItems[m_listView.SelectedIndices[0]].Text);
                }
                else
                {
                    treeNode = m_CurNode;
                }
                if (!ReferenceEquals(treeNode, null))
                {
                    if (treeNode.Parent.Text == ControlsResources.String_GeoCoordSys)
                    {
                        CreateGeoCoorSys(treeNode);
                    }
                    if (treeNode.Parent.Text == ControlsResources.String_PrjCoorSys)
                    {
                        CreatePrjCoorSys(treeNode);
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 删除列表框中地理(投影)坐标系分组下地理(投影)坐标系
        /// </summary>

        private void DelFullGroupCoorSysFromListView()
        {
            try
            {
                // Runs only after the user confirms with Yes. The list must be showing a category
                // node, so that each selected row is a whole group.
                if (GetDialogResult() == DialogResult.Yes)
                {
                    string captionTag = string.Empty;
                    TreeNode curNode = null;
                    string key = string.Empty;
                    Dictionary<string, Dictionary<string, ProjectionParamsArry>> coorSysDic = new Dictionary<string, Dictionary<string, ProjectionParamsArry>>();
                    // Selected indices are walked from last to first, so removing a higher row
                    // from m_listViewItems never shifts the position of a lower row that is still
                    // to be read.
                    for (int i = m_listView.SelectedIndices.Count - 1; i >= 0; i--)
                    {
                        key = m_listViewItems[m_listView.SelectedIndices[i]].Text;
                        // The category test picks both the dictionary and the XML caption tag that
                        // identify entries in that category.
                        if (m_treeView.SelectedNode.Text == ControlsResources.String_GeoCoordSys)
                        {
                            coorSysDic = m_geoDictionary;
                            captionTag = "sml:PJGeoCoordSysCaption";
                        }
                        if (m_treeView.SelectedNode.Text == ControlsResources.String_PrjCoorSys)
                        {
                            coorSysDic = m_prjDictionary;
                            captionTag = "sml:PJCoordSysCaption";
                        }

                        //移除树的子节点
                        curNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, m_listViewItems[m_listView.SelectedIndices[i]].Text);
                        curNode.Remove();

                        //从自定义xml中移除节点
                        Dictionary<string, ProjectionParamsArry> dictionary = coorSysDic[key];
                        foreach (KeyValuePair<string, ProjectionParamsArry> pair in dictionary)
                        {
                            _ProjectionLoad.DeleteProjectionFromXml(captionTag, key, pair.Key);
                        }
                        _ProjectionLoad.SaveXml(m_strFileFullName);

                        //移除集合中对象
                        coorSysDic.Remove(key);
                        {
                            ListViewItem listViewItem = m_listViewItems[m_listView.SelectedIndices[i]];
                            m_listViewItems.Remove(listViewItem);
                            m_listView.VirtualListSize = m_listViewItems.Count;
                        }
                    }
                    m_listView.Invalidate();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 删除树中某一分组
        /// </summary>
        private void DelFullGroupCoorSysFromTreeView()
        {
            try
            {
                // Deletes the group m_CurNode after a Yes confirmation. Its parent's text picks
                // the dictionary and the XML caption tag.
                if (GetDialogResult() == DialogResult.Yes)
                {
                    string captionTag = string.Empty;
                    TreeNode curNode = null;
                    string key = string.Empty;
                    Dictionary<string, Dictionary<string, ProjectionParamsArry>> coorSysDic = new Dictionary<string, Dictionary<string, ProjectionParamsArry>>();

                    curNode = m_CurNode;
                    key = curNode.Text;
                    if (curNode.Parent.Text == ControlsResources.String_GeoCoordSys)
                    {
                        captionTag = "sml:PJGeoCoordSysCaption";
                        coorSysDic = m_geoDictionary;
                    }
                    if (curNode.Parent.Text == ControlsResources.String_PrjCoorSys)
                    {
                        captionTag = "sml:PJCoordSysCaption";
                        coorSysDic = m_prjDictionary;
                    }

                    // When the group's category is displayed, the first row whose text equals the
                    // group name is removed, and the virtual size is updated.
                    if (m_CurNode.Parent == m_treeView.SelectedNode)
                    {
                        for (int i = 0; i < m_listViewItems.Count; i++)
                        {
                            if (m_listViewItems[i].Text.Equals(curNode.Text))
                            {
                                m_listViewItems.RemoveAt(i);
                                m_listView.VirtualListSize = m_listViewItems.Count;
                                m_listView.Invalidate();
                                break;
                            }
                        }
                    }

                    // When the group itself is displayed, its definition rows and the description
                    // are cleared.
                    if (m_CurNode == m_treeView.SelectedNode)
                    {
                        m_listViewItems.Clear();
                        m_textBoxDescription.Text = string.Empty;
                    }
                    //从自定义xml中移除节点
                    Dictionary<string, ProjectionParamsArry> dictionary = coorSysDic[key];
                    foreach (KeyValuePair<string, ProjectionParamsArry> pair in dictionary)
                    {
                        _ProjectionLoad.DeleteProjectionFromXml(captionTag, key, pair.Key);
                    }

                    _ProjectionLoad.SaveXml(m_strFileFullName);
                    //移除集合中对象
                    coorSysDic.Remove(key);
                    // The parent is selected and redisplayed before the node is removed, because
                    // after Remove the node's Parent would no longer lead to the category.
                    SelectNewTreeNode(m_CurNode.Parent, false);
                    curNode.Remove();
                }
            }
            catch
            { }
        }

        ////删除列表框中投影分组下投影信息
        private void m_ToolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The list path needs both a selection and list focus. Otherwise the tree must be
                // focused, and the group under m_CurNode is deleted; with neither focused, nothing
                // is deleted.
                if (m_listView.SelectedIndices.Count > 0 && m_listView.Focused)
                {
                    DelFullGroupCoorSysFromListView();
                }
                else if (m_treeView.Focused)
                {
                    DelFullGroupCoorSysFromTreeView();
                }
                // The file is saved again after either path, or after neither.
                _ProjectionLoad.SaveXml(m_strFileFullName);
            }
            catch
            { }
        }

        // 重命名
        private void m_ToolStripMenuItemRenameSys_Click(object sender, EventArgs e)
        {
            try
            {
                // Label editing has to be switched on before BeginEdit, because editing a label is
                // refused while LabelEdit is false. From the list, only the first selected row is
                // edited.
                if (m_bFromListView)
                {
                    m_listView.LabelEdit = true;
                    m_listViewItems[m_listView.SelectedIndices[0]].BeginEdit();
                }
                else
                {
                    m_treeView.LabelEdit = true;
                    m_CurNode.BeginEdit();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 重命名时刷新描述信息和示例图显示
        /// </summary>
        private void RefreshDescriptionAndSketchMap(string strCoordSysType, string strGroupName, string strName)
        {
            try
            {
                // The description is rebuilt from the first selected row's coordinate system and
                // shown under strName, the new name. With no selection or no system found, nothing
                // changes.
                if (m_listView.SelectedIndices.Count > 0)
                {
                    PrjCoordSys prjCoordSys = GetSelectedPrjCoordSys(m_listViewItems[m_listView.SelectedIndices[0]]);
                    if (!ReferenceEquals(prjCoordSys, null))
                    {
                        ShowProjectionInformation(prjCoordSys, strName);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 列表框中选中地理总坐标系/投影坐标系下投影信息进行重命名
        /// </summary>
        /// <param name="e"></param>
        private void ListViewReNameCoorSysSelected(LabelEditEventArgs e)
        {
            try
            {
                ProjectionParamsArry paramsArry = null;
                // The old text is captured before anything is renamed, because the XML entry is
                // found by this old caption.
                string oldLabel = m_listViewItems[m_listView.SelectedIndices[0]].Text;

                // An empty new label changes nothing.
                if (e.Label.Length > 0)
                {
                    // The definition is found in the displayed group's dictionary by the row's old
                    // text. It is renamed only when the new caption is free in that group;
                    // otherwise CancelEdit restores the old row text.
                    if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_GeoCoordSys)
                    {
                        paramsArry = m_geoDictionary[m_treeView.SelectedNode.Text][m_listViewItems[m_listView.SelectedIndices[0]].Text];
                        if (!m_geoDictionary[m_treeView.SelectedNode.Text].ContainsKey(e.Label))
                        {
                            paramsArry.CoorSysCaption = e.Label;
                            paramsArry.GeoTypeName = e.Label;
                            // The same object is added under the new key before the old key is
                            // removed. For example, renaming "A" to "B" in group "G" leaves G with
                            // B mapped to the object that was under A.
                            m_geoDictionary[m_treeView.SelectedNode.Text].Add(e.Label, paramsArry);

                            m_geoDictionary[m_treeView.SelectedNode.Text].Remove(m_listViewItems[m_listView.SelectedIndices[0]].Text);
                            // Geographic definitions are renamed in the XML by deleting the old
                            // entry and writing the renamed definition again.
                            _ProjectionLoad.DeleteProjectionFromXml("sml:PJGeoCoordSysCaption", m_treeView.SelectedNode.Text, oldLabel);

                            _ProjectionLoad.AddProjectionToXml("sml:PJGeoCoordSysDefines", paramsArry, m_strFileFullName);
                            // The row text is changed only after the dictionary and the XML agree.
                            m_listViewItems[m_listView.SelectedIndices[0]].Text = e.Label;
                            RefreshDescriptionAndSketchMap(ControlsResources.String_GeoCoordSys, m_treeView.SelectedNode.Text, e.Label);
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                    if (m_treeView.SelectedNode.Parent.Text == ControlsResources.String_PrjCoorSys)
                    {
                        paramsArry = m_prjDictionary[m_treeView.SelectedNode.Text][m_listViewItems[m_listView.SelectedIndices[0]].Text];
                        // For projected definitions only the caption changes; GeoTypeName is left
                        // alone. The XML entry is renamed in place and then saved.
                        if (!m_prjDictionary[m_treeView.SelectedNode.Text].ContainsKey(e.Label))
                        {
                            paramsArry.CoorSysCaption = e.Label;
                            m_prjDictionary[m_treeView.SelectedNode.Text].Add(e.Label, paramsArry);
                            m_prjDictionary[m_treeView.SelectedNode.Text].Remove(m_listViewItems[m_listView.SelectedIndices[0]].Text);

                            _ProjectionLoad.ModifiedCoorSysNameToXml("sml:PJCoordSysCaption", m_treeView.SelectedNode.Text, oldLabel, e.Label);
                            _ProjectionLoad.SaveXml(m_strFileFullName);
                            m_listViewItems[m_listView.SelectedIndices[0]].Text = e.Label;
                            RefreshDescriptionAndSketchMap(ControlsResources.String_PrjCoorSys, m_treeView.SelectedNode.Text, e.Label);
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 列表框中选中地理总坐标系/投影坐标系下分组进行重命名
        /// </summary>
        /// <param name="e"></param>

        private void ListViewReNameCoorSysGroupSelected(LabelEditEventArgs e)
        {
            try
            {
                // Group rows are shown only when a category node is displayed. The old group name,
                // taken from the first selected row, is the key that gets replaced.
                string oldLabel = m_listViewItems[m_listView.SelectedIndices[0]].Text;

                if (m_treeView.SelectedNode.Text == ControlsResources.String_GeoCoordSys)
                {
                    Dictionary<string, ProjectionParamsArry> dictionary = m_geoDictionary[oldLabel];
                    // A name already used by another geographic group cancels the edit. Otherwise
                    // every definition's GroupCaption is moved to the new name and the dictionary
                    // is re-keyed.
                    if (!m_geoDictionary.ContainsKey(e.Label))
                    {
                        foreach (KeyValuePair<string, ProjectionParamsArry> pair in dictionary)
                        {
                            dictionary[pair.Key].GroupCaption = e.Label;
                        }
                        m_geoDictionary.Add(e.Label, dictionary);
                        m_geoDictionary.Remove(oldLabel);

                        // The group's tree node is located by its old text and retitled. The group
                        // caption in the XML is renamed and the file saved.
                        TreeNode curTreeNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, oldLabel);
                        curTreeNode.Text = e.Label;

                        _ProjectionLoad.ModifiedGroupNameToXml("sml:PJGeoGroupCaption", oldLabel, e.Label);
                        _ProjectionLoad.SaveXml(m_strFileFullName);
                    }
                    else
                    {
                        e.CancelEdit = true;
                    }
                    // List label editing is switched off after success or cancel, so another
                    // in-place edit needs the rename command to enable it again.
                    m_listView.LabelEdit = false;
                }
                if (m_treeView.SelectedNode.Text == ControlsResources.String_PrjCoorSys)
                {
                    Dictionary<string, ProjectionParamsArry> dictionary = m_prjDictionary[oldLabel];
                    // The projected branch applies the same uniqueness check, re-keying, tree
                    // update and XML rename, using the projected group caption tag.
                    if (!m_prjDictionary.ContainsKey(e.Label))
                    {
                        foreach (KeyValuePair<string, ProjectionParamsArry> pair in dictionary)
                        {
                            dictionary[pair.Key].GroupCaption = e.Label;
                        }

                        m_prjDictionary.Add(e.Label, dictionary);
                        m_prjDictionary.Remove(oldLabel);

                        TreeNode curTreeNode = GetCurrentTreeNodeByName(m_treeView.SelectedNode, oldLabel);
                        curTreeNode.Text = e.Label;

                        _ProjectionLoad.ModifiedGroupNameToXml("sml:PJGroupCaption", oldLabel, e.Label);
                        _ProjectionLoad.SaveXml(m_strFileFullName);
                    }
                    else
                    {
                        e.CancelEdit = true;
                    }
                    m_listView.LabelEdit = false;
                }
            }
            catch
            { }
        }
    }
}
