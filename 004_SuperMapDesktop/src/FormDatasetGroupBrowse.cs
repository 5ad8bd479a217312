/*
 * Lets the user pick dataset groups from a datasource in the active workspace. A workspace tree on
 * the left is cut down to datasource nodes; loading the form or clicking a datasource sets
 * m_strDatasource and calls ReFillListView. ReFillListView looks that datasource up and hands its
 * root group to FillListView. FillListView lists the child groups that pass the chart type filter
 * and have a non-zero compilation scale, tags each item with its DatasetGroup, and reapplies the
 * view mode held in showType. List selection and double-clicks keep m_selectedGroups current, and
 * closing with DialogResult.OK leaves the caller to read SelectedGroups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Drawing.Drawing2D;
using SuperMap.Chart;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class FormDatasetGroupBrowse : UIForm
    {
        /// <summary>
        /// Built in the constructor from the active workspace. Its maps, layouts, scenes and
        /// resources nodes are removed and each datasource node's children are cleared, so only
        /// datasource nodes are left to click.
        /// </summary>
        private SuperMap.UI.WorkspaceTree m_workspaceTree;
        /// <summary>
        /// 16-pixel icons for the Details, SmallIcon and List views. Its single image is stored
        /// under the dataset group string, and FillListView refers to the image by that key.
        /// </summary>
        private ImageList m_DatasetimageList;
        /// <summary>
        /// 32-pixel counterpart of m_DatasetimageList, used by the LargeIcon and Tile views. It
        /// holds the same single image under the same key.
        /// </summary>
        private ImageList m_imageListDataset32;
        /// <summary>
        /// The groups the caller reads after OK. Each list selection change rebuilds it. A
        /// double-click on a group without children leaves exactly that one group in it.
        /// </summary>
        private List<DatasetGroup> m_selectedGroups;
        /// <summary>
        /// Icons for the type combo box, drawn by item index in DatasetTypeComboBox_DrawItem. Index
        /// 0 pairs with the only item that FillDatasetTypeComboBox adds.
        /// </summary>
        ImageList m_imageList = new ImageList();
        /// <summary>
        /// Chart group types that FillListView accepts; a child group whose type is not in this
        /// list is not shown. SetDefaultFilterTypes fills it with the S57 and S57 edit types.
        /// </summary>
        private List<ChartDatasetGroupType> m_chartDatasetGroupTypes = new List<ChartDatasetGroupType>();
        /// <summary>
        /// Returns the field itself, so the caller sees the live list, and later selection changes
        /// alter what it holds.
        /// </summary>
        public List<DatasetGroup> SelectedGroups
        {
            get
            {
                return m_selectedGroups;
            }
        }
        /// <summary>
        /// The getter returns a new array each time, so editing that array leaves the filter
        /// unchanged. The setter replaces the whole filter, and null restores the two defaults. The
        /// filter is read only when FillListView runs, so a change shows up on the next fill.
        /// </summary>
        public ChartDatasetGroupType[] ChartDatasetGroupTypes
        {
            get
            {
                return this.m_chartDatasetGroupTypes.ToArray();
            }
            set
            {
                if (value != null)
                {
                    this.m_chartDatasetGroupTypes.Clear();
                    this.m_chartDatasetGroupTypes.AddRange(value);
                }
                else
                {
                    this.SetDefaultFilterTypes();
                }

            }

        }

        /// <summary>
        /// View mode code reapplied by FillListView after every fill: 0 LargeIcon, 1 Details, 2
        /// SmallIcon, 3 List, 4 Tile. It starts at 1, matching the Details view.
        /// </summary>
        int showType = 1;
        /// <summary>
        /// Name of the datasource being shown. ReFillListView uses it as the key into
        /// Workspace.Datasources, and a tree click on a node with the same text does no refill.
        /// </summary>
        string m_strDatasource = string.Empty;
        public FormDatasetGroupBrowse()
        {
            try
            {
                // Must run first, because every later step sets properties on controls the
                // designer creates.
                InitializeComponent();

                m_DatasetimageList = new ImageList();
                m_imageListDataset32 = new ImageList();

                m_DatasetimageList.ImageSize = new Size(16, 16);
                m_imageListDataset32.ImageSize = new Size(32, 32);
                m_selectedGroups = new List<DatasetGroup>();
                // Set here so that a caller who never assigns ChartDatasetGroupTypes still gets
                // the S57 group types.
                this.SetDefaultFilterTypes();

                // The image keys have to exist before FillListView adds items that refer to them.
                FillListViewImageList();
                m_listView.Columns.Add(SuperMap.Desktop.Properties.CoreResources.String_Name, 240, HorizontalAlignment.Left);
                m_listView.Columns.Add(SuperMap.Desktop.Properties.CoreResources.String_DataType, 100, HorizontalAlignment.Left);


                m_toolStripTextBoxSearch.IconDockStyle = DockStyle.Right;
                m_toolStripTextBoxSearch.ImageFile = CoreResources.Image_FindFiles;
                m_toolStripTextBoxSearch.DrawIconInTextBox();

                m_toolStripMenuItemDetail.Image = CoreResources.Image_arrange_Detail;

                m_toolStripMenuItemList.Image = CoreResources.Image_arrange_List;

                m_toolStripMenuItemLargeIcon.Image = CoreResources.Image_arrange_Large;

                m_toolStripMenuItemSmallIcon.Image = CoreResources.Image_arrange_Small;

                FillDatasetTypeComboBox();

                // Both image lists are attached at the start, so the view handlers only switch
                // View.
                this.m_listView.SmallImageList = m_DatasetimageList;
                this.m_listView.LargeImageList = this.m_imageListDataset32;

                // Any failure while building the tree is caught by the empty catch below, which
                // leaves the form without a tree and without its select button handlers.
                m_workspaceTree = new SuperMap.UI.WorkspaceTree(Application.ActiveApplication.Workspace);
                m_workspaceTree.MapsNode.Remove();
                m_workspaceTree.LayoutsNode.Remove();
                m_workspaceTree.ScenesNode.Remove();
                m_workspaceTree.ResourcesNode.Remove();
                // The children under each datasource are removed, so the tree never lists groups
                // or datasets; groups are chosen in the list view instead.
                foreach (TreeNode item in m_workspaceTree.DatasourcesNode.Nodes)
                {
                    WorkspaceTreeNodeBase nodeBase = item as WorkspaceTreeNodeBase;
                    if (nodeBase != null && nodeBase.NodeType == WorkspaceTreeNodeDataType.Datasource)
                    {
                        nodeBase.Nodes.Clear();
                    }
                }
                m_workspaceTree.Dock = DockStyle.Fill;
                m_workspaceTree.BorderStyle = BorderStyle.Fixed3D;
                m_workspaceTree.TabIndex = 0;
                // Hooked up in code because the tree is created here rather than by the designer.
                m_workspaceTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_workspaceTree_NodeMouseClick);

                this.m_panelWorkspaceTree.Controls.Add(m_workspaceTree);


                m_toolStripButtonSelectAll.Click += new System.EventHandler(m_toolStripMenuItemSelectAll_Click);
                m_toolStripButtonSelectReve.Click += new System.EventHandler(m_toolStripMenuItemSelectReve_Click);


            }
            catch
            {
            }
        }

        /// <summary>
        /// Reacts only to datasource nodes whose text differs from m_strDatasource. For example,
        /// clicking datasource "A" twice in a row refills the list once.
        /// </summary>
        private void m_workspaceTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                WorkspaceTreeNodeBase Node = e.Node as WorkspaceTreeNodeBase;
                if (Node != null && Node.NodeType == WorkspaceTreeNodeDataType.Datasource && !Node.Text.Equals(m_strDatasource))
                {
                    m_strDatasource = Node.Text;
                    ReFillListView();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The first datasource shown is the first active datasource's alias. Without one, it is
        /// the text of the tree's first top-level node, which is also selected. With neither, the
        /// list stays empty.
        /// </summary>
        private void FormDatasetGroupBrowse_Load(object sender, EventArgs e)
        {

            try
            {
                // Runs before the list is filled, so the localized texts replace the designer's
                // placeholder texts.
                ProcessUIString();
                if (Application.ActiveDatasources.Length > 0)
                {
                    Datasource datasource = Application.ActiveDatasources[0];
                    m_strDatasource = datasource.Alias;
                    ReFillListView();
                }
                else if (this.m_workspaceTree.Nodes.Count > 0)
                {
                    this.m_workspaceTree.SelectedNode = this.m_workspaceTree.Nodes[0];
                    m_strDatasource = this.m_workspaceTree.Nodes[0].Text;
                    ReFillListView();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears both lists, then adds one folder image to each under the dataset group key. The
        /// key has to match the key FillListView passes for each item, or items show no icon.
        /// </summary>
        private void FillListViewImageList()
        {
            try
            {
                m_DatasetimageList.Images.Clear();
                m_imageListDataset32.Images.Clear();

                m_DatasetimageList.Images.Add(ChartModuleResources.String_DatasetGroup, SuperMap.Desktop.UI.Properties.ControlsResources.Image_Folder16);
                m_imageListDataset32.Images.Add(ChartModuleResources.String_DatasetGroup, SuperMap.Desktop.UI.Properties.ControlsResources.Image_Folder32);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ProcessUIString()
        {
            try
            {
                this.Text = CoreResources.String_FormDatasetBrowse_FormText;
                this.m_btnCancel.Text = Resources.String_Button_Cancel;
                this.m_btnOk.Text = Resources.String_Button_OK;

                this.m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectReve.Text = Resources.String_ToolBar_SelectInverse;

                this.m_toolStripLabelDisplayMode.Text = CoreResources.String_FormDatasetBrowse_ToolStripLabelDisplayMode;
                this.m_toolStripLabelDisplayType.Text = CoreResources.String_FormDatasetBrowse_ToolStripLabelDisplayType;
                this.m_toolStripLabelPath.Text = CoreResources.String_FormDatasetBrowse_ToolStripLabelPath;
                this.m_toolStripMenuItemDetail.Text = Resources.String_ListView_Detail;
                this.m_toolStripMenuItemLargeIcon.Text = Resources.String_ListView_LargeIcon;
                this.m_toolStripMenuItemList.Text = Resources.String_ListView_List;
                this.m_toolStripMenuItemSmallIcon.Text = Resources.String_ListView_SmallIcon;

                this.m_toolStripTextBoxSearch.ToolTipText = CoreResources.String_FormDatasetBrowse_ToolTipSearch;


                this.m_toolStripButtonSelectAll.Image = SuperMap.Desktop.UI.Properties.ControlsResources.Image_SelectAll16;
                this.m_toolStripButtonSelectReve.Image = SuperMap.Desktop.UI.Properties.ControlsResources.Image_SelectInverse16;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Owner-draws one combo item: a white background, the icon at e.Index from m_imageList,
        /// and the text shifted right by the 16-pixel icon width and down 2 pixels. An index of -1,
        /// when there is no item, draws nothing. Both state branches produce the same output.
        /// </summary>
        private void DatasetTypeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                Rectangle rec = e.Bounds;
                Size ImageSize = this.m_DatasetimageList.ImageSize;

                if (e.Index >= 0)
                {
                    string itemText = this.m_toolStripComboBoxType.Items[e.Index].ToString();
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), rec);
                    if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                    {
                        m_imageList.Draw(e.Graphics, rec.Left, rec.Top, e.Index);
                        e.Graphics.DrawString(itemText, this.Font, new SolidBrush(Color.Black), rec.Left + ImageSize.Width, rec.Top + 2);
                        e.DrawFocusRectangle();
                    }
                    else
                    {
                        m_imageList.Draw(e.Graphics, rec.Left, rec.Top, e.Index);
                        e.Graphics.DrawString(itemText, this.Font, new SolidBrush(Color.Black), rec.Left + ImageSize.Width, rec.Top + 2);
                        e.DrawFocusRectangle();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// Offers a single type entry, dataset group. Selecting index 0 raises
        /// SelectedIndexChanged, and its handler does nothing.
        /// </summary>
        private void FillDatasetTypeComboBox()
        {
            try
            {
                this.m_toolStripComboBoxType.Items.Clear();
                this.m_imageList.Images.Clear();
                m_imageList.Images.Add(SuperMap.Desktop.UI.Properties.ControlsResources.Image_Folder16);
                this.m_toolStripComboBoxType.Items.Add((ChartModuleResources.String_DatasetGroup));

                this.m_toolStripComboBoxType.SelectedIndex = 0;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Each view mode handler sets View, attaches an image list, records the mode code in
        /// showType and checks only its own menu item. Together the four menu items act as one
        /// radio group.
        /// </summary>
        private void DetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_listView.View = View.Details;
                this.m_listView.SmallImageList = this.m_DatasetimageList;

                showType = 1;
                this.m_toolStripMenuItemDetail.Checked = true;
                this.m_toolStripMenuItemList.Checked = false;
                this.m_toolStripMenuItemLargeIcon.Checked = false;
                this.m_toolStripMenuItemSmallIcon.Checked = false;
            }
            catch
            {
            }
        }

        private void ListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_listView.View = View.List;
                this.m_listView.LargeImageList = this.m_imageListDataset32;

                showType = 3;
                this.m_toolStripMenuItemDetail.Checked = false;
                this.m_toolStripMenuItemList.Checked = true;
                this.m_toolStripMenuItemLargeIcon.Checked = false;
                this.m_toolStripMenuItemSmallIcon.Checked = false;
            }
            catch
            {
            }
        }

        private void LargeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_listView.View = View.LargeIcon;
                this.m_listView.LargeImageList = this.m_imageListDataset32;

                showType = 0;
                this.m_toolStripMenuItemDetail.Checked = false;
                this.m_toolStripMenuItemList.Checked = false;
                this.m_toolStripMenuItemLargeIcon.Checked = true;
                this.m_toolStripMenuItemSmallIcon.Checked = false;
            }
            catch
            {
            }
        }

        private void SmallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_listView.View = View.SmallIcon;
                this.m_listView.SmallImageList = this.m_DatasetimageList;

                showType = 2;
                this.m_toolStripMenuItemDetail.Checked = false;
                this.m_toolStripMenuItemList.Checked = false;
                this.m_toolStripMenuItemLargeIcon.Checked = false;
                this.m_toolStripMenuItemSmallIcon.Checked = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the list and looks only at the direct children of datasetGroup, not deeper
        /// levels. A child is listed only when its chart type is in the filter and Toolkit.IsZero
        /// rejects its CompilationScale. For example, with children of type S57 at scale 22000, S57
        /// at scale 0, and a type outside the filter, only the first child is listed. A null group
        /// leaves the list empty.
        /// </summary>
        private void FillListView(DatasetGroup datasetGroup, string strText)
        {
            try
            {
                this.m_listView.Items.Clear();
                if (datasetGroup != null)
                {
                    DatasetGroup childDatasetGroup = null;
                    ListViewItem item = null;
                    for (int i = 0; i < datasetGroup.ChildGroups.Count; i++)
                    {
                        childDatasetGroup = datasetGroup.ChildGroups[i];
                        if (this.m_chartDatasetGroupTypes.Contains(ChartDatasetGroup.GetChartDatasetGroupType(childDatasetGroup)))
                        {
                            // The ChartDatasetGroup wrapper is disposed as soon as its scale has
                            // been read; only the plain DatasetGroup is kept, in the item's Tag.
                            using (ChartDatasetGroup chartDatasetGroup = ChartDatasetGroup.CreateInstance(childDatasetGroup))
                            {
                                if (!Toolkit.IsZero(chartDatasetGroup.CompilationScale))
                                {
                                    // The second argument is an image key and must match the key
                                    // added in FillListViewImageList.
                                    item = new ListViewItem(childDatasetGroup.Name, ChartModuleResources.String_DatasetGroup);
                                    item.SubItems.Add(ChartModuleResources.String_DatasetGroup);
                                    item.Tag = childDatasetGroup;
                                    this.m_listView.Items.Add(item);
                                }
                            }
                        }
                    }
                }


                // The mode is reapplied after each fill, so the mode chosen from the menu carries
                // over into the new contents. A code outside 0 to 4 leaves View unchanged.
                switch (this.showType)
                {
                    case 0:
                        this.m_listView.View = View.LargeIcon;
                        this.m_listView.LargeImageList = this.m_imageListDataset32;
                        break;
                    case 1:
                        this.m_listView.View = View.Details;
                        this.m_listView.SmallImageList = this.m_DatasetimageList;
                        break;
                    case 2:
                        this.m_listView.View = View.SmallIcon;
                        this.m_listView.SmallImageList = this.m_DatasetimageList;
                        break;
                    case 3:
                        this.m_listView.View = View.List;
                        this.m_listView.SmallImageList = this.m_DatasetimageList;
                        break;
                    case 4:
                        this.m_listView.View = View.Tile;
                        this.m_listView.LargeImageList = this.m_imageListDataset32;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        private void ReFillListView()
        {
            try
            {
                // Looks the datasource up by name. When the lookup returns null, nothing is filled
                // and the list keeps its old contents.
                Datasource datasource = Application.ActiveApplication.Workspace.Datasources[m_strDatasource];
                if (datasource != null)
                {
                    FillListView(datasource.RootGroup, m_toolStripTextBoxSearch.Text);
                }
            }
            catch
            {
            }
        }

        private void m_toolStripComboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A double-clicked group with children drills down: the list is refilled with that group's
        /// children, using the same filter. A group without children becomes the only selection and
        /// closes the dialog with OK. With nothing selected, m_selectedGroups is simply left empty.
        /// </summary>
        private void m_listView_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                m_selectedGroups.Clear();
                if (m_listView.SelectedItems.Count > 0)
                {
                    ListViewItem item = m_listView.SelectedItems[0];
                    DatasetGroup datasetGroup = item.Tag as DatasetGroup;
                    if (datasetGroup != null)
                    {
                        if (datasetGroup.ChildGroups.Count > 0)
                        {
                            FillListView(datasetGroup, "");
                        }
                        else
                        {
                            m_selectedGroups.Clear();
                            m_selectedGroups.Add(datasetGroup);
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void m_toolStripTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds m_selectedGroups from the current selection, in the order of SelectedItems.
        /// Each item's Tag holds the DatasetGroup that FillListView stored there.
        /// </summary>
        private void m_listView_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                m_selectedGroups.Clear();
                for (int i = 0; i < m_listView.SelectedItems.Count; i++)
                {
                    m_selectedGroups.Add(m_listView.SelectedItems[i].Tag as DatasetGroup);
                }
            }
            catch
            {
            }
        }

        private void m_listView_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void m_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }

        /// <summary>
        /// Works like m_workspaceTree_NodeMouseClick, but refills for any node whose text differs,
        /// without checking the node type.
        /// </summary>
        private void m_workspaceManager_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            try
            {
                WorkspaceTreeNodeBase Node = e.Node as WorkspaceTreeNodeBase;
                if (!Node.Text.Equals(m_strDatasource))
                {
                    m_strDatasource = Node.Text;
                    ReFillListView();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every Selected change raises the list's SelectedIndexChanged, so m_selectedGroups ends
        /// up holding all of the listed groups.
        /// </summary>
        private void m_toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                int count = this.m_listView.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    this.m_listView.Focus();
                    this.m_listView.Items[i].Selected = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips the selection of each item. For example, with items 0 and 2 of four selected,
        /// items 1 and 3 end up selected. SelectedIndexChanged keeps m_selectedGroups in step.
        /// </summary>
        private void m_toolStripMenuItemSelectReve_Click(object sender, EventArgs e)
        {
            try
            {
                int count = this.m_listView.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    this.m_listView.Focus();
                    if (this.m_listView.Items[i].Selected == true)
                    {
                        this.m_listView.Items[i].Selected = false;
                    }
                    else
                    {
                        this.m_listView.Items[i].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears the list first, so calling this again never adds the two types twice.
        /// </summary>
        private void SetDefaultFilterTypes()
        {
            m_chartDatasetGroupTypes.Clear();
            m_chartDatasetGroupTypes.Add(ChartDatasetGroupType.S57DatasetGroup);
            m_chartDatasetGroupTypes.Add(ChartDatasetGroupType.S57EditDatasetGroup);
        }

        /// <summary>
        /// Closes without checking the selection, so SelectedGroups may be empty and the caller has
        /// to handle that case.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
