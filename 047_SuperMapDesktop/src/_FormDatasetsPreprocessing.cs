/*
 * Runs topology preprocessing on a user-chosen list of point, line and region vector datasets. The
 * Load handler fills the grid from the active datasets and then runs GetTolerance,
 * UpdateConsultDataset, CheckCheckBoxEnabled and CheckButtonEnabled in that order; adding and
 * deleting rows rerun the same chain, because each step reads the grid rows. Every row's Tag holds
 * its DatasetVector, and most methods here read the row data from it. When OK is clicked, DoWork
 * gathers the datasets in row order, a matching orders list, the checkbox options and the
 * tolerance, and passes them to TopologyValidator.Preprocess. The m_progressForm field is shared
 * with the Stepped handler, which reports progress and forwards cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using ImageWrap = SuperMap.Desktop.UI.CommonToolkit.ImageWrap;
using SuperMap.Data.Topology;

namespace SuperMap.Desktop
{
    public partial class _FormDatasetsPreprocessing : UIForm
    {
        /// <summary>
        /// Set by the OK handler before DoWork starts and read by TopologyValidator_Stepped; it
        /// stays null until OK is clicked.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm = null;

        public _FormDatasetsPreprocessing()
        {
            // Only the designer layout is built here; localized text, grid contents and control
            // states are set later in the Load handler.
            InitializeComponent();
        }

        #region 方法
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            // Overwrites the designer placeholder texts and images with resource strings and
            // images; if any assignment throws, the ones after it keep their designer values and
            // the stack trace goes to the output window.
            try
            {
                this.Text = Properties.TopologyResources.String_Text_Preprogress;

                this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_Add;
                this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonDelete.Image = Properties.Resources.Image_ToolButton_Delete;

                this.m_toolStripButtonAdd.ToolTipText = Properties.Resources.String_ToolBar_Add;
                this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonDelete.ToolTipText = Properties.Resources.String_ToolBar_Delete;

                this.m_columnIndex.HeaderText = Properties.Resources.String_ColumnHeader_Index;
                this.m_columnDataset.HeaderText = Properties.Resources.String_ColumnHeader_Dataset;
                this.m_columnDatasource.HeaderText = Properties.Resources.String_ColumnHeader_Datasource;
                this.m_columnPrecisionOrders.HeaderText = Properties.TopologyResources.String_ColumnHeader_PrecisionOrders;

                this.m_groupBoxParamSetting.Text = Properties.Resources.String_GroupBox_ParamSetting;
                this.m_checkBoxArcsInserted.Text = Properties.TopologyResources.String_CheckBox_ArcsInserted;
                this.m_checkBoxVertexArcInserted.Text = Properties.TopologyResources.String_CheckBox_VertexArcInserted;
                this.m_checkBoxVertexesSnapped.Text = Properties.TopologyResources.String_CheckBox_VertexesSnapped;
                this.m_labelConsultDataset.Text = Properties.TopologyResources.String_Label_ConsultDataset;
                this.m_checkBoxPolygonsChecked.Text = Properties.TopologyResources.String_CheckBox_PolygonsChecked;
                this.m_labelTolerance.Text = Properties.Resources.String_Label_Tolerance;

                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }


        }

        /// <summary>
        /// 初始化数据名格视图
        /// </summary>
        private void InitializeDataGridView()
        {
            try
            {
                int rowIndex;
                int datasetImageIndex;
                int datasourceImageIndex;

                // Only point, line and region datasets get a row; any other type in the active
                // selection is skipped without notice.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset.Type.Equals(DatasetType.Point) ||
                        dataset.Type.Equals(DatasetType.Line) ||
                        dataset.Type.Equals(DatasetType.Region))
                    {
                        // Rows.Add returns the new row's zero-based index, and the same index
                        // addresses every cell of that row below.
                        rowIndex = m_dataGridView.Rows.Add();

                        // The index column is 1-based: the third accepted dataset gets rowIndex 2
                        // and shows 3.
                        m_dataGridView[this.m_columnIndex.Index, rowIndex].Value = rowIndex + 1;
                        // Looks up the icon positions for the dataset type and the datasource
                        // engine type, which index into the shared ImageWrap image lists.
                        datasetImageIndex = ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                        datasourceImageIndex = ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
                        m_dataGridView[this.m_columnDataset.Index, rowIndex].Value = ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
                        ((m_dataGridView[this.m_columnDataset.Index, rowIndex]) as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
                        ((m_dataGridView[this.m_columnDataset.Index, rowIndex]) as DataGridViewImageAndTextCell).StringValue = dataset.Name;

                        // The row Tag is the link back to the dataset that GetTolerance,
                        // GetOrders, CheckCheckBoxEnabled, UpdateConsultDataset and DoWork all
                        // cast and read.
                        m_dataGridView.Rows[rowIndex].Tag = dataset as DatasetVector;

                        m_dataGridView[this.m_columnDatasource.Index, rowIndex].Value = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                        ((m_dataGridView[this.m_columnDatasource.Index, rowIndex]) as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                        ((m_dataGridView[this.m_columnDatasource.Index, rowIndex]) as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
                        // Keeps the Datasource object on the datasource cell, next to its
                        // displayed alias.
                        m_dataGridView[this.m_columnDatasource.Index, rowIndex].Tag = dataset.Datasource;

                        ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
                        ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).RangeType = RangeType.Start;
                        ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).MinValue = 0;
                        ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).Value = 0;

                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 显示数据集浏览控件
        /// </summary>
        private void ShowDatasetBrowseControl()
        {
            try
            {
                // The browse dialog is limited to the same three types the grid accepts, so rows
                // added from it pass the same type rule as the initial fill.
                FormDatasetBrowse datasetbrowse = new FormDatasetBrowse();
                List<DatasetType> types = new List<DatasetType>();
                types.Add(DatasetType.Point);
                types.Add(DatasetType.Line);
                types.Add(DatasetType.Region);
                datasetbrowse.DatasetTypes = types.ToArray();

                if (datasetbrowse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Clears the current selection so that, after the dialog, only the rows just
                    // added remain selected.
                    foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                    {
                        row.Selected = false;
                    }

                    // ListDatasets is read only after the dialog returns OK; Cancel leaves the
                    // grid unchanged.
                    Dataset[] datasets = datasetbrowse.ListDatasets.ToArray();
                    foreach (Dataset dataset in datasets)
                    {
                        bool isExist = false;
                        // A dataset already in the grid, matched by name and datasource alias, is
                        // skipped, so picking it twice adds one row.
                        isExist = CheckRepeatDataset(dataset);

                        if (!isExist)
                        {
                            int rowIndex = this.m_dataGridView.Rows.Add();

                            // The cell's RowIndex equals rowIndex, so this again numbers rows from
                            // 1, continuing after the existing rows.
                            m_dataGridView[this.m_columnIndex.Index, rowIndex].Value = m_dataGridView[this.m_columnIndex.Index, rowIndex].RowIndex + 1;
                            // Selecting the new row raises SelectionChanged, which enables the
                            // Delete button.
                            this.m_dataGridView.Rows[rowIndex].Selected = true;

                            int datasetImageIndex = ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                            int datasourceImageIndex = ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);

                            m_dataGridView[this.m_columnDataset.Index, rowIndex].Value = ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
                            ((m_dataGridView[this.m_columnDataset.Index, rowIndex]) as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
                            ((m_dataGridView[this.m_columnDataset.Index, rowIndex]) as DataGridViewImageAndTextCell).StringValue = dataset.Name;

                            m_dataGridView.Rows[rowIndex].Tag = dataset as DatasetVector;

                            m_dataGridView[this.m_columnDatasource.Index, rowIndex].Value = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                            ((m_dataGridView[this.m_columnDatasource.Index, rowIndex]) as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                            ((m_dataGridView[this.m_columnDatasource.Index, rowIndex]) as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
                            m_dataGridView[this.m_columnDatasource.Index, rowIndex].Tag = dataset.Datasource;

                            ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
                            ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).RangeType = RangeType.Start;
                            ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).MinValue = 0;
                            ((m_dataGridView[this.m_columnPrecisionOrders.Index, rowIndex]) as DataGridViewNumbricTextBoxCell).Value = 0;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 检查重复数据集
        /// </summary>
        /// <param name="dataset">数据集。</param>
        /// <returns>返回是否重复。</returns>
        private bool CheckRepeatDataset(Dataset dataset)
        {
            // Matches on dataset name plus datasource alias rather than object identity, so two
            // different Dataset objects with the same names count as one.
            string name;
            string alias;
            bool isRepeat = false;

            try
            {
                // The scan does not stop at the first match; it checks every row, and on an empty
                // grid it returns false.
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    name = (m_dataGridView[this.m_columnDataset.Index, i] as DataGridViewImageAndTextCell).StringValue;
                    alias = (m_dataGridView[this.m_columnDatasource.Index, i] as DataGridViewImageAndTextCell).StringValue;

                    if (dataset.Name.Equals(name) && dataset.Datasource.Alias.Equals(alias))
                    {
                        isRepeat = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            // If reading a cell throws, the result reflects only the rows checked before the
            // exception.
            return isRepeat;
        }

        /// <summary>
        /// 获取默认节点容限值
        /// </summary>
        private void GetTolerance()
        {
            // Uses the largest default node-snap tolerance among all listed datasets as both the
            // shown value and the basis of the upper limit.
            try
            {
                // Starting from 0 means an empty grid sets both Value and MaxValue to 0.
                double tolerance = 0;
                Tolerance toleranceDefault;

                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    toleranceDefault = _Toolkit.GetDefaultTolerance(row.Tag as DatasetVector);
                    // Example: defaults 0.001 and 0.005 give tolerance 0.005.
                    tolerance = Math.Max(tolerance, toleranceDefault.NodeSnap);
                }

                this.m_textBoxTolerance.Value = tolerance;
                // The allowed maximum is 10000 times that value; for 0.005 the text box accepts up
                // to 50.
                this.m_textBoxTolerance.MaxValue = tolerance * 10000;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取参与记录集的优先权
        /// </summary>
        /// <returns>优先权Int列表</returns>
        private List<int> GetOrders()
        {
            // Builds one entry per grid row, in row order, so it lines up position by position
            // with the dataset array that DoWork builds from the same rows.
            List<int> orders = new List<int>();
            try
            {
                for (int i = 0; i < m_dataGridView.RowCount; i++)
                {
                    Dataset dataset = m_dataGridView.Rows[i].Tag as Dataset;
                    // The row whose Tag is the dataset selected in the consult combo gets 0 and
                    // every other row gets 1; with three rows and the second selected the result
                    // is [1, 0, 1].
                    if (m_comboBoxConsultDataset.SelectedDataset == dataset)
                    {
                        orders.Add(0);
                    }
                    else
                    {
                        orders.Add(1);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            // On an exception the list may be shorter than the row count, since it holds only the
            // rows processed before the failure.
            return orders;
        }

        /// <summary>
        /// 设置确定按钮是否可用
        /// </summary>
        private void CheckButtonEnabled()
        {
            // OK stays disabled while the grid is empty, the tolerance text has a validation
            // error, or none of the four options is checked; it is rerun after every list change,
            // checkbox change and tolerance edit.
            try
            {
                if (this.m_dataGridView.RowCount <= 0 ||
                    this.m_textBoxTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.NONE ||
                    (!this.m_checkBoxArcsInserted.Checked &&
                    !this.m_checkBoxPolygonsChecked.Checked &&
                    !this.m_checkBoxVertexArcInserted.Checked &&
                    !this.m_checkBoxVertexesSnapped.Checked))
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 设置选择框是否可用
        /// </summary>
        private void CheckCheckBoxEnabled()
        {
            try
            {
                // isLineExist starts true and is cleared by the first line or region row, so it
                // stays true only when every row is a point dataset or the grid is empty.
                bool isLineExist = true;
                bool isPolygonExist = false;
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    // Assumes every row Tag is a DatasetVector, which the fill and add paths
                    // ensure by only adding point, line and region datasets.
                    if ((row.Tag as DatasetVector).Type == DatasetType.Line ||
                        (row.Tag as DatasetVector).Type == DatasetType.Region)
                    {
                        isLineExist = false;
                        break;
                    }
                }

                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    if ((row.Tag as DatasetVector).Type == DatasetType.Region)
                    {
                        isPolygonExist = true;
                        break;
                    }
                }

                // Vertex snapping needs only a non-empty list; the arc options need a line or
                // region row; the polygon check needs a region row. Example: a grid of only point
                // datasets leaves just VertexesSnapped enabled.
                this.m_checkBoxVertexesSnapped.Enabled = (this.m_dataGridView.RowCount > 0);
                this.m_checkBoxVertexArcInserted.Enabled = !isLineExist;
                this.m_checkBoxArcsInserted.Enabled = !isLineExist;
                this.m_checkBoxPolygonsChecked.Enabled = isPolygonExist;

                // A disabled box is also unchecked; each change raises CheckedChanged, which
                // recomputes the OK button state.
                if (!this.m_checkBoxVertexesSnapped.Enabled)
                {
                    this.m_checkBoxVertexesSnapped.Checked = false;
                }

                if (!this.m_checkBoxVertexArcInserted.Enabled)
                {
                    this.m_checkBoxVertexArcInserted.Checked = false;
                }

                if (!this.m_checkBoxArcsInserted.Enabled)
                {
                    this.m_checkBoxArcsInserted.Checked = false;
                }

                if (!this.m_checkBoxPolygonsChecked.Enabled)
                {
                    this.m_checkBoxPolygonsChecked.Checked = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }


        }

        /// <summary>
        /// 更新参与数据集
        /// </summary>
        private void UpdateConsultDataset()
        {
            // Rebuilds the consult combo from the grid rows while keeping the user's earlier
            // choice when that dataset is still listed.
            try
            {
                // 记录上次选择的数据集
                Dataset datasetPre = null;
                if (this.m_comboBoxConsultDataset.Items.Count > 0)
                {
                    // SelectedDataset is read only when the combo has items, so the first call,
                    // before any rows are added, leaves datasetPre null.
                    datasetPre = this.m_comboBoxConsultDataset.SelectedDataset;
                }

                // 更新This SelectionDataset
                this.m_comboBoxConsultDataset.Items.Clear();
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    Dataset dataset = row.Tag as Dataset;
                    this.m_comboBoxConsultDataset.Add(dataset);
                }

                // 恢复SelectionDataset
                if (this.m_comboBoxConsultDataset.Items.Count > 0)
                {
                    // If the earlier choice was deleted from the grid, DatasetToItemObject finds
                    // no item and the selection falls back to the first row's dataset.
                    if (datasetPre != null
                        && this.m_comboBoxConsultDataset.DatasetToItemObject(datasetPre) != null)
                    {
                        this.m_comboBoxConsultDataset.SelectedDataset = datasetPre;
                    }
                    else
                    {
                        // An empty grid leaves the combo empty with no selection, so GetOrders
                        // then marks every row 1.
                        this.m_comboBoxConsultDataset.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void _FormDatasetsPreprocessing_Load(object sender, EventArgs e)
        {
            try
            {
                // The toolbar buttons start disabled; SelectionChanged enables them once the grid
                // has rows or a selection.
                this.m_toolStripButtonSelectAll.Enabled = false;
                this.m_toolStripButtonSelectInverse.Enabled = false;
                this.m_toolStripButtonDelete.Enabled = false;

                // The lower limit is 0 and RangeType.Range also enforces the upper limit that
                // GetTolerance sets shortly after.
                this.m_textBoxTolerance.NeedLimitDecimalDigits = false;
                this.m_textBoxTolerance.MinValue = 0;
                this.m_textBoxTolerance.RangeType = RangeType.Range;

                // The consult combo follows the VertexesSnapped box, both here and in
                // CheckBox_CheckedChanged.
                this.m_comboBoxConsultDataset.Enabled = this.m_checkBoxVertexesSnapped.Checked;
                this.m_comboBoxConsultDataset.AutoDropDownWidth = true;

                InitializeResources();

                // Rows must exist before the tolerance and combo are computed from them, and
                // checkboxes must be settled before the OK state is checked, since unchecking a
                // disabled box changes that state.
                InitializeDataGridView();
                GetTolerance();
                UpdateConsultDataset();
                CheckCheckBoxEnabled();
                CheckButtonEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 增加
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // After the dialog closes, the same refresh chain as on load recomputes tolerance,
                // consult list, option availability and the OK state for the changed rows.
                ShowDatasetBrowseControl();
                GetTolerance();
                UpdateConsultDataset();
                CheckCheckBoxEnabled();
                CheckButtonEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // With FullRowSelect this selects every row, which SelectionChanged then reflects
                // in the Delete button.
                this.m_dataGridView.SelectAll();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips each row's selection state individually.
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes every selected row, then renumbers the index column so it stays 1..n;
                // deleting the second of three rows leaves indexes 1 and 2.
                foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                {
                    this.m_dataGridView.Rows.Remove(row);
                }

                for (int i = 0; i < m_dataGridView.RowCount; i++)
                {
                    m_dataGridView[m_columnIndex.Index, i].Value = i + 1;
                }

                // The removed datasets may have held the largest tolerance, the consult selection
                // or the only line or region rows, so all four derived states are recomputed.
                GetTolerance();
                UpdateConsultDataset();
                CheckCheckBoxEnabled();
                CheckButtonEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// DataGridView选择项改变
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Select-all and invert only need rows to exist; delete needs at least one
                // selected row.
                this.m_toolStripButtonSelectAll.Enabled = (this.m_dataGridView.RowCount > 0);
                this.m_toolStripButtonSelectInverse.Enabled = (this.m_dataGridView.RowCount > 0);
                this.m_toolStripButtonDelete.Enabled = (this.m_dataGridView.SelectedRows.Count > 0);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// DataGridView双击事件
        /// </summary>
        private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click that hits no cell, header or row (the empty area of the grid)
                // opens the add dialog, the same as the Add button.
                DataGridView.HitTestInfo hit = m_dataGridView.HitTest(e.X, e.Y);

                if (hit.Type == DataGridViewHitTestType.None)
                {
                    m_toolStripButtonAdd_Click(null, null);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// DataGridView键盘弹起事件
        /// </summary>
        private void m_dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The Delete key removes rows only when some are selected, going through the same
                // path as the toolbar button.
                if (e.KeyCode == System.Windows.Forms.Keys.Delete &&
                    this.m_dataGridView.SelectedRows.Count > 0)
                {
                    m_toolStripButtonDelete_Click(null, null);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// DataGridView单元格编辑后事件
        /// </summary>
        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex > -1 excludes header clicks; only edits in the precision-orders column
                // are handled.
                if (e.ColumnIndex == this.m_columnPrecisionOrders.Index && e.RowIndex > -1)
                {
                    double value = (m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell).Value;
                    // Negative entries are reset to 0, the same lower bound set as MinValue when
                    // the cell was created.
                    if ((m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell).Value < 0)
                    {
                        (m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell).Value = 0;
                    }
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 拓扑预处理对话框【OK】按钮
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The progress form is stored in the field before DoWork runs so the Stepped
                // handler can report to it and check for cancellation.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);

                // DoWork's result only chooses which message goes to the output window.
                if (m_progressForm.DoWork(DoWork))
                {
                    Application.ActiveApplication.Output.Output(Properties.TopologyResources.String_Message_PreprogressSuccess);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(Properties.TopologyResources.String_Message_PreprogressFailed);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Set in finally, so the dialog closes with OK after success, failure or an
                // exception alike.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

        }

        /// <summary>
        /// 拓扑预处理，拓扑预处理操作执行接口
        /// </summary>
        /// <returns>布尔型数据，操作是否成功。</returns>
        private bool DoWork()
        {
            bool isSucceed = false;
            try
            {
                // Datasets are collected in grid row order, matching the orders list from
                // GetOrders entry by entry.
                List<DatasetVector> datasets = new List<DatasetVector>();
                List<int> orders = GetOrders();

                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    datasets.Add(row.Tag as DatasetVector);
                }

                // Each option needs its box to be both checked and enabled, so a box that could
                // not apply to the current datasets is never passed as true.
                TopologyPreprocessOptions options = new TopologyPreprocessOptions()
                {
                    AreArcsInserted = this.m_checkBoxArcsInserted.Checked && this.m_checkBoxArcsInserted.Enabled,
                    AreVertexArcInserted = this.m_checkBoxVertexArcInserted.Checked && this.m_checkBoxVertexArcInserted.Enabled,
                    ArePolygonsChecked = this.m_checkBoxPolygonsChecked.Checked && this.m_checkBoxPolygonsChecked.Enabled,
                    AreVertexesSnapped = this.m_checkBoxVertexesSnapped.Checked && this.m_checkBoxVertexesSnapped.Enabled,
                };

                double tolerance = this.m_textBoxTolerance.Value;

                // The handler is attached just before Preprocess and removed right after it
                // returns, so progress events reach this form only during this run.
                TopologyValidator.Stepped += TopologyValidator_Stepped;

                isSucceed = TopologyValidator.Preprocess(datasets.ToArray(), orders.ToArray(), options, tolerance);

                TopologyValidator.Stepped -= TopologyValidator_Stepped;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            // Returns false when Preprocess reports failure or when anything above throws.
            return isSucceed;

        }

        /// <summary>
        /// 拓扑预处理进度条显示接口
        /// </summary>
        private void TopologyValidator_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                // Progress is pushed to the form with the current message, percent and remaining
                // time.
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // Setting e.Cancel asks the validator to stop, either when the user cancelled in
                // the progress form or when no progress form exists.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// CheckBox是否选择事件
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the VertexesSnapped box controls the consult combo; all four boxes share
                // this handler and recompute the OK state.
                if (sender.Equals(m_checkBoxVertexesSnapped))
                {
                    this.m_comboBoxConsultDataset.Enabled = this.m_checkBoxVertexesSnapped.Checked;
                }
                CheckButtonEnabled();
            }
            catch { }
        }

        /// <summary>
        /// 节点容限文本改变
        /// </summary>
        private void m_textBoxTolerance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change in the tolerance text can change its validation error, which
                // CheckButtonEnabled uses to decide whether OK is allowed.
                CheckButtonEnabled();
            }
            catch { }
        }
        #endregion
    }
}
