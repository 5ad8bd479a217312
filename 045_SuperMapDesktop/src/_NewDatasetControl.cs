/*
 * Collects the settings for a batch of datasets to be created: a grid holds one row per pending
 * dataset, and a side panel of combo boxes edits whichever rows are selected. Each row's
 * dataset-type cell carries a NewDatasetInfo in its Tag, and both the grid events and the panel
 * events write into that object, which is what the caller reads back. Load fills the combo lists
 * from the workspace and adds the first row; RowsAdded then fills defaults or copies the row
 * above, and SelectionChanged copies the values the selected rows share back into the panel. Two
 * flags, m_bChangeComboBox and m_bChangeCellValue, stop a panel update and a cell update from
 * triggering each other. Target names are made unique per target datasource, checked against both
 * the existing datasets and the other rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 新建数据集控件，主要用于新建面板中显示用户自定义创建的数据集
	/// 1、支持默认数据集名称，用户可自行更改，如果数据集名称有重复会自动重命名
	/// 2、支持多选，用于多数据处理，操作面板上的参数可以同时赋值到多个条目
	/// 3、支持新建模板数据集，模板选择独立
	/// 4、支持数据集类型自定义
	/// 5、编码方式，只在数据集类型为线，面数据集时可操作
	/// 6、添加到地图模式，和新建数据集支持是否添加到地图，若新建数据集时添加到地图窗口，则此选项可用
	/// </summary>
	class _NewDatasetControl : SuperMap.Desktop.UI.UIUserControl
	{
        #region 组件设计器生成的代码

        /// <summary>
        /// Holds the components that need disposal; only the dataset image list is registered with
        /// it, in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid with one row per pending dataset; its five columns are built in the constructor
        /// rather than in the designer code.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridView;
        private UI.UILabel m_labelDesDatasource;
        private UI.UILabel m_labelEncodeType;
        private UI.UIComboBox m_comboBoxEncodeType;
        private UI.UILabel m_labelTemplateDataset;
        private UI.UILabel m_labelTemplateDatasource;
        /// <summary>
        /// Create-type combo; the constructor switches it to owner draw so that each item shows an
        /// icon before its text.
        /// </summary>
        private UI.UIComboBox m_comboBoxCreateType;
        private UI.UILabel m_labelCreateType;
        private System.Windows.Forms.ImageList m_imageListDataset;
        /// <summary>
        /// Template datasource combo; it shares the position (485, 56) with the encode-type combo,
        /// and VisibleControl shows at most one of the two.
        /// </summary>
        private UI.ComboBoxDatasource m_comboBoxTemplateDatasource;
        /// <summary>
        /// Template dataset list; it is refilled whenever the template datasource selection
        /// changes.
        /// </summary>
        private UI.ComboBoxDataset m_comboBoxTemplateDataset;
        private UI.ComboBoxDatasource m_comboBoxDatasource;
        private UI.UILabel m_labelAddToMap;
        /// <summary>
        /// Add-to-map combo; VisibleControl moves its Top so that it sits under the last visible
        /// row of the panel.
        /// </summary>
        private UI.UIComboBox m_comboBox_AddToMap;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // The container exists only after InitializeComponent has run, so the null check
            // covers a control disposed before that point.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls, including the grid and
            // every combo box.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the grid fills the left side and the labels and combos are
        /// anchored top-right at X 406 and 485. The positions set here are only starting points,
        /// because VisibleControl later hides the template or encode rows and moves the add-to-map
        /// row. The encode-type and template-datasource pairs deliberately share Y 56/59. The grid
        /// and combo events wired here, together with those the constructor adds, are the entry
        /// points for every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_NewDatasetControl));
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_labelDesDatasource = new UI.UILabel();
            this.m_labelEncodeType = new UI.UILabel();
            this.m_comboBoxEncodeType = new UI.UIComboBox();
            this.m_labelTemplateDataset = new UI.UILabel();
            this.m_labelTemplateDatasource = new UI.UILabel();
            this.m_comboBoxCreateType = new UI.UIComboBox();
            this.m_labelCreateType = new UI.UILabel();
            this.m_imageListDataset = new System.Windows.Forms.ImageList(this.components);
            this.m_comboBoxTemplateDatasource = new UI.ComboBoxDatasource();
            this.m_comboBoxTemplateDataset = new UI.ComboBoxDataset();
            this.m_comboBoxDatasource = new UI.ComboBoxDatasource();
            this.m_labelAddToMap = new UI.UILabel();
            this.m_comboBox_AddToMap = new UI.UIComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(3, 1);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(397, 326);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellClick);
            this.m_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyDown);
            // 
            // m_labelDesDatasource
            // 
            this.m_labelDesDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelDesDatasource.AutoSize = true;
            this.m_labelDesDatasource.Location = new System.Drawing.Point(406, 7);
            this.m_labelDesDatasource.Name = "m_labelDesDatasource";
            this.m_labelDesDatasource.Size = new System.Drawing.Size(91, 17);
            this.m_labelDesDatasource.TabIndex = 1;
            this.m_labelDesDatasource.Text = "DesDatasource:";
            this.m_labelDesDatasource.UseCompatibleTextRendering = true;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.Location = new System.Drawing.Point(406, 59);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(71, 12);
            this.m_labelEncodeType.TabIndex = 5;
            this.m_labelEncodeType.Text = "EncodeType:";
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.DropDownWidth = 150;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(485, 56);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxEncodeType.TabIndex = 5;
            this.m_comboBoxEncodeType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEncodeType_SelectedIndexChanged);
            // 
            // m_labelTemplateDataset
            // 
            this.m_labelTemplateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTemplateDataset.AutoSize = true;
            this.m_labelTemplateDataset.Location = new System.Drawing.Point(406, 85);
            this.m_labelTemplateDataset.Name = "m_labelTemplateDataset";
            this.m_labelTemplateDataset.Size = new System.Drawing.Size(101, 12);
            this.m_labelTemplateDataset.TabIndex = 9;
            this.m_labelTemplateDataset.Text = "TemplateDataset:";
            // 
            // m_labelTemplateDatasource
            // 
            this.m_labelTemplateDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTemplateDatasource.AutoSize = true;
            this.m_labelTemplateDatasource.Location = new System.Drawing.Point(406, 59);
            this.m_labelTemplateDatasource.Name = "m_labelTemplateDatasource";
            this.m_labelTemplateDatasource.Size = new System.Drawing.Size(119, 12);
            this.m_labelTemplateDatasource.TabIndex = 7;
            this.m_labelTemplateDatasource.Text = "TemplateDatasource:";
            // 
            // m_comboBoxCreateType
            // 
            this.m_comboBoxCreateType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCreateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCreateType.DropDownWidth = 150;
            this.m_comboBoxCreateType.FormattingEnabled = true;
            this.m_comboBoxCreateType.Location = new System.Drawing.Point(485, 30);
            this.m_comboBoxCreateType.Name = "m_comboBoxCreateType";
            this.m_comboBoxCreateType.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxCreateType.TabIndex = 4;
            this.m_comboBoxCreateType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCreateType_SelectedIndexChanged);
            // 
            // m_labelCreateType
            // 
            this.m_labelCreateType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCreateType.AutoSize = true;
            this.m_labelCreateType.Location = new System.Drawing.Point(406, 33);
            this.m_labelCreateType.Name = "m_labelCreateType";
            this.m_labelCreateType.Size = new System.Drawing.Size(71, 12);
            this.m_labelCreateType.TabIndex = 3;
            this.m_labelCreateType.Text = "CreateType:";
            // 
            // m_imageListDataset
            // 
            this.m_imageListDataset.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageListDataset.ImageStream")));
            this.m_imageListDataset.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageListDataset.Images.SetKeyName(0, "Image_DatasetUnknown_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(1, "Image_DatasetPoint_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(2, "Image_DatasetLine_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(3, "Image_DatasetRegion_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(4, "Image_DatasetText_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(5, "Image_DatasetCAD_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(6, "Image_DatasetTabular_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(7, "Image_DatasetNetwork_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(8, "Image_DatasetGrid_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(9, "Image_DatasetImage_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(10, "Image_DatasetLinkTable_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(11, "Image_DatasetLineM_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(12, "Image_DatasetTopology_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(13, "Image_DatasetWMS_Normal.png");
            this.m_imageListDataset.Images.SetKeyName(14, "Image_DatasetWCS_Normal.png");
            // 
            // m_comboBoxTemplateDatasource
            // 
            this.m_comboBoxTemplateDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTemplateDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTemplateDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTemplateDatasource.FormattingEnabled = true;
            this.m_comboBoxTemplateDatasource.Location = new System.Drawing.Point(485, 56);
            this.m_comboBoxTemplateDatasource.Name = "m_comboBoxTemplateDatasource";
            this.m_comboBoxTemplateDatasource.SelectedDatasource = null;
            this.m_comboBoxTemplateDatasource.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxTemplateDatasource.TabIndex = 8;
            this.m_comboBoxTemplateDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTemplateDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxTemplateDataset
            // 
            this.m_comboBoxTemplateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTemplateDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTemplateDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTemplateDataset.DropDownWidth = 150;
            this.m_comboBoxTemplateDataset.FormattingEnabled = true;
            this.m_comboBoxTemplateDataset.IsFirstItemEmpty = false;
            this.m_comboBoxTemplateDataset.Location = new System.Drawing.Point(485, 82);
            this.m_comboBoxTemplateDataset.Name = "m_comboBoxTemplateDataset";
            this.m_comboBoxTemplateDataset.SelectedDataset = null;
            this.m_comboBoxTemplateDataset.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxTemplateDataset.TabIndex = 9;
            this.m_comboBoxTemplateDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTemplateDataset_SelectedIndexChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.DropDownWidth = 150;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(485, 4);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelAddToMap
            // 
            this.m_labelAddToMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelAddToMap.AutoSize = true;
            this.m_labelAddToMap.Location = new System.Drawing.Point(406, 113);
            this.m_labelAddToMap.Name = "m_labelAddToMap";
            this.m_labelAddToMap.Size = new System.Drawing.Size(59, 12);
            this.m_labelAddToMap.TabIndex = 9;
            this.m_labelAddToMap.Text = "AddToMap:";
            // 
            // m_comboBox_AddToMap
            // 
            this.m_comboBox_AddToMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBox_AddToMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBox_AddToMap.FormattingEnabled = true;
            this.m_comboBox_AddToMap.Location = new System.Drawing.Point(485, 110);
            this.m_comboBox_AddToMap.Name = "m_comboBox_AddToMap";
            this.m_comboBox_AddToMap.Size = new System.Drawing.Size(150, 20);
            this.m_comboBox_AddToMap.TabIndex = 11;
            this.m_comboBox_AddToMap.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_AddToMap_SelectedIndexChanged);
            // 
            // _NewDatasetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_comboBox_AddToMap);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_comboBoxTemplateDataset);
            this.Controls.Add(this.m_comboBoxTemplateDatasource);
            this.Controls.Add(this.m_labelEncodeType);
            this.Controls.Add(this.m_comboBoxEncodeType);
            this.Controls.Add(this.m_labelAddToMap);
            this.Controls.Add(this.m_labelTemplateDataset);
            this.Controls.Add(this.m_comboBoxCreateType);
            this.Controls.Add(this.m_labelCreateType);
            this.Controls.Add(this.m_labelTemplateDatasource);
            this.Controls.Add(this.m_labelDesDatasource);
            this.Controls.Add(this.m_dataGridView);
            this.Name = "_NewDatasetControl";
            this.Size = new System.Drawing.Size(642, 327);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

		/// <summary>
		/// Adds the grid columns in code and stores the index that Columns.Add returns for each
		/// one; every later method reaches a cell through these stored indexes. The resulting order
		/// is target datasource 0, dataset name 1, type 2, add-to-map mode 3, state 4, and
		/// AddNewRow relies on the datasource column coming before the name column.
		/// </summary>
		public _NewDatasetControl()
		{
			// Must run first, because the label texts and the grid column setup below use the
			// controls it creates.
			InitializeComponent();
			// 目标数据源             labelDesDatasource
            this.m_labelDesDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_TargetDatasource;
			// 数据集类型             labelCreateType
            this.m_labelCreateType.Text = Desktop.Properties.CoreResources.String_Control_CreateType;	
			// 压缩类型              labelPackType
            this.m_labelEncodeType.Text = SuperMap.Desktop.Properties.Resources.String_Label_EncodeType;
			// 模板数据集类别         
            this.m_labelTemplateDataset.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_TemplateDataset;
			// 模板数据源
            this.m_labelTemplateDatasource.Text = Desktop.Properties.CoreResources.String_Label_TemplateDatasource;
			// 添加到地图
            this.m_labelAddToMap.Text = Properties.DataEditorResources.String_DataGridViewComboBoxColumn_Name + ":";

            // 5列dataGridView
            // 1、目标数据源
            this.m_comboBoxDatasourceType = new DataGridViewComboBoxColumn();
            // The column Name is taken from a localized resource string; the cells of this column
            // hold datasource alias strings.
            this.m_comboBoxDatasourceType.Name = Properties.Resources.String_ColumnHeader_TargetDatasource;
            // This DisplayStyle is overwritten a few lines below, so the value that takes effect
            // is Nothing.
            this.m_comboBoxDatasourceType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            // The cells store plain alias strings, matching the alias strings that Load adds to
            // the column's Items.
            this.m_comboBoxDatasourceType.ValueType = typeof(string);
            this.m_comboBoxDatasourceType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // With DisplayStyle Nothing, a cell is drawn as plain text and shows its drop-down
            // only while it is being edited.
            this.m_comboBoxDatasourceType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            // A fixed width with AutoSizeMode None, so this column ignores the grid's
            // DisplayedCells auto-size setting.
            this.m_comboBoxDatasourceType.Width = 70;
            this.m_comboBoxDatasourceType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Saves the index of this first column; lookups by datasource alias start from this
            // cell's text.
            this.m_desDatasourceColumn = m_dataGridView.Columns.Add(this.m_comboBoxDatasourceType);

            // 目标数据集名称
            DataGridViewTextBoxColumn textBoxDatasetnameType = new DataGridViewTextBoxColumn();
            textBoxDatasetnameType.Name = Properties.Resources.String_ColumnHeader_TargetDataset;
            // Editable, so CellEndEdit replaces spaces in typed names and makes them unique.
            textBoxDatasetnameType.ReadOnly = false;
            textBoxDatasetnameType.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxDatasetnameType.Width = 110;
            textBoxDatasetnameType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Index of the name column; GetAllDatasetNames reads this column when it collects the
            // names used by other rows.
            this.m_desDatasetColumn = m_dataGridView.Columns.Add(textBoxDatasetnameType);

            //2、数据集类型
            this.m_comboBoxDatasetType = new DataGridViewComboBoxColumn();
            // The type column's items are the localized names from GetNameByType, and
            // GetTypeByName maps a cell's text back to a NewDatasetType.
            this.m_comboBoxDatasetType.Name = Properties.DataEditorResources.String_CreateType;
            this.m_comboBoxDatasetType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.m_comboBoxDatasetType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_comboBoxDatasetType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_comboBoxDatasetType.Width = 85;
            this.m_comboBoxDatasetType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The handlers in this class find a row's NewDatasetInfo through the Tag of the cell
            // in this column, so a row without that Tag is treated as having no data.
            this.m_datasetTypeColumn = m_dataGridView.Columns.Add(this.m_comboBoxDatasetType);

            //3、添加到地图模式
            this.m_comboBoxModeType = new DataGridViewComboBoxColumn();
            // The mode cells hold GetModeName strings, which GetModeByName turns back into
            // WndHandleMode values.
            this.m_comboBoxModeType.Name = Properties.DataEditorResources.String_DataGridViewComboBoxColumn_Name;
            this.m_comboBoxModeType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.m_comboBoxModeType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_comboBoxModeType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_comboBoxModeType.Width = 90;
            this.m_comboBoxModeType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Index of the add-to-map mode column; the AddToMap combo handler and CellValueChanged
            // keep it in step with the panel combo.
            this.m_modeType = m_dataGridView.Columns.Add(this.m_comboBoxModeType);
            
            // 状态
            DataGridViewTextBoxColumn textBoxStateType = new DataGridViewTextBoxColumn();
            textBoxStateType.Name = Properties.DataEditorResources.String_State;
            // Read-only to users; rows are filled with the "uncreated" text, and
            // SetDataGridViewRowSate later writes the result.
            textBoxStateType.ReadOnly = true;
            // Fill lets the state column take whatever width the four fixed-width columns leave.
            textBoxStateType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textBoxStateType.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxStateType.Width = 120;
            // Index of the state column; AddNewRow does not copy this column from the row above.
            this.m_stateColumn = m_dataGridView.Columns.Add(textBoxStateType);

            // The lists are filled on Load rather than here, so the active form and the workspace
            // are read when the control is shown.
            this.Load += new EventHandler(_NewDatasetControl_Load);

            // After any cell change, CellValueChanged updates the row's NewDatasetInfo, but only
            // while m_bChangeCellValue is true.
            this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
            // RowsAdded creates the NewDatasetInfo for each new row and fills or copies its cells.
            this.m_dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridView_RowsAdded);
            // CellEndEdit runs after the user leaves a cell, and is where typed names are cleaned
            // up.
            this.m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridView_CellEndEdit);
            // Commits combo cell edits as soon as they change, so CellValueChanged fires at once
            // rather than when the cell loses focus.
            this.m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridView_CurrentCellDirtyStateChanged);
            // SelectionChanged copies the values that the selected rows share into the panel on
            // the right.
            this.m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);
            // Built-in copying is turned off; Ctrl+C is handled in KeyDown instead, and only for
            // the name cell being edited.
            this.m_dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            // 事件
            // 设置下拉项绘制在 DrawItem 中
            this.m_comboBoxCreateType.DrawMode = DrawMode.OwnerDrawFixed;
            // DrawItem paints a square dataset icon followed by the type name for each item.
            this.m_comboBoxCreateType.DrawItem += m_comboBoxCreateType_DrawItem;
		}

        #region 变量

        /// <summary>
        /// 新建数据集面板类型
        /// </summary>
        public NewDatasetType CreateDatasetType
        {
            // Write-only; the stored type supplies the default name and type for the first rows
            // that RowsAdded fills.
            set
            {
                // Until this setter is called, the field holds the enum's default value.
                this.m_NewDatasetType = value;
                // Shows the template rows or the encode rows of the panel to match the chosen
                // type.
                VisibleControl(this.m_NewDatasetType);
            }
        }

        /// <summary>
        /// 新建数据集控件
        /// </summary>
        public DataGridView DataGridView
        {
            get
            {
                // Exposes the grid itself, so a caller can walk the rows and read each
                // NewDatasetInfo from the type column's Tag.
                return this.m_dataGridView;
            }
        }

        /// <summary>
        /// Default type for new rows; RowsAdded uses it only for rows at index 0 and 1, because
        /// later rows copy the row above.
        /// </summary>
        private NewDatasetType m_NewDatasetType;								// 新建数据集面板类型
        /// <summary>
        /// Raised when rows are added and when the grid selection changes, both with the grid
        /// event's arguments.
        /// </summary>
        private EventHandler m_selectIndexChanged;								// DataGridViewRow选中项发生变化
        /// <summary>
        /// The explicit accessors just add handlers to and remove them from the private delegate
        /// above.
        /// </summary>
        internal event EventHandler SelectIndexChanged							// 返回事件
        {
            add
            {
                this.m_selectIndexChanged += value;
            }
            remove
            {
                this.m_selectIndexChanged -= value;
            }
        }

        /// <summary>
        /// Gate for CellValueChanged. Panel handlers set it to true before they write cells and to
        /// false afterwards, and CurrentCellDirtyStateChanged sets it to true for edits made by the
        /// user.
        /// </summary>
        private bool m_bChangeCellValue = true;									// 单元格值是否变化    
        /// <summary>
        /// Set to true by RowsAdded and to false by AddNewRow once a type has been copied; while it
        /// is true, a type change in the grid also rewrites the name and type cells.
        /// </summary>
        private bool m_bResetDatasetname = false;								// 是否需要重新设置数据集名称
        /// <summary>
        /// Set to false while UpdateRightControls loads the panel from the selected rows, so that
        /// the panel's SelectedIndexChanged handlers do not write those values back into the rows.
        /// </summary>
        private bool m_bChangeComboBox = true;									// 下拉框值是否变化
        /// <summary>
        /// Last column the user clicked, -1 before the first click; AddNewRow checks it to decide
        /// whether the type cell is copied.
        /// </summary>
        private int m_currentColumn = -1;										// 当前正在编辑项
        // 左边DataGridView三列
        private DataGridViewComboBoxColumn m_comboBoxDatasourceType;			// 目标数据源列
        /// <summary>
        /// Combo column whose cell Tags carry each row's NewDatasetInfo.
        /// </summary>
        private DataGridViewComboBoxColumn m_comboBoxDatasetType;				// 可选数据集
        /// <summary>
        /// Add-to-map mode choices; CurrentWnd is offered only when Load runs while a map form is
        /// active.
        /// </summary>
        private DataGridViewComboBoxColumn m_comboBoxModeType;					// 可选模式
        /// <summary>
        /// 数据集类型列下标
        /// </summary>
        public int DatasetTypeColumn
        {
            get
            {
                // Lets callers reach the type cell, and through its Tag the row's NewDatasetInfo.
                return m_datasetTypeColumn;
            }
        }
        /// <summary>
        /// The five column indexes below are set once in the constructor, to 0 through 4 in the
        /// order the columns are added.
        /// </summary>
        private int m_desDatasourceColumn;										// 目标数据源列
        private int m_desDatasetColumn;											// 目标数据集列
        private int m_datasetTypeColumn;										// 数据集类型列
        private int m_modeType;													// 添加到地图类型列
        private int m_stateColumn;												// 状态列
        /// <summary>
        /// Maps each encode type to its display text; it is built in Load and used to find the
        /// combo entry for a row's EncodeType by text.
        /// </summary>
        private Dictionary<EncodeType, string> m_dicEncode;						// 编码方式

        #endregion

        #region 窗口事件

        /// <summary>
        /// 数据集类型绘制事件  实现图片和文件混合列表
        /// </summary>
        /// <param name="sender">ComoboBox</param>
        /// <param name="e">DrawItemEventArgs</param>
        private void m_comboBoxCreateType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Any exception while drawing is swallowed, so a bad item is left with only its
            // background painted.
            try
            {
                // ClearType grid-fit rendering for the item text.
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // Paints the selection or normal background first, so the icon and the text are
                // drawn over it.
                e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
                // Items are the ComboBoxItem objects added in Load, whose Data is a
                // NewDatasetType.
                UI.ComboBoxItem item = m_comboBoxCreateType.Items[e.Index] as UI.ComboBoxItem;
                // Items with no Data take the else branch and are drawn as text only.
                if (item != null && item.Data != null)
                {
                    Image image = null;
                    // Template has its own resource image; every other type is mapped to a
                    // DatasetType and then to an image key of the control's resources.
                    if ((NewDatasetType)item.Data == NewDatasetType.Template)
                    {
                        image = Properties.CoreResources.Image_DatasetTemplate;
                    }
                    else
                    {
                        // The key comes from the workspace image list helper for the Normal node
                        // state, and the image is then loaded by that key from ControlsResources.
                        string strDesKey = UI.WorkspaceManagerImageList.GetImageKeyDataset(GetDatasetType((NewDatasetType)item.Data),
                            SuperMap.UI.WorkspaceTreeNodeStatus.Normal);
                        image = Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(strDesKey) as Image;
                    }
                    // The icon is a square as tall as the item; for example, with bounds at (0,
                    // 16) and a height of 16 the icon covers (0, 16) to (16, 32).
                    Rectangle rcImage = new System.Drawing.Rectangle();
                    rcImage.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                    rcImage.Width = e.Bounds.Height;
                    rcImage.Height = e.Bounds.Height;
                    // 绘制
                    e.Graphics.DrawImage(image, rcImage);
                    // The text starts 2 px right of the icon and 2 px below the item's top edge.
                    TextRenderer.DrawText(e.Graphics, item.Name, e.Font, new Point(rcImage.Right + 2, e.Bounds.Top + 2), e.ForeColor);

                    //根据字符串长度 动态的调整下拉框宽度
                    if (m_comboBoxCreateType.DropDownWidth < (item.Name.Length * 7 + 20))
                    {
                        // Rough width estimate of 7 px per character plus 20; with the starting
                        // DropDownWidth of 150, names of up to 18 characters (146) leave it
                        // unchanged, while a 19-character name (153) widens it to 153.
                        m_comboBoxCreateType.DropDownWidth = item.Name.Length * 7 + 20;
                    }
                }
                else
                {
                    // Text-only fallback, drawn at X 2 with no icon.
                    TextRenderer.DrawText(e.Graphics, item.Name, e.Font, new Point(2, e.Bounds.Top + 2), e.ForeColor);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 控件加载
        /// </summary>
        private void _NewDatasetControl_Load(object sender, EventArgs e)
        {
            // The lists are filled here, and the first grid row is added last so that its defaults
            // can come from the filled combos.
            try
            {
                // 压缩方式只对线面有用
                this.m_dicEncode = new Dictionary<EncodeType, string>();
                // The dictionary and the encode combo are filled in the same order with the same
                // display strings, so text looked up in the dictionary can be found again with
                // FindString.
                this.m_dicEncode.Add(EncodeType.None, SuperMap.Desktop.Properties.Resources.String_EncodeType_None);
                this.m_dicEncode.Add(EncodeType.Byte, SuperMap.Desktop.Properties.Resources.String_EncodeType_Byte);
                this.m_dicEncode.Add(EncodeType.Int16, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int16);
                this.m_dicEncode.Add(EncodeType.Int24, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int24);
                this.m_dicEncode.Add(EncodeType.Int32, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int32);
                
                UI.ComboBoxItem comDatasetTypeItem = null;
                // Each combo item pairs an EncodeType as Data with its display text; the encode
                // handler casts Data back to EncodeType.
                comDatasetTypeItem = new UI.ComboBoxItem(EncodeType.None, SuperMap.Desktop.Properties.Resources.String_EncodeType_None);
                this.m_comboBoxEncodeType.Items.Add(comDatasetTypeItem);
                
                comDatasetTypeItem = new UI.ComboBoxItem(EncodeType.Byte, SuperMap.Desktop.Properties.Resources.String_EncodeType_Byte);
                this.m_comboBoxEncodeType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(EncodeType.Int16, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int16);
                this.m_comboBoxEncodeType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(EncodeType.Int24, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int24);
                this.m_comboBoxEncodeType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(EncodeType.Int32, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int32);
                this.m_comboBoxEncodeType.Items.Add(comDatasetTypeItem);

                // Starts on None; the SelectedIndexChanged this raises finds no selected rows yet,
                // so nothing else changes.
                this.m_comboBoxEncodeType.SelectedIndex = 0;

                // 数据集类型
                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Point, GetNameByType(NewDatasetType.Point));
                // The grid column gets the bare name string and the panel combo gets a
                // ComboBoxItem with the same text, so a type chosen in either place maps through
                // the same GetTypeByName and GetNameByType pair.
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Point));
                // The panel combo holds the typed items, because DrawItem and the create-type
                // handler cast Data to NewDatasetType.
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Line, GetNameByType(NewDatasetType.Line));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Line));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Region, GetNameByType(NewDatasetType.Region));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Region));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Text, GetNameByType(NewDatasetType.Text));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Text));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.CAD, GetNameByType(NewDatasetType.CAD));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.CAD));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Tabular, GetNameByType(NewDatasetType.Tabular));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Tabular));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Template, GetNameByType(NewDatasetType.Template));
                // Template is offered as a type of its own; choosing it brings up the template
                // datasource and dataset combos.
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Template));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Point3D, GetNameByType(NewDatasetType.Point3D));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Point3D));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Line3D, GetNameByType(NewDatasetType.Line3D));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Line3D));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);
                
                comDatasetTypeItem = new UI.ComboBoxItem(NewDatasetType.Region3D, GetNameByType(NewDatasetType.Region3D));
                this.m_comboBoxDatasetType.Items.Add(GetNameByType(NewDatasetType.Region3D));
                this.m_comboBoxCreateType.Items.Add(comDatasetTypeItem);

                // CreateMode初始化 
                this.m_comboBoxModeType.Items.Add(GetModeName(WndHandleMode.NoneWnd));
                this.m_comboBoxModeType.Items.Add(GetModeName(WndHandleMode.NewWnd));
                // 只有图层在地图面板上激活时才有当前地图
                this.m_comboBox_AddToMap.Items.Add(GetModeName(WndHandleMode.NoneWnd));
                this.m_comboBox_AddToMap.Items.Add(GetModeName(WndHandleMode.NewWnd));
                // The "current map" choice is added only when the active form is a map window at
                // load time.
                if (Application.ActiveForm is IFormMap)
                {
                    // Added to the grid column and to the panel combo together, so that a mode
                    // text chosen in either place exists in the other.
                    this.m_comboBoxModeType.Items.Add(GetModeName(WndHandleMode.CurrentWnd));
                    this.m_comboBox_AddToMap.Items.Add(GetModeName(WndHandleMode.CurrentWnd));
                }

                // 初始化数据源
                Workspace activeWorkspace = Application.ActiveApplication.Workspace;
                // Both datasource combos are cleared first, so a repeated Load does not add the
                // datasources twice.
                this.m_comboBoxDatasource.Items.Clear();
                this.m_comboBoxTemplateDatasource.Items.Clear();
                // Walks every workspace datasource; read-only ones can still serve as a template
                // source but are never offered as a target.
                for (int i = 0; i < activeWorkspace.Datasources.Count; i++)
                {
                    comDatasetTypeItem = new UI.ComboBoxItem(activeWorkspace.Datasources[i], activeWorkspace.Datasources[i].Alias);
                    if (!activeWorkspace.Datasources[i].IsReadOnly)
                    {
                        // Only writable datasources are offered as targets, in the panel combo and
                        // as alias strings in the grid column.
                        m_comboBoxDatasource.Add(activeWorkspace.Datasources[i]);
                        this.m_comboBoxDatasourceType.Items.Add(activeWorkspace.Datasources[i].Alias);
                    }
                    // Every datasource, read-only or not, can supply a template dataset.
                    this.m_comboBoxTemplateDatasource.Add(activeWorkspace.Datasources[i]);
                }

                if (this.m_comboBoxTemplateDatasource.Items.Count > 0)
                {
                    // Selecting the first template datasource runs its handler, which fills the
                    // template dataset list and selects its first entry before any row exists.
                    this.m_comboBoxTemplateDatasource.SelectedIndex = 0;
                }
                // Adding the first row raises RowsAdded with index 0, which fills in the default
                // datasource, name, type and mode.
                this.m_dataGridView.Rows.Add();
            }
            catch
            {
            }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 通过DataType得到数据集类型
        /// </summary>
        /// <param name="type">NewDatasetType类型，数据集类型转换成DataSetType</param>
        /// <returns></returns>
        private DatasetType GetDatasetType(NewDatasetType type)
        {
            // Falls back to Point for any value the switch does not list.
            DatasetType datasetType = DatasetType.Point;
            try
            {
                switch (type)
                {
                    case NewDatasetType.Point:
                        datasetType = DatasetType.Point;
                        break;
                    case NewDatasetType.Line:
                        datasetType = DatasetType.Line;
                        break;
                    case NewDatasetType.Region:
                        datasetType = DatasetType.Region;
                        break;
                    case NewDatasetType.Text:
                        datasetType = DatasetType.Text;
                        break;
                    case NewDatasetType.CAD:
                        datasetType = DatasetType.CAD;
                        break;
                    case NewDatasetType.Tabular:
                        datasetType = DatasetType.Tabular;
                        break;
                    // Template is mapped to Topology here.
                    case NewDatasetType.Template:
                        datasetType = DatasetType.Topology;
                        break;
                    case NewDatasetType.Point3D:
                        datasetType = DatasetType.Point3D;
                        break;
                    case NewDatasetType.Line3D:
                        datasetType = DatasetType.Line3D;
                        break;
                    case NewDatasetType.Region3D:
                        datasetType = DatasetType.Region3D;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            // Returns Point unless one of the cases above matched.
            return datasetType;
        }
        /// <summary>
        /// 通过窗口类型得到窗口显示字符串
        /// </summary>
        /// <param name="mode">WndHandleMode枚举类型</param>
        /// <returns>模式字符串，不为null</returns>
        private string GetModeName(WndHandleMode mode)
        {
            // Returns a localized label, with any unlisted mode treated the same as NoneWnd.
            string name = string.Empty;
            try
            {
                switch (mode)
                {
                    case WndHandleMode.NoneWnd:
                        name = Desktop.Properties.CoreResources.String_UnAddToMap;
                        break;
                    case WndHandleMode.NewWnd:
                        name = Desktop.Properties.CoreResources.String_AddToNewMap;
                        break;
                    case WndHandleMode.CurrentWnd:
                        name = Desktop.Properties.CoreResources.String_AddToCurrentMap;
                        break;
                    default:
                        // Unknown modes show the "do not add" text.
                        name = Desktop.Properties.CoreResources.String_UnAddToMap;
                        break;
                }
            }
            catch
            {
            }
            // Returns one of the three labels; it is never null.
            return name;
        }
        /// <summary>
        /// 通过模式字符串得到WndHandleMode类型
        /// </summary>
        /// <param name="strName">模式类型字符串</param>
        /// <returns></returns>
        private WndHandleMode GetModeByName(string strName)
        {
            // Reverses GetModeName by comparing with the resource strings; any other text,
            // including the "do not add" label, gives NoneWnd.
            WndHandleMode mode = WndHandleMode.NoneWnd;
            try
            {
                // A null name makes Equals throw, and the catch then leaves the mode as NoneWnd.
                if (strName.Equals(Desktop.Properties.CoreResources.String_AddToNewMap))
                {
                    mode = WndHandleMode.NewWnd;
                }
                else if (strName.Equals(Desktop.Properties.CoreResources.String_AddToCurrentMap))
                {
                    mode = WndHandleMode.CurrentWnd;
                }
                else
                {
                    mode = WndHandleMode.NoneWnd;
                }
            }
            catch
            {
            }
            // Returns NoneWnd unless a match was found.
            return mode;
        }
        /// <summary>
        /// 通过数据集字符串得到NewDatasetType类型
        /// </summary>
        /// <param name="strName">NewDatasetType类型字符串</param>
        /// <returns></returns>
        private NewDatasetType GetTypeByName(string strName)
        {
            // Starts at Template, so text that matches no resource string, or a null name (caught
            // below), is read as Template.
            NewDatasetType datasetType = NewDatasetType.Template;
            try
            {
                // Exact, case-sensitive matches against the same resource strings that
                // GetNameByType returns.
                if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Point))
                {
                    datasetType = NewDatasetType.Point;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Line))
                {
                    datasetType = NewDatasetType.Line;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Region))
                {
                    datasetType = NewDatasetType.Region;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Text))
                {
                    datasetType = NewDatasetType.Text;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_CAD))
                {
                    datasetType = NewDatasetType.CAD;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Tabular))
                {
                    datasetType = NewDatasetType.Tabular;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Template))
                {
                    datasetType = NewDatasetType.Template;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Point3D))
                {
                    datasetType = NewDatasetType.Point3D;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Line3D))
                {
                    datasetType = NewDatasetType.Line3D;
                }
                else if (strName.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Region3D))
                {
                    datasetType = NewDatasetType.Region3D;
                }
            }
            catch
            {
            }
            // Returns Template when no string matched.
            return datasetType;
        }
        /// <summary>
        /// 通过数据集类型得到数据集字符串
        /// </summary>
        /// <param name="datasetType">NewDatasetType类型</param>
        /// <returns></returns>
        private string GetNameByType(NewDatasetType datasetType)
        {
            // An enum value that is not listed gives an empty string, which matches no combo item.
            string strName = string.Empty;
            try
            {
                switch (datasetType)
                {
                    case NewDatasetType.Point:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Point;
                        break;
                    case NewDatasetType.Line:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Line;
                        break;
                    case NewDatasetType.Region:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Region;
                        break;
                    case NewDatasetType.Text:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Text;
                        break;
                    case NewDatasetType.CAD:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_CAD;
                        break;
                    case NewDatasetType.Tabular:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Tabular;
                        break;
                    case NewDatasetType.Template:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Template;
                        break;
                    case NewDatasetType.Point3D:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Point3D;
                        break;
                    case NewDatasetType.Line3D:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Line3D;
                        break;
                    case NewDatasetType.Region3D:
                        strName = SuperMap.Desktop.Properties.Resources.String_DatasetType_Region3D;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            // Returns a localized type name or an empty string.
            return strName;
        }
        /// <summary>
        /// 通过数据集类型得到数据集默认名称
        /// </summary>
        /// <param name="datasetType">NewDatasetType类型</param>
        /// <returns>数据集默认名称</returns>
        private string GetDefaultDatasetName(NewDatasetType datasetType)
        {
            // Fixed base names that are not localized; callers pass them through
            // GetAvailableDatasetName before use, so a second Point row in the same datasource
            // gets a different name.
            string strName = string.Empty;
            try
            {
                switch (datasetType)
                {
                    case NewDatasetType.Point:
                        strName = "New_Point";
                        break;
                    case NewDatasetType.Line:
                        strName = "New_Line";
                        break;
                    case NewDatasetType.Region:
                        strName = "New_Region";
                        break;
                    case NewDatasetType.Text:
                        strName = "New_Text";
                        break;
                    case NewDatasetType.CAD:
                        strName = "New_CAD";
                        break;
                    case NewDatasetType.Tabular:
                        strName = "New_Tabular";
                        break;
                    case NewDatasetType.Template:
                        // Template rows get their own base name, whatever the template dataset is.
                        strName = "New_Template";
                        break;
                    case NewDatasetType.Point3D:
                        strName = "New_Point3D";
                        break;
                    case NewDatasetType.Line3D:
                        strName = "New_Line3D";
                        break;
                    case NewDatasetType.Region3D:
                        strName = "New_Region3D";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            // An unlisted type gives an empty base name.
            return strName;
        }
        /// <summary>
        /// 根据数据集类型显示隐藏模板控件 编码方式
        /// </summary>
        /// <param name="datasetType"></param>
        private void VisibleControl(NewDatasetType datasetType)
        {
            // Chooses one of three panel layouts and moves the add-to-map row to 28 px below the
            // last row that stays visible.
            try
            {
                // Line and Region are the only types whose encode type can be chosen, so they show
                // the encode row and hide the template rows.
                if (datasetType == NewDatasetType.Line || datasetType == NewDatasetType.Region)
                {
                    this.m_labelTemplateDatasource.Visible = false;
                    this.m_comboBoxTemplateDatasource.Visible = false;
                    this.m_labelTemplateDataset.Visible = false;
                    this.m_comboBoxTemplateDataset.Visible = false;
                    this.m_labelEncodeType.Visible = true;
                    this.m_comboBoxEncodeType.Visible = true;
                    // 目标添加到地图的位置
                    this.m_labelAddToMap.Top = m_labelEncodeType.Location.Y + 28;
                    this.m_comboBox_AddToMap.Top = m_comboBoxEncodeType.Location.Y + 28;
                }
                else if (datasetType == NewDatasetType.Template)
                {
                    // The template layout shows both template rows and hides encode.
                    this.m_labelTemplateDatasource.Visible = true;
                    this.m_comboBoxTemplateDatasource.Visible = true;
                    this.m_labelTemplateDataset.Visible = true;
                    this.m_comboBoxTemplateDataset.Visible = true;
                    this.m_labelEncodeType.Visible = false;
                    this.m_comboBoxEncodeType.Visible = false;
                    // 目标添加到地图的位置
                    this.m_labelAddToMap.Top = m_labelTemplateDataset.Location.Y + 28;
                    this.m_comboBox_AddToMap.Top = m_comboBoxTemplateDataset.Location.Y + 28;
                }
                else
                {
                    // Any other type hides both optional groups.
                    this.m_labelTemplateDatasource.Visible = false;
                    this.m_comboBoxTemplateDatasource.Visible = false;
                    this.m_labelTemplateDataset.Visible = false;
                    this.m_comboBoxTemplateDataset.Visible = false;
                    this.m_labelEncodeType.Visible = false;
                    this.m_comboBoxEncodeType.Visible = false;
                    // 目标添加到地图的位置
                    this.m_labelAddToMap.Top = m_labelCreateType.Location.Y + 28;
                    this.m_comboBox_AddToMap.Top = m_comboBoxCreateType.Location.Y + 28;
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// 得到指定数据源下所有的数据集名称，返回字符串数组，初始化后将所有字符串置为小写
        /// </summary>
        /// <param name="datasource">需要返回数据集的数据源，为null可以得到DataGridView中所有条目的数据集名称</param>
        /// <param name="nRowIndex">正在改变的行下标，该行的数据集名称不计入数据集名称列表中</param>
        /// <returns>string类型数组</returns>
        private string[] GetAllDatasetNames(Datasource datasource, int nRowIndex)
        {
            // Collects the names that a new name must not clash with, all converted to lower case;
            // on any exception the names gathered so far are returned.
            List<string> arrayList = new List<string>();
            try
            {
                // With a datasource, the names are the datasets that already exist in it plus the
                // names in other rows that target the same datasource alias.
                if (datasource != null)
                {
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        // Existing dataset names in the target datasource.
                        arrayList.Add(dataset.Name.ToLower());
                    }
                    // data中可能已经被修改未创建的数据集，需要加载DataGridView中datasource中对应的数据集名称
                    foreach (DataGridViewRow row in m_dataGridView.Rows)
                    {
                        // Rows whose datasource cell is still empty are skipped.
                        if (row.Cells[m_desDatasourceColumn].Value != null)
                        {
                            string strDatasourceName = row.Cells[m_desDatasourceColumn].Value.ToString();
                            // The row being named is left out, so its current name does not count
                            // as taken by itself.
                            if (strDatasourceName.Equals(datasource.Alias) && row.Index != nRowIndex)
                            {
                                // Names from other grid rows that target the same alias, for
                                // datasets not created yet.
                                arrayList.Add(row.Cells[m_desDatasetColumn].Value.ToString().ToLower());
                            }
                        }
                    }
                }
                else
                {
                    // With no datasource, the name of every other row that has a datasource value
                    // is collected, whatever its target.
                    foreach (DataGridViewRow row in m_dataGridView.Rows)
                    {
                        if (row.Index != nRowIndex)
                        {
                            if (row.Cells[m_desDatasourceColumn].Value != null)
                            {
                                string datasourceName = row.Cells[m_desDatasourceColumn].Value.ToString();
                                arrayList.Add(row.Cells[m_desDatasetColumn].Value.ToString().ToLower());
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // May be empty, for example for a datasource with no datasets and no other rows.
            return arrayList.ToArray();
        }
        #endregion
        #region DataGridView事件
        /// <summary>
        /// Cleans up a name after the user finishes editing it, and copies the panel's encode type
        /// into the row after a type edit.
        /// </summary>
        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The column and cell are read from the event's indexes.
                DataGridViewColumn column = m_dataGridView.Columns[e.ColumnIndex];
                DataGridViewCell cell = m_dataGridView[e.ColumnIndex, e.RowIndex];
                // 如果是数据集名称
                if (e.ColumnIndex == m_desDatasetColumn)
                {
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    // The row's target datasource alias decides which names count as taken.
                    int desDatasource = m_desDatasourceColumn;
                    // An empty or missing alias skips the clean-up and keeps the typed name as it
                    // is.
                    string strDatasourceName = m_dataGridView[desDatasource, e.RowIndex].Value as string;
                    // 目标数据源
                    if (strDatasourceName != null && strDatasourceName.Length > 0)
                    {
                        // Looks the datasource up by its alias in the active workspace.
                        Datasource datasource = workspace.Datasources[strDatasourceName];
                        // The typed value is handled as a string.
                        string strValue = cell.Value as string;
                        // 将空格替换为"_"
                        strValue = strValue.Replace(' ', '_');
                        // 判断数据集名称是否可用，否则重命名数据集名称
                        strValue = CommonToolkit.DatasetWrap.GetAvailableDatasetName(strValue, GetAllDatasetNames(datasource, e.RowIndex));
                        // Writing the cell raises CellValueChanged, whose name branch copies the
                        // result into the row's NewDatasetInfo.
                        cell.Value = strValue;
                    }
                }
                else if (e.ColumnIndex == m_datasetTypeColumn)
                {
                    // The row's info lives in the Tag of its type cell.
                    DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, e.RowIndex] as DataGridViewComboBoxCell;
                    NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                    UI.ComboBoxItem selectedItem = m_comboBoxEncodeType.SelectedItem as UI.ComboBoxItem;
                    // The encode value is copied only when the encode combo has a selection and
                    // the row has an info.
                    if (selectedItem != null && datasetInfo != null)
                    {
                        // Takes whatever encode type the panel shows, whatever the row's type is.
                        datasetInfo.EncodeType = (EncodeType)selectedItem.Data;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 检测到改变的行并根据当前列进行相应数值的从上至下赋值
        /// </summary>
        /// <param name="nRowIndex">行索引</param>
        /// <param name="datasetInfo">数据集</param>
        private void AddNewRow(int nRowIndex, NewDatasetInfo datasetInfo)
        {
            // Fills a newly added row from the row above it, column by column, and sets the new
            // row's NewDatasetInfo to match. It works on the row just above the reported index:
            // for example, RowIndex 3 fills row 2 from row 1.
            try
            {
                // Opens the CellValueChanged gate, so the cell writes below also run that
                // handler's branches.
                this.m_bChangeCellValue = true;
                // The row two above the reported index is used as the source.
                DataGridViewRow previousRow = m_dataGridView.Rows[nRowIndex - 2];
                DataGridViewRow currentRow = m_dataGridView.Rows[nRowIndex - 1];
                //将上一行的值复制给新添加的行
                for (int i = 0; i < previousRow.Cells.Count; i++)
                {
                    // Cells that already hold a value keep it; only empty cells are filled.
                    if (currentRow.Cells[i].Value == null)
                    {
                        // The state column is not copied, so a "succeeded" or "failed" text does
                        // not carry over to a new row.
                        if (i != m_stateColumn)
                        {
                            // If the user last clicked the type column, the type cell is not
                            // copied; every other empty cell still is.
                            if (m_currentColumn != m_datasetTypeColumn || i != m_datasetTypeColumn)
                            {
                                currentRow.Cells[i].Value = previousRow.Cells[i].Value;
                            }
                        }
                        else
                        {
                            // A new row always starts as not yet created.
                            currentRow.Cells[i].Value = Properties.DataEditorResources.String_Message_UnCreated;
                        }
                    }
                    // 目标数据源
                    if (i == m_desDatasourceColumn)
                    {
                        // The datasource is read before the name column is handled; the name
                        // lookup below depends on that order.
                        datasetInfo.DesDatasource = currentRow.Cells[i].Value as string;
                    }
                        // 数据集名称
                    else if (i == m_desDatasetColumn)
                    {
                        // The name keeps its case, and the unique name is written back to the
                        // cell, so the info and the cell show the same name.
                        string strValue = currentRow.Cells[i].Value.ToString();
                        // The target datasource is found by the alias just stored in
                        // DesDatasource.
                        Datasource datasource = Application.ActiveApplication.Workspace.Datasources[datasetInfo.DesDatasource];
                        // The name from the row above is already taken by that row, so a new
                        // unique name is generated here, with this row left out of the list of
                        // taken names.
                        datasetInfo.DesDatasetname = CommonToolkit.DatasetWrap.GetAvailableDatasetName(strValue, GetAllDatasetNames(datasource, currentRow.Index));
                        currentRow.Cells[i].Value = datasetInfo.DesDatasetname;
                    }
                        // 创建类型
                    else if (i == m_datasetTypeColumn)
                    {
                        if (currentRow.Cells[i].Value != null)
                        {
                            // The type text is mapped back to a NewDatasetType, and the panel
                            // settings that type needs are copied into the info.
                            datasetInfo.NewDatasetType = GetTypeByName(currentRow.Cells[i].Value.ToString());
                            if (datasetInfo.NewDatasetType == NewDatasetType.Template)
                            {
                                // Template rows take the template datasource and dataset currently
                                // chosen in the panel.
                                datasetInfo.TemDatasource = m_comboBoxTemplateDatasource.SelectedDatasource;
                                datasetInfo.TemDataset = m_comboBoxTemplateDataset.SelectedDataset;
                            }
                            else if (datasetInfo.NewDatasetType == NewDatasetType.Line || datasetInfo.NewDatasetType == NewDatasetType.Region)
                            {
                                // Line and Region rows take the encode type currently shown in the
                                // panel.
                                UI.ComboBoxItem selectedItem = m_comboBoxEncodeType.SelectedItem as UI.ComboBoxItem;
                                if (selectedItem != null)
                                {
                                    datasetInfo.EncodeType = (EncodeType)selectedItem.Data;
                                }
                            }
                            // Once a type has been copied, later type changes in this row no
                            // longer rewrite its name through the reset branch of
                            // CellValueChanged.
                            m_bResetDatasetname = false;
                        }
                        // From here on, the handlers that look for the Tag on this row's type cell
                        // find its info.
                        currentRow.Cells[i].Tag = datasetInfo;
                    }
                        // 打开方式
                    else if (i == m_modeType)
                    {
                        if (currentRow.Cells[i].Value != null)
                        {
                            // The mode text is mapped back to a WndHandleMode.
                            datasetInfo.ModeType = GetModeByName(currentRow.Cells[i].Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to the application's output window as exceptions instead of
                // being thrown.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加行时初始化该行的值，并触发选择项变化事件
        /// </summary>
        private void m_dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs for every row the grid adds, including the first row added by Load.
            try
            {
                // Each added row gets a fresh NewDatasetInfo, which is placed in the type cell's
                // Tag below.
                NewDatasetInfo datasetInfo = new NewDatasetInfo();
                // Lets a type change in the grid also reset the name, until AddNewRow clears the
                // flag.
                m_bResetDatasetname = true;
                // From index 2 on, the new row copies the row above it; index 0 and 1 get default
                // values instead.
                if (e.RowIndex > 1)
                {
                    AddNewRow(e.RowIndex, datasetInfo);
                }
                else
                {
                    DataGridViewRow currentRow = null;
                    // Index 0 fills itself, and index 1 fills row 0.
                    if (e.RowIndex == 0)
                    {
                        currentRow = m_dataGridView.Rows[e.RowIndex];
                    }
                    else
                    {
                        currentRow = m_dataGridView.Rows[e.RowIndex - 1];
                    }

                    // 目标数据源
                    int nColumn = m_dataGridView.Columns.IndexOf(this.m_comboBoxDatasourceType);
                    if (currentRow.Cells[nColumn].Value == null)
                    {
                        // Prefers the first writable active datasource; without one, the first
                        // alias in the grid column's list is used.
                        if (Application.ActiveDatasources.Length > 0)
                        {
                            string strFirstDatasourceName = string.Empty;
                            for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                            {
                                // Read-only datasources are skipped, matching the target list
                                // built in Load.
                                if (!Application.ActiveDatasources[i].IsReadOnly)
                                {
                                    strFirstDatasourceName = Application.ActiveDatasources[i].Alias;
                                    break;
                                }
                            }
                            // An empty name means no active datasource was writable.
                            if (strFirstDatasourceName.Length > 0)
                            {
                                currentRow.Cells[nColumn].Value = strFirstDatasourceName;
                            }
                            else
                            {
                                // Falls back to the first alias in the column list, which Load
                                // filled with the writable workspace datasources.
                                currentRow.Cells[nColumn].Value = m_comboBoxDatasourceType.Items[0];
                            }
                        }
                        else
                        {
                            currentRow.Cells[nColumn].Value = m_comboBoxDatasourceType.Items[0];
                        }
                        // Stores the alias that was chosen in the row's info.
                        datasetInfo.DesDatasource = currentRow.Cells[nColumn].Value as string;
                    }

                    // 目标数据集名称
                    nColumn = m_desDatasetColumn;
                    if (currentRow.Cells[nColumn].Value == null)
                    {
                        DataGridViewCell cell = currentRow.Cells[nColumn];
                        // The base name comes from the panel type set through CreateDatasetType,
                        // for example New_Region.
                        string datasetName = GetDefaultDatasetName(this.m_NewDatasetType);
                        Workspace workspace = Application.ActiveApplication.Workspace;
                        nColumn = m_dataGridView.Columns.IndexOf(this.m_comboBoxDatasourceType);
                        // The datasource alias is read from the row at the reported index.
                        string strDatasourceName = m_dataGridView[nColumn, e.RowIndex].Value as string;
                        // 目标数据源
                        if (strDatasourceName != null && strDatasourceName.Length > 0)
                        {
                            Datasource datasource = workspace.Datasources[strDatasourceName];
                            // Makes the default unique within that datasource; for example, a
                            // second New_Region row gets a name other than New_Region.
                            datasetName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(datasetName, GetAllDatasetNames(datasource, e.RowIndex));
                        }
                        // The cell and the info get the same name.
                        cell.Value = datasetName;
                        datasetInfo.DesDatasetname = datasetName;
                    }

                    // 数据集类型
                    nColumn = m_dataGridView.Columns.IndexOf(this.m_comboBoxDatasetType);
                    if (currentRow.Cells[nColumn].Value == null)
                    {
                        // The type cell shows the panel's current type.
                        currentRow.Cells[nColumn].Value = GetNameByType(this.m_NewDatasetType);
                        datasetInfo.NewDatasetType = this.m_NewDatasetType;
                        if (datasetInfo.NewDatasetType == NewDatasetType.Template)
                        {
                            // Template rows take the template datasource from the panel.
                            datasetInfo.TemDatasource = this.m_comboBoxTemplateDatasource.SelectedDatasource;
                            Dataset dataset = this.m_comboBoxTemplateDataset.SelectedDataset;
                            // 可能模板数据集没有已经创建数据集
                            if (dataset != null)
                            {
                                // The template dataset is stored only when the template combo has
                                // one, which it lacks when the template datasource is empty.
                                datasetInfo.TemDataset = dataset;
                            }
                        }
                        else if (datasetInfo.NewDatasetType == NewDatasetType.Line || datasetInfo.NewDatasetType == NewDatasetType.Region)
                        {
                            // Line and Region rows take the encode type shown in the panel.
                            UI.ComboBoxItem selectedItem = m_comboBoxEncodeType.SelectedItem as UI.ComboBoxItem;
                            if (selectedItem != null)
                            {
                                datasetInfo.EncodeType = (EncodeType)selectedItem.Data;
                            }
                        }
                        // Attaching the info here makes the row visible to SelectionChanged and to
                        // the panel handlers.
                        currentRow.Cells[nColumn].Tag = datasetInfo;
                    }

                    // 打开方式
                    nColumn = m_modeType;
                    if (currentRow.Cells[nColumn].Value == null)
                    {
                        // New rows start as "do not add to map".
                        currentRow.Cells[nColumn].Value = GetModeName(WndHandleMode.NoneWnd);
                        datasetInfo.ModeType = WndHandleMode.NoneWnd;
                    }

                    // 状态
                    nColumn = m_stateColumn;
                    if (currentRow.Cells[nColumn].Value == null)
                    {
                        // New rows start as not yet created.
                        currentRow.Cells[nColumn].Value = Properties.DataEditorResources.String_Message_UnCreated;
                    }
                }

                // 行添加响应新建数据集点击事件
                if (m_selectIndexChanged != null)
                {
                    // The same event is raised for a row add and for a selection change, so
                    // listeners can refresh in both cases.
                    m_selectIndexChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Errors are sent to the output window and the row is left partly filled.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        #endregion
        #region 窗口控件事件
        /// <summary>
        /// 判断传入的DatasetInfo数组中的目标数据源是否相同
        /// </summary>
        /// <param name="infos">DatasetInfo数组</param>
        /// <returns>true或者false</returns>
        private bool IsSameDesDatasource(NewDatasetInfo[] infos)
        {
            // An array with zero or one entry counts as the same.
            bool bSame = true;
            try
            {
                if (infos.Length > 1)
                {
                    // Every entry is compared with the first entry's alias by string equality.
                    string strValue = infos[0].DesDatasource;
                    foreach (NewDatasetInfo info in infos)
                    {
                        if (info.DesDatasource != strValue)
                        {
                            bSame = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // False as soon as one alias differs.
            return bSame;
        }

        /// <summary>
        /// 判断是否可更改DatasetInfo的编码方式
        /// </summary>
        /// <param name="infos">DatasetInfo数组</param>
        /// <returns>true或者false</returns>
        private bool IsCansetEncodeType(NewDatasetInfo[] infos)
        {
            // True only if every entry is Line or Region; an empty array also gives true.
            bool bCan = true;
            try
            {
                foreach (NewDatasetInfo info in infos)
                {
                    // Any other type, Template included, makes the encode choice unavailable.
                    if (info.NewDatasetType != NewDatasetType.Line && info.NewDatasetType != NewDatasetType.Region)
                    {
                        bCan = false;
                        break;
                    }
                }
            }
            catch
            {
            }
            // Decides whether UpdateRightControls shows the encode row for a mixed selection.
            return bCan;
        }

        /// <summary>
        /// 判断传入的DatasetInfo数组中的添加到地图模式是否相同
        /// </summary>
        /// <param name="infos">DatasetInfo数组</param>
        /// <returns>true或者false</returns>
        private bool IsSameAddMapMode(NewDatasetInfo[] infos)
        {
            // An array with zero or one entry counts as the same.
            bool bSame = true;
            try
            {
                if (infos.Length > 1)
                {
                    WndHandleMode newDatasetMode = infos[0].ModeType;
                    foreach (NewDatasetInfo info in infos)
                    {
                        if (info.ModeType != newDatasetMode)
                        {
                            bSame = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // False when any mode differs from the first.
            return bSame;
        }

        /// <summary>
        /// 判断传入的DatasetInfo数组中的新建数据类型是否相同
        /// </summary>
        /// <param name="infos">DatasetInfo数组</param>
        /// <returns>true或者false</returns>
        private bool IsSameNewDatasetType(NewDatasetInfo[] infos)
        {
            // An array with zero or one entry counts as the same.
            bool bSame = true;
            try
            {
                if (infos.Length > 1)
                {
                    NewDatasetType newDatasetType = infos[0].NewDatasetType;
                    foreach (NewDatasetInfo info in infos)
                    {
                        if (info.NewDatasetType != newDatasetType)
                        {
                            bSame = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // When true, UpdateRightControls shows this type in the panel; otherwise the
            // create-type combo is left blank.
            return bSame;
        }

        /// <summary>
        /// 判断传入的DatasetInfo数组中的编码格式是否相同
        /// </summary>
        /// <param name="infos">DatasetInfo数组</param>
        /// <returns>true或者false</returns>
        private bool IsSameEncodeType(NewDatasetInfo[] infos)
        {
            // An array with zero or one entry counts as the same.
            bool bSame = true;
            try
            {
                if (infos.Length > 1)
                {
                    EncodeType encodeType = infos[0].EncodeType;
                    foreach (NewDatasetInfo info in infos)
                    {
                        if (info.EncodeType != encodeType)
                        {
                            bSame = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // False when any encode type differs from the first.
            return bSame;
        }

        /// <summary>
        /// 判断传入的DatasetInfo数组中的模板数据集是否相同
        /// </summary>
        /// <param name="infos">DatasetInfo数组</param>
        /// <returns>true或者false</returns>
        private bool IsSameTemplateDataset(NewDatasetInfo[] infos)
        {
            // An array with zero or one entry counts as the same.
            bool bSame = true;
            try
            {
                if (infos.Length > 1)
                {
                    Dataset templateDataset = infos[0].TemDataset;
                    foreach (NewDatasetInfo info in infos)
                    {
                        // The object casts make this a reference comparison, so two rows are the
                        // same only if they hold the same Dataset instance; two null values also
                        // count as the same.
                        if ((object)info.TemDataset != (object)templateDataset)
                        {
                            bSame = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // False when any template reference differs from the first.
            return bSame;
        }

        /// <summary>
        /// 刷新压缩方式和模板数据集控件中的选择项及可用性
        /// </summary>
        /// <param name="type">新建数据集类型</param>
        /// <param name="infos">DatasetInfo数组</param>
        private void ReSetEncodeAndTempComboBoxValue(NewDatasetType type, NewDatasetInfo[] infos)
        {
            // Sets the encode or template combos for a selection whose rows all have the same
            // type; it is called while m_bChangeComboBox is false, so the changes here are not
            // written back to the rows.
            try
            {
                // Applies the matching layout first, so that the combos set below are the ones on
                // screen.
                VisibleControl(type);
                if (type == NewDatasetType.Line || type == NewDatasetType.Region)
                {
                    if (IsSameEncodeType(infos))
                    {
                        // Finds the combo entry by its display text; for example, Int16 maps to
                        // its resource text, and FindString returns that item's index.
                        string strName = this.m_dicEncode[infos[0].EncodeType];
                        this.m_comboBoxEncodeType.SelectedIndex = m_comboBoxEncodeType.FindString(strName);
                    }
                    else
                    {
                        // An index of -1 leaves the combo blank to show that the selected rows
                        // differ.
                        this.m_comboBoxEncodeType.SelectedIndex = -1;
                    }
                }
                else if (type == NewDatasetType.Template)
                {
                    if (IsSameTemplateDataset(infos))
                    {
                        // The template datasource is selected first; its handler refills the
                        // dataset list, and only then can the dataset be found by name.
                        int index = m_comboBoxTemplateDatasource.FindString(infos[0].TemDataset.Datasource.Alias);
                        this.m_comboBoxTemplateDatasource.SelectedIndex = index;
                        index = m_comboBoxTemplateDataset.FindString(infos[0].TemDataset.Name);
                        // Looks the dataset up by name in the list that was just refilled.
                        this.m_comboBoxTemplateDataset.SelectedIndex = index;
                    }
                    else
                    {
                        // Mixed templates show no template datasource and an empty dataset list.
                        this.m_comboBoxTemplateDatasource.SelectedIndex = -1;
                        this.m_comboBoxTemplateDataset.Items.Clear();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 跟新目标数据源界面控件的属性
        /// </summary>
        /// <param name="infos">选中项的DatasetInfo数组</param>
        private void UpdateRightControls(NewDatasetInfo[] infos)
        {
            // Loads the panel from the selected rows' infos: a value the rows share is shown, and
            // a value that differs leaves the combo blank.
            try
            {
                // Stops the panel's SelectedIndexChanged handlers from writing these values back
                // to the rows until the end of the method.
                this.m_bChangeComboBox = false;
                if (IsSameDesDatasource(infos))
                {
                    // The alias is located by text in the target datasource combo.
                    int index = m_comboBoxDatasource.FindString(infos[0].DesDatasource);
                    // If the alias is not in the combo, the previous selection stays.
                    if (index != -1)
                    {
                        this.m_comboBoxDatasource.SelectedIndex = index;
                    }
                }
                else
                {
                    // Targets that differ leave the datasource combo blank.
                    this.m_comboBoxDatasource.SelectedIndex = -1;
                }
                if (IsSameAddMapMode(infos))
                {
                    // The mode is turned back into its label to find the combo entry.
                    int nIndex = m_comboBox_AddToMap.FindString(GetModeName(infos[0].ModeType));
                    if (nIndex != -1)
                    {
                        this.m_comboBox_AddToMap.SelectedIndex = nIndex;
                    }
                }
                else
                {
                    // Modes that differ leave the add-to-map combo blank.
                    this.m_comboBox_AddToMap.SelectedIndex = -1;
                }
                if (IsSameNewDatasetType(infos))
                {
                    // Selecting the create type runs its handler, which updates the layout; with
                    // the gate closed, no row cells are changed.
                    int index = m_comboBoxCreateType.FindString(GetNameByType(infos[0].NewDatasetType));
                    this.m_comboBoxCreateType.SelectedIndex = index;
                    // Then the encode or template combos for that shared type are set.
                    ReSetEncodeAndTempComboBoxValue(infos[0].NewDatasetType, infos);
                }
                else
                {
                    // 如果都不是模板或者不是点 查看是否可以更改编码方式
                    if (IsCansetEncodeType(infos))
                    {
                        // A mix of Line and Region still shares the encode choice, so the Line
                        // layout is used to show the encode row.
                        VisibleControl(NewDatasetType.Line);
                        if (IsSameEncodeType(infos))
                        {
                            // A shared encode type is looked up by its display text.
                            string strName = this.m_dicEncode[infos[0].EncodeType];
                            this.m_comboBoxEncodeType.SelectedIndex = m_comboBoxEncodeType.FindString(strName);
                        }
                        else
                        {
                            this.m_comboBoxEncodeType.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        // The Point layout hides both the encode and template groups.
                        VisibleControl(NewDatasetType.Point);
                    }
                    // Types that differ leave the create-type combo blank.
                    this.m_comboBoxCreateType.SelectedIndex = -1;
                }
                // Panel edits made by the user are written to the selected rows again.
                this.m_bChangeComboBox = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当DataGridView中选中行发生改变时更改界面右侧信息
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Gathers the infos of the selected rows and passes them to UpdateRightControls.
            try
            {
                List<NewDatasetInfo> datasetInfoArray = new List<NewDatasetInfo>();
                for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                {
                    // The row index is read from each selected row.
                    int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                    DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                    // Rows without an info Tag are left out.
                    if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                    {
                        NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                        datasetInfoArray.Add(datasetInfo);
                    }
                }
                // When no selected row has an info, the panel keeps its previous values.
                if (datasetInfoArray.Count > 0)
                {
                    UpdateRightControls(datasetInfoArray.ToArray());
                }
                // Listeners are notified even when no info was found.
                if (m_selectIndexChanged != null)
                {
                    m_selectIndexChanged(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更改DataGridView中选中行的数据集类型
        /// </summary>
        private void m_comboBoxCreateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies a type chosen in the panel to every selected row, through the row's info and
            // its type cell.
            try
            {
                // The selected item's Data is cast back to NewDatasetType.
                NewDatasetType datasetType = (NewDatasetType)((m_comboBoxCreateType.SelectedItem as UI.ComboBoxItem).Data);
                // The layout follows the combo even while the gate is closed during
                // UpdateRightControls.
                VisibleControl(datasetType);
                if (this.m_bChangeComboBox)
                {
                    // Opening the gate makes each type cell written below run the type branch of
                    // CellValueChanged, which renames the row to the default name for the new
                    // type.
                    this.m_bChangeCellValue = true;
                    for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                    {
                        int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                        DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                        if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                        {
                            NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                            // The info is updated before the cell, so CellValueChanged sees the
                            // new type in both.
                            datasetInfo.NewDatasetType = datasetType;
                            // The cell shows the localized type name.
                            datasetTypeCell.Value = GetNameByType(datasetType);
                        }
                    }
                    // Closes the gate again once every selected row has been updated.
                    this.m_bChangeCellValue = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更改DataGridView中选中行的数据集编码方式
        /// </summary>
        private void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the encode type chosen in the panel into the selected rows' infos; no grid
            // cell shows the encode type.
            try
            {
                UI.ComboBoxItem selectedItem = m_comboBoxEncodeType.SelectedItem as UI.ComboBoxItem;
                // Skipped while the panel is being loaded from rows, and when the combo has been
                // cleared to -1.
                if (this.m_bChangeComboBox && selectedItem != null)
                {
                    // Data holds the EncodeType that Load put into each item.
                    EncodeType encodeType = (EncodeType)selectedItem.Data;
                    for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                    {
                        int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                        DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                        if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                        {
                            NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                            // Set on every selected row that has an info, whatever that row's
                            // type.
                            datasetInfo.EncodeType = encodeType;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 单元格的值发生变化的时候 如果是数据集名称列  则重新根据数据集列表命名该名称
        /// </summary>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the row's info in step with a changed cell, and moves the matching panel combo
            // to the new value.
            try
            {
                // Only runs while the gate is open; while it is closed, a cell change leaves the
                // info and the panel as they are.
                if (this.m_bChangeCellValue)
                {
                    // 当数据源变化时，需要重新根据新数据源选择数据集名称
                    if (e.ColumnIndex == m_desDatasourceColumn)
                    {
                        // The new target datasource alias for this row.
                        string strValue = m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasourceColumn].Value as string;
                        // The row's info comes from the type cell's Tag, which is null until
                        // RowsAdded or AddNewRow has set it.
                        NewDatasetInfo datasetInfo = m_dataGridView.Rows[e.RowIndex].Cells[m_datasetTypeColumn].Tag as NewDatasetInfo;
                        if (datasetInfo != null)
                        {
                            datasetInfo.DesDatasource = strValue;
                            // The datasource is looked up by alias in the workspace.
                            Datasource datasource = Application.ActiveApplication.Workspace.Datasources[strValue];
                            // 为防止在控件新建数据集时数据源并没已赋值
                            if (datasource != null && m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasetColumn].Value != null)
                            {
                                string datasetName = m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasetColumn].Value as string;
                                // The name is made unique in the new target: for example, New_Line
                                // may be free in the old datasource but already exist in the new
                                // one, and then a different name is written.
                                m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasetColumn].Value = CommonToolkit.DatasetWrap.GetAvailableDatasetName(datasetName, GetAllDatasetNames(datasource, e.RowIndex));
                                // 为DatasetInfo重新赋值
                                datasetInfo.DesDatasetname = m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasetColumn].Value as string;
                            }
                        }
                        // Syncs the panel's datasource combo with the cell value when a matching
                        // entry exists.
                        int index = m_comboBoxDatasource.FindString(strValue);
                        if (index != -1)
                        {
                            this.m_comboBoxDatasource.SelectedIndex = index;
                        }
                    }
                    // 当数据集类型发生变化 则重新根据数据集类型命名名称
                    else if (e.ColumnIndex == m_datasetTypeColumn)
                    {
                        // The cell text is mapped back to a NewDatasetType.
                        NewDatasetType datasetType = GetTypeByName(m_dataGridView.Rows[e.RowIndex].Cells[m_datasetTypeColumn].Value.ToString());
                        NewDatasetInfo datasetInfo = m_dataGridView.Rows[e.RowIndex].Cells[m_datasetTypeColumn].Tag as NewDatasetInfo;
                        // 只有在新增行的时候调用此方法才会改变数值
                        if (this.m_bResetDatasetname)
                        {
                            // For a new row the name is reset to the default for the new type, in
                            // the row's target datasource.
                            string strValueTarget = m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasourceColumn].Value as string;
                            Datasource datasourceTarget = Application.ActiveApplication.Workspace.Datasources[strValueTarget];
                            if (datasourceTarget != null)
                            {
                                m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasetColumn].Value = CommonToolkit.DatasetWrap.GetAvailableDatasetName
                                    (GetDefaultDatasetName(datasetType), GetAllDatasetNames(datasourceTarget, e.RowIndex));
                            }
                            // Writes the type name back in its localized form.
                            m_dataGridView.Rows[e.RowIndex].Cells[m_datasetTypeColumn].Value = GetNameByType(datasetType);
                        }
                        if (datasetInfo != null)
                        {
                            // The info takes the new type, and a unique default name for it
                            // replaces the current name.
                            datasetInfo.NewDatasetType = datasetType;
                            string strValueDefaultName = GetDefaultDatasetName(datasetType);
                            // Looks up the datasource by the alias the info already holds.
                            Datasource WnameOfDatasource = Application.ActiveApplication.Workspace.Datasources[datasetInfo.DesDatasource];
                            // Made unique with this row left out, so an unchanged name is not
                            // counted as a clash with itself.
                            strValueDefaultName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(strValueDefaultName, GetAllDatasetNames(WnameOfDatasource, e.RowIndex));
                            datasetInfo.DesDatasetname = strValueDefaultName;
                            if (datasetInfo.NewDatasetType == NewDatasetType.Template)
                            {
                                // Template rows take the template datasource and dataset shown in
                                // the panel.
                                datasetInfo.TemDatasource = this.m_comboBoxTemplateDatasource.SelectedDatasource;
                                datasetInfo.TemDataset = this.m_comboBoxTemplateDataset.SelectedDataset;
                            }
                            // The name cell is overwritten with the new default, so changing the
                            // type discards a name the user typed.
                            m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasetColumn].Value = datasetInfo.DesDatasetname;
                        }
                        // The panel's create-type combo follows the cell; an empty name gives an
                        // index of -1.
                        int selectIndex = m_comboBoxCreateType.FindString(GetNameByType(datasetType));
                        this.m_comboBoxCreateType.SelectedIndex = selectIndex;
                        // The layout follows the row's new type.
                        VisibleControl(datasetType);
                    }
                    else if (e.ColumnIndex == m_desDatasetColumn)
                    {
                        // The typed name is copied as it is; CellEndEdit does the clean-up and
                        // uniqueness check once editing ends.
                        string strValue = m_dataGridView.Rows[e.RowIndex].Cells[m_desDatasetColumn].Value as string;
                        NewDatasetInfo datasetInfo = m_dataGridView.Rows[e.RowIndex].Cells[m_datasetTypeColumn].Tag as NewDatasetInfo;
                        if (datasetInfo != null)
                        {
                            // The info holds the same name the cell shows.
                            datasetInfo.DesDatasetname = strValue;
                        }
                    }
                    // 打开方式
                    else if (e.ColumnIndex == m_modeType)
                    {
                        // The mode label is read from the cell.
                        string strValue = m_dataGridView.Rows[e.RowIndex].Cells[m_modeType].Value as string;
                        NewDatasetInfo datasetInfo = m_dataGridView.Rows[e.RowIndex].Cells[m_datasetTypeColumn].Tag as NewDatasetInfo;
                        if (datasetInfo != null)
                        {
                            // The label is turned back into a WndHandleMode.
                            datasetInfo.ModeType = GetModeByName(strValue);
                        }
                        // Syncs the panel's add-to-map combo when the label is found.
                        int index = m_comboBox_AddToMap.FindString(strValue);
                        if (index != -1)
                        {
                            this.m_comboBox_AddToMap.SelectedIndex = index;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 如果不设置成true  选中项改变无法触发CellValueChanged事件
        /// 选项值改变即进入CellValueChanged事件
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a dirty cell at once, so that a choice in a combo cell reaches
            // CellValueChanged without waiting for the cell to lose focus.
            try
            {
                if (this.m_dataGridView.IsCurrentCellDirty)
                {
                    // Opens the gate so the commit below is handled as a user change.
                    this.m_bChangeCellValue = true;
                    // Committing raises CellValueChanged for the current cell.
                    m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 全选DataGridView
        /// </summary>
        public void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            // A public handler for a select-all button outside this control.
            try
            {
                // Selecting rows raises SelectionChanged, which loads the panel from all rows that
                // have infos.
                m_dataGridView.SelectAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 反选DataGridView中的行
        /// </summary>
        public void m_buttonSelect_Click(object sender, EventArgs e)
        {
            // Inverts the selection: each selected row is deselected and each unselected row is
            // selected.
            try
            {
                // Goes through every row in the grid.
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    DataGridViewRow aRow;
                    aRow = m_dataGridView.Rows[i];
                    // Flips this row's Selected state.
                    if (aRow.Selected)
                    {
                        aRow.Selected = false;
                    }
                    else
                    {
                        aRow.Selected = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        public void m_buttonDelect_Click(object sender, EventArgs e)
        {
            // Removes the selected rows that carry an info; a row without a Tag on its type cell
            // is kept.
            try
            {
                // Counts down, because removing a row shrinks SelectedRows; for example, with
                // three rows selected the loop visits 2, 1 and 0.
                for (int i = m_dataGridView.SelectedRows.Count - 1; i >= 0; i--)
                {
                    int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                    DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                    // Only rows whose type cell has an info Tag are removed.
                    if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                    {
                        // Removes the row by position in the current SelectedRows collection.
                        m_dataGridView.Rows.Remove(m_dataGridView.SelectedRows[i]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 快捷键 1、全选 2、复制 3、删除
        /// </summary>
        private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl shortcuts act on the name cell of the first selected row.
                if (e.Control)
                {
                    DataGridViewTextBoxCell cell = null;
                    // Without a selected row, cell stays null.
                    if (m_dataGridView.SelectedRows.Count > 0)
                    {
                        cell = m_dataGridView[m_desDatasetColumn, m_dataGridView.SelectedRows[0].Index] as DataGridViewTextBoxCell;
                    }
                    if (e.KeyCode == Keys.A)
                    {
                        // Ctrl+A selects every row.
                        m_dataGridView.SelectAll();
                    }
                    else if (e.KeyCode == Keys.C && cell.IsInEditMode)
                    {
                        // Ctrl+C puts the name cell's value on the clipboard, but only while that
                        // cell is being edited.
                        Clipboard.SetDataObject(cell.Value);
                    }
                }
                // A plain Delete, without Ctrl or Shift, removes the selected rows that carry an
                // info, the same way the delete button does.
                if (!e.Control && !e.Shift && e.KeyCode == Keys.Delete)
                {
                    // Counts down for the same reason as in the delete button handler.
                    for (int i = m_dataGridView.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                        DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                        if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                        {
                            // Removes the row by its position in SelectedRows.
                            m_dataGridView.Rows.Remove(m_dataGridView.SelectedRows[i]);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置DataGridView某行状态
        /// </summary>
        /// <param name="nRow">行索引</param>
        /// <param name="bSucess">是否成功</param>
        /// <param name="strMsg">提示信息</param>
        public void SetDataGridViewRowSate(int nRow, bool bSucess, string strMsg)
        {
            // Records the outcome of creating one row: the state cell gets the "succeeded" or
            // "failed" text and every cell in the row gets strMsg as its tooltip.
            try
            {
                // The state text depends only on bSucess.
                if (bSucess)
                {
                    m_dataGridView[m_stateColumn, nRow].Value = Properties.CoreResources.String_Message_Succeed;
                }
                else
                {
                    m_dataGridView[m_stateColumn, nRow].Value = Properties.CoreResources.String_Message_Failed;
                }
                // Every cell in the row gets the same tooltip text.
                foreach (DataGridViewCell aCell in m_dataGridView.Rows[nRow].Cells)
                {
                    if (bSucess)
                    {
                        aCell.ToolTipText = strMsg;
                    }
                    else
                    {
                        aCell.ToolTipText = strMsg;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 记录单元格点击事件，记录当前正在编辑的列
        /// </summary>
        private void m_dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Remembers the clicked column, so the next AddNewRow can tell whether the user
                // was editing a type.
                this.m_currentColumn = e.ColumnIndex;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 模板数据源变化，刷新模板数据集列表
        /// </summary>
        private void m_comboBoxTemplateDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the template dataset list from the chosen datasource and stores that
            // datasource in the selected rows' infos.
            try
            {
                // Null when the combo has been cleared to -1.
                Datasource datasource = this.m_comboBoxTemplateDatasource.SelectedDatasource;
                if (datasource != null)
                {
                    // 初始化模板数据集
                    this.m_comboBoxTemplateDataset.Items.Clear();
                    // Adds every dataset of the datasource, whatever its type.
                    for (int i = 0; i < datasource.Datasets.Count; i++)
                    {
                        m_comboBoxTemplateDataset.Add(datasource.Datasets[i]);
                    }
                    if (this.m_comboBoxTemplateDataset.Items.Count > 0)
                    {
                        this.m_comboBoxTemplateDataset.Enabled = true;
                        // Selecting the first dataset runs the dataset handler, which stores it in
                        // the selected rows when the gate is open.
                        this.m_comboBoxTemplateDataset.SelectedIndex = 0;
                    }
                    else
                    {
                        // A datasource with no datasets leaves the dataset combo disabled and
                        // empty.
                        this.m_comboBoxTemplateDataset.Enabled = false;
                    }

                    // 更新数据源信息
                    if (this.m_bChangeComboBox)
                    {
                        // Skipped while UpdateRightControls is loading the panel, so that loading
                        // it does not change rows.
                        for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                        {
                            int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                            DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                            if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                            {
                                NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                                // Only the template datasource is stored here; the template
                                // dataset is stored by the dataset handler.
                                datasetInfo.TemDatasource = datasource;
                            }
                        }
                    }
                }
                else
                {
                    // With no template datasource there is nothing to choose, so the dataset combo
                    // is disabled.
                    this.m_comboBoxTemplateDataset.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 模板数据集变化
        /// </summary>
        private void m_comboBoxTemplateDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Null when the list is empty or nothing is selected.
                Dataset dataset = this.m_comboBoxTemplateDataset.SelectedDataset;
                // Writes only when a dataset is chosen and the panel is not being loaded from
                // rows.
                if (dataset != null && this.m_bChangeComboBox)
                {
                    for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                    {
                        int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                        DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                        if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                        {
                            NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                            // Each selected row with an info gets the same Dataset reference, so
                            // IsSameTemplateDataset later sees these rows as sharing a template.
                            datasetInfo.TemDataset = dataset;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 数据源改变事件，更改DataGridViewComboBoxCell的数据源
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the target datasource chosen in the panel to the selected rows' infos and
            // their datasource cells.
            try
            {
                // Skipped while UpdateRightControls is loading the panel, so that loading it does
                // not change rows.
                if (this.m_bChangeComboBox)
                {
                    // Opening the gate makes each cell write below run the datasource branch of
                    // CellValueChanged, which checks the row's name against the new target.
                    this.m_bChangeCellValue = true;
                    // The item's Name is the datasource alias, the same text the grid cells hold.
                    string strName = (m_comboBoxDatasource.SelectedItem as UI.ComboBoxItem).Name;
                    for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                    {
                        int nCurrentRow = m_dataGridView.SelectedRows[i].Index;
                        DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, nCurrentRow] as DataGridViewComboBoxCell;
                        if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                        {
                            NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                            // The info is updated before the cell.
                            datasetInfo.DesDatasource = strName;
                            DataGridViewComboBoxCell sourceCell = m_dataGridView[m_desDatasourceColumn, nCurrentRow] as DataGridViewComboBoxCell;
                            if (sourceCell != null)
                            {
                                // Writing the alias raises CellValueChanged, which may rename the
                                // dataset to keep it unique in the new datasource.
                                sourceCell.Value = strName;
                            }
                        }
                    }
                    // Closes the gate once every selected row has been updated.
                    this.m_bChangeCellValue = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 修改选中的DatasetInfo的添加到地图的模式
        /// </summary>
        private void m_comboBox_AddToMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the add-to-map mode chosen in the panel to the selected rows' infos and
            // their mode cells.
            try
            {
                if (this.m_bChangeComboBox)
                {
                    // Opening the gate lets the mode cell writes below run the mode branch of
                    // CellValueChanged.
                    this.m_bChangeCellValue = true;
                    // The mode is taken from the combo's text, so a blank combo gives NoneWnd.
                    WndHandleMode newDatasetMode = GetModeByName(this.m_comboBox_AddToMap.Text);
                    for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                    {
                        int index = m_dataGridView.SelectedRows[i].Index;
                        DataGridViewComboBoxCell datasetTypeCell = m_dataGridView[m_datasetTypeColumn, index] as DataGridViewComboBoxCell;
                        if (datasetTypeCell != null && datasetTypeCell.Tag != null)
                        {
                            NewDatasetInfo datasetInfo = datasetTypeCell.Tag as NewDatasetInfo;
                            // The info is updated before the cell.
                            datasetInfo.ModeType = newDatasetMode;
                            DataGridViewComboBoxCell sourceCell = m_dataGridView[m_modeType, index] as DataGridViewComboBoxCell;
                            if (sourceCell != null)
                            {
                                // The cell gets the same label as the panel combo, which Load also
                                // added to the grid column's items.
                                sourceCell.Value = this.m_comboBox_AddToMap.Text;
                            }
                        }
                    }
                    // Closes the gate once every selected row has been updated.
                    this.m_bChangeCellValue = false;
                }
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, this one reports the exception's stack trace to the
                // output window.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
