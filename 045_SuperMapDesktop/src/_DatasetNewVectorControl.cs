/*
 * Provides a grid in which each row describes one vector dataset to create: the target datasource
 * alias, the dataset name and, for line, network and region types, an encode type. Load fills the
 * combo lists with the encode types and the aliases of writable datasources, then adds a first
 * row. RowsAdded fills empty cells with defaults or with copies from the row before, and
 * CellEndEdit turns an edited name into one the chosen datasource accepts. DatasetInfos and
 * Datasources read the committed rows in the same order, so entry k of each describes the same
 * row. DatasetType should be set before Load, because the first row's default name comes from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 矢量数据集新建窗口控件
    /// </summary>
    internal class _DatasetNewVectorControl : UIUserControl
    {
        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView m_dataGridView;
        /// <summary>
        /// Set by the caller through DatasetType. It drives the default dataset name, the
        /// visibility of the encode column and the Type of every DatasetVectorInfo returned.
        /// </summary>
        private DatasetType m_datasetType;
        private DataGridViewComboBoxColumn m_columnDatasource;
        private DataGridViewTextBoxColumn m_columnDataset;
        private DataGridViewComboBoxColumn m_columnEncodeType;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_columnDatasource = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnEncodeType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDatasource,
            this.m_columnDataset,
            this.m_columnEncodeType});
            this.m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.Size = new System.Drawing.Size(557, 405);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridView_RowsAdded);
            this.m_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellEndEdit);
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDatasource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            // 
            // m_columnEncodeType
            // 
            this.m_columnEncodeType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnEncodeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnEncodeType.HeaderText = "EncodeType";
            this.m_columnEncodeType.Name = "m_columnEncodeType";
            // 
            // _DatasetNewVectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridView);
            this.Name = "_DatasetNewVectorControl";
            this.Size = new System.Drawing.Size(557, 405);
            this.Load += new System.EventHandler(this._DatasetNewVectorControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// 矢量数据集新建窗口控件构造函数
        ///</summary>
        public _DatasetNewVectorControl()
        {
            //初始化组件
            InitializeComponent();
            // Set column names
            m_columnDatasource.HeaderText = Properties.Resources.String_ColumnHeader_Datasource;
            // The header texts come from resources and must be set after InitializeComponent,
            // which assigns fixed English headers.
            m_columnDataset.HeaderText = Properties.Resources.String_ColumnHeader_Dataset;
            m_columnEncodeType.HeaderText = Properties.Resources.String_ColumnHeader_EncodeType;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获取新建数据集的信息
        /// </summary>
        public DatasetVectorInfo[] DatasetInfos
        {
            get
            {
                // The resulting arraylist
                ArrayList arrayList = new ArrayList();
                DatasetVectorInfo info = null;

                // Put the datasets in the arraylist
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    // The placeholder row for new input is skipped. The array therefore holds one
                    // entry per committed row, in grid order, matching Datasources.
                    if (row.IsNewRow == false)
                    {
                        info = new DatasetVectorInfo();
                        try
                        {                          
                            info.Type = this.DatasetType;
                            // Columns are found by IndexOf, so reordering the columns does not
                            // break these reads.
                            info.Name = row.Cells[m_dataGridView.Columns.IndexOf(m_columnDataset)].Value as string;
                            // Unboxing a null encode cell throws. The catch keeps the info with
                            // the type and name already set, and it is still added.
                            info.EncodeType = (EncodeType)row.Cells[m_dataGridView.Columns.IndexOf(m_columnEncodeType)].Value;
                        }
                        catch
                        { }
                        arrayList.Add(info);
                    }
                }

                return (DatasetVectorInfo[])arrayList.ToArray(typeof(DatasetVectorInfo));
            }
        }

        /// <summary>
        /// 获取所有数据源对象
        /// </summary>
        public Datasource[] Datasources
        {
            // Each committed row's datasource alias is looked up in the current workspace.
            get
            {
                // The resulting arraylist
                ArrayList arrayList = new ArrayList();
                // Put the datasources in the arraylist
                string datasource = string.Empty;
                Datasource value = null;
                Workspace workspace = Application.ActiveApplication.Workspace;
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    if (row.IsNewRow == false)
                    {
                        try
                        {
                            datasource = row.Cells[m_dataGridView.Columns.IndexOf(m_columnDatasource)].Value as string;
                            // If the alias lookup throws, null is stored for that row so the
                            // indices stay aligned with DatasetInfos.
                            value = workspace.Datasources[datasource];
                        }
                        catch
                        {
                            value = null;
                        }
                        arrayList.Add(value);
                    }
                }
                return (Datasource[])arrayList.ToArray(typeof(Datasource));
            }
        }

        /// <summary>
        /// 获取数据表格控件
        /// </summary>
        public DataGridView DataGridView
        {
            get
            {
                return m_dataGridView;
            }
        }

        /// <summary>
        /// 数据集类型
        /// </summary>
        public DatasetType DatasetType
        {
            get
            {
                return m_datasetType;
            }
            set
            {
                this.m_datasetType = value;

                // The encode column is shown only for Line, Network and Region. For other types it
                // is hidden, but rows still receive the EncodeType.None default.
                this.m_columnEncodeType.Visible = this.m_datasetType == DatasetType.Line ||
                    this.m_datasetType == DatasetType.Network ||
                    this.m_datasetType == DatasetType.Region;
            }
        }

        #endregion

        #region 事件处理函数
        /// <summary>
        /// 结束一个单元格的编辑操作后发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn column = m_dataGridView.Columns[e.ColumnIndex];
            DataGridViewCell cell = m_dataGridView[e.ColumnIndex, e.RowIndex];

            // Only edits in the dataset name column are handled. Changes to the datasource or
            // encode cells pass through untouched.
            if (object.ReferenceEquals(m_columnDataset, column))
            {
                Workspace workspace = Application.ActiveApplication.Workspace;

                // Get datasource for the current row
                int columnIndex = m_dataGridView.Columns.IndexOf(m_columnDatasource);
                string datasourceAlias = m_dataGridView[columnIndex, e.RowIndex].Value as string;
                // Nothing changes when the row has no datasource alias or the edited value is not
                // a string, such as an emptied cell.
                if (datasourceAlias != null && datasourceAlias.Length > 0 && cell.Value is string)
                {
                    Datasource datasource = workspace.Datasources[datasourceAlias];

                    string availableName = cell.Value as string;
                    // Example: "my roads" becomes "my_roads", which GetAvailableDatasetName may
                    // then replace with a name the datasource reports as available. Here only the
                    // datasource's datasets are checked, not the names in other rows.
                    availableName = availableName.Replace(' ', '_');
                    
                    // Get an available dataset name in the datasource
                    availableName = datasource.Datasets.GetAvailableDatasetName(availableName);
                    
                    // Update the dataset name in the cell
                    cell.Value = availableName;
                }
            }
        }

        /// <summary>
        /// 在数据表格控件添加行后发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Set the datasource, dataset and encode type
                if (e.RowIndex > 1)
                {
                    // Get the previous new row added
                    DataGridViewRow previousNewRow = m_dataGridView.Rows[e.RowIndex - 2];
                    DataGridViewRow newRow = m_dataGridView.Rows[e.RowIndex - 1];
                    for (int i = 0; i < previousNewRow.Cells.Count; i++)
                    {
                        // Only empty cells are copied, so values already present in the row are
                        // kept.
                        if (newRow.Cells[i].Value == null)
                        {
                            try
                            {
                                newRow.Cells[i].Value = previousNewRow.Cells[i].Value;
                                // A copied name would repeat the previous row's name, so it is
                                // replaced with one that is unique both in the datasource and
                                // among the grid's other rows. A failure on one cell is swallowed
                                // and the next cell is tried.
                                if (i == m_dataGridView.Columns.IndexOf(m_columnDataset) && newRow.Cells[i].Value is string)
                                {
                                    newRow.Cells[i].Value = GetUniqueRowDatasetName(newRow.Cells[i].Value as string, newRow.Index);
                                }
                            }
                            catch
                            { }
                        }
                    }
                }
                else
                {
                    // The first new row, we initialize the row's value
                    DataGridViewRow rowDataset = null;
                    // For index 0 the added row itself is filled. For index 1 the row before it,
                    // row 0, is filled.
                    if (e.RowIndex == 0)
                    {
                        rowDataset = m_dataGridView.Rows[e.RowIndex];
                    }
                    else
                    {
                        rowDataset = m_dataGridView.Rows[e.RowIndex - 1];
                    }

                    // DataSource:
                    // Select the first writable active datasource as default.
                    int columnIndex = m_dataGridView.Columns.IndexOf(m_columnDatasource);
                    if (rowDataset.Cells[columnIndex].Value == null)
                    {
                        // Picks the alias of the first active datasource that is not read-only.
                        // When none is writable, or none is active, the first alias in the combo
                        // list is used instead.
                        if (Application.ActiveDatasources.Length > 0)
                        {
                            string alias = string.Empty;
                            for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                            {
                                Datasource datasource = Application.ActiveDatasources[i];
                                if (!datasource.IsReadOnly)
                                {
                                    alias = datasource.Alias;
                                    break;
                                }
                            }

                            if (alias.Length > 0)
                            {
                                rowDataset.Cells[columnIndex].Value = alias;
                            }
                            else
                            {
                                // If Load found no writable datasource, the combo list is empty
                                // and Items[0] throws. The outer catch then leaves the name and
                                // encode cells unfilled.
                                rowDataset.Cells[columnIndex].Value = m_columnDatasource.Items[0];
                            }
                        }
                        else
                        {
                            rowDataset.Cells[columnIndex].Value = m_columnDatasource.Items[0];
                        }
                    }

                    // DataSet:
                    // Set the dataset a default name.
                    columnIndex = m_dataGridView.Columns.IndexOf(m_columnDataset);
                    if (rowDataset.Cells[columnIndex].Value == null)
                    {
                        DataGridViewCell cell = rowDataset.Cells[columnIndex];
                        // The type-based default, such as New_Line, is adjusted by the datasource
                        // to a name available there when the row has an alias. With no alias it is
                        // used as it is.
                        string availableName = GetDefaultDatasetName(m_datasetType);
                        Workspace workspace = Application.ActiveApplication.Workspace;

                        // Get the datasource alias for the current row
                        columnIndex = m_dataGridView.Columns.IndexOf(m_columnDatasource);
                        string value = m_dataGridView[columnIndex, e.RowIndex].Value as string;
                        if (value != null && value.Length > 0)
                        {
                            Datasource datasource = workspace.Datasources[value];
                            
                            // Get an available dataset name in the datasource
                            availableName = datasource.Datasets.GetAvailableDatasetName(availableName);
                        }

                        // Update the dataset name in the cell
                        cell.Value = availableName;
                    }

                    // The Encode Type:
                    // Set the encode type a default value.
                    columnIndex = m_dataGridView.Columns.IndexOf(m_columnEncodeType);
                    if (rowDataset.Cells[columnIndex].Value == null)
                    {
                        // New rows start uncompressed until the user picks another encode type.
                        rowDataset.Cells[columnIndex].Value = EncodeType.None;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 数据编辑器控件加载时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _DatasetNewVectorControl_Load(object sender, EventArgs e)
        {
            // 压缩方式
            this.m_columnEncodeType.Items.Clear();
            // ValueType is set so that the combo cells hold EncodeType values, which DatasetInfos
            // casts back directly.
            this.m_columnEncodeType.ValueType = typeof(EncodeType);
            this.m_columnEncodeType.Items.Add(EncodeType.None);
            this.m_columnEncodeType.Items.Add(EncodeType.Byte);
            this.m_columnEncodeType.Items.Add(EncodeType.Int16);
            this.m_columnEncodeType.Items.Add(EncodeType.Int24);
            this.m_columnEncodeType.Items.Add(EncodeType.Int32);

            this.m_columnDatasource.Items.Clear();
            this.m_columnDatasource.ValueType = typeof(string);
            
            Workspace workspace = Application.ActiveApplication.Workspace;
            // Read-only datasources are left out, so new datasets can only target writable ones.
            // The empty row added after this loop goes through RowsAdded and receives its
            // defaults.
            for (int i = 0; i < workspace.Datasources.Count; i++)
            {
                Datasource datasource = workspace.Datasources[i];
                if (!datasource.IsReadOnly)
                {
                    this.m_columnDatasource.Items.Add(datasource.Alias);
                }
            }

            // Add an empty row.
            m_dataGridView.Rows.Add();
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 获取在数据源及其他行中都不重复的数据集名
        /// </summary>
        private string GetUniqueRowDatasetName(string name, int rowIndex)
        {
            // Repeats until the candidate clashes with no other row. In each pass the row's
            // datasource, if any, turns the candidate into an available name, which is then
            // compared case-insensitively with every other row's name.
            int datasetColumn = m_dataGridView.Columns.IndexOf(m_columnDataset);
            int datasourceColumn = m_dataGridView.Columns.IndexOf(m_columnDatasource);
            string alias = m_dataGridView[datasourceColumn, rowIndex].Value as string;
            Datasource datasource = null;
            if (alias != null && alias.Length > 0)
            {
                datasource = Application.ActiveApplication.Workspace.Datasources[alias];
            }
            string result = name;
            int suffix = 1;
            while (true)
            {
                if (datasource != null)
                {
                    result = datasource.Datasets.GetAvailableDatasetName(result);
                }
                bool exists = false;
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    // The row being named is skipped by index, so its own current value never
                    // counts as a clash.
                    if (row.Index != rowIndex && string.Equals(row.Cells[datasetColumn].Value as string, result, StringComparison.OrdinalIgnoreCase))
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    return result;
                }
                // Example: if another row already has "New_Line", the next candidate is
                // "New_Line_1", and if that is also taken, "New_Line_2". Each suffix is added to
                // the original name, not to the previous candidate.
                result = name + "_" + suffix;
                suffix++;
            }
        }

        /// <summary>
        /// 获取默认数据集名
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        private string GetDefaultDatasetName(DatasetType datasetType)
        {
            // Types without a case here, such as Network, get an empty default name.
            string datasetName = string.Empty;
            try
            {
                switch (datasetType)
                {
                    case DatasetType.Point:
                        datasetName = "New_Point";
                        break;
                    case DatasetType.Line:
                        datasetName = "New_Line";
                        break;
                    case DatasetType.Region:
                        datasetName = "New_Region";
                        break;
                    case DatasetType.Text:
                        datasetName = "New_Text";
                        break;
                    case DatasetType.CAD:
                        datasetName = "New_CAD";
                        break;
                    case DatasetType.Tabular:
                        datasetName = "New_Tabular";
                        break;
                    case DatasetType.Image:
                        datasetName = "New_Image";
                        break;
                    case DatasetType.Grid:
                        datasetName = "New_Grid";
                        break;
                    default:
                        break;
                }
            }
            catch
            { }
            return datasetName;
        }
        #endregion
    }
}
