/*
 * Dialog that lists the fields of a set of vector datasets in a checkbox grid and returns the ones
 * the user ticks. On Load, FillFieldList adds one row per eligible field and pre-checks those
 * whose "dataset@alias@field" key is already in the list given to the constructor. Dictionaries
 * keyed by row remember each row's field name and dataset type. Select All and Invert only change
 * check and highlight state, and OK rebuilds the selection lists from the checked rows before
 * closing. IsCache must be set before the form loads, because it decides both which fields are
 * listed and which lists OK fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 类：属性字段选择界面
    /// </summary>
    public class _FormSetFieldInfo : UIForm
    {
        #region 控件
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components;
        private DataGridView m_dataGridViewFieldsList;
        private UIButton m_buttonSelectAll;
        private UIButton m_buttonInvert;
        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        /// <summary>
        /// The column order set in InitializeComponent fixes the indices used elsewhere: 0 is the
        /// check box, 1 the row number, 2 "dataset@alias" and 3 the field name.
        /// </summary>
        private DataGridViewCheckBoxImageAndTextColumn m_columnCheck;
        private DataGridViewTextBoxColumn m_columnNumber;
        private DataGridViewTextBoxColumn m_columnDataset;
        private DataGridViewTextBoxColumn m_columnField;

        #endregion

        #region 成员变量
        /// <summary>
        /// Datasets whose fields are listed. The constructor replaces this with its argument.
        /// </summary>
        private List<DatasetVector> m_datasetList = null;
        /// <summary>
        /// Keys of checked fields from Point datasets. OK fills this only when IsCache is false.
        /// </summary>
        private List<string> m_selPointFieldList = null;
        /// <summary>
        /// Keys of checked fields from every dataset type other than Point. It is filled under the
        /// same condition as the point list.
        /// </summary>
        private List<string> m_selLineFieldList = null;
        /// <summary>
        /// Maps each grid row to its field name. OK combines it with column 2 to build each key.
        /// </summary>
        private Dictionary<DataGridViewRow, string> m_params = null;
        /// <summary>
        /// Maps each grid row to the type of dataset the field belongs to. It is used to split
        /// point fields from the rest.
        /// </summary>
        private Dictionary<DataGridViewRow, SuperMap.Data.DatasetType> m_type = null;
        /// <summary>
        /// Selected keys in "dataset@alias@field" form. This is the caller's own list object, so OK
        /// clears and refills the list the caller passed in.
        /// </summary>
        private List<string> m_selFields = null;
        /// <summary>
        /// When true, every field except one named smid is listed and only SelFields is filled.
        /// When false, system fields are hidden and the point and line lists are filled too.
        /// </summary>
        private bool m_isCache = false;
        #endregion

        #region 构造函数
        public bool IsCache
        {
            set
            {
                m_isCache = value;
            }
            get
            {
                return m_isCache;
            }
        }

        public List<string> SelPointFieldList
        {
            get { return m_selPointFieldList; }
        }

        public List<string> SelLineFieldList
        {
            get { return m_selLineFieldList; }
        }

        public List<string> SelFields
        {
            set
            {
                m_selFields = value;
            }
            get
            {
                return m_selFields;
            }
        }
        #endregion

        /// <summary>
        /// The datasets and the selection list are taken by reference from the arguments.
        /// FillFieldList accepts a null or empty selFields and then pre-checks nothing.
        /// </summary>
        public _FormSetFieldInfo(List<DatasetVector> datasetlist, List<string> selFields)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that its localized texts overwrite the designer's
            // English captions.
            InitializeResources();
            m_datasetList = new List<DatasetVector>();
            m_selPointFieldList = new List<string>();
            m_selLineFieldList = new List<string>();
            m_params = new Dictionary<DataGridViewRow, string>();
            m_type = new Dictionary<DataGridViewRow, SuperMap.Data.DatasetType>();
            m_selFields = new List<string>();
            this.m_datasetList = datasetlist;
            this.m_selFields = selFields;

        }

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridViewFieldsList = new System.Windows.Forms.DataGridView();
            this.m_buttonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonInvert = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_columnCheck = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_columnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFieldsList)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewFieldsList
            // 
            this.m_dataGridViewFieldsList.AllowUserToAddRows = false;
            this.m_dataGridViewFieldsList.AllowUserToDeleteRows = false;
            this.m_dataGridViewFieldsList.AllowUserToResizeRows = false;
            this.m_dataGridViewFieldsList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewFieldsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewFieldsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnCheck,
            this.m_columnNumber,
            this.m_columnDataset,
            this.m_columnField});
            this.m_dataGridViewFieldsList.GridColor = System.Drawing.SystemColors.Control;
            this.m_dataGridViewFieldsList.Location = new System.Drawing.Point(12, 12);
            this.m_dataGridViewFieldsList.Name = "m_dataGridViewFieldsList";
            this.m_dataGridViewFieldsList.RowHeadersVisible = false;
            this.m_dataGridViewFieldsList.RowTemplate.Height = 20;
            this.m_dataGridViewFieldsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewFieldsList.Size = new System.Drawing.Size(384, 444);
            this.m_dataGridViewFieldsList.TabIndex = 0;
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Location = new System.Drawing.Point(12, 462);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 1;
            this.m_buttonSelectAll.Text = "SelectAll";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_buttonInvert
            // 
            this.m_buttonInvert.Location = new System.Drawing.Point(93, 462);
            this.m_buttonInvert.Name = "m_buttonInvert";
            this.m_buttonInvert.Size = new System.Drawing.Size(75, 23);
            this.m_buttonInvert.TabIndex = 2;
            this.m_buttonInvert.Text = "Invert";
            this.m_buttonInvert.UseVisualStyleBackColor = true;
            this.m_buttonInvert.Click += new System.EventHandler(this.m_buttonInvert_Click);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(240, 462);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 3;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(321, 462);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_columnCheck
            // 
            this.m_columnCheck.HaveHeaderCheckBox = true;
            this.m_columnCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnCheck.HeaderText = "";
            this.m_columnCheck.Name = "m_columnCheck";
            this.m_columnCheck.Width = 5;
            // 
            // m_columnNumber
            // 
            this.m_columnNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_columnNumber.HeaderText = "Number";
            this.m_columnNumber.Name = "m_columnNumber";
            this.m_columnNumber.ReadOnly = true;
            this.m_columnNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnNumber.Width = 47;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.ReadOnly = true;
            this.m_columnDataset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnDataset.Width = 150;
            // 
            // m_columnField
            // 
            this.m_columnField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnField.HeaderText = "Field";
            this.m_columnField.Name = "m_columnField";
            this.m_columnField.ReadOnly = true;
            this.m_columnField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormSetFieldInfo
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(408, 497);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_buttonInvert);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_dataGridViewFieldsList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSetFieldInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FieldsInfo";
            this.Load += new System.EventHandler(this._FormSetFieldInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFieldsList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// 加载字段列表
        /// </summary>
        private void FillFieldList()
        {
            
            // An exception stops the fill where it happened, leaving the rows already added, and
            // is written to the application output.
            try
            {
                // rowIndex comes from Rows.Add, so the displayed number is one-based: the first
                // row shows "1".
                int rowIndex = 0;
                foreach (DatasetVector dataset in m_datasetList)
                {
                    foreach (FieldInfo field in dataset.FieldInfos) 
                    {
                        // Both branches fill rows the same way and differ only in the filter.
                        // Non-cache mode skips fields flagged as system fields, and cache mode
                        // skips only a field named smid, compared case-insensitively under the
                        // current culture.
                        if (!m_isCache)
                        {
                            if (!field.IsSystemField)
                            {
                                rowIndex = m_dataGridViewFieldsList.Rows.Add();
                                this.m_dataGridViewFieldsList[1, rowIndex].Value = (rowIndex + 1).ToString();
                                this.m_dataGridViewFieldsList[2, rowIndex].Value = dataset.Name + "@" + dataset.Datasource.Alias;
                                this.m_dataGridViewFieldsList[3, rowIndex].Value = field.Name;
                                // Both dictionaries are keyed by the row object, which
                                // GetSelecedFields later iterates.
                                this.m_params[m_dataGridViewFieldsList.Rows[rowIndex]] = field.Name;
                                this.m_type[m_dataGridViewFieldsList.Rows[rowIndex]] = dataset.Type;
                                if (m_selFields != null && m_selFields.Count > 0)
                                {
                                    // Example: field Width of dataset Roads, in a datasource with
                                    // alias DS, gives "Roads@DS@Width". The row is pre-checked
                                    // only on an exact, case-sensitive match in m_selFields.
                                    string fieldKey = dataset.Name + "@" + dataset.Datasource.Alias + "@" + field.Name;
                                    if (m_selFields.Contains(fieldKey))
                                    {
                                        DataGridViewCheckBoxImageAndTextCell cell = (this.m_dataGridViewFieldsList.Rows[rowIndex].Cells[0]) as DataGridViewCheckBoxImageAndTextCell;
                                        if (cell != null)
                                        {
                                            cell.Checked = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Only the field named smid is excluded here, so other fields flagged
                            // as system fields still appear.
                            if (!field.Name.Equals("smid", StringComparison.CurrentCultureIgnoreCase))
                            {
                                rowIndex = m_dataGridViewFieldsList.Rows.Add();
                                this.m_dataGridViewFieldsList[1, rowIndex].Value = (rowIndex + 1).ToString();
                                this.m_dataGridViewFieldsList[2, rowIndex].Value = dataset.Name + "@" + dataset.Datasource.Alias;
                                this.m_dataGridViewFieldsList[3, rowIndex].Value = field.Name;
                                this.m_params[m_dataGridViewFieldsList.Rows[rowIndex]] = field.Name;
                                this.m_type[m_dataGridViewFieldsList.Rows[rowIndex]] = dataset.Type;
                                if (m_selFields != null && m_selFields.Count > 0)
                                {
                                    string fieldKey = dataset.Name + "@" + dataset.Datasource.Alias + "@" + field.Name;
                                    if (m_selFields.Contains(fieldKey))
                                    {
                                        DataGridViewCheckBoxImageAndTextCell cell = (this.m_dataGridViewFieldsList.Rows[rowIndex].Cells[0]) as DataGridViewCheckBoxImageAndTextCell;
                                        if (cell != null)
                                        {
                                            cell.Checked = true;
                                        }
                                    }
                                }
                            }
                        }
                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 事件
        /// <summary>
        /// Rows are built on Load, so IsCache and the constructor arguments must be settled before
        /// the form is shown.
        /// </summary>
        private void _FormSetFieldInfo_Load(object sender, EventArgs e)
        {
            FillFieldList();
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks every row's box and highlights the row. A row whose first cell is not the
                // checkbox cell type is highlighted but not checked.
                if (m_dataGridViewFieldsList.Rows.Count > 0)
                {
                    for (int i = 0; i < this.m_dataGridViewFieldsList.Rows.Count; i++)
                    {
                        this.m_dataGridViewFieldsList.Rows[i].Selected = true;
                        DataGridViewCheckBoxImageAndTextCell checkBoxCell = (this.m_dataGridViewFieldsList.Rows[i].Cells[0]) as DataGridViewCheckBoxImageAndTextCell;
                        if (checkBoxCell != null)
                        {
                            checkBoxCell.Checked = true;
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
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonInvert_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewFieldsList.Rows.Count > 0)
                {
                    
                    // Flips each check box and makes the row's highlight match its new check
                    // state.
                    for (int i = 0; i < this.m_dataGridViewFieldsList.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxImageAndTextCell checkBoxCell = (this.m_dataGridViewFieldsList.Rows[i].Cells[0]) as DataGridViewCheckBoxImageAndTextCell;
                        if (checkBoxCell != null)
                        {
                            checkBoxCell.Checked = !checkBoxCell.Checked;
                            this.m_dataGridViewFieldsList.Rows[i].Selected = checkBoxCell.Checked;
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
        /// DialogResult is set to OK before the lists are rebuilt, so the result stays OK even if
        /// collecting fails and the error is only logged.
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            GetSelecedFields();
            this.Close();
        }

        /// <summary>
        /// 获取选中的属性字段
        /// </summary>
        private void GetSelecedFields()
        {
            try
            {
                // When the grid is empty, the lists are left as they were and are not cleared.
                if (this.m_dataGridViewFieldsList.Rows.Count > 0)
                {
                    // All three lists are cleared first, so preselected keys for fields that are
                    // not in the grid are dropped and only rows checked now remain.
                    this.m_selFields.Clear();
                    this.m_selLineFieldList.Clear();
                    this.m_selPointFieldList.Clear();
                    foreach (DataGridViewRow row in this.m_dataGridViewFieldsList.Rows)
                    {
                        DataGridViewCheckBoxImageAndTextCell checkCell = (row.Cells[0]) as DataGridViewCheckBoxImageAndTextCell;
                        if (checkCell != null && checkCell.Checked)
                        {
                            string fieldName = m_params[row];
                            // Column 2 holds "dataset@alias", so fieldKey takes the same
                            // "dataset@alias@field" shape used for preselection.
                            string fieldKey = row.Cells[2].Value.ToString() +"@"+ fieldName;
                            if (!m_isCache)
                            {

                                // Any dataset type other than Point goes to the line list, not
                                // only line datasets.
                                if (m_type[row] == SuperMap.Data.DatasetType.Point)
                                {
                                    m_selPointFieldList.Add(fieldKey);
                                }
                                else
                                {
                                    m_selLineFieldList.Add(fieldKey);
                                }
                                m_selFields.Add(fieldKey);
                            }
                            else
                            {
                                // Cache mode collects keys in SelFields only, so the point and
                                // line lists stay empty.
                                m_selFields.Add(fieldKey);
                            }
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
        /// Gives the same result as the DialogResult already set on the button in the designer;
        /// Close then ends the dialog.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion


        /// <summary>
        /// Replaces the captions and column headers with localized resource strings. The check
        /// column header stays empty.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = global::SuperMap.Desktop.Properties.ProcessingResources.String_NetFormWorkFieldInfos;
            this.m_columnDataset.HeaderText = global::SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Dataset;
            this.m_columnField.HeaderText = global::SuperMap.Desktop.Properties.ProcessingResources.String_NetFormWorkFieldColumnField;
            this.m_columnNumber.HeaderText = global::SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
            this.m_buttonCancel.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonInvert.Text = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            this.m_buttonOk.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonSelectAll.Text = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
        }
    }
}
