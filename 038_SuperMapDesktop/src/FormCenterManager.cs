/*
 * Provides a modal dialog for editing the supply centers of a location-finding net instance in a
 * grid, and writes the edited list back to that instance when OK is pressed. On Load the grid is
 * filled from the first top-level center element of the active net instance, and rows whose
 * elements the analysis parameter reports as selected are marked. The toolbar can add rows from a
 * chosen dataset or an SQL query, export the rows to a new point dataset, and select, invert,
 * delete or bulk-edit rows. Rows keep a geometry in Tag, which is disposed on delete or on close
 * and passed to CreateCenter on OK. SerialIndex renumbers the first column after rows change, and
 * UpdateToolBarButton then re-enables the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 供给中心窗体（用于管理供给中心数据）
    /// </summary>
    internal class FormCenterManager : UIForm
    {
        #region 成员变量
        /// <summary>
        /// Source of the center elements to preselect on Load, through GetSelectElements.
        /// </summary>
        private _AnalystParameter m_analystParameter;
        /// <summary>
        /// The instance whose center list OK rebuilds. It is assigned with "as", so it is null when
        /// the instance passed in is not an InstanceFindLocation; handlers that use it then end in
        /// their catch blocks.
        /// </summary>
        private InstanceFindLocation m_activeInstance;
        /// <summary>
        /// Last SQL filter accepted in the SQL dialog; it is shown again the next time that dialog
        /// opens, and starts empty.
        /// </summary>
        private string m_sqlExpression;

        /// <summary>
        /// Designer container that owns the tool strip; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIToolStrip m_toolStripCenter;
        private ToolStripButton m_toolStripButtonExport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonSelectInvert;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_toolStripButtonDelete;
        private ToolStripButton m_toolStripButtonUniform;
        /// <summary>
        /// One row per supply center. The columns are the row number, name, related node ID,
        /// maximum weight and type.
        /// </summary>
        private DataGridView m_dataGridViewCenters;
        private ToolStripSplitButton m_toolStripSplitButtonImport;
        private ToolStripMenuItem m_toolStripMenuItemImport;
        private ToolStripMenuItem m_toolStripMenuItemSQL;
        /// <summary>
        /// Read-only column of 1-based row numbers stored as strings and rewritten by SerialIndex;
        /// OK also uses it to name unnamed rows.
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnIndex;
        private DataGridViewTextBoxColumn m_ColumnCenterName;
        /// <summary>
        /// Read-only: the ID comes only from loading, import or the SQL query, and never from
        /// typing.
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnNodeID;
        private DataGridViewNumbricTextBoxColumn m_ColumnMaxWeight;
        /// <summary>
        /// Combo column whose items are the two localized type names added in the constructor;
        /// cells hold these display strings, and GetSupplyCenterTypeByName maps them back to the
        /// enum.
        /// </summary>
        private DataGridViewComboBoxColumn m_ColumnType;
        #endregion

        #region 构造函数
        public FormCenterManager(_AnalystParameter owner, NetInstance activeInstance)
        {
            // Must run first, because the lines below use the columns and grid it creates.
            InitializeComponent();

            //加载选项
            this.m_ColumnType.Items.Add(
                GetSupplyCenterTypeName(SupplyCenterType.OptionalCenter));
            this.m_ColumnType.Items.Add(
                GetSupplyCenterTypeName(SupplyCenterType.FixedCenter));

            //设置RowHeader的宽度
            this.m_dataGridViewCenters.RowHeadersWidth = 24;

            this.CenterToScreen();
            this.m_analystParameter = owner;
            // Stored now but only used by the handlers; the grid stays empty until Load.
            this.m_activeInstance = activeInstance as InstanceFindLocation;
            this.m_sqlExpression = string.Empty;

            //注册事件
            this.Load += new EventHandler(FormCenterManager_Load);
            this.FormClosed += new FormClosedEventHandler(FormCenterManager_FormClosed);
            // Commits a combo box choice as soon as the cell is dirty, instead of waiting for the
            // cell to lose focus, so the chosen value is already in the cell when the user presses
            // OK.
            this.m_dataGridViewCenters.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewCenters_CurrentCellDirtyStateChanged);
            // A header click can re-sort the rows, so the row numbers are rewritten afterwards.
            this.m_dataGridViewCenters.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_dataGridViewCenters_ColumnHeaderMouseClick);
            // Lets the Delete key remove the selected rows through the same path as the toolbar
            // button.
            this.m_dataGridViewCenters.KeyUp += new KeyEventHandler(m_dataGridViewCenters_KeyUp);

            // The grid is still empty here, so export, select and delete start disabled.
            UpdateToolBarButton();
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 窗体加载时，根据分析参数的序列化的数据条件
        /// 配置已有的供给中心表格数据
        /// </summary>
        private void FormCenterManager_Load(object sender, EventArgs e)
        {
            try
            {
                // Localized texts and images replace the designer defaults before any row is
                // added.
                InitializeResources();

                NetworkAnalyst na = NetworkAnalyst.NetworkAnalystManager;
                // Rows are read from the active net form's current instance, not from
                // m_activeInstance, which is only written on OK.
                NetForm netForm = na.NetForms[na.ActiveForm];

                // May be null, in which case no row is marked selected.
                NetElementCollection selectedCenters = this.m_analystParameter.GetSelectElements();

                int firstDisplayRowIndex = -1;
                
                // Only the first element of type Center with no parent is read; the break after it
                // ends the scan.
                foreach (NetElement neSuperCenter in netForm.ActiveNetLayer.ActiveNetInstance.NetElements)
                {
                    DatasetVector dataset = null;
                    Recordset recordset = null;
                    Geometry geoCenter = null;

                    if (neSuperCenter.ElementType == ElementType.Center
                        && neSuperCenter.Parent == null)
                    {
                        // The temporary dataset holds the geometry of the center elements, found
                        // below by element ID.
                        dataset = netForm.ActiveNetLayer.ActiveNetInstance.GetTempDataset(neSuperCenter.ElementType);
                        recordset = dataset.GetRecordset(false, CursorType.Static);
                        if (recordset == null)
                        {
                            // A null recordset stops the whole scan and leaves the grid empty.
                            break;
                        }

                        try
                        {
                            foreach (NetElement neCenter in neSuperCenter.NetElements)
                            {
                                // Child elements with no matching record in the temporary dataset
                                // produce no row.
                                if (recordset.SeekID(neCenter.ID))
                                {
                                    geoCenter = recordset.GetGeometry();
                                    NetElementCenter elementCenter = neCenter as NetElementCenter;
                                    // Rows.Add returns the index of the new row, which is used to
                                    // fetch the row itself.
                                    DataGridViewRow row = this.m_dataGridViewCenters.Rows[this.m_dataGridViewCenters.Rows.Add()];

                                    row.Cells[this.m_ColumnCenterName.Index].Value = elementCenter.Caption;
                                    row.Cells[this.m_ColumnNodeID.Index].Value = elementCenter.RelatedID;
                                    row.Cells[this.m_ColumnMaxWeight.Index].Value = elementCenter.MaxWeight;
                                    row.Cells[this.m_ColumnType.Index].Value = GetSupplyCenterTypeName(elementCenter.SupplyCenterType);
                                    // Only a compound geometry gives the row a Tag: a clone of its
                                    // first part, which survives the release of the whole geometry
                                    // below. Any other geometry leaves Tag null.
                                    if (geoCenter is GeoCompound)
                                    {
                                        row.Tag = (geoCenter as GeoCompound)[0].Clone();
                                    }

                                    CommonToolkit.ReleaseGeometry(ref geoCenter);
                                    
                                    // Setting Selected raises SelectionChanged, which refreshes
                                    // the toolbar for each marked row.
                                    row.Selected = selectedCenters != null ? selectedCenters.Contains(neCenter) : false;
                                    // Remembers the first selected row so the grid can scroll to
                                    // it once loading ends.
                                    if (row.Selected && firstDisplayRowIndex == -1)
                                    {
                                        firstDisplayRowIndex = row.Index;
                                    }
                                }
                            }
                            // Numbers the rows 1..n once all children have been added.
                            SerialIndex();
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }

                        // Stops after the first top-level center element, whether or not it
                        // produced rows.
                        break;
                    }
                }

                if (firstDisplayRowIndex != -1)
                {
                    // Scrolls so that the first preselected row is the top visible row.
                    this.m_dataGridViewCenters.FirstDisplayedScrollingRowIndex = firstDisplayRowIndex;
                }
            }
            catch (Exception ex)
            {
                // Errors only go to the output window; the form still opens with whatever rows
                // were added.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Sets the form title, column headers, tooltips, button texts and toolbar images from the
        /// resource classes.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_CenterManager;

                this.m_ColumnIndex.HeaderText = Resources.String_ColumnHeader_Index;
                this.m_ColumnCenterName.HeaderText = NetworkAnalystResources.String_CenterName;
                this.m_ColumnNodeID.HeaderText = NetworkAnalystResources.String_Column_NodeID;
                this.m_ColumnMaxWeight.HeaderText = NetworkAnalystResources.String_MaxWeight;
                this.m_ColumnType.HeaderText = NetworkAnalystResources.String_SupplyCenterType;

                this.m_toolStripSplitButtonImport.ToolTipText = Resources.String_ToolBar_Import;
                this.m_toolStripMenuItemImport.Text = NetworkAnalystResources.String_ImportWithForm;
                this.m_toolStripMenuItemSQL.Text = NetworkAnalystResources.String_Import_SQL;
                this.m_toolStripButtonExport.Text = Resources.String_ToolBar_Export;
                this.m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectInvert.ToolTipText = Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Remove;
                this.m_toolStripButtonUniform.ToolTipText = Resources.String_ToolBar_Advanced;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;

                this.m_toolStripSplitButtonImport.Image = Resources.Image_ToolButton_Import;
                this.m_toolStripButtonExport.Image = Resources.Image_ToolButton_Export;
                this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectInvert.Image = Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonUniform.Image = Resources.Image_ToolButton_Setting;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handler for CurrentCellDirtyStateChanged, registered in the constructor.
        /// </summary>
        private void m_dataGridViewCenters_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewCenters.IsCurrentCellDirty)
                {
                    this.m_dataGridViewCenters.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the instance's center list from the grid. The existing child centers are
        /// removed from the map and cleared first, then one center is created per row that passes
        /// the location check. DialogResult is set only if nothing throws, so on an error the
        /// dialog stays open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The center group element is looked up by its localized name.
                NetElement neCenter = this.m_activeInstance.NetElements[NetworkAnalystResources.String_Center];
                // The old geometry is removed from the map before the children are cleared.
                this.m_activeInstance.RemoveGeometry(neCenter);
                neCenter.NetElements.Clear();

                int countAddSucieed = 0;
                string centerName;
                int relatedID;
                double maxWeight;
                SupplyCenterType centerType;

                foreach (DataGridViewRow row in this.m_dataGridViewCenters.Rows)
                {
                    centerName = string.Empty;
                    // An empty name becomes a formatted placeholder built from the row's index
                    // cell; for example, the row numbered "3" gets the placeholder filled with
                    // "3".
                    if (row.Cells[this.m_ColumnCenterName.Index].Value != null)
                    {
                        centerName = row.Cells[this.m_ColumnCenterName.Index].Value.ToString();
                    }
                    else
                    {
                        centerName = string.Format(NetworkAnalystResources.String_CenterManager_TitleUnNamed,
                            row.Cells[this.m_ColumnIndex.Index].Value);
                    }
                    relatedID = Convert.ToInt32(row.Cells[this.m_ColumnNodeID.Index].Value);
                    maxWeight = Convert.ToDouble(row.Cells[this.m_ColumnMaxWeight.Index].Value);
                    centerType = GetSupplyCenterTypeByName(row.Cells[this.m_ColumnType.Index].Value.ToString());

                    // A row whose Tag geometry's inner point already holds a stop in the instance
                    // is skipped with an error message, and it counts as failed in the summary.
                    if (NetworkAnalystHelper.IsStopExist(
                        this.m_activeInstance.NetLayer.NetForm.ActiveNetLayer.ActiveNetInstance, 
                        neCenter, (row.Tag as Geometry).InnerPoint))
                    {
                        Application.ActiveApplication.Output.Output(
                             NetworkAnalystResources.String_Error_OneLocationOnlyOneStop);
                        continue; // 一个中心不可以有两个导入对象，给个错误提示
                    }

                    this.m_activeInstance.CreateCenter(neCenter, row.Tag as Geometry, relatedID, centerName, maxWeight, centerType);
                    countAddSucieed++;
                }

                // Failures are total rows minus successes; for example, 10 rows with 2 skipped
                // report 8 imported and 2 failed.
                string outInfo = string.Format(NetworkAnalystResources.String_BuildFacility_ImportSuccess, countAddSucieed,
                    this.m_dataGridViewCenters.Rows.Count - countAddSucieed);
                Application.ActiveApplication.Output.Output(outInfo);
                (this.m_activeInstance.NetLayer.NetForm.Form as IFormMap).MapControl.Map.Refresh();

                // Setting DialogResult closes the modal dialog, and FormClosed then disposes the
                // row geometries.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FormCenterManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the Tag geometry of every row still in the grid.
            ReleaseGeometries();
        }

        /// <summary>
        /// Keeps delete and bulk edit enabled only while some cell is selected.
        /// </summary>
        private void m_dataGridViewCenters_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateToolBarButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripSplitButtonImport_ButtonClick(object sender, EventArgs e)
        {
            // The main part of the split button does the same as its Import menu item.
            m_toolStripMenuItemImport_Click(sender, e);
        }

        /// <summary>
        /// Imports centers from a dataset chosen in FormCenterImport. Each record adds at most one
        /// row: it is matched by a link field ID, or else by searching near its inner point.
        /// </summary>
        private void m_toolStripMenuItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                FormCenterImport dlgSetting = new FormCenterImport();

                if (dlgSetting.ShowDialog() == DialogResult.OK)
                {
                    // Each record of the chosen center dataset is visited once, from first to
                    // last.
                    Recordset recordsetCenter = dlgSetting.CenterDataset.GetRecordset(false, CursorType.Static);
                    // The child dataset of the network dataset; records are looked up in it by ID
                    // when a link field is chosen.
                    DatasetVector datasetNetworEdge = (m_activeInstance.NetLayer.Layer.Dataset as DatasetVector).ChildDataset;
                    Recordset recordsetNetworkEdge = datasetNetworEdge.GetRecordset(false, CursorType.Static);

                    while (recordsetCenter != null && !recordsetCenter.IsEOF)
                    {
                        NetworkQueryResult result = null;
                        // With a link field, the field value is used as the ID in the child
                        // dataset; an ID with no record adds no row.
                        if (dlgSetting.LinkField != null)
                        {
                            int nodeID = Convert.ToInt32(recordsetCenter.GetFieldValue(dlgSetting.LinkField.Name));
                            if (recordsetNetworkEdge.SeekID(nodeID))
                            {
                                result = new NetworkQueryResult(recordsetNetworkEdge.GetGeometry(), nodeID);
                            }
                        }
                        else
                        {
                            // Without a link field, the search radius is the network environment's
                            // tolerance around the record geometry's inner point.
                            double tolerance = m_activeInstance.NetLayer.NetForm.ActiveNetLayer.NetEnvironment.Tolerance;

                            Geometry geoCenter = recordsetCenter.GetGeometry();
                            result = m_activeInstance.GetGeometryWithInnerPoint(
                                geoCenter.InnerPoint, tolerance, m_activeInstance.GetNeededGeometryType());
                            CommonToolkit.ReleaseGeometry(ref geoCenter);
                        }
                        if (result != null)
                        {
                            // With a name field, names come from that field; otherwise the
                            // four-argument overload generates names from the row count.
                            if (dlgSetting.CenterName != null)
                            {
                                AddElementRow(recordsetCenter, result, dlgSetting.CenterName.Name,
                                    dlgSetting.MaxWeightField.Name, dlgSetting.CenterTypeField.Name);
                            }
                            else
                            {
                                AddElementRow(recordsetCenter, result, dlgSetting.MaxWeightField.Name,
                                    dlgSetting.CenterTypeField.Name);
                            }
                        }
                        // A null recordset skips the loop entirely, so the import adds nothing.
                        recordsetCenter.MoveNext();
                    }

                    CommonToolkit.ReleaseRecordset(ref recordsetCenter);
                    CommonToolkit.ReleaseRecordset(ref recordsetNetworkEdge);
                    // Re-enables export and selection now that rows may exist.
                    UpdateToolBarButton();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds one row per geometry that matches an SQL filter, with default values, and keeps the
        /// filter for the next use.
        /// </summary>
        private void m_toolStripMenuItemSQL_Click(object sender, EventArgs e)
        {
            try
            {
                // This recordset is only given to SQLExpressionForm, and it is released after the
                // dialog whether or not OK is pressed.
                Recordset recordsetCenter = (m_activeInstance.NetLayer.Layer.Dataset as DatasetVector).GetRecordset(false, CursorType.Static);
                
                Desktop.UI.SQLExpressionForm dlgSetting = new Desktop.UI.SQLExpressionForm(recordsetCenter);
                dlgSetting.SQLSentence = this.m_sqlExpression;

                if (dlgSetting.ShowDialog() == DialogResult.OK)
                {
                    // The filter is stored only when accepted, so a cancelled dialog keeps the
                    // previous one.
                    this.m_sqlExpression = dlgSetting.SQLSentence;

                    // The query runs on the child dataset, while the dialog was given the parent
                    // dataset's recordset.
                    DatasetVector datasetCenter = (m_activeInstance.NetLayer.Layer.Dataset as DatasetVector).ChildDataset;
                    QueryParameter queryParam = new QueryParameter();
                    queryParam.AttributeFilter = this.m_sqlExpression;
                    queryParam.CursorType = CursorType.Static;
                    Recordset recordset = datasetCenter.Query(queryParam);

                    while (recordset != null && !recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();
                        if (geo != null)
                        {
                            DataGridViewRow row = this.m_dataGridViewCenters.Rows[this.m_dataGridViewCenters.Rows.Add()];

                            // The placeholder name uses row.Index + 1, the row's position when
                            // added; for example, the fourth row gets 4.
                            row.Cells[this.m_ColumnCenterName.Index].Value = string.Format(NetworkAnalystResources.String_CenterManager_TitleUnNamed,
                                row.Index + 1);
                            // The node ID is the geometry's own ID.
                            row.Cells[this.m_ColumnNodeID.Index].Value = geo.ID;
                            // Default values: maximum weight 1000 and type optional center, which
                            // the user can edit afterwards.
                            row.Cells[this.m_ColumnMaxWeight.Index].Value = 1000.00;
                            row.Cells[this.m_ColumnType.Index].Value = GetSupplyCenterTypeName(SupplyCenterType.OptionalCenter);
                            // The queried geometry itself becomes the Tag; it is not released
                            // here, and it is disposed later with the row.
                            row.Tag = geo;
                        }
                        recordset.MoveNext();
                    }
                    SerialIndex();

                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
                CommonToolkit.ReleaseRecordset(ref recordsetCenter);
                UpdateToolBarButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes every grid row to a new point dataset chosen in FormCenterExport, with one field
        /// per grid column.
        /// </summary>
        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                FormCenterExport dlgSetting = new FormCenterExport();
                
                if (dlgSetting.ShowDialog() == DialogResult.OK)
                {
                    // The dataset is created and its four fields are added before any record is
                    // written.
                    DatasetVectorInfo dataInfo = new DatasetVectorInfo(dlgSetting.DatasetName, DatasetType.Point);
                    DatasetVector datasetResult = dlgSetting.ResultDatasource.Datasets.Create(dataInfo);
                    datasetResult.FieldInfos.Add(new FieldInfo("CenterName", FieldType.Text));
                    datasetResult.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                    datasetResult.FieldInfos.Add(new FieldInfo("MaxWeight", FieldType.Double));
                    // The type is stored as the integer value of the enum.
                    datasetResult.FieldInfos.Add(new FieldInfo("CenterType", FieldType.Int32));

                    // Geometry is read from the active net form's network child dataset, not from
                    // the row Tag.
                    NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[NetworkAnalyst.NetworkAnalystManager.ActiveForm];
                    DatasetVector datasetNetworEdge = (netForm.ActiveNetLayer.Layer.Dataset as DatasetVector).ChildDataset;
                    Recordset recordsetNetworEdge = datasetNetworEdge.GetRecordset(false, CursorType.Static);

                    Recordset recordsetCenter = datasetResult.GetRecordset(true, CursorType.Dynamic);
                    // Records are added inside a batch, and Batch.Update commits them together
                    // once all rows are written.
                    recordsetCenter.Batch.Begin();
                    foreach (DataGridViewRow row in this.m_dataGridViewCenters.Rows)
                    {
                        int nodeID = Convert.ToInt32(row.Cells[this.m_ColumnNodeID.Index].Value);
                        // The record is positioned by the row's node ID, and its geometry becomes
                        // the exported point's geometry.
                        recordsetNetworEdge.SeekID(nodeID);
                        Geometry geo = recordsetNetworEdge.GetGeometry();

                        Dictionary<string, object> values = new Dictionary<string, object>();
                        DataGridViewTextBoxCell cellCenterName = row.Cells[this.m_ColumnCenterName.Index] as DataGridViewTextBoxCell;
                        values.Add("CenterName", cellCenterName.Value.ToString());
                        DataGridViewTextBoxCell cellCenterRelatedID = row.Cells[this.m_ColumnNodeID.Index] as DataGridViewTextBoxCell;
                        values.Add("NodeID", Convert.ToInt32(cellCenterRelatedID.Value));
                        DataGridViewNumbricTextBoxCell cellMaxWeight = row.Cells[this.m_ColumnMaxWeight.Index] as DataGridViewNumbricTextBoxCell;
                        values.Add("MaxWeight", cellMaxWeight.Value);
                        DataGridViewComboBoxCell typeCell = row.Cells[this.m_ColumnType.Index] as DataGridViewComboBoxCell;
                        // The type name in the cell is mapped back to the enum, then to its
                        // integer value.
                        values.Add("CenterType",
                            Convert.ToInt32(GetSupplyCenterTypeByName(typeCell.Value.ToString())));

                        recordsetCenter.AddNew(geo, values);
                        
                        // Each geometry is released right after it is written.
                        CommonToolkit.ReleaseGeometry(ref geo);
                    }
                    recordsetCenter.Batch.Update();

                    CommonToolkit.ReleaseRecordset(ref recordsetCenter);
                    CommonToolkit.ReleaseRecordset(ref recordsetNetworEdge);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Each row is selected, and the toolbar is refreshed once afterwards.
                foreach (DataGridViewRow row in this.m_dataGridViewCenters.Rows)
                {
                    row.Selected = true;
                }

                UpdateToolBarButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A row counts as selected when any of its cells is selected. Those rows are cleared and
        /// all others are selected; for example, with rows 0 to 3 and one cell selected in row 1,
        /// rows 0, 2 and 3 end up selected.
        /// </summary>
        private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                // The owning rows are taken once, before any selection changes in the loop.
                rows.AddRange(this.GetSelectedCellsOwningRows());

                foreach (DataGridViewRow row in this.m_dataGridViewCenters.Rows)
                {
                    if (rows.Contains(row))
                    {
                        row.Selected = false;
                    }
                    else
                    {
                        row.Selected = true;
                    }
                }
                UpdateToolBarButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes every row that owns a selected cell and disposes its Tag geometry.
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                // The rows are copied out first, because removing rows changes the selected cells
                // being read.
                rows.AddRange(this.GetSelectedCellsOwningRows());

                Geometry pNode;
                foreach (DataGridViewRow row in rows)
                {
                    this.m_dataGridViewCenters.Rows.Remove(row);
                    pNode = row.Tag as Geometry;
                    if (pNode != null)
                    {
                        pNode.Dispose();
                    }
                }

                UpdateToolBarButton();
                // Renumbers the remaining rows so the numbers stay 1..n without gaps.
                SerialIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the weight and/or type from FormCenterUniform to rows owning selected cells; a
        /// field is written only when the dialog reports it changed.
        /// </summary>
        private void m_toolStripButtonUniform_Click(object sender, EventArgs e)
        {
            try
            {
                FormCenterUniform dlgSetting = new FormCenterUniform();

                if (dlgSetting.ShowDialog() == DialogResult.OK)
                {
                    List<DataGridViewRow> rows = new List<DataGridViewRow>();
                    rows.AddRange(this.GetSelectedCellsOwningRows());

                    foreach (DataGridViewRow row in rows)
                    {
                        if (dlgSetting.isMaxWeightChanged)
                        {
                            row.Cells[this.m_ColumnMaxWeight.Index].Value = dlgSetting.MaxWeight;
                        }
                        if (dlgSetting.isCenterTypeChanged)
                        {
                            row.Cells[m_ColumnType.Index].Value = GetSupplyCenterTypeName(dlgSetting.CenterType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handler for ColumnHeaderMouseClick, registered in the constructor.
        /// </summary>
        private void m_dataGridViewCenters_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                SerialIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewCenters_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The button is enabled only while a cell is selected, so the key does nothing on
                // an empty selection; the handler ignores its arguments, so null is passed.
                if (e.KeyCode == Keys.Delete && m_toolStripButtonDelete.Enabled)
                {
                    m_toolStripButtonDelete_Click(this.m_dataGridViewCenters, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 根据名称获取供给中心类型
        /// </summary>
        private SupplyCenterType GetSupplyCenterTypeByName(string name)
        {
            SupplyCenterType result = SupplyCenterType.OptionalCenter;
            try
            {
                if (name.Equals(NetworkAnalystResources.String_SupplyCenterType_FixedCenter))
                {
                    result = SupplyCenterType.FixedCenter;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 根据供给中心类型获取名称
        /// </summary>
        private string GetSupplyCenterTypeName(SupplyCenterType type)
        {
            string result = NetworkAnalystResources.String_SupplyCenterType_OptionalCenter;
            try
            {
                if (type == SupplyCenterType.FixedCenter)
                {
                    result = NetworkAnalystResources.String_SupplyCenterType_FixedCenter;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 添加一行中心
        /// </summary>
        /// <param name="maxWeightName">最大服务权值字段</param>
        /// <param name="centerName">网络中心点类型字段</param>
        private void AddElementRow(Recordset recordsetCenter, NetworkQueryResult result, string maxWeightName, string centerName)
        {
            try
            {
                DataGridViewRow row = this.m_dataGridViewCenters.Rows[this.m_dataGridViewCenters.Rows.Add()];
                row.Cells[this.m_ColumnCenterName.Index].Value =
                    NetworkAnalystResources.String_Center + this.m_dataGridViewCenters.RowCount.ToString();
                row.Cells[this.m_ColumnNodeID.Index].Value = result.RelatedID;
                row.Cells[this.m_ColumnMaxWeight.Index].Value = recordsetCenter.GetFieldValue(maxWeightName);
                
                SupplyCenterType type = SupplyCenterType.OptionalCenter;
                int type_field_value = Convert.ToInt32(recordsetCenter.GetFieldValue(centerName));
                if (type_field_value == (int)SupplyCenterType.FixedCenter)
                    type = SupplyCenterType.FixedCenter;

                row.Cells[this.m_ColumnType.Index].Value = GetSupplyCenterTypeName(type);
                row.Tag = result.RelatedGeometry;
                // Renumbers all rows after each import row.
                SerialIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same as the four-argument overload, except that the name is read from the given name
        /// field of the current record.
        /// </summary>
        private void AddElementRow(Recordset recordsetCenter, NetworkQueryResult result, string CenterName, string maxWeightName, string centerName)
        {
            try
            {
                DataGridViewRow row = this.m_dataGridViewCenters.Rows[this.m_dataGridViewCenters.Rows.Add()];
                row.Cells[this.m_ColumnCenterName.Index].Value = recordsetCenter.GetFieldValue(CenterName);
                row.Cells[this.m_ColumnNodeID.Index].Value = result.RelatedID;
                row.Cells[this.m_ColumnMaxWeight.Index].Value = recordsetCenter.GetFieldValue(maxWeightName);
                SupplyCenterType type = SupplyCenterType.OptionalCenter;
                int type_field_value = Convert.ToInt32(recordsetCenter.GetFieldValue(centerName));
                if (type_field_value == (int)SupplyCenterType.FixedCenter)
                    type = SupplyCenterType.FixedCenter;

                row.Cells[this.m_ColumnType.Index].Value = GetSupplyCenterTypeName(type);
                row.Tag = result.RelatedGeometry;
                SerialIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 给界面表格的行重新编号。
        /// </summary>
        private void SerialIndex()
        {
            try
            {
                for (int i = 0; i < this.m_dataGridViewCenters.RowCount; i++)
                {
                    this.m_dataGridViewCenters.Rows[i].Cells[this.m_ColumnIndex.Index].Value = (i + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns each row owning a selected cell once, in the order of SelectedCells; the result
        /// is empty when nothing is selected, or when an error is logged before any row is
        /// collected.
        /// </summary>
        private DataGridViewRow[] GetSelectedCellsOwningRows()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            try
            {
                int count = this.m_dataGridViewCenters.SelectedCells.Count;
                DataGridViewRow row = null;
                for (int i = 0; i < count; i++)
                {
                    row = this.m_dataGridViewCenters.SelectedCells[i].OwningRow;
                    if (!rows.Contains(row))
                    {
                        rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Export, select all and invert need at least one row; delete and bulk edit need at least
        /// one selected cell.
        /// </summary>
        private void UpdateToolBarButton()
        {
            try
            {
                this.m_toolStripButtonExport.Enabled = this.m_dataGridViewCenters.RowCount > 0;
                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewCenters.RowCount > 0;
                this.m_toolStripButtonSelectInvert.Enabled = this.m_dataGridViewCenters.RowCount > 0;

                bool enable = this.m_dataGridViewCenters.SelectedCells.Count > 0;
                this.m_toolStripButtonDelete.Enabled = enable;
                this.m_toolStripButtonUniform.Enabled = enable;

                this.m_toolStripButtonDelete.Enabled = enable;
                this.m_toolStripButtonUniform.Enabled = enable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Disposes the Tag geometry of rows still in the grid; rows removed earlier were disposed
        /// by the delete handler.
        /// </summary>
        private void ReleaseGeometries()
        {
            for (int i = 0; i < this.m_dataGridViewCenters.RowCount; i++)
            {
                Geometry geo = this.m_dataGridViewCenters.Rows[i].Tag as Geometry;
                if (geo != null)
                {
                    geo.Dispose();
                }
            }
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// Disposes the designer container, which owns the tool strip, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The texts set here are replaced by InitializeResources on Load. Cancel
        /// closes the dialog through its DialogResult, while OK sets DialogResult only in its
        /// handler. The grid forbids user row adds and deletes, so rows change only through Load,
        /// import, the SQL query and the delete command.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCenterManager));
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_toolStripCenter = new UIToolStrip(this.components);
            this.m_toolStripSplitButtonImport = new ToolStripSplitButton();
            this.m_toolStripMenuItemImport = new ToolStripMenuItem();
            this.m_toolStripMenuItemSQL = new ToolStripMenuItem();
            this.m_toolStripButtonExport = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new ToolStripButton();
            this.m_toolStripButtonSelectInvert = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripButtonDelete = new ToolStripButton();
            this.m_toolStripButtonUniform = new ToolStripButton();
            this.m_dataGridViewCenters = new DataGridView();
            this.m_ColumnIndex = new DataGridViewTextBoxColumn();
            this.m_ColumnCenterName = new DataGridViewTextBoxColumn();
            this.m_ColumnNodeID = new DataGridViewTextBoxColumn();
            this.m_ColumnMaxWeight = new DataGridViewNumbricTextBoxColumn();
            this.m_ColumnType = new DataGridViewComboBoxColumn();
            this.m_toolStripCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewCenters)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.Location = new Point(384, 306);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(465, 306);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_toolStripCenter
            // 
            this.m_toolStripCenter.AutoSize = false;
            this.m_toolStripCenter.ImageScalingSize = new Size(24, 24);
            this.m_toolStripCenter.Items.AddRange(new ToolStripItem[] {
                this.m_toolStripSplitButtonImport,
                this.m_toolStripButtonExport,
                this.toolStripSeparator1,
                this.m_toolStripButtonSelectAll,
                this.m_toolStripButtonSelectInvert,
                this.toolStripSeparator2,
                this.m_toolStripButtonDelete,
                this.m_toolStripButtonUniform});
            this.m_toolStripCenter.Location = new Point(0, 0);
            this.m_toolStripCenter.Name = "m_toolStripCenter";
            this.m_toolStripCenter.Size = new Size(552, 31);
            this.m_toolStripCenter.TabIndex = 0;
            this.m_toolStripCenter.Text = "toolStrip1";
            // 
            // m_toolStripSplitButtonImport
            // 
            this.m_toolStripSplitButtonImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonImport.DropDownItems.AddRange(new ToolStripItem[] {
                this.m_toolStripMenuItemImport,
                this.m_toolStripMenuItemSQL});
            this.m_toolStripSplitButtonImport.Image = ((Image)(resources.GetObject("m_toolStripSplitButtonImport.Image")));
            this.m_toolStripSplitButtonImport.ImageTransparentColor = Color.Magenta;
            this.m_toolStripSplitButtonImport.Name = "m_toolStripSplitButtonImport";
            this.m_toolStripSplitButtonImport.Size = new Size(40, 28);
            this.m_toolStripSplitButtonImport.Text = "Import";
            this.m_toolStripSplitButtonImport.ButtonClick += new EventHandler(this.m_toolStripSplitButtonImport_ButtonClick);
            // 
            // m_toolStripMenuItemImport
            // 
            this.m_toolStripMenuItemImport.Name = "m_toolStripMenuItemImport";
            this.m_toolStripMenuItemImport.Size = new Size(116, 22);
            this.m_toolStripMenuItemImport.Text = "Import";
            this.m_toolStripMenuItemImport.Click += new EventHandler(this.m_toolStripMenuItemImport_Click);
            // 
            // m_toolStripMenuItemSQL
            // 
            this.m_toolStripMenuItemSQL.Name = "m_toolStripMenuItemSQL";
            this.m_toolStripMenuItemSQL.Size = new Size(116, 22);
            this.m_toolStripMenuItemSQL.Text = "SQL";
            this.m_toolStripMenuItemSQL.Click += new EventHandler(this.m_toolStripMenuItemSQL_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new Size(28, 28);
            this.m_toolStripButtonExport.Text = "Export";
            this.m_toolStripButtonExport.Click += new EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInvert
            // 
            this.m_toolStripButtonSelectInvert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInvert.Image = ((Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
            this.m_toolStripButtonSelectInvert.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
            this.m_toolStripButtonSelectInvert.Size = new Size(28, 28);
            this.m_toolStripButtonSelectInvert.Text = "SelectInvert";
            this.m_toolStripButtonSelectInvert.Click += new EventHandler(this.m_toolStripButtonSelectInvert_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new Size(28, 28);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.Click += new EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_toolStripButtonUniform
            // 
            this.m_toolStripButtonUniform.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUniform.Image = ((Image)(resources.GetObject("m_toolStripButtonUniform.Image")));
            this.m_toolStripButtonUniform.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonUniform.Name = "m_toolStripButtonUniform";
            this.m_toolStripButtonUniform.Size = new Size(28, 28);
            this.m_toolStripButtonUniform.Text = "Uniform";
            this.m_toolStripButtonUniform.Click += new EventHandler(this.m_toolStripButtonUniform_Click);
            // 
            // m_dataGridViewCenters
            // 
            this.m_dataGridViewCenters.AllowUserToAddRows = false;
            this.m_dataGridViewCenters.AllowUserToDeleteRows = false;
            this.m_dataGridViewCenters.AllowUserToResizeRows = false;
            this.m_dataGridViewCenters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dataGridViewCenters.BackgroundColor = SystemColors.Window;
            this.m_dataGridViewCenters.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridViewCenters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridViewCenters.Columns.AddRange(new DataGridViewColumn[] {
                this.m_ColumnIndex,
                this.m_ColumnCenterName,
                this.m_ColumnNodeID,
                this.m_ColumnMaxWeight,
                this.m_ColumnType});
            this.m_dataGridViewCenters.Location = new Point(12, 34);
            this.m_dataGridViewCenters.Name = "m_dataGridViewCenters";
            this.m_dataGridViewCenters.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.m_dataGridViewCenters.RowTemplate.Height = 23;
            this.m_dataGridViewCenters.Size = new Size(528, 266);
            this.m_dataGridViewCenters.TabIndex = 1;
            this.m_dataGridViewCenters.SelectionChanged += new EventHandler(this.m_dataGridViewCenters_SelectionChanged);
            // 
            // m_ColumnIndex
            // 
            this.m_ColumnIndex.HeaderText = "Index";
            this.m_ColumnIndex.Name = "m_ColumnIndex";
            this.m_ColumnIndex.ReadOnly = true;
            this.m_ColumnIndex.Width = 60;
            // 
            // m_ColumnCenterName
            // 
            this.m_ColumnCenterName.HeaderText = "CenterName";
            this.m_ColumnCenterName.Name = "m_ColumnCenterName";
            // 
            // m_ColumnNodeID
            // 
            this.m_ColumnNodeID.HeaderText = "NodeID";
            this.m_ColumnNodeID.Name = "m_ColumnNodeID";
            this.m_ColumnNodeID.ReadOnly = true;
            this.m_ColumnNodeID.Width = 80;
            // 
            // m_ColumnMaxWeight
            // 
            this.m_ColumnMaxWeight.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnMaxWeight.HeaderText = "MaxWeight";
            this.m_ColumnMaxWeight.Name = "m_ColumnMaxWeight";
            // 
            // m_ColumnType
            // 
            this.m_ColumnType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.m_ColumnType.DisplayStyleForCurrentCellOnly = true;
            this.m_ColumnType.FlatStyle = FlatStyle.Flat;
            this.m_ColumnType.HeaderText = "Type";
            this.m_ColumnType.Name = "m_ColumnType";
            this.m_ColumnType.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_ColumnType.Width = 120;
            // 
            // FormCenterManager
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(552, 341);
            this.Controls.Add(this.m_dataGridViewCenters);
            this.Controls.Add(this.m_toolStripCenter);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCenterManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "FormCenterManager";
            this.m_toolStripCenter.ResumeLayout(false);
            this.m_toolStripCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewCenters)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
