/*
 * Collects observer points for a visibility (viewshed) analysis over a grid dataset, runs the
 * analysis, and can add the result to the parent map or 3D scene. Points enter a DataGridView in
 * three ways: clicks on the parent map (the Tracked event), clicks on the scene (GeometryDrawn),
 * or an imported list. Each row keeps an integer Tag that names its marker in the parent's
 * tracking layer, so edits, selection colours and deletions reach the matching marker. The grid
 * chosen in the query-layer combo box supplies the Z column and is the surface that gets analysed.
 * The datasource combo box picks where the result grid is written. ParentForm must be set before
 * the form loads, because loading reads it to choose map or scene handling and to hook the layer
 * events; closing unhooks them and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using System.Diagnostics;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可视域分析窗口
    /// </summary>
    internal class _FormViewShed : UIForm
    {
        // 跟踪Point的Tag（Point的序列号）
        const string g_tagViewPoint = "ViewShedPoint";

        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialog;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResult;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private System.Windows.Forms.DataGridView m_dataGridViewPointInfos;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripLayer;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectReverts;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelQueryLayer;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxQueryLayer;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSetUniValue;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddByClick;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIntersection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnPointIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnPointX;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnPointY;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnPointZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnAddHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnviewRadiuse;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnStartAngle;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnViewAngle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Workspace of the active desktop application, read in the constructor. Its Datasources
        /// fill the result datasource list, and the combo box text is looked up in it to get back a
        /// Datasource object.
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// Datasource the result grid is written to. It is null when no writable datasource exists,
        /// and CheckButtonOKEnabled then keeps the Analyse button disabled.
        /// </summary>
        private Datasource m_datasource;
        /// <summary>
        /// Grid that the Z column is read from and that the analysis runs over. The query-layer
        /// combo box handler sets it from the selected layer's dataset.
        /// </summary>
        private DatasetGrid m_datasetGrid;
        /// <summary>
        /// Last result dataset name that the datasource reported as available. The analysis writes
        /// under this name, and the LostFocus handler puts it back when the text box is left empty.
        /// </summary>
        private string m_resultDatasetName;
        /// <summary>
        /// Numeric value of a cell when editing began. CellEndEdit puts it back when the new text
        /// is not a number.
        /// </summary>
        private double m_cellBeforeValue;
        private System.Windows.Forms.Form m_parentForm;
        /// <summary>
        /// Grid produced by the latest analysis run. DoBuildPyramid works on it before the result
        /// is shown in a scene.
        /// </summary>
        private DatasetGrid m_resultGrid;
        /// <summary>
        /// Rows that were selected at the last SelectionChanged. They are kept so their markers can
        /// be turned back to blue once they are no longer selected.
        /// </summary>
        private List<DataGridViewRow> m_preSelectedRows;
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Counter behind each row's Tag. It only grows, so a tag is never handed out twice and
        /// marker keys stay distinct after deletions. For example, adding three points gives tags
        /// 1, 2 and 3; after deleting the second, the next point gets tag 4 while the index column
        /// reads 1, 2, 3.
        /// </summary>
        private int m_tagIndex;
        /// <summary>
        /// Progress dialog created for each analysis run. Both Stepped handlers report through it
        /// and read its cancel flag.
        /// </summary>
        private FormProgressAsyn<DatasetGrid> m_progressForm;
        /// <summary>
        /// Helper that lets the user draw points on the scene and raises GeometryDrawn for each
        /// finished point.
        /// </summary>
        private _DrawGeometryOnScene m_sceneDraw;

        /// <summary>
        /// Controls are built and given their localized texts first; then the workspace, error
        /// provider, selection list and scene draw helper are created. Nothing here reads the
        /// parent form, which is first used in the Load handler.
        /// </summary>
        public _FormViewShed()
        {
            this.InitializeComponent();
            this.InitializeResources();
            this.m_workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
            this.m_errorProvider = new ErrorProvider();
            this.m_preSelectedRows = new List<DataGridViewRow>();
            this.m_sceneDraw = new _DrawGeometryOnScene();
            this.m_cellBeforeValue = 0;
            this.m_tagIndex = 0;
        }

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires most of their events; InitializeResources, run right
        /// after by the constructor, replaces the texts and images set here. The grid's column
        /// order is index, X, Y, Z, append height, radius, start angle, view angle. Several
        /// handlers rely on it by addressing cells by position: 1 and 2 for X and Y, 0 for the
        /// index, and 4 to 7 for the view parameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormViewShed));
            this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxIntersection = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowResult = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewPointInfos = new System.Windows.Forms.DataGridView();
            this.m_columnPointIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnPointX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnPointY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnPointZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnAddHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnviewRadiuse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnStartAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnViewAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_toolStripLayer = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAddByClick = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectReverts = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripComboBoxQueryLayer = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripLabelQueryLayer = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripButtonSetUniValue = new System.Windows.Forms.ToolStripButton();
            this.m_groupBoxResultDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointInfos)).BeginInit();
            this.m_toolStripLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxResultDataset
            // 
            this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultDataset.Controls.Add(this.m_checkBoxIntersection);
            this.m_groupBoxResultDataset.Controls.Add(this.m_checkBoxShowResult);
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(12, 257);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(614, 74);
            this.m_groupBoxResultDataset.TabIndex = 1;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "分析结果";
            // 
            // m_checkBoxIntersection
            // 
            this.m_checkBoxIntersection.AutoSize = true;
            this.m_checkBoxIntersection.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIntersection.Checked = true;
            this.m_checkBoxIntersection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxIntersection.Location = new System.Drawing.Point(355, 22);
            this.m_checkBoxIntersection.Name = "m_checkBoxIntersection";
            this.m_checkBoxIntersection.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIntersection.TabIndex = 4;
            this.m_checkBoxIntersection.Text = "共同可视域";
            this.m_checkBoxIntersection.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxShowResult
            // 
            this.m_checkBoxShowResult.AutoSize = true;
            this.m_checkBoxShowResult.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResult.Checked = true;
            this.m_checkBoxShowResult.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxShowResult.Location = new System.Drawing.Point(355, 48);
            this.m_checkBoxShowResult.Name = "m_checkBoxShowResult";
            this.m_checkBoxShowResult.Size = new System.Drawing.Size(216, 16);
            this.m_checkBoxShowResult.TabIndex = 4;
            this.m_checkBoxShowResult.Text = "将结果数据集添加到当前地图窗口中";
            this.m_checkBoxShowResult.UseVisualStyleBackColor = true;
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(87, 46);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(243, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(10, 49);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "数据集:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(87, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.SelectedDatasource = null;
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(243, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(10, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "数据源:";
            // 
            // m_checkBoxAutoCloseDialog
            // 
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialog.Checked = true;
            this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 341);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 5;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(467, 337);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "分析";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(551, 337);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "关闭";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_dataGridViewPointInfos
            // 
            this.m_dataGridViewPointInfos.AllowUserToAddRows = false;
            this.m_dataGridViewPointInfos.AllowUserToDeleteRows = false;
            this.m_dataGridViewPointInfos.AllowUserToResizeRows = false;
            this.m_dataGridViewPointInfos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewPointInfos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewPointInfos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewPointInfos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewPointInfos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewPointInfos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewPointInfos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnPointIndex,
            this.m_columnPointX,
            this.m_columnPointY,
            this.m_columnPointZ,
            this.m_columnAddHeight,
            this.m_ColumnviewRadiuse,
            this.m_ColumnStartAngle,
            this.m_ColumnViewAngle});
            this.m_dataGridViewPointInfos.Location = new System.Drawing.Point(12, 34);
            this.m_dataGridViewPointInfos.Name = "m_dataGridViewPointInfos";
            this.m_dataGridViewPointInfos.RowHeadersVisible = false;
            this.m_dataGridViewPointInfos.RowTemplate.Height = 23;
            this.m_dataGridViewPointInfos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewPointInfos.Size = new System.Drawing.Size(614, 214);
            this.m_dataGridViewPointInfos.TabIndex = 0;
            this.m_dataGridViewPointInfos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewPointInfos_CellBeginEdit);
            this.m_dataGridViewPointInfos.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewPointInfos_ColumnHeaderMouseClick);
            this.m_dataGridViewPointInfos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewPointInfos_CellEndEdit);
            this.m_dataGridViewPointInfos.SelectionChanged += new System.EventHandler(this.m_dataGridViewPointInfos_SelectionChanged);
            this.m_dataGridViewPointInfos.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewPointInfos_KeyUp);
            // 
            // m_columnPointIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnPointIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnPointIndex.FillWeight = 20.6211F;
            this.m_columnPointIndex.HeaderText = "序号";
            this.m_columnPointIndex.Name = "m_columnPointIndex";
            this.m_columnPointIndex.ReadOnly = true;
            this.m_columnPointIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnPointX
            // 
            this.m_columnPointX.FillWeight = 59.16785F;
            this.m_columnPointX.HeaderText = "X坐标";
            this.m_columnPointX.Name = "m_columnPointX";
            this.m_columnPointX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnPointY
            // 
            this.m_columnPointY.FillWeight = 59.16785F;
            this.m_columnPointY.HeaderText = "Y坐标";
            this.m_columnPointY.Name = "m_columnPointY";
            this.m_columnPointY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnPointZ
            // 
            this.m_columnPointZ.FillWeight = 40F;
            this.m_columnPointZ.HeaderText = "高层值";
            this.m_columnPointZ.Name = "m_columnPointZ";
            this.m_columnPointZ.ReadOnly = true;
            this.m_columnPointZ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnAddHeight
            // 
            this.m_columnAddHeight.FillWeight = 34.68439F;
            this.m_columnAddHeight.HeaderText = "附加高程";
            this.m_columnAddHeight.Name = "m_columnAddHeight";
            this.m_columnAddHeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnviewRadiuse
            // 
            this.m_ColumnviewRadiuse.FillWeight = 36.26765F;
            this.m_ColumnviewRadiuse.HeaderText = "可视半径";
            this.m_ColumnviewRadiuse.Name = "m_ColumnviewRadiuse";
            this.m_ColumnviewRadiuse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnStartAngle
            // 
            this.m_ColumnStartAngle.FillWeight = 36.26765F;
            this.m_ColumnStartAngle.HeaderText = "起始角度";
            this.m_ColumnStartAngle.Name = "m_ColumnStartAngle";
            this.m_ColumnStartAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnViewAngle
            // 
            this.m_ColumnViewAngle.FillWeight = 36.26765F;
            this.m_ColumnViewAngle.HeaderText = "观察角度";
            this.m_ColumnViewAngle.Name = "m_ColumnViewAngle";
            this.m_ColumnViewAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_toolStripLayer
            // 
            this.m_toolStripLayer.AutoSize = false;
            this.m_toolStripLayer.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStripLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripLayer.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAddByClick,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectReverts,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator3,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport,
            this.toolStripSeparator4,
            this.m_toolStripComboBoxQueryLayer,
            this.m_toolStripLabelQueryLayer,
            this.m_toolStripButtonSetUniValue});
            this.m_toolStripLayer.Location = new System.Drawing.Point(9, 0);
            this.m_toolStripLayer.Name = "m_toolStripLayer";
            this.m_toolStripLayer.Size = new System.Drawing.Size(617, 31);
            this.m_toolStripLayer.TabIndex = 9;
            // 
            // m_toolStripButtonAddByClick
            // 
            this.m_toolStripButtonAddByClick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddByClick.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddByClick.Image")));
            this.m_toolStripButtonAddByClick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddByClick.Name = "m_toolStripButtonAddByClick";
            this.m_toolStripButtonAddByClick.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddByClick.Text = "AddByClick";
            this.m_toolStripButtonAddByClick.Click += new System.EventHandler(this.m_toolStripButtonAddByClick_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectReverts
            // 
            this.m_toolStripButtonSelectReverts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectReverts.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectReverts.Image")));
            this.m_toolStripButtonSelectReverts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectReverts.Name = "m_toolStripButtonSelectReverts";
            this.m_toolStripButtonSelectReverts.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectReverts.Text = "SelectReverts";
            this.m_toolStripButtonSelectReverts.Click += new System.EventHandler(this.m_toolStripButtonSelectReverts_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Text = "Inport";
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExport.Text = "Export";
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripComboBoxQueryLayer
            // 
            this.m_toolStripComboBoxQueryLayer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripComboBoxQueryLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxQueryLayer.Margin = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.m_toolStripComboBoxQueryLayer.Name = "m_toolStripComboBoxQueryLayer";
            this.m_toolStripComboBoxQueryLayer.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.m_toolStripComboBoxQueryLayer.Size = new System.Drawing.Size(200, 31);
            this.m_toolStripComboBoxQueryLayer.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxQueryLayer_SelectedIndexChanged);
            // 
            // m_toolStripLabelQueryLayer
            // 
            this.m_toolStripLabelQueryLayer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripLabelQueryLayer.Name = "m_toolStripLabelQueryLayer";
            this.m_toolStripLabelQueryLayer.Size = new System.Drawing.Size(71, 28);
            this.m_toolStripLabelQueryLayer.Text = "被查询图层:";
            // 
            // m_toolStripButtonSetUniValue
            // 
            this.m_toolStripButtonSetUniValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetUniValue.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSetUniValue.Image")));
            this.m_toolStripButtonSetUniValue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetUniValue.Name = "m_toolStripButtonSetUniValue";
            this.m_toolStripButtonSetUniValue.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSetUniValue.Text = "SetUniValue";
            this.m_toolStripButtonSetUniValue.Click += new System.EventHandler(this.m_toolStripButtonSetUniValue_Click);
            // 
            // _FormViewShed
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(638, 366);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_toolStripLayer);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_dataGridViewPointInfos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormViewShed";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "可视域分析";
            this.Load += new System.EventHandler(this._FormViewShed_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._FormViewShed_FormClosed);
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointInfos)).EndInit();
            this.m_toolStripLayer.ResumeLayout(false);
            this.m_toolStripLayer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormViewShed_Load(object sender, EventArgs e)
        {
            // Order matters here. InitializeLayersGrid selects the first grid layer, and through
            // SelectedIndexChanged that sets m_datasetGrid. Only after that can
            // InitializeDatasource prefer the grid's own datasource as the result target.
            try
            {
                this.InitializeLayersGrid();
                this.InitializeDatasource();

                // The interface the parent implements decides between map and scene handling. A
                // parent that is neither leaves both locals null, and all event hooking below is
                // skipped.
                IFormMap parentMapForm = null;
                IFormScene parentSceneForm = null;
                if (this.m_parentForm is SuperMap.Desktop.IFormMap)
                {
                    parentMapForm = this.m_parentForm as IFormMap;
                }
                else
                {
                    parentSceneForm = this.m_parentForm as IFormScene;
                }

                // When a query layer is selected, the result name is set to ViewShed, made unique
                // within the chosen datasource. With no target datasource the plain name is used
                // as it stands.
                ComboBoxItem layerTag = this.m_toolStripComboBoxQueryLayer.SelectedItem as ComboBoxItem;
                if (layerTag != null)
                {
                    string caption = "ViewShed";
                    if (this.m_datasource != null)
                    {
                        caption = this.m_datasource.Datasets.GetAvailableDatasetName(caption);
                    }

                    this.m_textBoxResultDataset.Text = caption;
                    this.m_resultDatasetName = caption;
                }

                // RowsAdded refreshes the Export and settings buttons for every added row.
                // LostFocus repairs an empty or illegal result name when the text box is left.
                this.m_dataGridViewPointInfos.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridViewPointInfos_RowsAdded);
                this.m_textBoxResultDataset.LostFocus += new EventHandler(m_textBoxResultDataset_LostFocus);

                // Button states are set once from the initial, empty grid; later changes call
                // these same checks again.
                this.CheckButtonExportEnabled();
                this.CheckButtonSetUnitValueEnabled();
                this.CheckButtonOKEnabled();

                // On a map the form starts straight in add-point mode. It also follows layer add,
                // remove and visibility changes so the query-layer list matches the map.
                if (parentMapForm != null)
                {
                    this.RegistMapAddPoint();
                    MapControl mapControl = ((SuperMap.Desktop.IFormMap)this.m_parentForm).MapControl;
                    mapControl.Map.Layers.LayerAdded+=new LayerAddedEventHandler(Layers_LayerAdded);
                    mapControl.Map.Layers.LayerRemoved+=new LayerRemovedEventHandler(Layers_LayerRemoved);
                    mapControl.Map.Layers.LayerVisibleChanged+=new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
                }
                else if (parentSceneForm != null)
                {
                    // On a scene the query list holds terrain layers, so the label switches to the
                    // DEM wording. Terrain layer events keep that list current, and the scene draw
                    // helper starts taking points right away.
                    this.m_toolStripLabelQueryLayer.Text = Properties.SpatialAnalystResources.String_SurfaceAnalyst_ToQueryDEMLayer;
                    SceneControl sceneControl = ((SuperMap.Desktop.IFormScene)this.m_parentForm).SceneControl;
                    this.RegistSceneAddPoint();
                    sceneControl.Scene.TerrainLayers.Added +=new TerrainLayerAddedEventHandler(TerrainLayers_Added);
                    sceneControl.Scene.TerrainLayers.Removed +=new TerrainLayerRemovedEventHandler(TerrainLayers_Removed);
                    sceneControl.Scene.TerrainLayers.TerrainLayerVisibleChanged +=new TerrainLayerVisibleChangedEventHandler(TerrainLayers_TerrainLayerVisibleChanged);
                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer texts, tooltips and images with localized resources. If one
            // lookup throws, the stack trace goes to the output window, and the controls after it
            // keep their earlier texts.
            try
            {
                this.Text = Properties.SpatialAnalystResources.String_SurfaceAnalyst_VisualShedAnalsyt;
                this.m_toolStripButtonAddByClick.Text = Properties.SpatialAnalystResources.String_SurfaceAnalyst_AddPointByClick;
                this.m_toolStripButtonRemove.Text = Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectReverts.Text = Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonImport.Text = Properties.Resources.String_ToolBar_Import;
                this.m_toolStripButtonExport.Text = Properties.Resources.String_ToolBar_Export;
                this.m_toolStripButtonSetUniValue.Text = Properties.Resources.String_ToolBar_Advanced;

                this.m_toolStripButtonAddByClick.ToolTipText = Properties.SpatialAnalystResources.String_SurfaceAnalyst_AddPointByClick;
                this.m_toolStripButtonRemove.ToolTipText = Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectReverts.ToolTipText = Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonImport.ToolTipText = Resources.String_ToolBar_Import;
                this.m_toolStripButtonExport.ToolTipText = Resources.String_ToolBar_Export;
                this.m_toolStripButtonSetUniValue.ToolTipText = Resources.String_ToolBar_Advanced;

                this.m_toolStripLabelQueryLayer.Text = Properties.SpatialAnalystResources.String_SurfaceAnalyst_ToQueryLayer;
                this.m_columnPointIndex.HeaderText = Properties.SpatialAnalystResources.String_SurfaceAnalyst_Index;
                this.m_columnPointX.HeaderText = Properties.SpatialAnalystResources.String_SurfaceAnalyst_X;
                this.m_columnPointY.HeaderText = Properties.SpatialAnalystResources.String_SurfaceAnalyst_Y;
                this.m_columnPointZ.HeaderText = Properties.SpatialAnalystResources.String_SurfaceAnalyst_HeightValue;
                this.m_columnAddHeight.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_AppendHeight;
                this.m_ColumnviewRadiuse.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_ViewRadius;
                this.m_ColumnStartAngle.HeaderText = SpatialAnalystResources.String_Label_StartAngle;
                this.m_ColumnViewAngle.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_ViewAngle;

                this.m_groupBoxResultDataset.Text = SpatialAnalystResources.String_SurfaceAnalyst_AnalystResult;
                this.m_checkBoxIntersection.Text = SpatialAnalystResources.String_CommonViewShed;
                this.m_labelResultDatasource.Text = Properties.SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxShowResult.Text = SpatialAnalystResources.String_SurfaceAnalyst_OpenResultDataset;
                this.m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
                this.m_buttonOK.Text = SpatialAnalystResources.String_SurfaceAnalyst_Button_Analyst;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;

                this.m_toolStripButtonAddByClick.Image = SpatialAnalystResources.Image_AddPoint;
                this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectReverts.Image = Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonImport.Image = SpatialAnalystResources.Image_ImportFormPoint;
                this.m_toolStripButtonExport.Image = SpatialAnalystResources.Image_ExportToPoint;
                this.m_toolStripButtonSetUniValue.Image = Resources.Image_ToolButton_Setting;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closed事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormViewShed_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Undoes what Load hooked up: the add-point handlers and the parent's layer or terrain
            // layer events. The map branch unhooks nothing when MapControl is null. The scene
            // branch always ends point adding first and checks SceneControl only before removing
            // the terrain events.
            try
            {
                
                IFormMap parentMapForm = this.m_parentForm as IFormMap;
                IFormScene parentSceneForm = this.m_parentForm as IFormScene;
                if (parentMapForm != null)
                {
                    MapControl mapControl = ((SuperMap.Desktop.IFormMap)this.m_parentForm).MapControl;
                    if (mapControl != null)
                    {
                        this.UnregistMapAddPoint();
                        mapControl.Map.Layers.LayerAdded -= new LayerAddedEventHandler(Layers_LayerAdded);
                        mapControl.Map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
                        mapControl.Map.Layers.LayerVisibleChanged -= new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
                    }
                    
                }
                else if (parentSceneForm != null)
                {
                    SceneControl sceneControl = parentSceneForm.SceneControl;
                    this.UnregistSceneAddPoint();
                    if (sceneControl != null)
                    {
                        sceneControl.Scene.TerrainLayers.Added -= new TerrainLayerAddedEventHandler(TerrainLayers_Added);
                        sceneControl.Scene.TerrainLayers.Removed -= new TerrainLayerRemovedEventHandler(TerrainLayers_Removed);
                        sceneControl.Scene.TerrainLayers.TerrainLayerVisibleChanged -= new TerrainLayerVisibleChangedEventHandler(TerrainLayers_TerrainLayerVisibleChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            finally
            {
                // Disposal sits in finally so the form is released even when unhooking throws. The
                // IsDisposed check skips a second Dispose call.
                if (!this.IsDisposed)
                {
                    this.Dispose();
                }
            }
        }
        #endregion

        #region 属性和方法
        private void InitializeLayersGrid()
        {
            // Rebuilds the query-layer list from scratch. For a map, only visible layers whose
            // dataset is a grid are listed; for a scene, every non-null visible terrain layer is
            // listed. Each item carries the layer object itself, which the layer event handlers
            // later match by reference.
            try
            {
                this.m_toolStripComboBoxQueryLayer.Items.Clear();
                IFormMap parentMapForm = null;
                IFormScene parentSceneForm = null;
                if (this.m_parentForm is SuperMap.Desktop.IFormMap)
                {
                    parentMapForm = this.m_parentForm as IFormMap;
                }
                else
                {
                    parentSceneForm = this.m_parentForm as IFormScene;
                }

                if (parentMapForm != null)
                {
                    List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(parentMapForm.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // The dataset type test keeps non-grid layers out of the list, because
                        // only a grid can supply cell heights to GetZ.
                        if (layer.Dataset.Type == DatasetType.Grid && layer.IsVisible)
                        {
                            m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(layer, layer.Caption));
                        }
                    }
                }
                else if (parentSceneForm != null)
                {
                    foreach (TerrainLayer layer in parentSceneForm.SceneControl.Scene.TerrainLayers)
                    {
                        if (layer != null && layer.IsVisible)
                        {
                            m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(layer, layer.Caption));
                        }
                    }
                }

                // Selecting index 0 raises SelectedIndexChanged, which loads that layer's grid
                // into m_datasetGrid. With an empty list nothing is selected and m_datasetGrid
                // keeps its value.
                if (m_toolStripComboBoxQueryLayer.Items.Count > 0)
                {
                    m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 增加视点信息
        /// </summary>
        /// <param name="point3D"></param>
        private void AddValue(GeoPoint3D point3D)
        {
            // Adds a row for a point picked in the scene. The row gets the next tag, a 1-based
            // index, X and Y, and the grid's Z text from GetZ. It also gets defaults of 0 append
            // height, 0 radius, 0 start angle and a 360 view angle. The scene marker is placed at
            // the picked point's own Z, not at the grid value.
            try
            {
                // Two copies of the pick are made: the 2D one feeds GetZ, and the 3D one places
                // the scene marker.
                SuperMap.Data.Point2D point = new Point2D(point3D.X, point3D.Y);
                SuperMap.Data.Point3D point2 = new Point3D(point3D.X, point3D.Y, point3D.Z);
                // The counter is bumped before it is used, so the first point ever added gets tag
                // 1.
                this.m_tagIndex++;
                int index = this.m_dataGridViewPointInfos.Rows.Add();
                this.m_dataGridViewPointInfos.Rows[index].Tag = this.m_tagIndex;
                // The index shown is the row position plus one, which is the same numbering
                // ResetIndexes applies after deletions.
                this.m_dataGridViewPointInfos[this.m_columnPointIndex.Index, index].Value = index + 1;
                this.m_dataGridViewPointInfos[this.m_columnPointX.Index, index].Value = point.X;
                this.m_dataGridViewPointInfos[this.m_columnPointY.Index, index].Value = point.Y;
                this.m_dataGridViewPointInfos[this.m_columnPointZ.Index, index].Value = this.GetZ(point);
                this.m_dataGridViewPointInfos[this.m_columnAddHeight.Index, index].Value = 0;
                this.m_dataGridViewPointInfos[this.m_ColumnviewRadiuse.Index, index].Value = 0;
                this.m_dataGridViewPointInfos[this.m_ColumnStartAngle.Index, index].Value = 0;
                this.m_dataGridViewPointInfos[this.m_ColumnViewAngle.Index, index].Value = 360;

                // Making the new row current moves the grid's selection to it. This happens before
                // its marker exists, so the marker is drawn afterwards in the unselected colour.
                this.m_dataGridViewPointInfos.CurrentCell = this.m_dataGridViewPointInfos[0, index];

                IFormScene parentSceneForm = this.m_parentForm as IFormScene;
                if (parentSceneForm != null)
                {
                    // Only the scene is drawn here, because this overload is called from the
                    // scene's GeometryDrawn handler.
                    this.ShownPointToScene(this.m_dataGridViewPointInfos.Rows[index], point2, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        //当从控件添加其他信息
        internal void AddValue(VisualShedAnalystData data)
        {
            // Adds a row from an imported record, keeping the record's append height, radius and
            // angles instead of the defaults. Z is taken from the current grid, not from the
            // record. This overload has no try block of its own and leaves the current cell where
            // it was.
            this.m_tagIndex++;
            int index = this.m_dataGridViewPointInfos.Rows.Add();
            SuperMap.Data.Point2D point = new Point2D(data.X, data.Y);
            this.m_dataGridViewPointInfos.Rows[index].Tag = this.m_tagIndex;
            this.m_dataGridViewPointInfos[this.m_columnPointIndex.Index, index].Value = index + 1;
            this.m_dataGridViewPointInfos[this.m_columnPointX.Index, index].Value = data.X;
            this.m_dataGridViewPointInfos[this.m_columnPointY.Index, index].Value = data.Y;
            this.m_dataGridViewPointInfos[this.m_columnPointZ.Index, index].Value = this.GetZ(point);
            this.m_dataGridViewPointInfos[this.m_columnAddHeight.Index, index].Value = data.AppendHeight;
            this.m_dataGridViewPointInfos[this.m_ColumnviewRadiuse.Index, index].Value = data.ViewRadius;
            this.m_dataGridViewPointInfos[this.m_ColumnStartAngle.Index, index].Value = data.StartAngle;
            this.m_dataGridViewPointInfos[this.m_ColumnViewAngle.Index, index].Value = data.ViewAngle;

            IFormMap parentMapForm = this.m_parentForm as IFormMap;
            IFormScene parentSceneForm = this.m_parentForm as IFormScene;
            // The marker goes to the map or the scene depending on the parent type. The scene
            // overload taking a Point2D reads the height from the grid.
            if (parentMapForm != null)
            {
                this.ShownPointToMap(this.m_dataGridViewPointInfos.Rows[index], point, true);
            }
            else if (parentSceneForm != null)
            {
                this.ShownPointToScene(this.m_dataGridViewPointInfos.Rows[index], point, true);
            }
        }

        /// <summary>
        /// 增加视点信息
        /// </summary>
        /// <param name="point2D">点坐标</param>
        private void AddValue(Point2D point2D)
        {
            // Adds a row for a 2D point, such as one tracked on the map, with the same defaults as
            // the scene overload. On a scene the marker is placed at the grid Z. ShownPointToScene
            // draws nothing when GetZ yields no number.
            try
            {
                this.m_tagIndex++;
                int index = this.m_dataGridViewPointInfos.Rows.Add();
                this.m_dataGridViewPointInfos.Rows[index].Tag = this.m_tagIndex;
                this.m_dataGridViewPointInfos[this.m_columnPointIndex.Index, index].Value = index + 1;
                this.m_dataGridViewPointInfos[this.m_columnPointX.Index, index].Value = point2D.X;
                this.m_dataGridViewPointInfos[this.m_columnPointY.Index, index].Value = point2D.Y;
                this.m_dataGridViewPointInfos[this.m_columnPointZ.Index, index].Value = this.GetZ(point2D);
                this.m_dataGridViewPointInfos[this.m_columnAddHeight.Index, index].Value = 0;
                this.m_dataGridViewPointInfos[this.m_ColumnviewRadiuse.Index, index].Value = 0;
                this.m_dataGridViewPointInfos[this.m_ColumnStartAngle.Index, index].Value = 0;
                this.m_dataGridViewPointInfos[this.m_ColumnViewAngle.Index, index].Value = 360;

                // The new row becomes current, which selects it. Its marker is added only after
                // that.
                this.m_dataGridViewPointInfos.CurrentCell = this.m_dataGridViewPointInfos[0, index];

                IFormMap parentMapForm = this.m_parentForm as IFormMap;
                IFormScene parentSceneForm = this.m_parentForm as IFormScene;
                if (parentMapForm != null)
                {
                    this.ShownPointToMap(this.m_dataGridViewPointInfos.Rows[index], point2D, true);
                }
                else if (parentSceneForm != null)
                {
                    this.ShownPointToScene(this.m_dataGridViewPointInfos.Rows[index], point2D, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 获取指定点的Z坐标值
        /// </summary>
        /// <param name="point2D">点坐标</param>
        /// <returns></returns>
        private string GetZ(Point2D point2D)
        {
            // Returns the grid cell value under the point as text, or the string out in three
            // cases: no grid is set, the point maps outside the grid, or the lookup throws. For
            // example, on a grid 100 cells wide and 50 high, cell (100, 10) fails the X < Width
            // test and gives out, while (99, 49) is read. Callers depend on this string:
            // double.TryParse fails on out, and the NoValue check compares text with text.
            string result = "out";
            try
            {
                if (m_datasetGrid != null)
                {
                    // XYToGrid converts map coordinates to a column and row. The bounds test below
                    // is what stops an off-grid point from being read.
                    System.Drawing.Point point = this.m_datasetGrid.XYToGrid(point2D);
                    if (point.X >= 0 && point.Y >= 0 && point.X < this.m_datasetGrid.Width && point.Y < this.m_datasetGrid.Height)
                    {
                        result = this.m_datasetGrid.GetValue(point.X, point.Y).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return result;
        }

        /// <summary>
        /// 父窗口
        /// </summary>
        internal System.Windows.Forms.Form ParentForm
        {
            get
            {
                return this.m_parentForm;
            }
            set
            {
                // Moves the Activated, Deactivate and FormClosed handlers from the old parent to
                // the new one. The handlers are removed from the new parent before they are added,
                // so assigning the same form twice doesn't attach them twice. Removing a handler
                // that isn't attached has no effect. A disposed form is neither unhooked nor
                // hooked.
                try
                {
                    if (this.m_parentForm != null && !this.m_parentForm.IsDisposed)
                    {
                        this.m_parentForm.Activated -= new EventHandler(m_parentForm_Activated);
                        this.m_parentForm.Deactivate -= new EventHandler(m_parentForm_Deactivate);
                        this.m_parentForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.m_parentForm_FormClosed);
                    }
                    this.m_parentForm = value;
                    if (this.m_parentForm != null && !this.m_parentForm.IsDisposed)
                    {
                        this.m_parentForm.Activated -= new EventHandler(m_parentForm_Activated);
                        this.m_parentForm.Deactivate -= new EventHandler(m_parentForm_Deactivate);
                        this.m_parentForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.m_parentForm_FormClosed);

                        this.m_parentForm.Activated += new System.EventHandler(this.m_parentForm_Activated);
                        this.m_parentForm.Deactivate += new System.EventHandler(this.m_parentForm_Deactivate);
                        this.m_parentForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.m_parentForm_FormClosed);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 将点在地图上显示
        /// </summary>
        /// <param name="row"></param>
        /// <param name="point"></param>
        private void ShownPointToMap(DataGridViewRow row, Point2D point, bool bNew)
        {
            // Draws a row's point on the map's tracking layer under the key ViewShedPoint plus the
            // row tag, for example ViewShedPoint7 for tag 7. Rows without an int tag are ignored.
            // The map is the one in the desktop's active form.
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    int tagNum = (int)row.Tag;
                    Map map = (Application.ActiveForm as IFormMap).MapControl.Map;
                    TrackingLayer trackLayer = map.TrackingLayer;
                    GeoPoint geoPoint = new GeoPoint(point);

                    int index = -1;
                    // With bNew false, any marker already stored under this key is removed first,
                    // so a moved point doesn't leave its old marker behind.
                    if (!bNew)
                    {
                        index = trackLayer.IndexOf(g_tagViewPoint + tagNum.ToString());
                        if (index >= 0)
                        {
                            trackLayer.Remove(index);
                        }
                    }

                    // Unselected markers are blue at size 5 by 5. SetPointSelectedState switches
                    // them between red and blue with the same size.
                    geoPoint.Style = new GeoStyle();
                    geoPoint.Style.MarkerSize = new Size2D(5, 5);
                    geoPoint.Style.LineColor = Color.Blue;

                    trackLayer.Add(geoPoint, g_tagViewPoint + tagNum.ToString());
                    map.RefreshTrackingLayer();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将点在三维场景上显示
        /// </summary>
        /// <param name="row"></param>
        /// <param name="point3D"></param>
        private void ShownPointToScene(DataGridViewRow row, Point3D point3D, bool bNew)
        {
            // Scene counterpart of ShownPointToMap, using the same key scheme and the same
            // remove-before-add when bNew is false. The marker uses absolute altitude, so it sits
            // at the given Z.
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    int tagNum = (int)row.Tag;
                    Scene scene = ((IFormScene)m_parentForm).SceneControl.Scene;
                    TrackingLayer3D trackLayer = scene.TrackingLayer;
                    GeoPoint3D geoPoint = new GeoPoint3D(point3D);

                    int index = -1;
                    if (!bNew)
                    {
                        index = trackLayer.IndexOf(g_tagViewPoint + tagNum.ToString());
                        if (index >= 0)
                        {
                            trackLayer.Remove(index);
                        }
                    }

                    geoPoint.Style3D = new GeoStyle3D();
                    geoPoint.Style3D.MarkerSize = 10;
                    geoPoint.Style3D.MarkerColor = Color.Blue;
                    geoPoint.Style3D.AltitudeMode = AltitudeMode.Absolute;

                    trackLayer.Add(geoPoint, g_tagViewPoint + tagNum.ToString());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 将点在场景上显示
        /// </summary>
        /// <param name="row"></param>
        /// <param name="point"></param>
        private void ShownPointToScene(DataGridViewRow row, Point2D point, bool bNew)
        {
            // Takes the height from the grid through GetZ. When that text doesn't parse, as with
            // out for a point off the grid, no marker is added and an existing one under the tag
            // is left in place.
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    int tagNum = (int)row.Tag;
                    Scene scene = ((IFormScene)m_parentForm).SceneControl.Scene;
                    TrackingLayer3D trackLayer = scene.TrackingLayer;
                    double z = 0;
                    if (double.TryParse(GetZ(point), out z))
                    {
                        Point3D point3d = new Point3D(point.X, point.Y, z);
                        GeoPoint3D geoPoint = new GeoPoint3D(point3d);

                        int index = -1;
                        if (!bNew)
                        {
                            index = trackLayer.IndexOf(g_tagViewPoint + tagNum.ToString());
                            if (index >= 0)
                            {
                                trackLayer.Remove(index);
                            }
                        }

                        geoPoint.Style3D = new GeoStyle3D();
                        geoPoint.Style3D.MarkerSize = 10;
                        geoPoint.Style3D.MarkerColor = Color.Blue;
                        geoPoint.Style3D.AltitudeMode = AltitudeMode.Absolute;

                        trackLayer.Add(geoPoint, g_tagViewPoint + tagNum.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置点图层上点要素的选中状态
        /// </summary>
        /// <param name="row"></param>
        /// <param name="selected"></param>
        private void SetPointSelectedState(DataGridViewRow row, bool selected)
        {
            // Recolours the marker of one row: red when selected, blue otherwise. Nothing changes
            // when no marker is stored under the row's tag.
            try
            {
                if (row.Tag != null && row.Tag is int)
                {
                    IFormMap formMap = this.m_parentForm as IFormMap;
                    IFormScene formScene = this.m_parentForm as IFormScene;
                    // The row's X and Y cells are parsed with double.Parse, so a non-numeric cell
                    // throws, and the catch below writes the stack trace to the output.
                    double x = double.Parse(row.Cells[this.m_columnPointX.Index].Value.ToString());
                    double y = double.Parse(row.Cells[this.m_columnPointY.Index].Value.ToString());
                    int index = -1;
                    int tagNum = (int)row.Tag;
                    if (formMap != null)
                    {
                        Map map = formMap.MapControl.Map;
                        TrackingLayer trackLayer = map.TrackingLayer;
                        // On a map, a new GeoPoint is built from the row's X and Y and stored over
                        // the old marker at the tag's index.
                        GeoPoint geoPoint = new GeoPoint(x, y);

                        index = trackLayer.IndexOf(g_tagViewPoint + tagNum.ToString());
                        if (index >= 0)
                        {
                            geoPoint.Style = new GeoStyle();
                            geoPoint.Style.MarkerSize = new Size2D(5, 5);
                            if (selected)
                            {
                                geoPoint.Style.LineColor = Color.Red;
                            }
                            else
                            {
                                geoPoint.Style.LineColor = Color.Blue;
                            }

                            trackLayer.Set(index, geoPoint);
                            map.RefreshTrackingLayer();
                        }
                    }
                    else if(formScene != null)
                    {
                        Scene scene = ((IFormScene)formScene).SceneControl.Scene;
                        TrackingLayer3D trackLayer = scene.TrackingLayer;
                        index = trackLayer.IndexOf(g_tagViewPoint + tagNum.ToString());
                        if (index >= 0)
                        {
                            // On a scene, the stored 3D point is fetched and restyled, so its
                            // altitude survives the recolour.
                            GeoPoint3D geoPoint = trackLayer.Get(index) as GeoPoint3D;
                            geoPoint.Style3D = new GeoStyle3D();
                            geoPoint.Style3D.MarkerSize = 10;
                            geoPoint.Style3D.AltitudeMode = AltitudeMode.Absolute;
                            if (selected)
                            {
                                geoPoint.Style3D.MarkerColor = Color.Red;
                            }
                            else
                            {
                                geoPoint.Style3D.MarkerColor = Color.Blue;
                            }

                            trackLayer.Set(index, geoPoint);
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
        /// 删除行对应的点的显示状态
        /// </summary>
        /// <param name="row"></param>
        private void RemoveTrackPoint(DataGridViewRow row)
        {
            // Deletes the row's marker from the map or scene tracking layer, found by its tag key.
            // Rows without an int tag, or without a stored marker, are left alone. Redrawing is
            // left to the caller.
            if (row.Tag != null && row.Tag is int)
            {
                IFormMap formMap = this.m_parentForm as IFormMap;
                IFormScene formScene = this.m_parentForm as IFormScene;
                if (formMap != null)
                {
                    Map map = formMap.MapControl.Map;
                    TrackingLayer trackLayer = map.TrackingLayer;
                    int tagNum = (int)row.Tag;
                    int index = trackLayer.IndexOf(g_tagViewPoint + tagNum.ToString());
                    if (index >= 0)
                    {
                        trackLayer.Remove(index);
                    }
                }
                else if (formScene != null)
                {
                    Scene scene = ((IFormScene)formScene).SceneControl.Scene;
                    TrackingLayer3D trackLayer = scene.TrackingLayer;
                    int tagNum = (int)row.Tag;
                    int index = trackLayer.IndexOf(g_tagViewPoint + tagNum.ToString());
                    if (index >= 0)
                    {
                        trackLayer.Remove(index);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新资源数据
        /// </summary>
        private void InitializeDatasource()
        {
            // Lists only writable datasources as result targets. Either selection below raises
            // SelectedIndexChanged, which sets m_datasource. When there is no writable datasource,
            // m_datasource is cleared so the Analyse button stays off.
            try
            {
                this.m_comboBoxResultDatasource.Items.Clear();
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasource);
                    }
                }
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    // The query grid's own datasource is preferred when it is writable; otherwise
                    // the first listed datasource is used.
                    if (this.m_datasetGrid != null && !this.m_datasetGrid.Datasource.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.SelectedDatasource = this.m_datasetGrid.Datasource;
                    }
                    else
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.m_datasource = null;
                }
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 检查“分析”按钮的可用性
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            // Analysis is allowed once there is at least one point row and a target datasource.
            this.m_buttonOK.Enabled = this.m_dataGridViewPointInfos.RowCount > 0 && this.m_datasource != null;
        }

        /// <summary>
        /// 更改视点序号
        /// </summary>
        private void ResetIndexes()
        {
            // Renumbers the index column (cell 0) from the current row order; the tags are not
            // touched. For example, rows showing 1, 3, 4 after the second was deleted become 1, 2,
            // 3.
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                {
                    row.Cells[0].Value = row.Index + 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 检查“导出”按钮的可用性
        /// </summary>
        private void CheckButtonExportEnabled()
        {
            // Export depends only on there being rows. Remove and batch settings depend on at
            // least one row being selected.
            this.m_toolStripButtonExport.Enabled = this.m_dataGridViewPointInfos.RowCount > 0;
        }

        /// <summary>
        /// 检查“删除”按钮的可用性
        /// </summary>
        private void CheckButtonRemoveEnabled()
        {
            this.m_toolStripButtonRemove.Enabled = this.m_dataGridViewPointInfos.SelectedRows.Count > 0;
        }

        /// <summary>
        /// 检查“设置参数”按钮的可用性
        /// </summary>
        private void CheckButtonSetUnitValueEnabled()
        {
            this.m_toolStripButtonSetUniValue.Enabled = this.m_dataGridViewPointInfos.SelectedRows.Count > 0;
        }

        /// <summary>
        /// 取消加点事件
        /// </summary>
        private void UnregistMapAddPoint()
        {
            // Leaves add-point mode. The three handlers come off before the action switches to
            // Select2 with edit tracking, so that switch doesn't come back through
            // mapControl_ActionChanged. The toolbar button is unchecked even when there is no
            // MapControl, and its check state is what the toolbar handler reads to decide between
            // turning adding on or off.
            try
            {
                MapControl mapControl = ((SuperMap.Desktop.IFormMap)this.m_parentForm).MapControl;
                if (mapControl != null)
                {
                    mapControl.Tracked -= new TrackedEventHandler(mapControl_Tracked);
                    mapControl.MouseDown -= new MouseEventHandler(mapControl_MouseDown);
                    mapControl.ActionChanged -= new ActionChangedEventHandler(mapControl_ActionChanged);
                    mapControl.TrackMode = TrackMode.Edit;
                    mapControl.Action = SuperMap.UI.Action.Select2;
                }
                this.m_toolStripButtonAddByClick.Checked = false;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置加点事件
        /// </summary>
        private void RegistMapAddPoint()
        {
            // Enters add-point mode: the map uses a point-creating action, and each finished point
            // arrives through Tracked. The action is set before ActionChanged is hooked, so
            // switching to it doesn't reach mapControl_ActionChanged, which would end the mode at
            // once.
            try
            {
                MapControl mapControl = ((SuperMap.Desktop.IFormMap)this.m_parentForm).MapControl;
                mapControl.TrackMode = TrackMode.Track;
                mapControl.Action = SuperMap.UI.Action.CreatePoint;
                // If the control did not keep the track mode and action after the first
                // assignment, both are assigned once more.
                if (mapControl.Action != SuperMap.UI.Action.CreatePoint || mapControl.TrackMode != TrackMode.Track)
                {
                    mapControl.TrackMode = TrackMode.Track;
                    mapControl.Action = SuperMap.UI.Action.CreatePoint;
                }

                mapControl.Tracked+=new TrackedEventHandler(mapControl_Tracked);
                mapControl.MouseDown +=new MouseEventHandler(mapControl_MouseDown);
                mapControl.ActionChanged +=new ActionChangedEventHandler(mapControl_ActionChanged);

                this.m_toolStripButtonAddByClick.Checked = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消三维加点事件
        /// </summary>
        private void UnregistSceneAddPoint()
        {
            // Leaves scene add-point mode by releasing the draw helper's control events and
            // removing the click and GeometryDrawn handlers. The toolbar button is unchecked
            // whether or not a SceneControl exists.
            try
            {
                SceneControl sceneControl = ((SuperMap.Desktop.IFormScene)this.m_parentForm).SceneControl;
                if (sceneControl != null)
                {
                    this.m_sceneDraw.UnRegisterSceneControlEvents();
                    sceneControl.MouseClick -= new MouseEventHandler(this.SceneControl_MouseClick);
                    this.m_sceneDraw.GeometryDrawn -= new GeometryDrawnEventHandler(this.sceneDraw_GeometryDrawn);
                }
                this.m_toolStripButtonAddByClick.Checked = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置三维加点事件
        /// </summary>
        private void RegistSceneAddPoint()
        {
            // GeometryDrawn is hooked before DrawPoint3D starts drawing, so the first point drawn
            // already reaches sceneDraw_GeometryDrawn. The MouseClick handler lets a right click
            // end the mode.
            try
            {
                SceneControl sceneControl = ((SuperMap.Desktop.IFormScene)this.m_parentForm).SceneControl;
                this.m_sceneDraw.GeometryDrawn += new GeometryDrawnEventHandler(this.sceneDraw_GeometryDrawn);
                this.m_sceneDraw.DrawPoint3D(sceneControl);
                sceneControl.MouseClick += new MouseEventHandler(this.SceneControl_MouseClick);

                this.m_toolStripButtonAddByClick.Checked = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 生成可视域
        /// </summary>
        /// <returns></returns>
        private DatasetGrid DoViewShed()
        {
            // Runs inside the progress form's DoWork. It adopts the plugin's shared grid analysis
            // settings, turns progress on, and hooks the static Stepped event before calculating.
            // The click handler's finally unhooks Stepped, so repeated runs don't stack handlers.
            VisibilityAnalyst.AnalystSetting = _PluginSpatialAnalyst.FormGridAnalystSetting.GridAnalystSetting;
            VisibilityAnalyst.AnalystSetting.IsShowProgress = true;
            VisibilityAnalyst.Stepped+=new SteppedEventHandler(VisibilityAnalyst_Stepped);
            DatasetGrid result = this.CalculateViewShed();
            return result;
        }

        
        #endregion

        #region 加载GIS Control事件和属性
        /// <summary>
        /// MapView 窗口刚被激活的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_parentForm_Activated(object sender, EventArgs e)
        {
            // Shows this tool window whenever its map or scene window becomes active. Together
            // with Deactivate, this makes the window follow its parent.
            if (!this.IsDisposed)
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// MapView 窗口刚不处于激活状态的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_parentForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Hides the window once some other desktop window is active. It stays visible
                // while the desktop's active form is still the parent.
                System.Windows.Forms.Form activeForm = Application.ActiveForm as System.Windows.Forms.Form;
                if (activeForm == null || !ReferenceEquals(activeForm, this.m_parentForm))
                {
                    if (!this.IsDisposed)
                    {
                        this.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// ParentForm Closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_parentForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // When the parent closes, this window is only hidden. Its own FormClosed handler does
            // the unhooking and disposal if it is closed later.
            if (!this.IsDisposed)
            {
                this.Visible = false;
            }
        }

        

        #endregion

        #region 控件事件
        /// <summary>
        /// SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Looks up the datasource by the combo box's displayed text and stores it as the
                // result target, replacing the old one only when it differs.
                Datasource newDatasource = this.m_workspace.Datasources[this.m_comboBoxResultDatasource.Text];
                if (!ReferenceEquals(this.m_datasource, newDatasource))
                {
                    this.m_datasource = newDatasource;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 结果数据集名称发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Accepts the text as the result name only when the datasource reports it
                // available, and clears any error. A non-empty illegal name shows the error icon
                // and keeps the last accepted name in m_resultDatasetName, which is what the
                // analysis uses. Empty text changes nothing here; LostFocus fills it back in.
                // Without a target datasource no check is made.
                if (this.m_datasource != null)
                {
                    if (this.m_datasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                    {
                        this.m_resultDatasetName = this.m_textBoxResultDataset.Text;
                        this.m_errorProvider.Clear();
                    }
                    else if (this.m_textBoxResultDataset.Text != string.Empty)
                    {
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxResultDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// Textbox失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultDataset_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Repairs the name when the box is left. Empty text gets the last accepted name
                // back. Text flagged by the error provider is swapped for an available variant
                // from the datasource; that assignment raises TextChanged again, which accepts the
                // new name and clears the error. For example, typing the name of an existing
                // dataset flags it, and leaving the box replaces it with a free name.
                if (this.m_textBoxResultDataset.Text == string.Empty)
                {
                    this.m_textBoxResultDataset.Text = this.m_resultDatasetName;
                }
                else if (this.m_errorProvider.GetError(this.m_textBoxResultDataset) != string.Empty)
                {
                    this.m_textBoxResultDataset.Text = this.m_datasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDataset.Text);
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 构建影像金字塔
        /// </summary>
        /// <returns></returns>
        private DatasetGrid DoBuildPyramid()
        {
            // Builds pyramids on the result grid while forwarding its Stepped progress to the
            // dialog. It returns the grid only when building succeeded, and null otherwise. The
            // handler is removed again after the build.
            DatasetGrid result = null;
            try
            {
                this.m_resultGrid.Stepped += new SteppedEventHandler(this.m_resultGrid_Stepped);
                if (this.m_resultGrid.BuildPyramid())
                {
                    result = this.m_resultGrid;
                }
                this.m_resultGrid.Stepped -= new SteppedEventHandler(this.m_resultGrid_Stepped);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 构建影像金字塔进度信息
        /// </summary>
        private void m_resultGrid_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Reports build progress under the pyramid title. Setting e.Cancel when the
                // dialog's cancel flag is set asks the build to stop.
                this.m_progressForm.UpdateProgress(Properties.SpatialAnalystResources.String_Form_BuildPyramid, e.Message, e.Percent, e.RemainTime);
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Runs one analysis. Focus and EndEdit come first so that a cell still being edited is
            // committed through CellEndEdit, with its range checks, before CalculateViewShed reads
            // the rows. The wait cursor and the Stepped subscription are both undone in finally,
            // whatever the outcome.
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ViewShed);
                this.Focus();
                this.m_dataGridViewPointInfos.EndEdit();
                this.Cursor = Cursors.WaitCursor;
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetGrid>(this.Text, true);
                DateTime startTime = DateTime.Now;
                // The progress form runs DoViewShed and hands back its grid. A null result means
                // failure or cancellation.
                this.m_resultGrid = this.m_progressForm.DoWork(this.DoViewShed);
                if (this.m_resultGrid != null)
                {
                    // The workspace tree is refreshed so the new dataset shows under the target
                    // datasource.
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_datasource);

                    if (this.m_checkBoxShowResult.Checked)
                    {
                        IFormMap parentMapForm = this.m_parentForm as IFormMap;
                        IFormScene parentSceneForm = this.m_parentForm as IFormScene;
                        if (parentMapForm != null)
                        {
                            // On a map, the result is added as a layer and styled. The grid's
                            // highest and lowest values get the same colour, the layer gets an
                            // opaque rate of 65, and NoValue cells are transparent. When the
                            // maximum equals the minimum only one dictionary entry is written,
                            // because both keys would be the same value.
                            Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(parentMapForm.MapControl.Map, this.m_resultGrid, true);
                            SuperMap.Mapping.LayerSettingGrid layerSettingGrid = layer.AdditionalSetting as SuperMap.Mapping.LayerSettingGrid;
                            if (layerSettingGrid != null)
                            {
                                if (this.m_resultGrid.MaxValue.Equals(this.m_resultGrid.MinValue))
                                {
                                    layerSettingGrid.ColorDictionary[this.m_resultGrid.MaxValue] = Color.FromArgb(120, 240, 200);
                                }
                                else
                                {
                                    layerSettingGrid.ColorDictionary[this.m_resultGrid.MaxValue] = Color.FromArgb(120, 240, 200);
                                    layerSettingGrid.ColorDictionary[this.m_resultGrid.MinValue] = Color.FromArgb(120, 240, 200);
                                }
                                layerSettingGrid.OpaqueRate = 65;
                                layerSettingGrid.SpecialValue = this.m_resultGrid.NoValue;
                                layerSettingGrid.IsSpecialValueTransparent = true;
                            }
                            parentMapForm.MapControl.Map.Refresh();
                        }
                        else if (parentSceneForm != null)
                        {
                            // Before the result is added to the scene as a terrain layer, pyramids
                            // are built under the same progress dialog when the grid has none.
                            if (!this.m_resultGrid.HasPyramid)
                            {
                                this.m_progressForm.DoWork(this.DoBuildPyramid);
                            }
                            parentSceneForm.SceneControl.Scene.TerrainLayers.Add(this.m_resultGrid, true);

                            // The grid is then added again as a grid layer, with the same colour,
                            // opaque rate and NoValue transparency as on a map. One colour table
                            // entry is used for a flat grid and two otherwise.
                            Layer3DSettingGrid layer3DSettingGrid = new Layer3DSettingGrid();
                            if (this.m_resultGrid.MaxValue.Equals(this.m_resultGrid.MinValue))
                            {
                                layer3DSettingGrid.ColorTable.Add(Color.FromArgb(120, 240, 200));
                            }
                            else
                            {
                                layer3DSettingGrid.ColorTable.Add(Color.FromArgb(120, 240, 200));
                                layer3DSettingGrid.ColorTable.Add(Color.FromArgb(120, 240, 200));
                            }
                            layer3DSettingGrid.OpaqueRate = 65;
                            layer3DSettingGrid.SpecialValue = this.m_resultGrid.NoValue;
                            layer3DSettingGrid.IsSpecialValueTransparent = true;
                            parentSceneForm.SceneControl.Scene.Layers.Add(this.m_resultGrid, layer3DSettingGrid, true);
                            parentSceneForm.SceneControl.Scene.Refresh();
                        }
                    }

                    // The elapsed time covers the analysis and any pyramid building, because both
                    // run after startTime is taken.
                    string timeSpan = Desktop._Toolkit.FormatTimeSpan(DateTime.Now - startTime);
                    Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SurfaceAnalyst_VisualShedAnalystSuccess, timeSpan));
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ViewShed);

                    // With auto-close checked, the dialog ends with OK. Otherwise the name field
                    // moves on to a free name, so a second run doesn't collide with the dataset
                    // just written. For example, DEM_ViewShed, now taken, has a non-numeric suffix
                    // after its last underscore, so GetAvailableDatasetName turns it into
                    // DEM_ViewShed_1.
                    if (this.m_checkBoxAutoCloseDialog.Checked)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        this.m_textBoxResultDataset.Text = this.GetAvailableDatasetName(this.m_datasource, this.m_resultDatasetName);
                    }
                }
                else
                {
                    // A null result is reported as a cancellation when the dialog's cancel flag is
                    // set, and as a failed analysis otherwise. Only a failure is recorded with the
                    // user info manager.
                    if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_VisualShedAnalystFaild);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ViewShed);
                    }
                }
            
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ViewShed);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                VisibilityAnalyst.Stepped -= new SteppedEventHandler(VisibilityAnalyst_Stepped);
            }
        }

        /// <summary>
        /// 可视域分析进度显示
        /// </summary>
        private void VisibilityAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Forwards analysis progress to the dialog under the form's title, and asks the
                // analysis to stop once the user cancels.
                this.m_progressForm.UpdateProgress(this.Text,e.Message, e.Percent, e.RemainTime);
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 为结果数据集找到可用名称
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetAvailableDatasetName(Datasource datasource, string name)
        {
            // Finds a free dataset name by numbering. A name ending in _N counts up from N; any
            // other name gets _1, _2 and so on appended. For example, if Result_3 is taken it
            // tries Result_3 again and then Result_4; if Result is taken it tries Result_1 first.
            // A name that is already free is returned unchanged.
            string result = name;
            try
            {
                if (!datasource.Datasets.IsAvailableDatasetName(name))
                {
                    int seg = name.LastIndexOf('_');
                    int index = 1;
                    bool hasNumberSuffix = false;

                    int attemptCount = 0;
                    if (seg > -1)
                    {
                        string suffix = name.Substring(seg + 1);
                        // int.TryParse sets index to 0 when the suffix isn't a number. The check
                        // below turns that into 1, so a name like Map_abc becomes Map_abc_1, and a
                        // suffix of _0 starts counting at 1.
                        hasNumberSuffix = int.TryParse(suffix, out index);
                        if (index == 0)
                        {
                            index = 1;
                        }
                    }
                    do
                    {
                        if (hasNumberSuffix)
                        {
                            // Only the part after the last underscore is replaced, so the name
                            // keeps its prefix while the number grows.
                            result = name.Remove(seg + 1) + index;
                        }
                        else
                        {
                            result = name + "_" + index.ToString();
                        }
                        index++;
                        // After more than a thousand numbered attempts, the candidate comes from
                        // the datasource's own GetAvailableDatasetName instead.
                        if (attemptCount > 1000)
                        {
                            result = datasource.Datasets.GetAvailableDatasetName(name);
                        }
                        attemptCount++;
                    }
                    while (!datasource.Datasets.IsAvailableDatasetName(result));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }

            return result;
        }



        /// <summary>
        /// Cancle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing runs this form's FormClosed handler, which unhooks the parent's events and
            // disposes the form.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 可视域计算
        /// </summary>
        private DatasetGrid CalculateViewShed()
        {
            // Turns the rows into observer input. A point's height is the grid Z plus the row's
            // append height. For example, Z 120.5 with an append height of 2 gives 122.5. One row
            // uses the single-point overload, and two or more use the multi-point one.
            DatasetGrid result = null;
            try
            {
                double x = 0;
                double y = 0;
                double z = 0;

                if (this.m_dataGridViewPointInfos.Rows.Count == 1)
                {
                    DataGridViewRow row = this.m_dataGridViewPointInfos.Rows[0];
                    x = Convert.ToDouble(row.Cells[this.m_columnPointX.Index].Value);
                    y = Convert.ToDouble(row.Cells[this.m_columnPointY.Index].Value);
                    // TryParse leaves z at 0 when the Z cell holds out, so such a point stands at
                    // its append height alone.
                    double.TryParse(row.Cells[this.m_columnPointZ.Index].Value.ToString(), out z);
                    z = z + Convert.ToDouble(row.Cells[this.m_columnAddHeight.Index].Value);
                    Point3D point3d = new Point3D(x, y, z);
                    double viewRadius = Convert.ToDouble(row.Cells[this.m_ColumnviewRadiuse.Index].Value);
                    double startAngle = Convert.ToDouble(row.Cells[this.m_ColumnStartAngle.Index].Value);
                    double viewAngle = Convert.ToDouble(row.Cells[this.m_ColumnViewAngle.Index].Value);

                    result = VisibilityAnalyst.CalculateViewShed(this.m_datasetGrid, point3d, startAngle,
                        viewAngle, viewRadius,
                        this.m_datasource, this.m_resultDatasetName);
                }
                else if (this.m_dataGridViewPointInfos.Rows.Count > 0)
                {
                    // The point collection and the three parallel lists are filled in row order,
                    // so entry i of each array belongs to the i-th point.
                    Point3Ds point3ds = new Point3Ds();
                    List<double> startAngle = new List<double>();
                    List<double> viewAngle = new List<double>();
                    List<double> viewRadius = new List<double>();
                    foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                    {
                        x = Convert.ToDouble(row.Cells[this.m_columnPointX.Index].Value);
                        y = Convert.ToDouble(row.Cells[this.m_columnPointY.Index].Value);
                        double.TryParse(row.Cells[this.m_columnPointZ.Index].Value.ToString(), out z);
                        z = z + Convert.ToDouble(row.Cells[this.m_columnAddHeight.Index].Value);
                        Point3D pnt = new Point3D(x, y, z);
                        point3ds.Add(pnt);
                        viewRadius.Add(Convert.ToDouble(row.Cells[this.m_ColumnviewRadiuse.Index].Value));
                        startAngle.Add(Convert.ToDouble(row.Cells[this.m_ColumnStartAngle.Index].Value));
                        viewAngle.Add(Convert.ToDouble(row.Cells[this.m_ColumnViewAngle.Index].Value));
                    }
                    if (point3ds.Count > 0)
                    {
                        // The multi-point path runs only while a query grid is set. Otherwise the
                        // result stays null, and the click handler reports a failure.
                        if (this.m_datasetGrid != null)
                        {
                            // Checking the common-viewshed box intersects the points' viewsheds;
                            // unchecking it takes their union.
                            ViewShedType viewShedType = ViewShedType.Intersection;
                            if (!this.m_checkBoxIntersection.Checked)
                            {
                                viewShedType = ViewShedType.Union;
                            }
                            result = VisibilityAnalyst.CalculateViewShed(this.m_datasetGrid, point3ds, startAngle.ToArray(), viewAngle.ToArray(), viewRadius.ToArray(),
                                this.m_datasource, this.m_resultDatasetName, viewShedType);
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        #endregion
        
        #region 二维添加事件
        // 鼠标左击时检查坐标是否越界
        private void mapControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only warns. In a longitude-latitude system, a left click beyond ±180 in X or ±90
                // in Y writes an out-of-bounds message; for example, a click that maps to X = 190
                // is reported. Nothing here stops the click.
                if (e.Button == MouseButtons.Left)
                {
                    IFormMap formMap = this.m_parentForm as IFormMap;
                    if (formMap.MapControl.Map.PrjCoordSys != null && formMap.MapControl.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        SuperMap.Data.Point2D point = formMap.MapControl.Map.PixelToMap(e.Location);
                        if (point.X > 180 || point.X < -180 || point.Y > 90 || point.Y < -90)
                        {
                            Application.ActiveApplication.Output.Output(CommonResources.String_ExceedBounds);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void mapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                // Each point finished on the map becomes a new row, and other geometry types are
                // ignored. The button checks follow because RowsAdded refreshes only Export and
                // settings, not the Analyse button.
                GeoPoint geoPoint = e.Geometry as GeoPoint;
                if (geoPoint != null)
                {
                    this.AddValue(new Point2D(geoPoint.X, geoPoint.Y));

                    this.CheckButtonOKEnabled();
                    this.CheckButtonExportEnabled();
                    this.CheckButtonSetUnitValueEnabled();
                }
            }
            catch
            {
            }
        }

        private void mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                MapControl mapControl = ((SuperMap.Desktop.IFormMap)this.m_parentForm).MapControl;
                // A change of map action ends add-point mode and unchecks the toolbar button. It
                // doesn't when the middle mouse button is held, or when the previous action was
                // Select.
                if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != SuperMap.UI.Action.Select)
                {
                    this.UnregistMapAddPoint();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
        #endregion

        private void sceneDraw_GeometryDrawn(object sender, GeometryDrawnEventArgs e)
        {
            try
            {
                // Screens each point drawn on the scene before adding it. Nothing is added while
                // no query grid is set.
                System.Windows.Forms.Form activeForm = Application.ActiveForm as System.Windows.Forms.Form;
                bool result = true;
                GeoPoint3D point3d = e.Geometry as GeoPoint3D;
                if (point3d != null && this.m_datasetGrid != null)
                {
                    // A point outside the grid's bounds is reported and dropped.
                    if (!this.m_datasetGrid.Bounds.Contains(point3d.X, point3d.Y))
                    {
                        result = false;
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                    }

                    if (result)
                    {
                        // A point on a NoValue cell is dropped too. The test compares the GetZ
                        // text with NoValue.ToString(), so it matches only when both format the
                        // value the same way.
                        if (this.GetZ(new Point2D(point3d.X, point3d.Y)) == this.m_datasetGrid.NoValue.ToString())
                        {
                            result = false;
                            Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                        }
                    }

                    if (result)
                    {
                        this.AddValue(point3d);

                        this.CheckButtonOKEnabled();
                        this.CheckButtonExportEnabled();
                        this.CheckButtonSetUnitValueEnabled();
                    }
                    
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void SceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click on the scene ends add-point mode; other buttons are left to the
                // draw helper.
                SceneControl sceneControl = ((SuperMap.Desktop.IFormScene)this.m_parentForm).SceneControl;
                if (e.Button == MouseButtons.Right)
                {
                    this.UnregistSceneAddPoint();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
                return;
            }
        }

        #region 图层集合图层变化事件
        private void Layers_LayerVisibleChanged(object sender, LayerVisibleChangedEventArgs args)
        {
            try
            {
                // Hiding a layer drops its item, matched by reference. If the dropped item was the
                // selected one and others remain, the first item is selected, which reloads
                // m_datasetGrid through SelectedIndexChanged. Showing a grid layer appends it, and
                // selects the first item when nothing is selected yet.
                if (!args.IsVisible)
                {
                    foreach (ComboBoxItem item in m_toolStripComboBoxQueryLayer.Items)
                    {
                        Layer layer = item.Data as Layer;
                        if (ReferenceEquals(layer, args.Layer))
                        {
                            m_toolStripComboBoxQueryLayer.Items.Remove(item);
                            if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                            {
                                m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                            }
                            // The loop stops right after the removal, so the enumerator never
                            // moves on over the changed item collection.
                            break;
                        }
                    }
                }
                else if (args.Layer.Dataset is DatasetGrid)
                {
                    this.m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                    if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                    {
                        m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                // Applies the same removal and reselection as for a hidden layer, here for a layer
                // taken off the map.
                foreach (ComboBoxItem item in m_toolStripComboBoxQueryLayer.Items)
                {
                    Layer layer = item.Data as Layer;
                    if (ReferenceEquals(layer, args.Layer))
                    {
                        m_toolStripComboBoxQueryLayer.Items.Remove(item);
                        if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                        {
                            m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                        }
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            try
            {
                // Only layers on grid datasets join the list. They are appended at the end, and
                // the first item is selected if nothing was selected.
                if (!(args.Layer.Dataset is DatasetGrid))
                {
                    return;
                }
                this.m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                {
                    m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 地形面选择改变事件
        private void TerrainLayers_TerrainLayerVisibleChanged(object sender, TerrainLayerVisibleChangedEventArgs args)
        {
            try
            {
                // Terrain counterpart of the map handlers. Hiding removes the matching item by
                // reference and reselects the first item when the selection was lost. Showing
                // appends the layer without a dataset type check.
                if (!args.IsVisible)
                {
                    foreach (ComboBoxItem item in m_toolStripComboBoxQueryLayer.Items)
                    {
                        TerrainLayer layer = item.Data as TerrainLayer;
                        if (ReferenceEquals(layer, args.Layer))
                        {
                            m_toolStripComboBoxQueryLayer.Items.Remove(item);
                            if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                            {
                                m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    this.m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                    if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                    {
                        this.m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void TerrainLayers_Removed(object sender, TerrainLayerRemovedEventArgs args)
        {
            try
            {
                // A removed terrain layer drops its item, with the same reselection of the first
                // item when the selection was lost.
                foreach (ComboBoxItem item in m_toolStripComboBoxQueryLayer.Items)
                {
                    TerrainLayer layer = item.Data as TerrainLayer;
                    if (ReferenceEquals(layer, args.Layer))
                    {
                        m_toolStripComboBoxQueryLayer.Items.Remove(item);
                        if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1 && m_toolStripComboBoxQueryLayer.Items.Count > 0)
                        {
                            m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                        }
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void TerrainLayers_Added(object sender, TerrainLayerAddedEventArgs args)
        {
            try
            {
                // Every added terrain layer is appended to the list, and it becomes selected when
                // the list had no selection.
                this.m_toolStripComboBoxQueryLayer.Items.Add(new ComboBoxItem(args.Layer, args.Layer.Caption));
                if (m_toolStripComboBoxQueryLayer.SelectedIndex == -1)
                {
                    m_toolStripComboBoxQueryLayer.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region DataGridView 事件
        private void m_dataGridViewPointInfos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Remembers the cell's numeric value before editing so CellEndEdit can restore it.
                // If the cell's text isn't a number this throws, and the previously remembered
                // value stays.
                this.m_cellBeforeValue = double.Parse(this.m_dataGridViewPointInfos[e.ColumnIndex, e.RowIndex].Value.ToString());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_dataGridViewPointInfos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Validates an edited cell. A missing value, or text that isn't a number, reverts
                // to the value saved when editing began; a valid number is stored back as a
                // double. Then a per-column rule applies.
                DataGridViewCell editCell = this.m_dataGridViewPointInfos[e.ColumnIndex, e.RowIndex];
                double cellDouble = 0;
                
                if (editCell.Value == null || !double.TryParse(editCell.Value.ToString(), out cellDouble))
                {
                    editCell.Value = this.m_cellBeforeValue;
                }
                else
                {
                    editCell.Value = cellDouble;
                    // For X or Y, the point is rebuilt from cells 1 and 2. A cell that doesn't
                    // parse leaves that coordinate at the Point2D default.
                    if (e.ColumnIndex == this.m_columnPointX.Index || e.ColumnIndex == this.m_columnPointY.Index)
                    {
                        //X Y单元格
                        Point2D point2d = new Point2D();
                        double dbout = 0;
                        if (this.m_dataGridViewPointInfos[1, e.RowIndex].Value != null)//x
                        {
                            if (double.TryParse(this.m_dataGridViewPointInfos[1, e.RowIndex].Value.ToString(), out dbout))
                            {
                                point2d.X = dbout;
                            }
                        }
                        if (this.m_dataGridViewPointInfos[2, e.RowIndex].Value != null)//y
                        {
                            if (double.TryParse(this.m_dataGridViewPointInfos[2, e.RowIndex].Value.ToString(), out dbout))
                            {
                                point2d.Y = dbout;
                            }
                        }
                        // The map marker is replaced under the same tag, Z is read again from the
                        // grid for the moved point, and the marker is painted in the selected
                        // colour.
                        this.ShownPointToMap(this.m_dataGridViewPointInfos.Rows[e.RowIndex], point2d, false);
                        this.m_dataGridViewPointInfos[this.m_columnPointZ.Index, e.RowIndex].Value = this.GetZ(point2d);
                        this.SetPointSelectedState(this.m_dataGridViewPointInfos.Rows[e.RowIndex], true);
                    }
                    else if (e.ColumnIndex == this.m_ColumnStartAngle.Index)
                    {
                    }
                    else if (e.ColumnIndex == this.m_ColumnViewAngle.Index)
                    {
                        // The view angle is kept within -360 to 360, and 0 is read as a full
                        // circle. For example, 0 and 400 both become 360, -500 becomes -360, and
                        // 90 stays 90.
                        if (cellDouble == 0)
                        {
                            editCell.Value = 360;
                        }
                        else if(cellDouble > 360)
                        {
                            editCell.Value = 360.0;
                        }
                        else if (cellDouble < -360)
                        {
                            editCell.Value = -360.0;
                        }
                    }
                    else if (e.ColumnIndex == this.m_ColumnviewRadiuse.Index)
                    {
                        // A negative view radius is set to 0; for example, -50 becomes 0.
                        double thisCellDouble = double.Parse(this.m_dataGridViewPointInfos[this.m_ColumnviewRadiuse.Index, e.RowIndex].Value.ToString());
                        if (thisCellDouble < 0)
                        {
                            this.m_dataGridViewPointInfos[this.m_ColumnviewRadiuse.Index, e.RowIndex].Value = 0;
                        }
                    }
                    // 附加高程输入错误时的处理
                    else if (e.ColumnIndex == this.m_columnAddHeight.Index)
                    {
                        // A negative append height is likewise set to 0.
                        double thisCellDouble = double.Parse(this.m_dataGridViewPointInfos[this.m_columnAddHeight.Index, e.RowIndex].Value.ToString());
                        if(thisCellDouble < 0)
                        {
                            this.m_dataGridViewPointInfos[this.m_columnAddHeight.Index, e.RowIndex].Value = 0;
                        }
                    }


                }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_dataGridViewPointInfos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs for every added row, including each row an import adds, so Export and settings
            // become available as soon as rows exist.
            this.CheckButtonExportEnabled();
            this.CheckButtonSetUnitValueEnabled();
        }

        private void m_dataGridViewPointInfos_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicking a column header commits a pending edit, so CellEndEdit validates it
                // right away.
                this.m_dataGridViewPointInfos.EndEdit();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 选中状态发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewPointInfos_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps marker colours in step with the grid selection. Rows remembered from the
                // previous change that are no longer selected turn blue. Then every selected row
                // is painted red and remembered for the next change; rows that stay selected are
                // simply painted red again.
                this.CheckButtonRemoveEnabled();
                if (this.m_preSelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in this.m_preSelectedRows)
                    {
                        if (!row.Selected)
                        {
                            this.SetPointSelectedState(row, false);
                        }
                    }
                    this.m_preSelectedRows.Clear();
                }
                foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.SelectedRows)
                {
                    this.SetPointSelectedState(row, true);
                    this.m_preSelectedRows.Add(row);
                }
                this.CheckButtonSetUnitValueEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断是否点击了deletekey 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewPointInfos_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The Delete key acts like the Remove button. The grid's own row deletion is
                // turned off, so this is the keyboard route to removing points.
                if (e.KeyCode == Keys.Delete)
                {
                    this.m_toolStripButtonRemove_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
       
        #region 工具栏事件
        private void m_toolStripButtonAddByClick_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles add-point mode on the parent map or scene. It reads the button's Checked
                // state, which the register and unregister methods keep in step.
                IFormMap formMap = this.m_parentForm as IFormMap;
                IFormScene formScene = this.m_parentForm as IFormScene;
                if (formMap != null)
                {
                    if (this.m_toolStripButtonAddByClick.Checked)
                    {
                        this.UnregistMapAddPoint();
                    }
                    else
                    {
                        this.RegistMapAddPoint();
                    }
                }
                else if (formScene != null)
                {
                    if (this.m_toolStripButtonAddByClick.Checked)
                    {
                        this.UnregistSceneAddPoint();
                    }
                    else
                    {
                        this.RegistSceneAddPoint();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectAll raises SelectionChanged, which paints every marker red.
                this.m_dataGridViewPointInfos.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectReverts_Click(object sender, EventArgs e)
        {
            try
            {
                // Each row's selection is flipped one at a time, so markers are recoloured through
                // SelectionChanged as the flips happen.
                foreach (DataGridViewRow row in m_dataGridViewPointInfos.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the point import dialog with the query grid's datasource as the default.
                // It adds a row for each returned record and then reports the count. The button
                // checks run whether or not anything was imported.
                _FormImportDatasetPoint form = new _FormImportDatasetPoint();
                form.DefaultDatasource = this.m_datasetGrid.Datasource;
                if (form.ShowDialog(this.Parent) == DialogResult.OK)
                {
                    if (form.ResultDatas != null && form.ResultDatas.Count > 0)
                    {
                        foreach (VisualShedAnalystData data in form.ResultDatas)
                        {
                            this.AddValue(data);
                        }
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SurfaceAnalyst_ImportCount, form.ResultDatas.Count));
                    }
                }

                this.CheckButtonOKEnabled();
                this.CheckButtonExportEnabled();
                this.CheckButtonSetUnitValueEnabled();
            }
            catch
            {
            }
        }

        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Walks the selected rows from last to first, deleting each row's marker before
                // the row itself. Going backwards keeps the positions still to be visited valid
                // while the selection shrinks. Afterwards the indexes are renumbered, the buttons
                // rechecked, and the map's tracking layer or the scene redrawn once.
                int count = this.m_dataGridViewPointInfos.SelectedRows.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    this.RemoveTrackPoint(this.m_dataGridViewPointInfos.SelectedRows[i]);
                    this.m_dataGridViewPointInfos.Rows.Remove(this.m_dataGridViewPointInfos.SelectedRows[i]);
                }
                this.ResetIndexes();

                this.CheckButtonOKEnabled();
                this.CheckButtonExportEnabled();
                this.CheckButtonSetUnitValueEnabled();

                IFormMap parentMapForm = this.m_parentForm as IFormMap;
                IFormScene parentSceneForm = this.m_parentForm as IFormScene;
                if (parentMapForm != null)
                {
                    Map map = parentMapForm.MapControl.Map;
                    map.RefreshTrackingLayer();
                }
                else if (parentSceneForm != null)
                {
                    parentSceneForm.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_datasetGrid != null)
                {
                    this.AddValue(new Point2D(this.m_datasetGrid.Bounds.Center.X, this.m_datasetGrid.Bounds.Center.Y));
                    this.CheckButtonOKEnabled();
                    this.CheckButtonExportEnabled();
                    this.CheckButtonSetUnitValueEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies every row, not just the selected ones, into export records. Z is not
                // exported, because AddValue reads it from the grid again on import.
                List<VisualShedAnalystData> datas = new List<VisualShedAnalystData>();
                foreach (DataGridViewRow row in m_dataGridViewPointInfos.Rows)
                {
                    VisualShedAnalystData data = new VisualShedAnalystData();
                    data.X = Convert.ToDouble(row.Cells[this.m_columnPointX.Index].Value);
                    data.Y = Convert.ToDouble(row.Cells[this.m_columnPointY.Index].Value);
                    data.AppendHeight = Convert.ToDouble(row.Cells[this.m_columnAddHeight.Index].Value);
                    data.ViewRadius = Convert.ToDouble(row.Cells[this.m_ColumnviewRadiuse.Index].Value);
                    data.StartAngle = Convert.ToDouble(row.Cells[this.m_ColumnStartAngle.Index].Value);
                    data.ViewAngle = Convert.ToDouble(row.Cells[this.m_ColumnViewAngle.Index].Value);

                    datas.Add(data);
                }
                _FormExportDatasetPoint form = new _FormExportDatasetPoint(datas.ToArray());
                form.DefaultDatasource = this.m_datasetGrid.Datasource;
                form.ShowDialog(this.Parent);
            }
            catch
            {
            }
        }

        private void m_toolStripButtonSetUniValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the batch-settings dialog from the first selected row's cells 4 to 7:
                // append height, radius, start angle and view angle. A cell that doesn't parse
                // seeds 0.
                DataGridViewRow row = this.m_dataGridViewPointInfos.SelectedRows[0];
                _FormSetUnitValue form = new _FormSetUnitValue();
                double temp = 0;
                double.TryParse(row.Cells[4].Value.ToString(), out temp);
                form.AddHeight = temp;
                double.TryParse(row.Cells[5].Value.ToString(), out temp);
                form.ViewRadiuse = temp;
                double.TryParse(row.Cells[6].Value.ToString(), out temp);
                form.StartAngle = temp;
                double.TryParse(row.Cells[7].Value.ToString(), out temp);
                form.ViewAngle = temp;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // On OK, each selected row receives only the values the dialog flags as
                    // chosen; the other cells keep their own values.
                    foreach (DataGridViewRow rowTemp in this.m_dataGridViewPointInfos.SelectedRows)
                    {
                        if (form.IsAddHeight)
                        {
                            rowTemp.Cells[4].Value = form.AddHeight;
                        }
                        if (form.IsViewRadiuse)
                        {
                            rowTemp.Cells[5].Value = form.ViewRadiuse;
                        }
                        if (form.IsStartAngle)
                        {
                            rowTemp.Cells[6].Value = form.StartAngle;
                        }
                        if (form.IsViewAngle)
                        {
                            rowTemp.Cells[7].Value = form.ViewAngle;
                        }

                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 被查询图层选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripComboBoxQueryLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Switches the analysed grid when another layer is picked. The result name is
                // reset only when the dataset actually changes, and every row's Z is then read
                // again from the new grid, so points off it show out.
                ComboBoxItem layerTag = this.m_toolStripComboBoxQueryLayer.SelectedItem as ComboBoxItem;
                if (layerTag != null)
                {
                    IFormMap parentMapForm = this.m_parentForm as IFormMap;
                    IFormScene parentSceneForm = this.m_parentForm as IFormScene;
                    string caption = string.Empty;
                    if (parentMapForm != null)
                    {
                        Layer layer = layerTag.Data as Layer;
                        if (layer != null)
                        {
                            if (!ReferenceEquals(this.m_datasetGrid, layer.Dataset))
                            {
                                this.m_datasetGrid = layer.Dataset as DatasetGrid;
                                // On a map the name starts as the dataset name plus _ViewShed, for
                                // example DEM_ViewShed for a dataset named DEM. It is made unique
                                // only when a target datasource is already set.
                                caption = layer.Dataset.Name + "_ViewShed";

                                if (this.m_datasource != null)
                                {
                                    caption = this.m_datasource.Datasets.GetAvailableDatasetName(caption);
                                }

                                this.m_textBoxResultDataset.Text = caption;
                                this.m_resultDatasetName = caption;

                                foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                                {
                                    Point2D point2D = new Point2D();
                                    double resutlDouble = 0;
                                    if (this.m_dataGridViewPointInfos[this.m_columnPointX.Index, row.Index].Value != null)
                                    {
                                        if (double.TryParse(this.m_dataGridViewPointInfos[this.m_columnPointX.Index, row.Index].Value.ToString(), out resutlDouble))
                                        {
                                            point2D.X = resutlDouble;
                                        }
                                    }
                                    if (this.m_dataGridViewPointInfos[this.m_columnPointY.Index, row.Index].Value != null)
                                    {
                                        if (double.TryParse(this.m_dataGridViewPointInfos[this.m_columnPointY.Index, row.Index].Value.ToString(), out resutlDouble))
                                        {
                                            point2D.Y = resutlDouble;
                                        }
                                    }
                                    this.m_dataGridViewPointInfos[this.m_columnPointZ.Index, row.Index].Value = this.GetZ(point2D);
                                }
                            }
                        }
                        else
                        {
                            // An item whose data is not a Layer clears the grid, so GetZ then
                            // returns out for every point.
                            this.m_datasetGrid = null;
                        }
                    }
                    else if (parentSceneForm != null)
                    {
                        TerrainLayer layer = layerTag.Data as TerrainLayer;
                        if (layer != null)
                        {
                            if (!ReferenceEquals(this.m_datasetGrid, layer.Dataset))
                            {
                                this.m_datasetGrid = layer.Dataset as DatasetGrid;
                                // On a scene the name starts as the dataset name plus _Visibility,
                                // and it is made unique the same way as on a map.
                                caption = layer.Dataset.Name + "_Visibility";

                                if (this.m_datasource != null)
                                {
                                    caption = this.m_datasource.Datasets.GetAvailableDatasetName(caption);
                                }

                                this.m_textBoxResultDataset.Text = caption;
                                this.m_resultDatasetName = caption;

                                foreach (DataGridViewRow row in this.m_dataGridViewPointInfos.Rows)
                                {
                                    Point2D point2D = new Point2D();
                                    double resutlDouble = 0;
                                    if (this.m_dataGridViewPointInfos[this.m_columnPointX.Index, row.Index].Value != null)
                                    {
                                        if (double.TryParse(this.m_dataGridViewPointInfos[this.m_columnPointX.Index, row.Index].Value.ToString(), out resutlDouble))
                                        {
                                            point2D.X = resutlDouble;
                                        }
                                    }
                                    if (this.m_dataGridViewPointInfos[this.m_columnPointY.Index, row.Index].Value != null)
                                    {
                                        if (double.TryParse(this.m_dataGridViewPointInfos[this.m_columnPointY.Index, row.Index].Value.ToString(), out resutlDouble))
                                        {
                                            point2D.Y = resutlDouble;
                                        }
                                    }
                                    this.m_dataGridViewPointInfos[this.m_columnPointZ.Index, row.Index].Value = this.GetZ(point2D);
                                }
                            }
                        }
                        else
                        {
                            // A terrain item without a TerrainLayer clears the grid as well.
                            this.m_datasetGrid = null;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        #endregion
    }
}
