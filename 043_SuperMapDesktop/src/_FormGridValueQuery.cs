/*
 * Reads cell values from a grid dataset at points the user lists in a table. Choosing a datasource
 * fills the dataset list with its grid datasets only, and the chosen grid is kept in m_dataset.
 * Table rows hold a number, X, Y and Z; rows come from importing a point dataset or from blank
 * additions, and can be exported as a new point dataset that carries Z in a double field. A query
 * walks every row, reads X and Y as map coordinates or as grid column and row according to the
 * radio buttons, and writes either the cell value or an error message into the Z column. Button
 * states follow the row count and the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using System.Security;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格值查询
    /// </summary>
    internal class _FormGridValueQuery : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set in the constructor from the active application; its datasources fill the datasource
        /// combo box.
        /// </summary>
        private Workspace m_workspace;

       
        /// <summary>
        /// Selected datasource, compared by reference on each selection change so the dataset list
        /// is rebuilt only when the datasource really differs.
        /// </summary>
        private Datasource m_datasource;

       
        /// <summary>
        /// Grid that GridValueQuery reads; null when the selected datasource has no grid dataset,
        /// and then a query does nothing.
        /// </summary>
        private DatasetGrid m_dataset;


        /// <summary>
        /// Releases the designer components only on explicit disposal, then lets the Form base
        /// release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormGridValueQuery));
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.label2 = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.label1 = new SuperMap.Desktop.UI.UILabel();
            this.groupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonLocationGrid = new System.Windows.Forms.RadioButton();
            this.m_radioButtonLocationMap = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_dataGridViewPointInfos = new System.Windows.Forms.DataGridView();
            this.m_toolStripPointInfos = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonPointImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonPointExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonPointAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonPointRemove = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonPointRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.groupBox4 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxMaxY = new SuperMap.Desktop.UI.UITextBox();
            this.label7 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMinY = new SuperMap.Desktop.UI.UITextBox();
            this.label8 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxX = new SuperMap.Desktop.UI.UITextBox();
            this.label5 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMinX = new SuperMap.Desktop.UI.UITextBox();
            this.label6 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxZ = new SuperMap.Desktop.UI.UITextBox();
            this.label4 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMinZ = new SuperMap.Desktop.UI.UITextBox();
            this.label3 = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonQuery = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_columnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointInfos)).BeginInit();
            this.m_toolStripPointInfos.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_comboBoxDataset);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_comboBoxDatasource);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据来源";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(65, 46);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "数据集:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(65, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据源:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_radioButtonLocationGrid);
            this.groupBox2.Controls.Add(this.m_radioButtonLocationMap);
            this.groupBox2.Location = new System.Drawing.Point(242, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(106, 72);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "坐标设定";
            // 
            // m_radioButtonLocationGrid
            // 
            this.m_radioButtonLocationGrid.AutoSize = true;
            this.m_radioButtonLocationGrid.Location = new System.Drawing.Point(6, 47);
            this.m_radioButtonLocationGrid.Name = "m_radioButtonLocationGrid";
            this.m_radioButtonLocationGrid.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonLocationGrid.TabIndex = 1;
            this.m_radioButtonLocationGrid.Text = "栅格坐标";
            this.m_radioButtonLocationGrid.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonLocationMap
            // 
            this.m_radioButtonLocationMap.AutoSize = true;
            this.m_radioButtonLocationMap.Checked = true;
            this.m_radioButtonLocationMap.Location = new System.Drawing.Point(6, 21);
            this.m_radioButtonLocationMap.Name = "m_radioButtonLocationMap";
            this.m_radioButtonLocationMap.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonLocationMap.TabIndex = 0;
            this.m_radioButtonLocationMap.TabStop = true;
            this.m_radioButtonLocationMap.Text = "地理坐标";
            this.m_radioButtonLocationMap.UseVisualStyleBackColor = true;
            this.m_radioButtonLocationMap.CheckedChanged += new System.EventHandler(this.m_radioButtonLocationMap_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_dataGridViewPointInfos);
            this.groupBox3.Controls.Add(this.m_toolStripPointInfos);
            this.groupBox3.Location = new System.Drawing.Point(12, 197);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(336, 178);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "坐标点信息";
            // 
            // m_dataGridViewPointInfos
            // 
            this.m_dataGridViewPointInfos.AllowUserToAddRows = false;
            this.m_dataGridViewPointInfos.AllowUserToDeleteRows = false;
            this.m_dataGridViewPointInfos.AllowUserToResizeRows = false;
            this.m_dataGridViewPointInfos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewPointInfos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewPointInfos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewPointInfos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewPointInfos.ColumnHeadersHeight = 20;
            this.m_dataGridViewPointInfos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridViewPointInfos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnNumber,
            this.m_columnX,
            this.m_columnY,
            this.m_columnZ});
            this.m_dataGridViewPointInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewPointInfos.Location = new System.Drawing.Point(3, 42);
            this.m_dataGridViewPointInfos.Name = "m_dataGridViewPointInfos";
            this.m_dataGridViewPointInfos.RowHeadersVisible = false;
            this.m_dataGridViewPointInfos.RowTemplate.Height = 23;
            this.m_dataGridViewPointInfos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewPointInfos.Size = new System.Drawing.Size(330, 133);
            this.m_dataGridViewPointInfos.TabIndex = 1;
            this.m_dataGridViewPointInfos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridViewPointInfos_RowsAdded);
            this.m_dataGridViewPointInfos.SelectionChanged += new System.EventHandler(this.m_dataGridViewPointInfos_SelectionChanged);
            // 
            // m_toolStripPointInfos
            // 
            this.m_toolStripPointInfos.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripPointInfos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonPointImport,
            this.m_toolStripButtonPointExport,
            this.toolStripSeparator1,
            this.m_toolStripButtonPointAdd,
            this.m_toolStripButtonPointRemove,
            this.m_toolStripButtonPointRemoveAll});
            this.m_toolStripPointInfos.Location = new System.Drawing.Point(3, 17);
            this.m_toolStripPointInfos.Name = "m_toolStripPointInfos";
            this.m_toolStripPointInfos.Size = new System.Drawing.Size(330, 25);
            this.m_toolStripPointInfos.TabIndex = 0;
            this.m_toolStripPointInfos.Text = "坐标点信息";
            // 
            // m_toolStripButtonPointImport
            // 
            this.m_toolStripButtonPointImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripButtonPointImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPointImport.Image")));
            this.m_toolStripButtonPointImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPointImport.Name = "m_toolStripButtonPointImport";
            this.m_toolStripButtonPointImport.Size = new System.Drawing.Size(35, 22);
            this.m_toolStripButtonPointImport.Text = "导入";
            this.m_toolStripButtonPointImport.Click += new System.EventHandler(this.m_toolStripButtonPointImport_Click);
            // 
            // m_toolStripButtonPointExport
            // 
            this.m_toolStripButtonPointExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripButtonPointExport.Enabled = false;
            this.m_toolStripButtonPointExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPointExport.Image")));
            this.m_toolStripButtonPointExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPointExport.Name = "m_toolStripButtonPointExport";
            this.m_toolStripButtonPointExport.Size = new System.Drawing.Size(35, 22);
            this.m_toolStripButtonPointExport.Text = "导出";
            this.m_toolStripButtonPointExport.Click += new System.EventHandler(this.m_toolStripButtonPointExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonPointAdd
            // 
            this.m_toolStripButtonPointAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripButtonPointAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPointAdd.Image")));
            this.m_toolStripButtonPointAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPointAdd.Name = "m_toolStripButtonPointAdd";
            this.m_toolStripButtonPointAdd.Size = new System.Drawing.Size(35, 22);
            this.m_toolStripButtonPointAdd.Text = "添加";
            this.m_toolStripButtonPointAdd.Click += new System.EventHandler(this.m_toolStripButtonPointAdd_Click);
            // 
            // m_toolStripButtonPointRemove
            // 
            this.m_toolStripButtonPointRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripButtonPointRemove.Enabled = false;
            this.m_toolStripButtonPointRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPointRemove.Image")));
            this.m_toolStripButtonPointRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPointRemove.Name = "m_toolStripButtonPointRemove";
            this.m_toolStripButtonPointRemove.Size = new System.Drawing.Size(35, 22);
            this.m_toolStripButtonPointRemove.Text = "删除";
            this.m_toolStripButtonPointRemove.Click += new System.EventHandler(this.m_toolStripButtonPointRemove_Click);
            // 
            // m_toolStripButtonPointRemoveAll
            // 
            this.m_toolStripButtonPointRemoveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripButtonPointRemoveAll.Enabled = false;
            this.m_toolStripButtonPointRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPointRemoveAll.Image")));
            this.m_toolStripButtonPointRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPointRemoveAll.Name = "m_toolStripButtonPointRemoveAll";
            this.m_toolStripButtonPointRemoveAll.Size = new System.Drawing.Size(59, 22);
            this.m_toolStripButtonPointRemoveAll.Text = "全部删除";
            this.m_toolStripButtonPointRemoveAll.Click += new System.EventHandler(this.m_toolStripButtonPointRemoveAll_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_textBoxMaxY);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.m_textBoxMinY);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.m_textBoxMaxX);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.m_textBoxMinX);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.m_textBoxMaxZ);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.m_textBoxMinZ);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(12, 90);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(336, 101);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "查询信息";
            // 
            // m_textBoxMaxY
            // 
            this.m_textBoxMaxY.Location = new System.Drawing.Point(230, 74);
            this.m_textBoxMaxY.Name = "m_textBoxMaxY";
            this.m_textBoxMaxY.ReadOnly = true;
            this.m_textBoxMaxY.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMaxY.TabIndex = 11;
            this.m_textBoxMaxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(171, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "最大Y值:";
            // 
            // m_textBoxMinY
            // 
            this.m_textBoxMinY.Location = new System.Drawing.Point(65, 74);
            this.m_textBoxMinY.Name = "m_textBoxMinY";
            this.m_textBoxMinY.ReadOnly = true;
            this.m_textBoxMinY.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMinY.TabIndex = 9;
            this.m_textBoxMinY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "最小Y值:";
            // 
            // m_textBoxMaxX
            // 
            this.m_textBoxMaxX.Location = new System.Drawing.Point(230, 47);
            this.m_textBoxMaxX.Name = "m_textBoxMaxX";
            this.m_textBoxMaxX.ReadOnly = true;
            this.m_textBoxMaxX.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMaxX.TabIndex = 7;
            this.m_textBoxMaxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(171, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "最大X值:";
            // 
            // m_textBoxMinX
            // 
            this.m_textBoxMinX.Location = new System.Drawing.Point(65, 47);
            this.m_textBoxMinX.Name = "m_textBoxMinX";
            this.m_textBoxMinX.ReadOnly = true;
            this.m_textBoxMinX.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMinX.TabIndex = 5;
            this.m_textBoxMinX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "最小X值:";
            // 
            // m_textBoxMaxZ
            // 
            this.m_textBoxMaxZ.Location = new System.Drawing.Point(230, 20);
            this.m_textBoxMaxZ.Name = "m_textBoxMaxZ";
            this.m_textBoxMaxZ.ReadOnly = true;
            this.m_textBoxMaxZ.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMaxZ.TabIndex = 3;
            this.m_textBoxMaxZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "最大Z值:";
            // 
            // m_textBoxMinZ
            // 
            this.m_textBoxMinZ.Location = new System.Drawing.Point(65, 20);
            this.m_textBoxMinZ.Name = "m_textBoxMinZ";
            this.m_textBoxMinZ.ReadOnly = true;
            this.m_textBoxMinZ.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMinZ.TabIndex = 1;
            this.m_textBoxMinZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "最小Z值:";
            // 
            // m_buttonQuery
            //
            this.m_buttonQuery.Enabled = false;
            this.m_buttonQuery.Location = new System.Drawing.Point(192, 381);
            this.m_buttonQuery.Name = "m_buttonQuery";
            this.m_buttonQuery.Size = new System.Drawing.Size(75, 23);
            this.m_buttonQuery.TabIndex = 4;
            this.m_buttonQuery.Text = "查询";
            this.m_buttonQuery.UseVisualStyleBackColor = true;
            this.m_buttonQuery.Click += new System.EventHandler(this.m_buttonQuery_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(273, 381);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 5;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_columnNumber
            // 
            this.m_columnNumber.FillWeight = 42F;
            this.m_columnNumber.HeaderText = "编号";
            this.m_columnNumber.Name = "m_columnNumber";
            this.m_columnNumber.ReadOnly = true;
            this.m_columnNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnX
            // 
            this.m_columnX.HeaderText = "X坐标";
            this.m_columnX.Name = "m_columnX";
            this.m_columnX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnY
            // 
            this.m_columnY.HeaderText = "Y坐标";
            this.m_columnY.Name = "m_columnY";
            this.m_columnY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnZ
            // 
            this.m_columnZ.HeaderText = "Z值";
            this.m_columnZ.Name = "m_columnZ";
            this.m_columnZ.ReadOnly = true;
            this.m_columnZ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormGridValueQuery
            //
            this.AcceptButton = this.m_buttonQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(360, 416);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonQuery);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGridValueQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "栅格值查询";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointInfos)).EndInit();
            this.m_toolStripPointInfos.ResumeLayout(false);
            this.m_toolStripPointInfos.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            
            
        }

        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIGroupBox groupBox2;
        private SuperMap.Desktop.UI.UIGroupBox groupBox3;
        private SuperMap.Desktop.UI.UIGroupBox groupBox4;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel label1;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.UILabel label2;
        private System.Windows.Forms.RadioButton m_radioButtonLocationGrid;
        private System.Windows.Forms.RadioButton m_radioButtonLocationMap;
        private System.Windows.Forms.ToolStrip m_toolStripPointInfos;
        private System.Windows.Forms.DataGridView m_dataGridViewPointInfos;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPointImport;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPointExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPointAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPointRemove;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPointRemoveAll;
        private UI.UITextBox m_textBoxMaxZ;
        private UI.UILabel label4;
        private UI.UITextBox m_textBoxMinZ;
        private UI.UILabel label3;
        private UI.UITextBox m_textBoxMaxY;
        private UI.UILabel label7;
        private UI.UITextBox m_textBoxMinY;
        private UI.UILabel label8;
        private UI.UITextBox m_textBoxMaxX;
        private UI.UILabel label5;
        private UI.UITextBox m_textBoxMinX;
        private UI.UILabel label6;
        private UI.UIButton m_buttonQuery;
        private UI.UIButton m_buttonClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnX;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnY;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnZ;

        #endregion

        #region 构造函数



        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormGridValueQuery()
        {
            // Must run first: InitializeDatasource fills combo boxes created here, and selecting
            // the first datasource sets off the chain that selects the first grid dataset.
            InitializeComponent();
            m_workspace = Application.ActiveApplication.Workspace;
            InitializeDatasource();
        }

        #endregion

        #region Datasource Dataset

        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitializeDatasource()
        {
            try
            {
                this.m_comboBoxDatasource.Items.Clear();
                // Every datasource in the workspace is offered, whatever datasets it holds.
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    this.m_comboBoxDatasource.Add(datasource);
                }
                // Selecting index 0 raises SelectedIndexChanged, which fills the dataset list; any
                // exception here, such as on an empty list, is caught and its stack trace sent to
                // the application output.
                this.m_comboBoxDatasource.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 数据源选择发生变化
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the rebuild when the same datasource object is selected again.
                if (!object.ReferenceEquals(this.m_datasource, this.m_comboBoxDatasource.SelectedDatasource))
                {
                    this.m_datasource = this.m_comboBoxDatasource.SelectedDatasource;
                    this.InitializeDataset();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 初始化数据集
        /// </summary>
        private void InitializeDataset()
        {
            try
            {
                // Cleared first so datasets of the previous datasource do not remain listed.
                this.m_comboBoxDataset.Items.Clear();
                if (this.m_datasource != null)
                {
                    foreach (Dataset dataset in this.m_datasource.Datasets)
                    {
                        // Only grid datasets are listed, which is what the DatasetGrid cast in the
                        // dataset selection handler expects.
                        if (dataset.Type == DatasetType.Grid)
                        {
                            this.m_comboBoxDataset.Add(dataset);
                        }
                    }
                }
                if (this.m_comboBoxDataset.Items.Count > 0)
                {
                    // Selecting the first entry raises the dataset SelectedIndexChanged handler,
                    // which sets m_dataset.
                    this.m_comboBoxDataset.SelectedIndex = 0;
                }
                else
                {
                    // No selection event fires for an empty list, so m_dataset is cleared here;
                    // otherwise a query would still read the previous datasource's grid.
                    this.m_dataset = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 数据集选择发生变化
        /// </summary>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The as cast gives null for any selection that is not a grid.
                DatasetGrid dataset = this.m_comboBoxDataset.SelectedDataset as DatasetGrid;
                if (!object.ReferenceEquals(this.m_dataset, dataset))
                {
                    this.m_dataset = dataset;
                    this.InitializeDataInfos(true);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        #endregion

        #region 查询信息

        /// <summary>
        /// 初始化查询信息
        /// </summary>
        private void InitializeDataInfos(bool datasetChanged)
        {
        }

        /// <summary>
        /// 坐标设定发生变化
        /// </summary>
        private void m_radioButtonLocationMap_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share one group, so this handler runs whichever one the user
            // picks; false marks that the dataset itself is unchanged.
            this.InitializeDataInfos(false);
        }

        #endregion

        #region 坐标点数据操作

        /// <summary>
        /// 点导入
        /// </summary>
        private void m_toolStripButtonPointImport_Click(object sender, EventArgs e)
        {
            // Wait cursor is reset at the end even on failure, because every exception is caught
            // before that point.
            this.Cursor = Cursors.WaitCursor;
            Recordset recordset = null;
            try
            {
                _FormChooseImportDatasetPoint formDatasetChoose = new _FormChooseImportDatasetPoint();
                if (formDatasetChoose.ShowDialog(this) == DialogResult.OK)
                {
                    DatasetVector dataset = formDatasetChoose.SelectedDataset as DatasetVector;
                    string expression = formDatasetChoose.Expression;
                    // Records are filtered by the expression from the chooser dialog and then read
                    // from the first record to the end.
                    recordset = dataset.Query(expression, CursorType.Dynamic);
                    recordset.MoveFirst();
                    GeoPoint geopoint = null;
                    while (!recordset.IsEOF)
                    {
                        geopoint = recordset.GetGeometry() as GeoPoint;
                        // Records whose geometry is not a point are skipped, so the table gets
                        // only the X and Y of point records.
                        if (geopoint != null)
                        {
                            this.AddRow(geopoint.X, geopoint.Y);
                        }
                        recordset.MoveNext();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            // Disposed after the try block, so the recordset is released both on success and after
            // a caught exception.
            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 添加一个行操作
        /// </summary>
        private void AddRow(double x, double y)
        {
            try
            {
                // Rows.Add returns the new row index, which is 0-based, so the number cell shows
                // index + 1, e.g. 1 for the first row. Adding raises RowsAdded, which updates the
                // button states; the Z cell stays empty until a query.
                int index = this.m_dataGridViewPointInfos.Rows.Add();
                this.m_dataGridViewPointInfos[0, index].Value = index + 1;
                this.m_dataGridViewPointInfos[1, index].Value = x;
                this.m_dataGridViewPointInfos[2, index].Value = y;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 导出点到数据源
        /// </summary>
        private void m_toolStripButtonPointExport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Recordset recordset = null;
            try
            {
                _FormSetExportDatasetPoint formDatasetSet = new _FormSetExportDatasetPoint();
                if (formDatasetSet.ShowDialog(this) == DialogResult.OK)
                {
                    Datasource datasource = formDatasetSet.SelectedDatasource;
                    string datasetName = formDatasetSet.DatasetName;
                    string zName = formDatasetSet.ZFieldName;
                    //建立数据集
                    DatasetVectorInfo datasetInfo = new DatasetVectorInfo();
                    datasetInfo.Type = DatasetType.Point;
                    // GetAvailableDatasetName returns a name not yet used in the datasource, so an
                    // existing dataset name is changed instead of making Create fail.
                    datasetInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    DatasetVector dataset = datasource.Datasets.Create(datasetInfo);
                    if (dataset != null)
                    {
                        //添加字段信息
                        FieldInfo fieldInfo = new FieldInfo(zName, FieldType.Double);
                        fieldInfo.Caption = zName;//可省略
                        // Add returns the index of the new field; -1 means the field could not be
                        // added.
                        if (dataset.FieldInfos.Add(fieldInfo) > -1)
                        {
                            //添加数据信息
                            Dictionary<string, object> values = new Dictionary<string, object>();
                            recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                            double dx = 0, dy = 0, dz = 0;
                            object value = null;
                            foreach (DataGridViewRow viewRow in this.m_dataGridViewPointInfos.Rows)
                            {
                                // Empty or unparsable cells export as 0. A Z cell holding a query
                                // message such as the out-of-range text therefore becomes Z = 0 in
                                // the new dataset.
                                dx = 0;
                                value = viewRow.Cells[1].Value;
                                if (value != null) double.TryParse(value.ToString(), out dx);
                                dy = 0;
                                value = viewRow.Cells[2].Value;
                                if (value != null) double.TryParse(value.ToString(), out dy);
                                dz = 0;
                                value = viewRow.Cells[3].Value;
                                if (value != null) double.TryParse(value.ToString(), out dz);

                                values[zName] = dz;

                                // Each row is added and committed with Update before the next one.
                                recordset.AddNew(new GeoPoint(dx, dy), values);
                                recordset.Update();
                            }
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(
                                "字段名称不合法");
                            //删除已经创建的数据集
                            datasource.Datasets.Delete(dataset.Name);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 新建点
        /// </summary>
        private void m_toolStripButtonPointAdd_Click(object sender, EventArgs e)
        {
            // New points start at 0, 0 and are edited in the X and Y cells.
            this.AddRow(0, 0);
        }

        /// <summary>
        /// 删除点
        /// </summary>
        private void m_toolStripButtonPointRemove_Click(object sender, EventArgs e)
        {
            try
            {
                int count = this.m_dataGridViewPointInfos.SelectedRows.Count;
                // Rows are removed from the last selected entry backwards because SelectedRows
                // shrinks as rows go, e.g. with 3 selected it removes entries 2, 1, then 0.
                for (int index = count - 1; index >= 0; index--)
                {
                    this.m_dataGridViewPointInfos.Rows.Remove(this.m_dataGridViewPointInfos.SelectedRows[index]);
                }
                // Renumbers after removal, e.g. rows 1, 2, 3 with row 2 removed become 1, 2;
                // buttons are rechecked here because RowsAdded covers only additions.
                this.ResetIndexes();
                this.CheckButtonEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 重新设置序号
        /// </summary>
        private void ResetIndexes()
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                {
                    // Row.Index is 0-based, so numbers run from 1 with no gaps.
                    row.Cells[0].Value = row.Index + 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据数据集是否可用设置相关按钮的可用性
        /// </summary>
        private void CheckButtonEnabled()
        {
            // Query, export and remove-all need at least one row; all three follow the same row
            // count.
            this.m_buttonQuery.Enabled = this.m_dataGridViewPointInfos.RowCount > 0;
            this.m_toolStripButtonPointExport.Enabled = this.m_dataGridViewPointInfos.RowCount > 0;
            this.m_toolStripButtonPointRemoveAll.Enabled = this.m_dataGridViewPointInfos.RowCount > 0;
        }

        /// <summary>
        /// 全部清除
        /// </summary>
        private void m_toolStripButtonPointRemoveAll_Click(object sender, EventArgs e)
        {
            // Clearing leaves no rows to renumber, so only the button states are refreshed.
            this.m_dataGridViewPointInfos.Rows.Clear();
            this.CheckButtonEnabled();
        }

        /// <summary>
        /// 行数发生变化
        /// </summary>
        private void m_dataGridViewPointInfos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.CheckButtonEnabled();
        }

        /// <summary>
        /// 选择项发生变化
        /// </summary>
        private void m_dataGridViewPointInfos_SelectionChanged(object sender, EventArgs e)
        {
            // Remove is enabled only while at least one whole row is selected.
            this.m_toolStripButtonPointRemove.Enabled = this.m_dataGridViewPointInfos.SelectedRows.Count > 0;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 查询
        /// </summary>
        private void m_buttonQuery_Click(object sender, EventArgs e)
        {
            this.GridValueQuery();
        }


        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 栅格值查询
        /// </summary>
        private void GridValueQuery()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Without a grid dataset or without rows the query does nothing.
                if (this.m_dataset != null && this.m_dataGridViewPointInfos.RowCount > 0)
                {
                    double x = 0, y = 0;
                    object cellValue = null;
                    Point pnt = Point.Empty;//栅格坐标
                    Point2D point = Point2D.Empty;//地图坐标
                    foreach (DataGridViewRow view in this.m_dataGridViewPointInfos.Rows)
                    {
                        //X
                        x = 0;
                        cellValue = view.Cells[1].Value;
                        // An empty or non-numeric X writes the message into the Z column and moves
                        // on to the next row; Y is handled the same way below.
                        if (cellValue == null || !double.TryParse(cellValue.ToString(), out x))
                        {
                            view.Cells[3].Value = "X坐标值不合法";
                            continue;
                        }
                        //Y
                        y = 0;
                        cellValue = view.Cells[2].Value;
                        if (cellValue == null || !double.TryParse(cellValue.ToString(), out y))
                        {
                            view.Cells[3].Value = "Y坐标值不合法";
                            continue;
                        }
                        //计算
                        if (this.m_radioButtonLocationMap.Checked == true)
                        {
                            //地理坐标
                            point = new Point2D(x, y);
                            // Map mode: points outside the dataset bounds are flagged, and the
                            // rest are turned into grid column and row by XYToGrid.
                            if (!this.m_dataset.Bounds.Contains(point))
                            {
                                view.Cells[3].Value = "点坐标超出范围";
                                continue;
                            }
                            pnt = this.m_dataset.XYToGrid(point);
                        }
                        else
                        {
                            //栅格坐标
                            pnt = new Point((int)x, (int)y);
                            // Grid mode truncates with the int cast, e.g. 3.7 becomes column 3.
                            // The range check uses the raw doubles, so x = -0.5 is rejected
                            // although it would truncate to 0, and x = Width - 0.5 passes and maps
                            // to column Width - 1.
                            if (x < 0 || x >= this.m_dataset.Width || y < 0 || y >= this.m_dataset.Height)
                            {
                                view.Cells[3].Value = "点坐标超出范围";
                                continue;
                            }
                        }
                        // The cell value overwrites whatever the Z column held before, whether an
                        // earlier value or an error message.
                        view.Cells[3].Value = this.m_dataset.GetValue(pnt.X, pnt.Y);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            // Reached after any caught exception, so the wait cursor set at the start is always
            // reset.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion

    }
}
