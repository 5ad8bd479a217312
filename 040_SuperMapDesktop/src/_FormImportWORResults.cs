/*
 * Shows a dialog for renaming the datasets and maps of an import, one grid row per entry. It
 * writes the edited names back into the two dictionaries passed to the constructor. The
 * constructor builds the four columns. OnLoad then fills the rows, dataset rows first and map rows
 * after, numbers them, and only then hooks the event handlers. Edits in the new-name column are
 * committed at once and checked against the available dataset names of the first active
 * datasource. The toolbar resets or bulk-renames the selected rows, and OK copies every row back
 * into the dictionaries, keyed by original name.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 修改名字窗口
	/// </summary>
	internal class _FormImportWORResults : SuperMap.Desktop.UI.UIForm
	{
        #region 组件声明
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //输入数据的名字
        private System.Windows.Forms.DataGridView m_dataGridView;
        //工具栏
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        //取消按钮
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        //确定按钮
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        //重置默认
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDefault;
        //统一命名
        private System.Windows.Forms.ToolStripButton m_toolStripButtonUniForm;
        //序列列
        private System.Windows.Forms.DataGridViewTextBoxColumn m_serialColumn;
        //类型列
        private System.Windows.Forms.DataGridViewTextBoxColumn m_typeColumn;
        //原名列
        private System.Windows.Forms.DataGridViewTextBoxColumn m_originalName;
        //新名列
        private System.Windows.Forms.DataGridViewTextBoxColumn m_newName;

        #endregion Windows

        #region 属性

        /// <summary>
        /// 存放名字信息，由初始化时传进来
        /// </summary>
        private Dictionary<string, string> m_datasetNames;
        /// <summary>
        /// Returns the same dictionary object given to the constructor; OK updates it in place, so
        /// the caller's reference sees the new names.
        /// </summary>
        public Dictionary<string, string> DatasetNames
        {
            get
            {
                return m_datasetNames;
            }
        }

        /// <summary>
        /// 存放地图名字信息
        /// </summary>
        private Dictionary<string, string> m_mapNames;
        /// <summary>
        /// Same object as the constructor's map dictionary, updated in place by OK just like
        /// DatasetNames.
        /// </summary>
        public Dictionary<string, string> MapNames
        {
            get
            {
                return m_mapNames;
            }
        }
        #endregion

        #region 组件
        /// <summary>
        /// 清理正在使用的资源。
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
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(_FormImportWORResults));
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_toolStrip = new UIToolStrip(this.components);
            this.m_toolStripButtonDefault = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonUniForm = new System.Windows.Forms.ToolStripButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToOrderColumns = true;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(9, 36);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(425, 182);
            this.m_dataGridView.TabIndex = 1;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonDefault,
            this.m_toolStripButtonUniForm});
            this.m_toolStrip.Location = new System.Drawing.Point(9, 2);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(425, 31);
            this.m_toolStrip.TabIndex = 1;
            this.m_toolStrip.Text = "ToolStrip";
            // 
            // m_toolStripButtonDefault
            // 
            this.m_toolStripButtonDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDefault.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDefault.Image")));
            this.m_toolStripButtonDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDefault.Name = "m_toolStripButtonDefault";
            this.m_toolStripButtonDefault.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDefault.Text = "Reset";
            // 
            // m_toolStripButtonUniForm
            // 
            this.m_toolStripButtonUniForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUniForm.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonUniForm.Image")));
            this.m_toolStripButtonUniForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonUniForm.Name = "m_toolStripButtonUniForm";
            this.m_toolStripButtonUniForm.Size = new System.Drawing.Size(28, 28);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(357, 224);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(276, 224);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // _FormImportWORResults
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(444, 258);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportWORResults";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormImportWORResults";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Components

        #region 构造Constructor
        /// <summary>
        /// 初始化修改名字窗口
        /// </summary>
        /// <param name="datasetNames">数据集名字</param>
        /// <param name="mapNames">地图名字</param>
        public _FormImportWORResults(Dictionary<string, string> datasetNames,Dictionary<string,string> mapNames)
		{
			// InitializeComponent must run first because InitializeDataGridView adds its columns
			// to the grid created there.
			this.InitializeComponent();
            this.InitializeDataGridView();
			this.m_datasetNames=datasetNames;
            this.m_mapNames = mapNames;
            this.m_isRegisterEvents = false;
		}
        #endregion

        #region 方法Method
        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// Rows are filled before RegisterEvents, so the initial values are set without passing
			// through the CellValueChanged name check.
			base.OnLoad(e);
            this.InitializeResources();
            this.InitializeDataGridViewValue();

            this.RegisterEvents();
		}

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                //窗口名字
                this.Text = Properties.ConversionResources.String_ImportSettingWOR_WORResult;
                //统一名字窗口
                this.m_toolStripButtonUniForm.Image = (Image)Properties.Resources.Image_ToolButton_Setting;
                // Only the image is drawn for this button, so this text serves as its tooltip
                // rather than a visible caption.
                this.m_toolStripButtonUniForm.Text = SuperMap.Desktop.Properties.CoreResources.String_toolStripButtonAdvanced;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                // As elsewhere in this dialog, a failure is reported only as a stack trace to the
                // application output, and the dialog carries on.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RegisterEvents()
        {
            try
            {
                // The constructor sets this flag to false, and it is checked here before any
                // handler is hooked.
                if (!this.m_isRegisterEvents)
                {
                    this.m_toolStripButtonDefault.Click += new EventHandler(m_toolStripButtonDefault_Click);
                    this.m_toolStripButtonUniForm.Click += new EventHandler(m_toolStripButtonUniForm_Click);

                    this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                    // This handler commits an edit as soon as the cell turns dirty, which raises
                    // CellValueChanged, so names are checked while typing.
                    this.m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
                    this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化修改名字窗口的列表
        /// </summary>
        private void InitializeDataGridView()
        {
            try
            {
                this.m_serialColumn = new DataGridViewTextBoxColumn();
                // The serial, type and original-name columns are read-only; only the new-name
                // column accepts edits.
                this.m_serialColumn.ReadOnly = true;
                this.m_serialColumn.Name = "m_serialColumn";
                this.m_serialColumn.HeaderText = Properties.Resources.String_ColumnHeader_Index;
                this.m_serialColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_serialColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_serialColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                this.m_serialColumn.SortMode = DataGridViewColumnSortMode.Automatic;

                this.m_typeColumn=new DataGridViewTextBoxColumn();
                this.m_typeColumn.ReadOnly = true;
                this.m_typeColumn.Name = "m_typeColumn";
                this.m_typeColumn.HeaderText = Properties.ConversionResources.String_ImportSettingWOR_DataType;
                this.m_typeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                this.m_typeColumn.SortMode = DataGridViewColumnSortMode.Automatic;

                this.m_originalName = new DataGridViewTextBoxColumn();
                this.m_originalName.ReadOnly = true;
                this.m_originalName.Name = "m_originalName";
                this.m_originalName.HeaderText = Properties.ConversionResources.String_ImportSettingWOR_OriginalName;
                this.m_originalName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.m_originalName.SortMode = DataGridViewColumnSortMode.Automatic;

                this.m_newName = new DataGridViewTextBoxColumn();
                this.m_newName.Name = "m_newName";
                this.m_newName.SortMode = DataGridViewColumnSortMode.Automatic;
                this.m_newName.HeaderText = Properties.ConversionResources.String_ImportSettingWOR_NewName;
                this.m_newName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.m_newName.SortMode = DataGridViewColumnSortMode.Automatic;

                // Column order matters: the name check treats the last column (ColumnCount - 1) as
                // the new-name column.
                this.m_dataGridView.Columns.AddRange(new DataGridViewColumn[] { m_serialColumn, m_typeColumn, m_originalName, m_newName });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void InitializeDataGridViewValue()
        {
            try
            {
                // The grid is cleared first, so filling again does not duplicate rows.
                this.m_dataGridView.Rows.Clear();

                int tempDatasetSize = 0;
                DataGridViewRow tempDatasetRow=null;
                DataGridViewTextBoxCell tempDatasetTypeCell, tempDatasetOriginalNameCell, tempDatasetNewCell;
                foreach (string dataset in m_datasetNames.Keys)
                {
                    // Rows.Add() returns the index of the new row, which is then used to fetch
                    // that row.
                    tempDatasetSize = this.m_dataGridView.Rows.Add();
                    tempDatasetRow = this.m_dataGridView.Rows[tempDatasetSize];
                    tempDatasetTypeCell = tempDatasetRow.Cells["m_typeColumn"] as DataGridViewTextBoxCell;
                    // OK later compares this label text to decide which dictionary a row belongs
                    // to, so both places must use the same resource string.
                    tempDatasetTypeCell.Value = Properties.ConversionResources.String_Dataset;
                    tempDatasetOriginalNameCell = tempDatasetRow.Cells["m_originalName"] as DataGridViewTextBoxCell;
                    tempDatasetOriginalNameCell.Value = dataset;
                    tempDatasetNewCell = tempDatasetRow.Cells["m_newName"] as DataGridViewTextBoxCell;
                    // The new name starts as the dictionary value, e.g. key Roads with value
                    // Roads_1 shows Roads as the original name and Roads_1 as the new name.
                    tempDatasetNewCell.Value = m_datasetNames[dataset];
                }

                int tempMapSize = 0;
                DataGridViewRow tempMapRow = null;
                DataGridViewTextBoxCell tempMapTypeCell, tempMapOriginalNameCell, tempMapNewCell;
                // Map rows follow all dataset rows, so with 2 datasets and 1 map the serials are
                // 1, 2 and 3, and the map is row 3.
                foreach (string map in m_mapNames.Keys)
                {
                    tempMapSize = this.m_dataGridView.Rows.Add();
                    tempMapRow = this.m_dataGridView.Rows[tempMapSize];
                    tempMapTypeCell = tempMapRow.Cells["m_typeColumn"] as DataGridViewTextBoxCell;
                    tempMapTypeCell.Value = Properties.ConversionResources.String_Map;
                    tempMapOriginalNameCell = tempMapRow.Cells["m_originalName"] as DataGridViewTextBoxCell;
                    tempMapOriginalNameCell.Value = map;
                    tempMapNewCell = tempMapRow.Cells["m_newName"] as DataGridViewTextBoxCell;
                    tempMapNewCell.Value = m_mapNames[map];
                }

                this.UpdateSerialColumn();
                // The toolbar buttons are enabled only if a row is already selected right after
                // filling.
                if (this.m_dataGridView.SelectedRows.Count > 0)
                {
                    this.m_toolStripButtonDefault.Enabled = true;
                    this.m_toolStripButtonUniForm.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonDefault.Enabled = false;
                    this.m_toolStripButtonUniForm.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新DataGridView中的序列
        /// </summary>
        private void UpdateSerialColumn()
        {
            try
            {
                DataGridViewTextBoxCell tempSerialColumn;
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    tempSerialColumn = row.Cells["m_serialColumn"] as DataGridViewTextBoxCell;
                    // The serial is the 1-based row index, e.g. the third row gets 3.
                    tempSerialColumn.Value = row.Index + 1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 事件
        #region 窗体事件
        private void m_toolStripButtonDefault_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewTextBoxCell tempOriginalCell, tempNewCell;

                // Each assignment raises CellValueChanged, so a restored original name also goes
                // through the name check and may be replaced.
                foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                {
                    tempOriginalCell = row.Cells["m_originalName"] as DataGridViewTextBoxCell;
                    tempNewCell = row.Cells["m_newName"] as DataGridViewTextBoxCell;
                    tempNewCell.Value = tempOriginalCell.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonUniForm_Click(object sender, EventArgs e)
        {
            try
            {
                // Bulk rename asks for one base name in a modal dialog and changes the selected
                // rows only when that dialog returns OK.
                _FormImportWORUniSetting tempSetting = new _FormImportWORUniSetting();

                if (tempSetting.ShowDialog() == DialogResult.OK)
                {
                    string tempDataName = tempSetting.DataName;

                    for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                    {
                        DataGridViewRow tempRow = this.m_dataGridView.SelectedRows[i];
                        DataGridViewTextBoxCell tempNameCell = tempRow.Cells["m_newName"] as DataGridViewTextBoxCell;
                        DataGridViewTextBoxCell tempSerialCell = tempRow.Cells["m_serialColumn"] as DataGridViewTextBoxCell;

                        // The suffix is the row's serial cell value, e.g. base name Road on the
                        // row with serial 3 gives Road_3.
                        string newName = tempDataName + "_" + tempSerialCell.Value.ToString();
                        // Setting the cell raises CellValueChanged, so each generated name is
                        // checked and may be swapped for an available one.
                        tempNameCell.Value = newName;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 如果值修改就提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridView.IsCurrentCellDirty)
                {
                    // Committing right away makes CellValueChanged fire during editing instead of
                    // only when the cell loses focus.
                    this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检验数据名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the last column, which holds the new names, is checked, and a RowIndex of
                // -1 (the header) is ignored.
                if (e.ColumnIndex == (this.m_dataGridView.ColumnCount - 1) && e.RowIndex > -1)
                {
                    DataGridViewTextBoxCell tempCell = this.m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
                    string tempCellValue = Convert.ToString(tempCell.Value);
                    // Every row, map rows included, is checked against the dataset names of the
                    // first active datasource.
                    string tempResultName = Application.ActiveDatasources[0].Datasets.GetAvailableDatasetName(tempCellValue);
                    // The suggestion replaces the text when the text is empty and the suggestion
                    // is not, or when their first characters differ. For example, typed Roads with
                    // suggestion Roads_1 keeps Roads, because only later characters differ.
                    if (tempCellValue.Length == 0 ? tempResultName.Length > 0 : !tempResultName.Substring(0, 1).Equals(tempCellValue.Substring(0, 1)))
                    {
                        tempCell.Value = tempResultName;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口的确定按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row, edited or not, is written back under its original name.
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    // A null cell makes ToString throw. The catch then logs it and the dialog
                    // stays open, while rows handled before the failure keep their written values.
                    string tempOrigianName = row.Cells["m_originalName"].Value.ToString();
                    string tempNewName = row.Cells["m_newName"].Value.ToString();
                    string tempTypeName = row.Cells["m_typeColumn"].Value.ToString();
                    // The type is recovered by comparing the cell text with the resource strings
                    // used when filling, and a row matching neither is skipped.
                    if (tempTypeName == Properties.ConversionResources.String_Dataset)
                    {
                        this.m_datasetNames[tempOrigianName] = tempNewName;
                    }
                    else if (tempTypeName == Properties.ConversionResources.String_Map)
                    {
                        this.m_mapNames[tempOrigianName] = tempNewName;
                    }
                }

                // The OK button has no DialogResult of its own, so only this line closes the
                // dialog. Cancel closes through its own DialogResult without touching the
                // dictionaries.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion Form

        /// <summary>
        /// The constructor sets this to false, and RegisterEvents checks it before hooking
        /// handlers.
        /// </summary>
        private bool m_isRegisterEvents;
        #endregion
    }
}
