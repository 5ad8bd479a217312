/*
 * Shows a dialog for settling version-reconcile conflicts on one editable dataset. A caller
 * assigns ConflictOptionDictionary, which builds a tree with one child per conflicting SmID and
 * loads the dataset into two map controls. Selecting a child fills the grid with that record's
 * field values from the current, target and common reconcile recordsets. It also draws the
 * record's geometry, in the version picked in each combo box, on that map's tracking layer.
 * Context-menu choices are stored in node Tags, and reading ConflictOptionDictionary copies them
 * back into the dictionary; m_nID ties the grid, display filter and drawing to the selected
 * conflict.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI;
using System.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	public partial class _FormTransactConflict : Form
	{
		/// <summary>
		/// Obtained once in the constructor; every reconcile recordset query and both map layers
		/// use this dataset, so the queries in this form are made against it whenever it is
		/// non-null.
		/// </summary>
		private Dataset m_currentDataset;
		/// <summary>
		/// SmID of the conflict currently shown in the grid and on the maps, or -1 before any is
		/// shown; ResetDataGridViewInfo sets it and DrawConflictObjectOnMap and the display filter
		/// read it.
		/// </summary>
		private int m_nID;
        /// <summary>
        /// Holds the designer height of the balance panel (313), captured before the panel is first
        /// hidden so the same amount can be added and removed each time it toggles.
        /// </summary>
        private int m_nHeight;//用于计算展开对比地图后窗体的扩展高度
        /// <summary>
        /// The caller's dictionary keyed by SmID; the getter writes the user's choices back into
        /// this same instance rather than building a new one.
        /// </summary>
        private Dictionary<int, VersionConflictOption> m_dicConflictOption = null;

		public _FormTransactConflict()
		{
			// Must run first because every field used below is created here.
			InitializeComponent();

            m_dicConflictOption = null;
            m_nID = -1;

            // Read before ShowPanelBalance(false) shrinks the form, so the stored value is the
            // full panel height.
            m_nHeight = m_panelBalance.Height;

			m_currentDataset = _VersionManagerToolkit.GetCurrentEditableDataset();

            // Handlers are attached here, after InitializeComponent, so the Load handler's
            // SelectedIndex assignments raise them and draw the initial versions.
            this.m_comboBoxConsultVersion.SelectedIndexChanged += new System.EventHandler(m_comboBoxConsultVersion_SelectedIndexChanged);
            this.m_comboBoxBalanceVersion.SelectedIndexChanged += new System.EventHandler(m_comboBoxBalanceVersion_SelectedIndexChanged);

            //绘制TreeView的时候自定义绘制，颜色改深写
            this.m_treeViewConflictObject.DrawNode += new DrawTreeNodeEventHandler(m_treeViewConflictObject_DrawNode);

            //不显示对比窗体
            ShowPanelBalance(false);
		}

        /// <summary>
        /// Paints selected nodes with a blue fill and white text so the selection stays visible
        /// even when the tree lacks focus; every other node falls back to default drawing.
        /// </summary>
        private void m_treeViewConflictObject_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                //被选择颜色改深些，窗体没有焦点的时候选择索引条不可见，也自定义绘制下
                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
                {
                    {
                        // Fills the whole node bounds before the text is drawn so the text sits on
                        // the blue background.
                        e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.Blue), e.Bounds);
                    }

                    {
                        e.Graphics.DrawString(e.Node.Text, m_treeViewConflictObject.Font, new SolidBrush(System.Drawing.Color.White), e.Bounds.Location);
                    }
                }
                else//未选择的使用默认
                {
                    // Leaves drawing of unselected nodes to the control.
                    e.DrawDefault = true;
                }
            }
            catch
            {
            }
        }

        //显示或隐藏对比地图界面
        private void ShowPanelBalance(bool bShow)
        {
            // Every call changes the form height by m_nHeight, so calls must alternate true and
            // false; two calls with true in a row would grow the form twice.
            try
            {
                // Visibility and height change together so the buttons anchored to the bottom edge
                // move with the form.
                m_panelBalance.Visible = bShow;
                if (bShow)
                {
                    this.Height += m_nHeight;
                    this.m_buttonBalance.Text = "隐藏对比效果图︽";
                }
                else
                {
                    this.Height -= m_nHeight;
                    this.m_buttonBalance.Text = "查看对比效果图︾ ";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取或设置冲突字典集合,其中树的节点对应冲突记录的SmID，树的节点的Tag存放对应的VersionConfilictOption
        /// </summary>
        public Dictionary<int, VersionConflictOption> ConflictOptionDictionary
        {
            // Expects the root node at Nodes[0], which only the setter creates, so the setter must
            // have been given a non-null dictionary first.
            get
            {
                int nID = 0;
                foreach (TreeNode tnConflictObject in m_treeViewConflictObject.Nodes[0].Nodes)
                {
                    try
                    {
                        // Child node text is the SmID written by FillConflictObjectTreeView, so
                        // parsing it recovers the dictionary key; a node whose text does not parse
                        // is skipped by the catch.
                        nID = Convert.ToInt32(tnConflictObject.Text);
                        // The indexer overwrites the existing entry, so keys already present keep
                        // their position while the value becomes the option chosen in the tree.
                        m_dicConflictOption[nID] = (VersionConflictOption)tnConflictObject.Tag;
                    }
                    catch
                    {
                    }
                }
                // Returns the same dictionary object that was assigned, now updated in place.
                return m_dicConflictOption;
            }
            set
            {
                // A null assignment is ignored, leaving the tree, maps and stored dictionary
                // unchanged.
                if (value != null)
                {
                    m_dicConflictOption = value;

                    // Clearing first keeps a second assignment from adding a second root, which
                    // would break the Nodes[0] lookups elsewhere.
                    m_treeViewConflictObject.Nodes.Clear();
                    FillConflictObjectTreeView();
                    //添加地图
                    this.m_mapControlConsult.Map.Workspace = Application.ActiveApplication.Workspace;
                    // Both maps need the application workspace before the dataset can be added as
                    // a layer.
                    this.m_mapControlBalance.Map.Workspace = Application.ActiveApplication.Workspace;

                    // The dataset added here becomes Layers[0] in each map, the layer whose
                    // DisplayFilter the AfterSelect handler replaces.
                    CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlConsult.Map, m_currentDataset, true);
                    CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlBalance.Map, m_currentDataset, true);

                    // Zooms each map to its full extent after the layer is added.
                    m_mapControlConsult.Map.ViewEntire();
                    m_mapControlBalance.Map.ViewEntire();
                }
            }
        }

        #region 一些基本操作－－－对比地图的操作

        //打开或关闭对比地图界面
        private void m_buttonBalance_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing the inverse of the current visibility keeps the show and hide calls
                // alternating.
                ShowPanelBalance(!m_panelBalance.Visible);
            }
            catch
            {
            }
        }
        #endregion

        //填充冲突对象树图
        private void FillConflictObjectTreeView()
        {
            try
            {
                // The root has a null Tag; SetVersionConflictOption, the right-click handler and
                // AfterSelect all use a null Tag to tell the root from a conflict node.
                TreeNode tnConflict = new TreeNode("冲突对象");
                tnConflict.Tag = null;
                this.m_treeViewConflictObject.Nodes.Add(tnConflict);

                TreeNode tempTreeNode = null;
                foreach (var item in m_dicConflictOption)
                {
                    // Node text is the SmID, which ResetDataGridViewInfo and the getter later
                    // parse back to an int.
                    tempTreeNode = new TreeNode(item.Key.ToString());
                    // The Tag holds the conflict's current option, so the context menu can show
                    // and change it.
                    tempTreeNode.Tag = item.Value;
                    tnConflict.Nodes.Add(tempTreeNode);
                }

                tnConflict.Expand();
                // Makes the first conflict the selected node; with an empty dictionary FirstNode
                // is null and nothing is selected.
                m_treeViewConflictObject.SelectedNode = tnConflict.FirstNode;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 从接口中取得当前版本的属性信息，并添加到列表框中
        /// </summary>
        private void GetCurFieldInfosAddList(QueryParameter queryParameter)
        {
            // Kept outside the try so the recordset can be disposed even when reading fails.
            Recordset recordset = null;
            try
            {
                // Returns the conflicting record as it stands in the current version, filtered by
                // the SmID clause built in ResetDataGridViewInfo.
                recordset = m_currentDataset.Datasource.VersionManager.GetReconcileCurrentRecordset(m_currentDataset, queryParameter);

                if (recordset != null)
                {
                    FieldInfos fieldinfos = recordset.GetFieldInfos();

                    // Builds one row per field after the ObjectID row, so field i lands in row i +
                    // 1; the target and common readers rely on this layout.
                    int nIndex = 0;
                    string strValue = string.Empty;
                    foreach (FieldInfo fieldinfo in fieldinfos)
                    {
                        nIndex = this.m_dataGridViewDetailInfo.Rows.Add();
                        strValue = string.Empty;
                        //赋值
                        this.m_dataGridViewDetailInfo.Rows[nIndex].Cells[0].Value = fieldinfo.Name;
                        // A null field value is shown as an empty string rather than left blank as
                        // null.
                        if (recordset.GetFieldValue(fieldinfo.Name) != null)
                        {
                            strValue = recordset.GetFieldValue(fieldinfo.Name).ToString();
                        }

                        this.m_dataGridViewDetailInfo.Rows[nIndex].Cells[1].Value = strValue;
                    }
                }
            }
            catch
            {
            }

            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
        }

        /// <summary>
        /// 从接口中取得目标版本的属性信息，并添加到列表框中
        /// </summary>
        private void GetTagetFieldInfosAddList(QueryParameter queryParameter)
        {
            Recordset recordset = null;
            try
            {
                // Must run after GetCurFieldInfosAddList, since it reads field names and current
                // values from rows that method created.
                recordset = m_currentDataset.Datasource.VersionManager.GetReconcileTargetRecordset(m_currentDataset, queryParameter);

                if (recordset != null)
                {
                    FieldInfos fieldinfos = recordset.GetFieldInfos();


                    string strFiledName = string.Empty;
                    string strValue = string.Empty;

                    // Walks rows by index, assuming the target recordset has the same field count
                    // as the current one; the value is fetched by the name taken from column 0,
                    // not by this recordset's own field order.
                    for (int i = 0; i < fieldinfos.Count; i++)
                    {
                        strFiledName = this.m_dataGridViewDetailInfo.Rows[i + 1].Cells[0].Value.ToString();
                        strValue = string.Empty;
                        if (recordset.GetFieldValue(strFiledName) != null)
                        {
                            strValue = recordset.GetFieldValue(strFiledName).ToString();
                        }
                        this.m_dataGridViewDetailInfo.Rows[i + 1].Cells[2].Value = strValue;

                        // Rows whose target value differs from the current value are selected, and
                        // with full-row selection this highlights every differing field; for
                        // example current "A" and target "B" selects the row, while "A" and "A"
                        // leaves it unselected.
                        if (!strValue.Equals(this.m_dataGridViewDetailInfo.Rows[i + 1].Cells[1].Value.ToString()))
                        {
                            this.m_dataGridViewDetailInfo.Rows[i + 1].Selected = true;
                        }
                        else
                        {
                            this.m_dataGridViewDetailInfo.Rows[i + 1].Selected = false;
                        }
                    }
                }
            }
            catch
            {
            }

            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
        }

        /// <summary>
        /// 从接口中取得原始版本的属性信息，并添加到列表框中
        /// </summary>
        private void GetCommonFieldInfosAddList(QueryParameter queryParameter)
        {
            Recordset recordset = null;
            try
            {
                // Same row layout as the target reader, but it only fills column 3 and does not
                // change selection, so highlighting reflects current versus target only.
                recordset = m_currentDataset.Datasource.VersionManager.GetReconcileCommonRecordset(m_currentDataset, queryParameter);

                if (recordset != null)
                {
                    FieldInfos fieldinfos = recordset.GetFieldInfos();

                    string strFiledName = string.Empty;
                    string strValue = string.Empty;
                    for (int i = 0; i < fieldinfos.Count; i++)
                    {
                        strFiledName = this.m_dataGridViewDetailInfo.Rows[i + 1].Cells[0].Value.ToString();
                        strValue = string.Empty;
                        if (recordset.GetFieldValue(strFiledName) != null)
                        {
                            strValue = recordset.GetFieldValue(strFiledName).ToString();
                        }

                        this.m_dataGridViewDetailInfo.Rows[i + 1].Cells[3].Value = strValue;
                    }
                }
            }
            catch
            {
            }

            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
        }

        /// <summary>
        /// 根据选择的树显示选择的冲突对象信息
        /// </summary>
        private void ResetDataGridViewInfo()
        {
            QueryParameter queryParameter = null;
            try
            {
                // Either the root or a conflict node; the root's text does not parse as an int, so
                // the inner catch leaves the grid and m_nID unchanged.
                TreeNode tnConflictObject = m_treeViewConflictObject.SelectedNode;

                if (tnConflictObject != null)
                {
                    int nID = 0;
                    try
                    {
                        nID = Convert.ToInt32(tnConflictObject.Text);

                        // Reloads only when a different SmID is chosen; m_nID starts at -1, so the
                        // first selection always loads.
                        if (m_currentDataset != null && m_nID != nID)
                        {
                            m_nID = nID;
                            this.m_dataGridViewDetailInfo.Rows.Clear();

                            // Row 0 is reserved for the object ID in all three version columns,
                            // which is why the readers below offset field rows by one.
                            int nIndex = this.m_dataGridViewDetailInfo.Rows.Add();
                            this.m_dataGridViewDetailInfo.Rows[nIndex].Cells[0].Value = "ObjectID";
                            this.m_dataGridViewDetailInfo.Rows[nIndex].Cells[1].Value = tnConflictObject.Text;
                            this.m_dataGridViewDetailInfo.Rows[nIndex].Cells[2].Value = tnConflictObject.Text;
                            this.m_dataGridViewDetailInfo.Rows[nIndex].Cells[3].Value = tnConflictObject.Text;
                            // Clears the selection that Rows.Add may give the first row, so only
                            // rows marked by the target comparison appear selected.
                            this.m_dataGridViewDetailInfo.Rows[0].Selected = false;

                            queryParameter = new QueryParameter();
                            queryParameter.CursorType = CursorType.Dynamic;
                            // For SmID 12 this builds "SmID = 12", which each version recordset
                            // query uses to return just that object.
                            string strWhere = string.Format("SmID = {0}", nID);
                            queryParameter.AttributeFilter = strWhere;
                            // The three calls must stay in this order: current creates the rows,
                            // target fills and compares against them, common only fills.
                            GetCurFieldInfosAddList(queryParameter);
                            GetTagetFieldInfosAddList(queryParameter);
                            GetCommonFieldInfosAddList(queryParameter);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            // Disposed after all three reads finish, whether or not they succeeded.
            if (queryParameter != null)
            {
                queryParameter.Dispose();
                queryParameter = null;
            }
        }

        /// <summary>
        /// 修改跟踪层
        /// </summary>
        /// <param name="currentControl">操作的当前Control</param>
        /// <param name="geometry">地物对象</param>
        /// <param name="strLayerName">跟踪层的名称，以版本名称命名</param>
        private void UpdateTrackingLayer(ComboBox currentControl, Geometry geometry, string strLayerName)
        {
            try
            {
                // The combo passed in decides which map is updated; any control other than the
                // consult combo updates the balance map.
                if (currentControl == this.m_comboBoxConsultVersion)
                {
                    // Empties the tracking layer first so only one version's geometry shows on a
                    // map at a time.
                    this.m_mapControlConsult.Map.TrackingLayer.Clear();
                    int nIndex = this.m_mapControlConsult.Map.TrackingLayer.IndexOf(strLayerName);
                    if (nIndex == -1)
                    {
                        // The geometry is tagged with the version name, so the tracking layer
                        // entry can be found by that name.
                        this.m_mapControlConsult.Map.TrackingLayer.Add(geometry, strLayerName);
                    }
                    else
                    {
                        this.m_mapControlConsult.Map.TrackingLayer.Set(nIndex, geometry);
                    }

                    // Redraws only the tracking layer, leaving the dataset layer as it is.
                    this.m_mapControlConsult.Map.RefreshTrackingLayer();
                }
                else
                {
                    this.m_mapControlBalance.Map.TrackingLayer.Clear();
                    int nIndex = this.m_mapControlBalance.Map.TrackingLayer.IndexOf(strLayerName);
                    if (nIndex == -1)
                    {
                        this.m_mapControlBalance.Map.TrackingLayer.Add(geometry, strLayerName);
                    }
                    else
                    {
                        this.m_mapControlBalance.Map.TrackingLayer.Set(nIndex, geometry);
                    }

                    this.m_mapControlBalance.Map.RefreshTrackingLayer();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取得冲突对象，区分当前冲突对象的版本并绘制到地图上
        /// </summary>
        private void DrawConflictObjectOnMap(ComboBox currentControl)
        {
            QueryParameter queryParameter = null;
            Recordset currentRecordset = null;

            try
            {
                queryParameter = new QueryParameter();
                queryParameter.CursorType = CursorType.Dynamic;
                // Uses the SmID last set by ResetDataGridViewInfo, so the grid must be refreshed
                // before drawing; with m_nID still -1 the query asks for SmID = -1.
                string strWhere = string.Format("SmID = {0}", this.m_nID);
                queryParameter.AttributeFilter = strWhere;

                GeoStyle geoStyle = null;
                // The combo text selects the recordset: "当前版本" reads the current version, "目标版本"
                // the target, and any other text, in practice "原始版本", the common version.
                string strVersion = currentControl.Text;
                if (strVersion.Equals("当前版本"))
                {
                    currentRecordset = m_currentDataset.Datasource.VersionManager.GetReconcileCurrentRecordset(m_currentDataset, queryParameter);

                    if (currentRecordset != null)
                    {
                        Geometry geo = currentRecordset.GetGeometry();
                        if (geo != null)
                        {
                            //设置了地物的风格，地物在Trackinglayer中才会显示
                            geoStyle = new GeoStyle();
                            // Current-version geometry is drawn red, target blue and common gray,
                            // so the two maps can be told apart at a glance.
                            geoStyle.FillForeColor = Color.Red;
                            geoStyle.LineColor = Color.Red;
                            geoStyle.LineWidth = 0.5;
                            geo.Style = geoStyle;
                        }

                        // Called even when the record has no geometry, passing null through to the
                        // tracking layer.
                        UpdateTrackingLayer(currentControl, geo, strVersion);
                    }
                }
                else if (strVersion.Equals("目标版本"))
                {
                    currentRecordset = m_currentDataset.Datasource.VersionManager.GetReconcileTargetRecordset(m_currentDataset, queryParameter);

                    if (currentRecordset != null)
                    {
                        Geometry geo = currentRecordset.GetGeometry();
                        if (geo != null)
                        {
                            //设置了地物的风格，地物在Trackinglayer中才会显示
                            geoStyle = new GeoStyle();
                            geoStyle.FillForeColor = Color.Blue;
                            geoStyle.LineColor = Color.Blue;
                            geoStyle.LineWidth = 0.5;
                            geo.Style = geoStyle;
                        }

                        UpdateTrackingLayer(currentControl, geo, strVersion);
                    }
                }
                else
                {
                    currentRecordset = m_currentDataset.Datasource.VersionManager.GetReconcileCommonRecordset(m_currentDataset, queryParameter);

                    if (currentRecordset != null)
                    {
                        Geometry geo = currentRecordset.GetGeometry();
                        if (geo != null)
                        {
                            //设置了地物的风格，地物在Trackinglayer中才会显示
                            geoStyle = new GeoStyle();
                            geoStyle.FillForeColor = Color.Gray;
                            geoStyle.LineColor = Color.Gray;
                            geoStyle.LineWidth = 0.5;
                            geo.Style = geoStyle;
                        }
                        UpdateTrackingLayer(currentControl, geo, strVersion);
                    }
                }
            }
            catch
            {
            }


            // Both objects are released after the try so a failed query still frees them.
            if (queryParameter != null)
            {
                queryParameter.Dispose();
                queryParameter = null;
            }

            if (currentRecordset != null)
            {
                currentRecordset.Dispose();
                currentRecordset = null;
            }
        }

        //当查看对比结果的版本更改的时候，都需要更改查看版本(性能，但是从接口取得版本需要根据当前选择的行，索引，比较麻烦)

        //对比地图内容更改
        private void m_comboBoxBalanceVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Redraws only the balance map, for the version just chosen in its combo.
                DrawConflictObjectOnMap(this.m_comboBoxBalanceVersion);
            }
            catch
            {
            }
        }

        //查看地图内容更改
        private void m_comboBoxConsultVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Redraws only the consult map, for the version just chosen in its combo.
                DrawConflictObjectOnMap(this.m_comboBoxConsultVersion);
            }
            catch
            {
            }
        }

        //加载的时候初始化某些组件
        private void _FormTransactConflict_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces the toolbar icons loaded from the form's resources with the
                // application's shared images.
                this.m_toolStripButtonSelect.Image = global::SuperMap.Desktop.Properties.AssistanceResources.Image_Select;
                this.m_toolStripButtonZoomIn.Image = global::SuperMap.Desktop.Properties.AssistanceResources.Image_Zoomin;
                this.m_toolStripButtonZoomOut.Image = global::SuperMap.Desktop.Properties.AssistanceResources.Image_Zoomout;
                this.m_toolStripButtonPan.Image = global::SuperMap.Desktop.Properties.AssistanceResources.Image_Pan;
                this.m_toolStripButtonEnsure.Image = global::SuperMap.Desktop.Properties.AssistanceResources.Image_Entire;

                // Item text must match the strings DrawConflictObjectOnMap compares against, or
                // every choice falls through to the common version.
                this.m_comboBoxConsultVersion.Items.Add("当前版本");
                this.m_comboBoxConsultVersion.Items.Add("目标版本");
                this.m_comboBoxConsultVersion.Items.Add("原始版本");
                // Setting the index raises SelectedIndexChanged, so the consult map starts on the
                // current version and the balance map on the target version.
                this.m_comboBoxConsultVersion.SelectedIndex = 0;

                this.m_comboBoxBalanceVersion.Items.Add("当前版本");
                this.m_comboBoxBalanceVersion.Items.Add("目标版本");
                this.m_comboBoxBalanceVersion.Items.Add("原始版本");
                this.m_comboBoxBalanceVersion.SelectedIndex = 1;
            }
            catch
            {
            }
        }

        #region 用户点击确定和取消按钮
        //确定
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog, and the caller can then read
            // ConflictOptionDictionary for the chosen options.
            this.DialogResult = DialogResult.OK;
        }

        //取消
        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            // Leaves the node Tags changed, but the dictionary is only updated when the getter is
            // read.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        //设置冲突解决的选项
        private void SetVersionConflictOption(VersionConflictOption option)
        {
            try
            {
                TreeNode tnConflictObject = m_treeViewConflictObject.SelectedNode;
                if (tnConflictObject != null)
                {
                    //如果当前节点不是根节点，设置当前节点options
                    if (tnConflictObject.Tag != null)
                    {
                        tnConflictObject.Tag = option;
                    }
                    else//如果是根节点设置所有节点的options
                    {
                        foreach (TreeNode conflictNode in this.m_treeViewConflictObject.Nodes[0].Nodes)
                        {
                            conflictNode.Tag = option;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //以原始版本为准
        private void m_ToolStripMenuItemCommon_Click(object sender, EventArgs e)
        {
            try
            {
                // Old is the option for keeping the common version.
                SetVersionConflictOption(VersionConflictOption.Old);
            }
            catch
            {
            }
        }

        //以目标版本为准
        private void m_ToolStripMenuItemTarget_Click(object sender, EventArgs e)
        {
            try
            {
                // Target keeps the target version for the selected node or, on the root, for all
                // nodes.
                SetVersionConflictOption(VersionConflictOption.Target);
            }
            catch
            {
            }
        }

        //以当前版本为准
        private void m_ToolStripMenuItemCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                // Mine keeps the current version.
                SetVersionConflictOption(VersionConflictOption.Mine);
            }
            catch
            {
            }
        }

        #region 右键菜单项目按钮
        //树节点右键操作
        private void m_treeViewConflictObject_Click(object sender, MouseEventArgs e)
        {
            try
            {
                // Uses the click position, not the existing selection, because a right click does
                // not select the node under the cursor by itself.
                TreeNode tempTreeNode = this.m_treeViewConflictObject.GetNodeAt(e.X, e.Y);
                if (e.Button == MouseButtons.Right && tempTreeNode != null)
                {
                    // Selecting the clicked node first makes the menu commands act on it through
                    // SelectedNode.
                    m_treeViewConflictObject.SelectedNode = tempTreeNode;
                    if (tempTreeNode.Tag != null)
                    {
                        // Check marks mirror the stored option so at most one item is checked for
                        // a conflict node.
                        VersionConflictOption option = (VersionConflictOption)tempTreeNode.Tag;
                        m_ToolStripMenuItemTarget.Checked = (option == VersionConflictOption.Target);
                        m_ToolStripMenuItemCurrent.Checked = (option == VersionConflictOption.Mine);
                        m_ToolStripMenuItemCommon.Checked = (option == VersionConflictOption.Old);
                    }
                    else//选中系欸单是根节点，右键菜单全部Uncheck
                    {
                        m_ToolStripMenuItemTarget.Checked = false;
                        m_ToolStripMenuItemCurrent.Checked = false;
                        m_ToolStripMenuItemCommon.Checked = false;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        //节点选择改变时的一些操作
        private void m_treeViewConflictObject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode tempNode = e.Node;

                // The root is skipped because its Tag is null, so selecting it leaves the grid and
                // maps as they were.
                if (tempNode != null && tempNode.Tag != null)
                {
                    // Runs first because it updates m_nID, which the filter and drawing below use.
                    ResetDataGridViewInfo();
                    //设置
                    SuperMap.Data.QueryParameter queryParam = new SuperMap.Data.QueryParameter();
                    // For SmID 12 this builds "SmID <> 12", hiding that object from the dataset
                    // layer so only its tracking-layer version is visible.
                    string strFilter = string.Format("SmID <> {0}", this.m_nID);
                    queryParam.AttributeFilter = strFilter;

                    // Layers[0] is the dataset layer added by the ConflictOptionDictionary setter;
                    // both maps share this one filter object.
                    this.m_mapControlBalance.Map.Layers[0].DisplayFilter = queryParam;
                    this.m_mapControlConsult.Map.Layers[0].DisplayFilter = queryParam;

                    // Both maps are redrawn because a new conflict changes the object each one
                    // shows.
                    DrawConflictObjectOnMap(this.m_comboBoxConsultVersion);
                    DrawConflictObjectOnMap(this.m_comboBoxBalanceVersion);
                }

            }
            catch
            {
            }
        }

        #region 工具栏操作

        //工具条选择操作
        private void m_toolStripButtonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Each toolbar button sets both maps to the same action so they behave alike.
                this.m_mapControlBalance.Action = SuperMap.UI.Action.Select2;
                this.m_mapControlConsult.Action = SuperMap.UI.Action.Select2;
            }
            catch
            {
            }

        }

        //工具条放大操作
        private void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_mapControlBalance.Action = SuperMap.UI.Action.ZoomIn;
                this.m_mapControlConsult.Action = SuperMap.UI.Action.ZoomIn;
            }
            catch
            {
            }
        }

        //工具条缩小操作
        private void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_mapControlBalance.Action = SuperMap.UI.Action.ZoomOut;
                this.m_mapControlConsult.Action = SuperMap.UI.Action.ZoomOut;
            }
            catch
            {
            }
        }

        //工具条漫游操作
        private void m_toolStripButtonPan_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_mapControlBalance.Action = SuperMap.UI.Action.Pan;
                this.m_mapControlConsult.Action = SuperMap.UI.Action.Pan;
            }
            catch
            {
            }
        }

        //工具条全幅显示地图，工具栏的命名出错
        private void m_toolStripButtonEnsure_Click(object sender, EventArgs e)
        {
            try
            {
                // Zooms both maps to their full extent at once.
                this.m_mapControlBalance.Map.ViewEntire();
                this.m_mapControlConsult.Map.ViewEntire();
            }
            catch
            {
            }
        }
        #endregion
	}
}
