/*
 * Creates, lays out and wires events for every control of the cache-building dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	public partial class FormAllCacheBuilder : UIForm
	{
		/// <summary>
		/// Layout stays suspended while properties are set, then resumes once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAllCacheBuilder));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(components);
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonAddImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
			this.m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
			this.m_ColumnDatasetName = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.m_ColumnDataSourceAlia = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.m_ColumnCacheType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_ColumnTilingType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxClipRegion = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_checkBoxDefaultBounds = new SuperMap.Desktop.UI.UICheckBox();
			this.m_textBoxRight = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_buttonGeometryBounds = new SuperMap.Desktop.UI.UIButton();
			this.m_textBoxLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxTop = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelTop = new SuperMap.Desktop.UI.UILabel();
			this.m_labelBottom = new SuperMap.Desktop.UI.UILabel();
			this.m_labelLeft = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRight = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonBuild = new SuperMap.Desktop.UI.UIButton();
			this.m_tabControl = new SuperMap.Desktop.UI.UITabControl();
			this.m_tabPageDefault = new SuperMap.Desktop.UI.UITabPage(components);
			this.m_groupBoxImageTerrian = new System.Windows.Forms.GroupBox();
			this.m_dataGridViewScalesInfo = new System.Windows.Forms.DataGridView();
			this.m_ColumnLevels = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
			this.m_ColumnScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_groupBoxVector = new System.Windows.Forms.GroupBox();
			this.m_uiTextBoxTileWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_buttonSet = new SuperMap.Desktop.UI.UIButton();
			this.m_labelField = new SuperMap.Desktop.UI.UILabel();
			this.m_uiLabelTileUnit = new SuperMap.Desktop.UI.UILabel();
			this.m_labelTileWidth = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBox_property = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_uiTrackBarTextBoxSimplificationPercent = new SuperMap.Desktop.UI.UITrackBarTextBox();
			this.m_uiCheckBoxIsBuildLOD = new SuperMap.Desktop.UI.UICheckBox();
			this.m_textBoxCacheName = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelCacheName = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxOutputFolder = new SuperMap.Desktop.UI.UITextBoxWithButton();
			this.m_labelOutputFolder = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxStorageType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelEncodeType = new SuperMap.Desktop.UI.UILabel();
			this.m_labelStorageType = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSampleSize = new SuperMap.Desktop.UI.UIComboBox();
			this.m_uiLabelSimplificationPercent = new SuperMap.Desktop.UI.UILabel();
			this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSampleSize = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelConfirm = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxConfirm = new SuperMap.Desktop.UI.UITextBox();
			this.m_tabPageScene = new SuperMap.Desktop.UI.UITabPage(components);
			this.m_groupBoxSceneBase = new System.Windows.Forms.GroupBox();
			this.m_checkBoxIsBuildPreCache = new SuperMap.Desktop.UI.UICheckBox();
			this.m_comboBoxSceneCacheType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_label_SceneOutputFolder = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSceneName = new SuperMap.Desktop.UI.UILabel();
			this.m_labelCompressedTextureType = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxSceneName = new SuperMap.Desktop.UI.UITextBox();
			this.m_textBoxWithButton_SceneOutputFolder = new SuperMap.Desktop.UI.UITextBoxWithButton();
			this.m_groupBox_sceneProperty = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBox_SceneSampleSize = new SuperMap.Desktop.UI.UIComboBox();
			this.m_label_SceneSampleSize = new SuperMap.Desktop.UI.UILabel();
			this.m_label_SceneStorageType = new SuperMap.Desktop.UI.UILabel();
			this.m_textBox_SceneConfirm = new SuperMap.Desktop.UI.UITextBox();
			this.m_label_SceneConfirm = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBox_SceneStorageType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_label_ScenePassword = new SuperMap.Desktop.UI.UILabel();
			this.m_textBox_ScenePassword = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelImageCompress = new SuperMap.Desktop.UI.UILabel();
			this.m_labelImageType = new SuperMap.Desktop.UI.UILabel();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.m_errorProviderTileInfo = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_checkBoxDisplayProgressForm = new SuperMap.Desktop.UI.UICheckBox();
			this.m_toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
			this.m_groupBoxClipRegion.SuspendLayout();
			this.m_tabControl.SuspendLayout();
			this.m_tabPageDefault.SuspendLayout();
			this.m_groupBoxImageTerrian.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewScalesInfo)).BeginInit();
			this.m_groupBoxVector.SuspendLayout();
			this.m_groupBox_property.SuspendLayout();
			this.m_tabPageScene.SuspendLayout();
			this.m_groupBoxSceneBase.SuspendLayout();
			this.m_groupBox_sceneProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderTileInfo)).BeginInit();
            this.SuspendLayout();
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.AutoSize = false;
			this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonAddImage,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInvert,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove});
			this.m_toolStrip.Location = new System.Drawing.Point(8, 0);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(660, 31);
			this.m_toolStrip.TabIndex = 0;
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size(60, 28);
			this.m_toolStripButtonAdd.Text = "Add";
			this.m_toolStripButtonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
			// 
			// m_toolStripButtonAddImage
			// 
			this.m_toolStripButtonAddImage.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddImage.Image")));
			this.m_toolStripButtonAddImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAddImage.Name = "m_toolStripButtonAddImage";
			this.m_toolStripButtonAddImage.Size = new System.Drawing.Size(97, 28);
			this.m_toolStripButtonAddImage.Text = "AddImage";
			this.m_toolStripButtonAddImage.Click += new System.EventHandler(this.m_toolStripButtonAddImage_Click);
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
			this.m_toolStripButtonSelectAll.Text = "全选";
			this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
			// 
			// m_toolStripButtonSelectInvert
			// 
			this.m_toolStripButtonSelectInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
			this.m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
			this.m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectInvert.Text = "反选";
			this.m_toolStripButtonSelectInvert.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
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
			this.m_toolStripButtonRemove.Text = "移除";
			this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
			// 
			// m_checkBoxAutoCloseDialog
			// 
			this.m_checkBoxAutoCloseDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_checkBoxAutoCloseDialog.AutoSize = true;
			this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoCloseDialog.Checked = true;
			this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 531);
			this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxAutoCloseDialog.TabIndex = 0;
			this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
			// 
			// m_dataGridViewDataset
			// 
			this.m_dataGridViewDataset.AllowUserToAddRows = false;
			this.m_dataGridViewDataset.AllowUserToResizeRows = false;
			this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewDataset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDataset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnDatasetName,
            this.m_ColumnDataSourceAlia,
            this.m_ColumnCacheType,
            this.m_ColumnTilingType});
			this.m_dataGridViewDataset.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.m_dataGridViewDataset.Location = new System.Drawing.Point(8, 34);
			this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
			this.m_dataGridViewDataset.RowHeadersVisible = false;
			this.m_dataGridViewDataset.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.m_dataGridViewDataset.RowTemplate.Height = 23;
			this.m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewDataset.Size = new System.Drawing.Size(661, 157);
			this.m_dataGridViewDataset.TabIndex = 1;
			this.m_dataGridViewDataset.SelectionChanged += new System.EventHandler(this.m_dataGridViewDataset_SelectionChanged);
			this.m_dataGridViewDataset.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.m_dataGridViewDataset_UserDeletingRow);
			this.m_dataGridViewDataset.DoubleClick += new System.EventHandler(this.m_dataGridViewDataset_DoubleClick);
			// 
			// m_ColumnDatasetName
			// 
			this.m_ColumnDatasetName.HeaderText = "DatasetName";
			this.m_ColumnDatasetName.Name = "m_ColumnDatasetName";
			this.m_ColumnDatasetName.ReadOnly = true;
			this.m_ColumnDatasetName.Width = 250;
			// 
			// m_ColumnDataSourceAlia
			// 
			this.m_ColumnDataSourceAlia.HeaderText = "DataSourceAlia";
			this.m_ColumnDataSourceAlia.Name = "m_ColumnDataSourceAlia";
			this.m_ColumnDataSourceAlia.ReadOnly = true;
			this.m_ColumnDataSourceAlia.Width = 205;
			// 
			// m_ColumnCacheType
			// 
			this.m_ColumnCacheType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.m_ColumnCacheType.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_ColumnCacheType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnCacheType.HeaderText = "CacheType";
			this.m_ColumnCacheType.Name = "m_ColumnCacheType";
			// 
			// m_ColumnTilingType
			// 
			this.m_ColumnTilingType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.m_ColumnTilingType.DefaultCellStyle = dataGridViewCellStyle2;
			this.m_ColumnTilingType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnTilingType.HeaderText = "TilingType";
			this.m_ColumnTilingType.Name = "m_ColumnTilingType";
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(600, 527);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(68, 23);
			this.m_buttonCancel.TabIndex = 2;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_groupBoxClipRegion
			// 
			this.m_groupBoxClipRegion.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxClipRegion.Controls.Add(this.m_checkBoxDefaultBounds);
			this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxRight);
			this.m_groupBoxClipRegion.Controls.Add(this.m_buttonGeometryBounds);
			this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxLeft);
			this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxBottom);
			this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxTop);
			this.m_groupBoxClipRegion.Controls.Add(this.m_labelTop);
			this.m_groupBoxClipRegion.Controls.Add(this.m_labelBottom);
			this.m_groupBoxClipRegion.Controls.Add(this.m_labelLeft);
			this.m_groupBoxClipRegion.Controls.Add(this.m_labelRight);
			this.m_groupBoxClipRegion.Location = new System.Drawing.Point(6, 6);
			this.m_groupBoxClipRegion.Name = "m_groupBoxClipRegion";
			this.m_groupBoxClipRegion.Size = new System.Drawing.Size(317, 130);
			this.m_groupBoxClipRegion.TabIndex = 0;
			this.m_groupBoxClipRegion.TabStop = false;
			this.m_groupBoxClipRegion.Text = "ClipRegion";
			// 
			// m_checkBoxDefaultBounds
			// 
			this.m_checkBoxDefaultBounds.AutoSize = true;
			this.m_checkBoxDefaultBounds.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxDefaultBounds.Location = new System.Drawing.Point(186, 22);
			this.m_checkBoxDefaultBounds.Name = "m_checkBoxDefaultBounds";
			this.m_checkBoxDefaultBounds.Size = new System.Drawing.Size(102, 16);
			this.m_checkBoxDefaultBounds.TabIndex = 8;
			this.m_checkBoxDefaultBounds.Text = "DefaultBounds";
			this.m_checkBoxDefaultBounds.UseVisualStyleBackColor = true;
			this.m_checkBoxDefaultBounds.CheckedChanged += new System.EventHandler(this.m_checkBoxDefaultBounds_CheckedChanged);
			// 
			// m_textBoxRight
			// 
			this.m_textBoxRight.DecimalDigits = 6;
			this.m_textBoxRight.Location = new System.Drawing.Point(92, 74);
			this.m_textBoxRight.Name = "m_textBoxRight";
			this.m_textBoxRight.Size = new System.Drawing.Size(88, 21);
			this.m_textBoxRight.TabIndex = 5;
			this.m_textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxRight.Value = 0D;
			this.m_textBoxRight.TextChanged += new System.EventHandler(this.m_textBoxRight_TextChanged);
			// 
			// m_buttonGeometryBounds
			// 
			this.m_buttonGeometryBounds.Enabled = false;
			this.m_buttonGeometryBounds.Location = new System.Drawing.Point(186, 46);
			this.m_buttonGeometryBounds.Name = "m_buttonGeometryBounds";
			this.m_buttonGeometryBounds.Size = new System.Drawing.Size(120, 23);
			this.m_buttonGeometryBounds.TabIndex = 9;
			this.m_buttonGeometryBounds.Text = "GeometryBounds";
			this.m_buttonGeometryBounds.UseVisualStyleBackColor = true;
			this.m_buttonGeometryBounds.Click += new System.EventHandler(this.m_buttonGeometryBounds_Click);
			// 
			// m_textBoxLeft
			// 
			this.m_textBoxLeft.DecimalDigits = 6;
			this.m_textBoxLeft.Location = new System.Drawing.Point(92, 20);
			this.m_textBoxLeft.Name = "m_textBoxLeft";
			this.m_textBoxLeft.Size = new System.Drawing.Size(88, 21);
			this.m_textBoxLeft.TabIndex = 1;
			this.m_textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxLeft.Value = 0D;
			this.m_textBoxLeft.TextChanged += new System.EventHandler(this.m_textBoxLeft_TextChanged);
			// 
			// m_textBoxBottom
			// 
			this.m_textBoxBottom.DecimalDigits = 6;
			this.m_textBoxBottom.Location = new System.Drawing.Point(92, 101);
			this.m_textBoxBottom.Name = "m_textBoxBottom";
			this.m_textBoxBottom.Size = new System.Drawing.Size(88, 21);
			this.m_textBoxBottom.TabIndex = 7;
			this.m_textBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxBottom.Value = 0D;
			this.m_textBoxBottom.TextChanged += new System.EventHandler(this.m_textBoxBottom_TextChanged);
			// 
			// m_textBoxTop
			// 
			this.m_textBoxTop.DecimalDigits = 6;
			this.m_textBoxTop.Location = new System.Drawing.Point(92, 46);
			this.m_textBoxTop.Name = "m_textBoxTop";
			this.m_textBoxTop.Size = new System.Drawing.Size(88, 21);
			this.m_textBoxTop.TabIndex = 3;
			this.m_textBoxTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxTop.Value = 0D;
			this.m_textBoxTop.TextChanged += new System.EventHandler(this.m_textBoxTop_TextChanged);
			// 
			// m_labelTop
			// 
			this.m_labelTop.AutoSize = true;
			this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTop.Location = new System.Drawing.Point(6, 49);
			this.m_labelTop.Name = "m_labelTop";
			this.m_labelTop.Size = new System.Drawing.Size(29, 12);
			this.m_labelTop.TabIndex = 2;
			this.m_labelTop.Text = "Top:";
			// 
			// m_labelBottom
			// 
			this.m_labelBottom.AutoSize = true;
			this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBottom.Location = new System.Drawing.Point(6, 104);
			this.m_labelBottom.Name = "m_labelBottom";
			this.m_labelBottom.Size = new System.Drawing.Size(47, 12);
			this.m_labelBottom.TabIndex = 6;
			this.m_labelBottom.Text = "Bottom:";
			// 
			// m_labelLeft
			// 
			this.m_labelLeft.AutoSize = true;
			this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLeft.Location = new System.Drawing.Point(6, 23);
			this.m_labelLeft.Name = "m_labelLeft";
			this.m_labelLeft.Size = new System.Drawing.Size(35, 12);
			this.m_labelLeft.TabIndex = 0;
			this.m_labelLeft.Text = "Left:";
			// 
			// m_labelRight
			// 
			this.m_labelRight.AutoSize = true;
			this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRight.Location = new System.Drawing.Point(6, 77);
			this.m_labelRight.Name = "m_labelRight";
			this.m_labelRight.Size = new System.Drawing.Size(41, 12);
			this.m_labelRight.TabIndex = 4;
			this.m_labelRight.Text = "Right:";
			// 
			// m_buttonBuild
			// 
			this.m_buttonBuild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonBuild.Location = new System.Drawing.Point(519, 527);
			this.m_buttonBuild.Name = "m_buttonBuild";
			this.m_buttonBuild.Size = new System.Drawing.Size(75, 23);
			this.m_buttonBuild.TabIndex = 1;
			this.m_buttonBuild.Text = "Build";
			this.m_buttonBuild.UseVisualStyleBackColor = true;
			this.m_buttonBuild.Click += new System.EventHandler(this.m_buttonBuild_Click);
			// 
			// m_tabControl
			// 
			this.m_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_tabControl.Controls.Add(this.m_tabPageDefault);
			this.m_tabControl.Controls.Add(this.m_tabPageScene);
			this.m_tabControl.HotTrack = true;
			this.m_tabControl.Location = new System.Drawing.Point(8, 197);
			this.m_tabControl.Name = "m_tabControl";
			this.m_tabControl.SelectedIndex = 0;
			this.m_tabControl.Size = new System.Drawing.Size(660, 324);
			this.m_tabControl.TabIndex = 0;
			this.m_tabControl.SelectedIndexChanged += new System.EventHandler(this.m_tabControl_SelectedIndexChanged);
			// 
			// m_tabPageDefault
			// 
			this.m_tabPageDefault.Controls.Add(this.m_groupBoxImageTerrian);
			this.m_tabPageDefault.Controls.Add(this.m_groupBoxVector);
			this.m_tabPageDefault.Controls.Add(this.m_groupBox_property);
			this.m_tabPageDefault.Controls.Add(this.m_groupBoxClipRegion);
			this.m_tabPageDefault.Location = new System.Drawing.Point(4, 27);
			this.m_tabPageDefault.Name = "m_tabPageDefault";
			this.m_tabPageDefault.Padding = new System.Windows.Forms.Padding(3);
			this.m_tabPageDefault.Size = new System.Drawing.Size(652, 293);
			this.m_tabPageDefault.TabIndex = 0;
			this.m_tabPageDefault.Text = "Default";
			this.m_tabPageDefault.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxImageTerrian
			// 
			this.m_groupBoxImageTerrian.Controls.Add(this.m_dataGridViewScalesInfo);
			this.m_groupBoxImageTerrian.Location = new System.Drawing.Point(9, 142);
			this.m_groupBoxImageTerrian.Name = "m_groupBoxImageTerrian";
			this.m_groupBoxImageTerrian.Size = new System.Drawing.Size(312, 145);
			this.m_groupBoxImageTerrian.TabIndex = 3;
			this.m_groupBoxImageTerrian.TabStop = false;
			this.m_groupBoxImageTerrian.Text = "ImageTerrianScales";
			// 
			// m_dataGridViewScalesInfo
			// 
			this.m_dataGridViewScalesInfo.AllowUserToAddRows = false;
			this.m_dataGridViewScalesInfo.AllowUserToResizeRows = false;
			this.m_dataGridViewScalesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewScalesInfo.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewScalesInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewScalesInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewScalesInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnLevels,
            this.m_ColumnScale});
			this.m_dataGridViewScalesInfo.Location = new System.Drawing.Point(8, 20);
			this.m_dataGridViewScalesInfo.Name = "m_dataGridViewScalesInfo";
			this.m_dataGridViewScalesInfo.RowHeadersVisible = false;
			this.m_dataGridViewScalesInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.m_dataGridViewScalesInfo.RowTemplate.Height = 23;
			this.m_dataGridViewScalesInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewScalesInfo.Size = new System.Drawing.Size(298, 119);
			this.m_dataGridViewScalesInfo.TabIndex = 0;
			// 
			// m_ColumnLevels
			// 
			this.m_ColumnLevels.HaveHeaderCheckBox = true;
			this.m_ColumnLevels.HeaderText = "";
			this.m_ColumnLevels.Name = "m_ColumnLevels";
			this.m_ColumnLevels.ReadOnly = true;
			this.m_ColumnLevels.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_ColumnLevels.Width = 45;
			// 
			// m_ColumnScale
			// 
			this.m_ColumnScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.m_ColumnScale.DefaultCellStyle = dataGridViewCellStyle3;
			this.m_ColumnScale.HeaderText = "Scale";
			this.m_ColumnScale.Name = "m_ColumnScale";
			this.m_ColumnScale.ReadOnly = true;
			// 
			// m_groupBoxVector
			// 
			this.m_groupBoxVector.Controls.Add(this.m_uiTextBoxTileWidth);
			this.m_groupBoxVector.Controls.Add(this.m_buttonSet);
			this.m_groupBoxVector.Controls.Add(this.m_labelField);
			this.m_groupBoxVector.Controls.Add(this.m_uiLabelTileUnit);
			this.m_groupBoxVector.Controls.Add(this.m_labelTileWidth);
			this.m_groupBoxVector.Location = new System.Drawing.Point(9, 142);
			this.m_groupBoxVector.Name = "m_groupBoxVector";
			this.m_groupBoxVector.Size = new System.Drawing.Size(312, 145);
			this.m_groupBoxVector.TabIndex = 1;
			this.m_groupBoxVector.TabStop = false;
			this.m_groupBoxVector.Text = "m_groupBoxVector";
			// 
			// m_uiTextBoxTileWidth
			// 
			this.m_uiTextBoxTileWidth.DecimalDigits = 2;
			this.m_uiTextBoxTileWidth.Location = new System.Drawing.Point(89, 20);
			this.m_uiTextBoxTileWidth.Name = "m_uiTextBoxTileWidth";
			this.m_uiTextBoxTileWidth.Size = new System.Drawing.Size(196, 21);
			this.m_uiTextBoxTileWidth.TabIndex = 1;
			this.m_uiTextBoxTileWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_uiTextBoxTileWidth.Value = 0D;
			// 
			// m_buttonSet
			// 
			this.m_buttonSet.Location = new System.Drawing.Point(89, 47);
			this.m_buttonSet.Name = "m_buttonSet";
			this.m_buttonSet.Size = new System.Drawing.Size(217, 23);
			this.m_buttonSet.TabIndex = 3;
			this.m_buttonSet.Text = "Set...";
			this.m_buttonSet.UseVisualStyleBackColor = true;
			// 
			// m_labelField
			// 
			this.m_labelField.AutoSize = true;
			this.m_labelField.BackColor = System.Drawing.Color.Transparent;
			this.m_labelField.Location = new System.Drawing.Point(6, 52);
			this.m_labelField.Name = "m_labelField";
			this.m_labelField.Size = new System.Drawing.Size(41, 12);
			this.m_labelField.TabIndex = 2;
			this.m_labelField.Text = "Field:";
			// 
			// m_uiLabelTileUnit
			// 
			this.m_uiLabelTileUnit.AutoSize = true;
			this.m_uiLabelTileUnit.BackColor = System.Drawing.Color.Transparent;
			this.m_uiLabelTileUnit.Location = new System.Drawing.Point(291, 23);
			this.m_uiLabelTileUnit.Name = "m_uiLabelTileUnit";
			this.m_uiLabelTileUnit.Size = new System.Drawing.Size(11, 12);
			this.m_uiLabelTileUnit.TabIndex = 2;
			this.m_uiLabelTileUnit.Text = "M";
			// 
			// m_labelTileWidth
			// 
			this.m_labelTileWidth.AutoSize = true;
			this.m_labelTileWidth.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTileWidth.Location = new System.Drawing.Point(6, 23);
			this.m_labelTileWidth.Name = "m_labelTileWidth";
			this.m_labelTileWidth.Size = new System.Drawing.Size(65, 12);
			this.m_labelTileWidth.TabIndex = 0;
			this.m_labelTileWidth.Text = "TileWidth:";
			// 
			// m_groupBox_property
			// 
			this.m_groupBox_property.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBox_property.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBox_property.Controls.Add(this.m_uiTrackBarTextBoxSimplificationPercent);
			this.m_groupBox_property.Controls.Add(this.m_uiCheckBoxIsBuildLOD);
			this.m_groupBox_property.Controls.Add(this.m_textBoxCacheName);
			this.m_groupBox_property.Controls.Add(this.m_labelCacheName);
			this.m_groupBox_property.Controls.Add(this.m_textBoxOutputFolder);
			this.m_groupBox_property.Controls.Add(this.m_labelOutputFolder);
			this.m_groupBox_property.Controls.Add(this.m_comboBoxEncodeType);
			this.m_groupBox_property.Controls.Add(this.m_comboBoxStorageType);
			this.m_groupBox_property.Controls.Add(this.m_labelEncodeType);
			this.m_groupBox_property.Controls.Add(this.m_labelStorageType);
			this.m_groupBox_property.Controls.Add(this.m_comboBoxSampleSize);
			this.m_groupBox_property.Controls.Add(this.m_uiLabelSimplificationPercent);
			this.m_groupBox_property.Controls.Add(this.m_labelPassword);
			this.m_groupBox_property.Controls.Add(this.m_labelSampleSize);
			this.m_groupBox_property.Controls.Add(this.m_textBoxPassword);
			this.m_groupBox_property.Controls.Add(this.m_labelConfirm);
			this.m_groupBox_property.Controls.Add(this.m_textBoxConfirm);
			this.m_groupBox_property.Location = new System.Drawing.Point(329, 6);
			this.m_groupBox_property.Name = "m_groupBox_property";
			this.m_groupBox_property.Size = new System.Drawing.Size(317, 281);
			this.m_groupBox_property.TabIndex = 4;
			this.m_groupBox_property.TabStop = false;
			this.m_groupBox_property.Text = "property";
			// 
			// m_uiTrackBarTextBoxSimplificationPercent
			// 
			this.m_uiTrackBarTextBoxSimplificationPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_uiTrackBarTextBoxSimplificationPercent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_uiTrackBarTextBoxSimplificationPercent.Increment = 1;
			this.m_uiTrackBarTextBoxSimplificationPercent.Location = new System.Drawing.Point(121, 229);
			this.m_uiTrackBarTextBoxSimplificationPercent.MaxValue = 100;
			this.m_uiTrackBarTextBoxSimplificationPercent.MinValue = 0;
			this.m_uiTrackBarTextBoxSimplificationPercent.Name = "m_uiTrackBarTextBoxSimplificationPercent";
			this.m_uiTrackBarTextBoxSimplificationPercent.ReadOnly = false;
			this.m_uiTrackBarTextBoxSimplificationPercent.Size = new System.Drawing.Size(190, 21);
			this.m_uiTrackBarTextBoxSimplificationPercent.TabIndex = 16;
			this.m_uiTrackBarTextBoxSimplificationPercent.Value = 0;
			this.m_uiTrackBarTextBoxSimplificationPercent.TextChanged += new System.EventHandler(this.m_uiTrackBarTextBoxSimplificationPercent_TextChanged);
			// 
			// m_uiCheckBoxIsBuildLOD
			// 
			this.m_uiCheckBoxIsBuildLOD.AutoSize = true;
			this.m_uiCheckBoxIsBuildLOD.BackColor = System.Drawing.Color.Transparent;
			this.m_uiCheckBoxIsBuildLOD.Location = new System.Drawing.Point(8, 206);
			this.m_uiCheckBoxIsBuildLOD.Name = "m_uiCheckBoxIsBuildLOD";
			this.m_uiCheckBoxIsBuildLOD.Size = new System.Drawing.Size(84, 16);
			this.m_uiCheckBoxIsBuildLOD.TabIndex = 14;
			this.m_uiCheckBoxIsBuildLOD.Text = "IsBuildLOD";
			this.m_uiCheckBoxIsBuildLOD.UseVisualStyleBackColor = false;
			this.m_uiCheckBoxIsBuildLOD.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxIsBuildLOD_CheckedChanged);
			// 
			// m_textBoxCacheName
			// 
			this.m_textBoxCacheName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxCacheName.Location = new System.Drawing.Point(121, 20);
			this.m_textBoxCacheName.Name = "m_textBoxCacheName";
			this.m_textBoxCacheName.Size = new System.Drawing.Size(190, 21);
			this.m_textBoxCacheName.TabIndex = 1;
			// 
			// m_labelCacheName
			// 
			this.m_labelCacheName.AutoSize = true;
			this.m_labelCacheName.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCacheName.Location = new System.Drawing.Point(6, 23);
			this.m_labelCacheName.Name = "m_labelCacheName";
			this.m_labelCacheName.Size = new System.Drawing.Size(65, 12);
			this.m_labelCacheName.TabIndex = 0;
			this.m_labelCacheName.Text = "CacheName:";
			// 
			// m_textBoxOutputFolder
			// 
			this.m_textBoxOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxOutputFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_textBoxOutputFolder.Description = "";
			this.m_textBoxOutputFolder.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowserDialog;
			this.m_textBoxOutputFolder.Filter = "";
			this.m_textBoxOutputFolder.InitialDirectory = null;
			this.m_textBoxOutputFolder.Location = new System.Drawing.Point(121, 47);
			this.m_textBoxOutputFolder.MultiSelect = false;
			this.m_textBoxOutputFolder.Name = "m_textBoxOutputFolder";
			this.m_textBoxOutputFolder.Size = new System.Drawing.Size(190, 21);
			this.m_textBoxOutputFolder.TabIndex = 3;
			this.m_textBoxOutputFolder.Title = "";
			// 
			// m_labelOutputFolder
			// 
			this.m_labelOutputFolder.AutoSize = true;
			this.m_labelOutputFolder.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOutputFolder.Location = new System.Drawing.Point(6, 52);
			this.m_labelOutputFolder.Name = "m_labelOutputFolder";
			this.m_labelOutputFolder.Size = new System.Drawing.Size(83, 12);
			this.m_labelOutputFolder.TabIndex = 2;
			this.m_labelOutputFolder.Text = "OutputFolder:";
			// 
			// m_comboBoxEncodeType
			// 
			this.m_comboBoxEncodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxEncodeType.Enabled = false;
			this.m_comboBoxEncodeType.FormattingEnabled = true;
			this.m_comboBoxEncodeType.Items.AddRange(new object[] {
            "256",
            "128",
            "64"});
			this.m_comboBoxEncodeType.Location = new System.Drawing.Point(121, 100);
			this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
			this.m_comboBoxEncodeType.Size = new System.Drawing.Size(190, 20);
			this.m_comboBoxEncodeType.TabIndex = 7;
			this.m_comboBoxEncodeType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEncodeType_SelectedIndexChanged);
			// 
			// m_comboBoxStorageType
			// 
			this.m_comboBoxStorageType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxStorageType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxStorageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxStorageType.FormattingEnabled = true;
			this.m_comboBoxStorageType.Items.AddRange(new object[] {
            "256",
            "128",
            "64"});
			this.m_comboBoxStorageType.Location = new System.Drawing.Point(121, 74);
			this.m_comboBoxStorageType.Name = "m_comboBoxStorageType";
			this.m_comboBoxStorageType.Size = new System.Drawing.Size(190, 20);
			this.m_comboBoxStorageType.TabIndex = 5;
			this.m_comboBoxStorageType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStorageType_SelectedIndexChanged);
			// 
			// m_labelEncodeType
			// 
			this.m_labelEncodeType.AutoSize = true;
			this.m_labelEncodeType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelEncodeType.Location = new System.Drawing.Point(6, 103);
			this.m_labelEncodeType.Name = "m_labelEncodeType";
			this.m_labelEncodeType.Size = new System.Drawing.Size(83, 12);
			this.m_labelEncodeType.TabIndex = 6;
			this.m_labelEncodeType.Text = "CompressType:";
			// 
			// m_labelStorageType
			// 
			this.m_labelStorageType.AutoSize = true;
			this.m_labelStorageType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelStorageType.Location = new System.Drawing.Point(6, 77);
			this.m_labelStorageType.Name = "m_labelStorageType";
			this.m_labelStorageType.Size = new System.Drawing.Size(77, 12);
			this.m_labelStorageType.TabIndex = 4;
			this.m_labelStorageType.Text = "StorageType:";
			// 
			// m_comboBoxSampleSize
			// 
			this.m_comboBoxSampleSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSampleSize.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSampleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSampleSize.FormattingEnabled = true;
			this.m_comboBoxSampleSize.Items.AddRange(new object[] {
            "2048*2048",
            "1024*1024",
            "512*512",
            "256*256",
            "128*128",
            "64*64"});
			this.m_comboBoxSampleSize.Location = new System.Drawing.Point(121, 180);
			this.m_comboBoxSampleSize.Name = "m_comboBoxSampleSize";
			this.m_comboBoxSampleSize.Size = new System.Drawing.Size(190, 20);
			this.m_comboBoxSampleSize.TabIndex = 13;
			this.m_comboBoxSampleSize.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSampleSize_SelectedIndexChanged);
			// 
			// m_uiLabelSimplificationPercent
			// 
			this.m_uiLabelSimplificationPercent.AutoSize = true;
			this.m_uiLabelSimplificationPercent.BackColor = System.Drawing.Color.Transparent;
			this.m_uiLabelSimplificationPercent.Location = new System.Drawing.Point(6, 231);
			this.m_uiLabelSimplificationPercent.Name = "m_uiLabelSimplificationPercent";
			this.m_uiLabelSimplificationPercent.Size = new System.Drawing.Size(137, 12);
			this.m_uiLabelSimplificationPercent.TabIndex = 15;
			this.m_uiLabelSimplificationPercent.Text = "SimplificationPercent:";
			// 
			// m_labelPassword
			// 
			this.m_labelPassword.AutoSize = true;
			this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
			this.m_labelPassword.Location = new System.Drawing.Point(6, 129);
			this.m_labelPassword.Name = "m_labelPassword";
			this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
			this.m_labelPassword.TabIndex = 8;
			this.m_labelPassword.Text = "Password:";
			// 
			// m_labelSampleSize
			// 
			this.m_labelSampleSize.AutoSize = true;
			this.m_labelSampleSize.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSampleSize.Location = new System.Drawing.Point(6, 183);
			this.m_labelSampleSize.Name = "m_labelSampleSize";
			this.m_labelSampleSize.Size = new System.Drawing.Size(113, 12);
			this.m_labelSampleSize.TabIndex = 12;
			this.m_labelSampleSize.Text = "SampleSize(Pixel):";
			// 
			// m_textBoxPassword
			// 
			this.m_textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxPassword.Location = new System.Drawing.Point(121, 126);
			this.m_textBoxPassword.Name = "m_textBoxPassword";
			this.m_textBoxPassword.PasswordChar = '\u25CF';
			this.m_textBoxPassword.Size = new System.Drawing.Size(190, 21);
			this.m_textBoxPassword.TabIndex = 9;
			this.m_textBoxPassword.TextChanged += new System.EventHandler(this.m_textBoxPassword_TextChanged);
			// 
			// m_labelConfirm
			// 
			this.m_labelConfirm.AutoSize = true;
			this.m_labelConfirm.BackColor = System.Drawing.Color.Transparent;
			this.m_labelConfirm.Location = new System.Drawing.Point(6, 156);
			this.m_labelConfirm.Name = "m_labelConfirm";
			this.m_labelConfirm.Size = new System.Drawing.Size(53, 12);
			this.m_labelConfirm.TabIndex = 10;
			this.m_labelConfirm.Text = "Confirm:";
			// 
			// m_textBoxConfirm
			// 
			this.m_textBoxConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxConfirm.Location = new System.Drawing.Point(121, 153);
			this.m_textBoxConfirm.Name = "m_textBoxConfirm";
			this.m_textBoxConfirm.PasswordChar = '\u25CF';
			this.m_textBoxConfirm.Size = new System.Drawing.Size(190, 21);
			this.m_textBoxConfirm.TabIndex = 11;
			this.m_textBoxConfirm.TextChanged += new System.EventHandler(this.m_textBoxConfirm_TextChanged);
			// 
			// m_tabPageScene
			// 
			this.m_tabPageScene.Controls.Add(this.m_groupBoxSceneBase);
			this.m_tabPageScene.Controls.Add(this.m_groupBox_sceneProperty);
			this.m_tabPageScene.Location = new System.Drawing.Point(4, 27);
			this.m_tabPageScene.Name = "m_tabPageScene";
			this.m_tabPageScene.Size = new System.Drawing.Size(652, 293);
			this.m_tabPageScene.TabIndex = 3;
			this.m_tabPageScene.Text = "Scene";
			this.m_tabPageScene.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxSceneBase
			// 
			this.m_groupBoxSceneBase.Controls.Add(this.m_checkBoxIsBuildPreCache);
			this.m_groupBoxSceneBase.Controls.Add(this.m_comboBoxSceneCacheType);
			this.m_groupBoxSceneBase.Controls.Add(this.m_label_SceneOutputFolder);
			this.m_groupBoxSceneBase.Controls.Add(this.m_labelSceneName);
			this.m_groupBoxSceneBase.Controls.Add(this.m_labelCompressedTextureType);
			this.m_groupBoxSceneBase.Controls.Add(this.m_textBoxSceneName);
			this.m_groupBoxSceneBase.Controls.Add(this.m_textBoxWithButton_SceneOutputFolder);
			this.m_groupBoxSceneBase.Location = new System.Drawing.Point(6, 6);
			this.m_groupBoxSceneBase.Name = "m_groupBoxSceneBase";
			this.m_groupBoxSceneBase.Size = new System.Drawing.Size(317, 135);
			this.m_groupBoxSceneBase.TabIndex = 0;
			this.m_groupBoxSceneBase.TabStop = false;
			this.m_groupBoxSceneBase.Text = "groupBox1";
			// 
			// m_checkBoxIsBuildPreCache
			// 
			this.m_checkBoxIsBuildPreCache.AutoSize = true;
			this.m_checkBoxIsBuildPreCache.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxIsBuildPreCache.Location = new System.Drawing.Point(8, 100);
			this.m_checkBoxIsBuildPreCache.Name = "m_checkBoxIsBuildPreCache";
			this.m_checkBoxIsBuildPreCache.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxIsBuildPreCache.TabIndex = 6;
			this.m_checkBoxIsBuildPreCache.Text = "IsBuildPreCache";
			this.m_checkBoxIsBuildPreCache.UseVisualStyleBackColor = true;
			this.m_checkBoxIsBuildPreCache.CheckStateChanged += new System.EventHandler(this.m_checkBoxIsBuildPreCache_CheckStateChanged);
			// 
			// m_comboBoxSceneCacheType
			// 
			this.m_comboBoxSceneCacheType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSceneCacheType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSceneCacheType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSceneCacheType.FormattingEnabled = true;
			this.m_comboBoxSceneCacheType.Location = new System.Drawing.Point(127, 20);
			this.m_comboBoxSceneCacheType.Name = "m_comboBoxSceneCacheType";
			this.m_comboBoxSceneCacheType.Size = new System.Drawing.Size(184, 20);
			this.m_comboBoxSceneCacheType.TabIndex = 1;
			this.m_comboBoxSceneCacheType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSceneCacheType_SelectedIndexChanged);
			// 
			// m_label_SceneOutputFolder
			// 
			this.m_label_SceneOutputFolder.AutoSize = true;
			this.m_label_SceneOutputFolder.BackColor = System.Drawing.Color.Transparent;
			this.m_label_SceneOutputFolder.Location = new System.Drawing.Point(6, 74);
			this.m_label_SceneOutputFolder.Name = "m_label_SceneOutputFolder";
			this.m_label_SceneOutputFolder.Size = new System.Drawing.Size(83, 12);
			this.m_label_SceneOutputFolder.TabIndex = 4;
			this.m_label_SceneOutputFolder.Text = "OutputFolder:";
			// 
			// m_labelSceneName
			// 
			this.m_labelSceneName.AutoSize = true;
			this.m_labelSceneName.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSceneName.Location = new System.Drawing.Point(6, 49);
			this.m_labelSceneName.Name = "m_labelSceneName";
			this.m_labelSceneName.Size = new System.Drawing.Size(65, 12);
			this.m_labelSceneName.TabIndex = 2;
			this.m_labelSceneName.Text = "SceneName:";
			// 
			// m_labelCompressedTextureType
			// 
			this.m_labelCompressedTextureType.AutoSize = true;
			this.m_labelCompressedTextureType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCompressedTextureType.Location = new System.Drawing.Point(6, 23);
			this.m_labelCompressedTextureType.Name = "m_labelCompressedTextureType";
			this.m_labelCompressedTextureType.Size = new System.Drawing.Size(35, 12);
			this.m_labelCompressedTextureType.TabIndex = 0;
			this.m_labelCompressedTextureType.Text = "Type:";
			// 
			// m_textBoxSceneName
			// 
			this.m_textBoxSceneName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxSceneName.Enabled = false;
			this.m_textBoxSceneName.Location = new System.Drawing.Point(127, 46);
			this.m_textBoxSceneName.Name = "m_textBoxSceneName";
			this.m_textBoxSceneName.Size = new System.Drawing.Size(184, 21);
			this.m_textBoxSceneName.TabIndex = 3;
			this.m_textBoxSceneName.TextChanged += new System.EventHandler(this.m_textBoxSceneName_TextChanged);
			this.m_textBoxSceneName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBoxSceneName_KeyPress);
			this.m_textBoxSceneName.Validated += new System.EventHandler(this.m_textBoxSceneName_Validated);
			// 
			// m_textBoxWithButton_SceneOutputFolder
			// 
			this.m_textBoxWithButton_SceneOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxWithButton_SceneOutputFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_textBoxWithButton_SceneOutputFolder.Description = "";
			this.m_textBoxWithButton_SceneOutputFolder.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowserDialog;
			this.m_textBoxWithButton_SceneOutputFolder.Filter = "";
			this.m_textBoxWithButton_SceneOutputFolder.InitialDirectory = null;
			this.m_textBoxWithButton_SceneOutputFolder.Location = new System.Drawing.Point(127, 73);
			this.m_textBoxWithButton_SceneOutputFolder.MultiSelect = false;
			this.m_textBoxWithButton_SceneOutputFolder.Name = "m_textBoxWithButton_SceneOutputFolder";
			this.m_textBoxWithButton_SceneOutputFolder.Size = new System.Drawing.Size(184, 21);
			this.m_textBoxWithButton_SceneOutputFolder.TabIndex = 5;
			this.m_textBoxWithButton_SceneOutputFolder.Title = "";
			this.m_textBoxWithButton_SceneOutputFolder.TextChanged += new System.EventHandler(this.m_textBoxWithButton_SceneOutputFolder_TextChanged);
			// 
			// m_groupBox_sceneProperty
			// 
			this.m_groupBox_sceneProperty.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBox_sceneProperty.Controls.Add(this.m_comboBox_SceneSampleSize);
			this.m_groupBox_sceneProperty.Controls.Add(this.m_label_SceneSampleSize);
			this.m_groupBox_sceneProperty.Controls.Add(this.m_label_SceneStorageType);
			this.m_groupBox_sceneProperty.Controls.Add(this.m_textBox_SceneConfirm);
			this.m_groupBox_sceneProperty.Controls.Add(this.m_label_SceneConfirm);
			this.m_groupBox_sceneProperty.Controls.Add(this.m_comboBox_SceneStorageType);
			this.m_groupBox_sceneProperty.Controls.Add(this.m_label_ScenePassword);
			this.m_groupBox_sceneProperty.Controls.Add(this.m_textBox_ScenePassword);
			this.m_groupBox_sceneProperty.Location = new System.Drawing.Point(329, 6);
			this.m_groupBox_sceneProperty.Name = "m_groupBox_sceneProperty";
			this.m_groupBox_sceneProperty.Size = new System.Drawing.Size(317, 135);
			this.m_groupBox_sceneProperty.TabIndex = 1;
			this.m_groupBox_sceneProperty.TabStop = false;
			this.m_groupBox_sceneProperty.Text = "sceneProperty";
			// 
			// m_comboBox_SceneSampleSize
			// 
			this.m_comboBox_SceneSampleSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBox_SceneSampleSize.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBox_SceneSampleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_SceneSampleSize.FormattingEnabled = true;
			this.m_comboBox_SceneSampleSize.Items.AddRange(new object[] {
            "2048*2048",
            "1024*1024",
            "512*512",
            "256*256",
            "128*128",
            "64*64",
            "32*32",
            "16*16"});
			this.m_comboBox_SceneSampleSize.Location = new System.Drawing.Point(127, 49);
			this.m_comboBox_SceneSampleSize.Name = "m_comboBox_SceneSampleSize";
			this.m_comboBox_SceneSampleSize.Size = new System.Drawing.Size(184, 20);
			this.m_comboBox_SceneSampleSize.TabIndex = 3;
			this.m_comboBox_SceneSampleSize.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_SceneSampleSize_SelectedIndexChanged);
			// 
			// m_label_SceneSampleSize
			// 
			this.m_label_SceneSampleSize.AutoSize = true;
			this.m_label_SceneSampleSize.BackColor = System.Drawing.Color.Transparent;
			this.m_label_SceneSampleSize.Location = new System.Drawing.Point(6, 52);
			this.m_label_SceneSampleSize.Name = "m_label_SceneSampleSize";
			this.m_label_SceneSampleSize.Size = new System.Drawing.Size(113, 12);
			this.m_label_SceneSampleSize.TabIndex = 2;
			this.m_label_SceneSampleSize.Text = "SampleSize(Pixel):";
			// 
			// m_label_SceneStorageType
			// 
			this.m_label_SceneStorageType.AutoSize = true;
			this.m_label_SceneStorageType.BackColor = System.Drawing.Color.Transparent;
			this.m_label_SceneStorageType.Location = new System.Drawing.Point(6, 23);
			this.m_label_SceneStorageType.Name = "m_label_SceneStorageType";
			this.m_label_SceneStorageType.Size = new System.Drawing.Size(77, 12);
			this.m_label_SceneStorageType.TabIndex = 0;
			this.m_label_SceneStorageType.Text = "StorageType:";
			// 
			// m_textBox_SceneConfirm
			// 
			this.m_textBox_SceneConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBox_SceneConfirm.Location = new System.Drawing.Point(127, 102);
			this.m_textBox_SceneConfirm.Name = "m_textBox_SceneConfirm";
			this.m_textBox_SceneConfirm.PasswordChar = '\u25CF';
			this.m_textBox_SceneConfirm.Size = new System.Drawing.Size(184, 21);
			this.m_textBox_SceneConfirm.TabIndex = 7;
			this.m_textBox_SceneConfirm.TextChanged += new System.EventHandler(this.m_textBox_SceneConfirm_TextChanged);
			// 
			// m_label_SceneConfirm
			// 
			this.m_label_SceneConfirm.AutoSize = true;
			this.m_label_SceneConfirm.BackColor = System.Drawing.Color.Transparent;
			this.m_label_SceneConfirm.Location = new System.Drawing.Point(6, 105);
			this.m_label_SceneConfirm.Name = "m_label_SceneConfirm";
			this.m_label_SceneConfirm.Size = new System.Drawing.Size(53, 12);
			this.m_label_SceneConfirm.TabIndex = 6;
			this.m_label_SceneConfirm.Text = "Confirm:";
			// 
			// m_comboBox_SceneStorageType
			// 
			this.m_comboBox_SceneStorageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBox_SceneStorageType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBox_SceneStorageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_SceneStorageType.FormattingEnabled = true;
			this.m_comboBox_SceneStorageType.Items.AddRange(new object[] {
            "256",
            "128",
            "64"});
			this.m_comboBox_SceneStorageType.Location = new System.Drawing.Point(127, 20);
			this.m_comboBox_SceneStorageType.Name = "m_comboBox_SceneStorageType";
			this.m_comboBox_SceneStorageType.Size = new System.Drawing.Size(184, 20);
			this.m_comboBox_SceneStorageType.TabIndex = 1;
			this.m_comboBox_SceneStorageType.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_SceneStorageType_SelectedIndexChanged);
			// 
			// m_label_ScenePassword
			// 
			this.m_label_ScenePassword.AutoSize = true;
			this.m_label_ScenePassword.BackColor = System.Drawing.Color.Transparent;
			this.m_label_ScenePassword.Location = new System.Drawing.Point(6, 78);
			this.m_label_ScenePassword.Name = "m_label_ScenePassword";
			this.m_label_ScenePassword.Size = new System.Drawing.Size(59, 12);
			this.m_label_ScenePassword.TabIndex = 4;
			this.m_label_ScenePassword.Text = "Password:";
			// 
			// m_textBox_ScenePassword
			// 
			this.m_textBox_ScenePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBox_ScenePassword.Location = new System.Drawing.Point(127, 75);
			this.m_textBox_ScenePassword.Name = "m_textBox_ScenePassword";
			this.m_textBox_ScenePassword.PasswordChar = '\u25CF';
			this.m_textBox_ScenePassword.Size = new System.Drawing.Size(184, 21);
			this.m_textBox_ScenePassword.TabIndex = 5;
			this.m_textBox_ScenePassword.TextChanged += new System.EventHandler(this.m_textBox_ScenePassword_TextChanged);
			// 
			// m_labelImageCompress
			// 
			this.m_labelImageCompress.AutoSize = true;
			this.m_labelImageCompress.BackColor = System.Drawing.Color.Transparent;
			this.m_labelImageCompress.Location = new System.Drawing.Point(10, 44);
			this.m_labelImageCompress.Name = "m_labelImageCompress";
			this.m_labelImageCompress.Size = new System.Drawing.Size(89, 12);
			this.m_labelImageCompress.TabIndex = 7;
			this.m_labelImageCompress.Text = "ImageCompress:";
			// 
			// m_labelImageType
			// 
			this.m_labelImageType.AutoSize = true;
			this.m_labelImageType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelImageType.Location = new System.Drawing.Point(10, 17);
			this.m_labelImageType.Name = "m_labelImageType";
			this.m_labelImageType.Size = new System.Drawing.Size(65, 12);
			this.m_labelImageType.TabIndex = 5;
			this.m_labelImageType.Text = "ImageType:";
			// 
			// m_errorProviderTileInfo
			// 
			this.m_errorProviderTileInfo.ContainerControl = this;
			// 
			// m_checkBoxDisplayProgressForm
			// 
			this.m_checkBoxDisplayProgressForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_checkBoxDisplayProgressForm.AutoSize = true;
			this.m_checkBoxDisplayProgressForm.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxDisplayProgressForm.Checked = true;
			this.m_checkBoxDisplayProgressForm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxDisplayProgressForm.Location = new System.Drawing.Point(204, 531);
			this.m_checkBoxDisplayProgressForm.Name = "m_checkBoxDisplayProgressForm";
			this.m_checkBoxDisplayProgressForm.Size = new System.Drawing.Size(138, 16);
			this.m_checkBoxDisplayProgressForm.TabIndex = 0;
			this.m_checkBoxDisplayProgressForm.Text = "DisplayProgressForm";
			this.m_checkBoxDisplayProgressForm.UseVisualStyleBackColor = true;
			// 
			// FormAllCacheBuilder
			// 
			this.AcceptButton = this.m_buttonBuild;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(680, 559);
			this.Controls.Add(this.m_tabControl);
			this.Controls.Add(this.m_buttonBuild);
			this.Controls.Add(this.m_toolStrip);
			this.Controls.Add(this.m_checkBoxDisplayProgressForm);
			this.Controls.Add(this.m_checkBoxAutoCloseDialog);
			this.Controls.Add(this.m_dataGridViewDataset);
			this.Controls.Add(this.m_buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAllCacheBuilder";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormAllCacheBuilder";
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
			this.m_groupBoxClipRegion.ResumeLayout(false);
			this.m_groupBoxClipRegion.PerformLayout();
			this.m_tabControl.ResumeLayout(false);
			this.m_tabPageDefault.ResumeLayout(false);
			this.m_groupBoxImageTerrian.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewScalesInfo)).EndInit();
			this.m_groupBoxVector.ResumeLayout(false);
			this.m_groupBoxVector.PerformLayout();
			this.m_groupBox_property.ResumeLayout(false);
			this.m_groupBox_property.PerformLayout();
			this.m_tabPageScene.ResumeLayout(false);
			this.m_groupBoxSceneBase.ResumeLayout(false);
			this.m_groupBoxSceneBase.PerformLayout();
			this.m_groupBox_sceneProperty.ResumeLayout(false);
			this.m_groupBox_sceneProperty.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProviderTileInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
