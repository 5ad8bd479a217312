/*
 * Builds the map cache dialog: a scale grid with its toolbar, three settings tabs, and Build and
 * Cancel buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using System.Collections.Generic;
using SuperMap.UI;
using System.Drawing;
using SuperMap.Realspace;
using SuperMap.Data.TileStorage;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	public partial class FormMapCacheBuilder : UIForm
	{
		/// <summary>
		/// Container layouts stay suspended until every child is added, then resume at the end so
		/// each lays out once.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMapCacheBuilder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_toolStripScalesInfo = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripDropDownButtonAddscale = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuItemaddScale = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemaddDefaultScale = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripButtonDefaultScale = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAddScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAllScale = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInvertScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemoveScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripSplitButtonImport = new System.Windows.Forms.ToolStripSplitButton();
            this.m_importConfiurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_importXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSplitButtonExport = new System.Windows.Forms.ToolStripSplitButton();
            this.m_exportConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_exportXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_groupBoxClipRegion = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonClipEntireMap = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxClipRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxClipLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxClipBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxClipTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelClipTop = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonClipCurrentWindow = new SuperMap.Desktop.UI.UIButton();
            this.m_labelClipBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_labelClipLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_labelClipRight = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonClipGeometryBounds = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxImageSize = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelImageSize = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonBuild = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxIsTransparent = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxStorageType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelStorageType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxCacheVersion = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelCacheVersion = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTileFormat = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelImageType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelImageCompress = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_groupBoxProperties = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxFillMargin = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxIndexBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxIndexRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxIndexLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxIndexBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxIndexTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonIndexCurrentWindow = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonIndexEntireMap = new SuperMap.Desktop.UI.UIButton();
            this.m_labelIndexTop = new SuperMap.Desktop.UI.UILabel();
            this.m_labelIndexBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonIndexSelectObject = new SuperMap.Desktop.UI.UIButton();
            this.m_labelIndexLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_labelIndexRight = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOutputInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxPassword = new System.Windows.Forms.TextBox();
            this.m_labelPassword = new System.Windows.Forms.Label();
            this.m_textBoxUser = new System.Windows.Forms.TextBox();
            this.m_labelUser = new System.Windows.Forms.Label();
            this.m_textBoxDatabase = new System.Windows.Forms.TextBox();
            this.m_labelDatabase = new System.Windows.Forms.Label();
            this.m_labelServer = new System.Windows.Forms.Label();
            this.m_buttonPassword = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxFilterSelectedLyr = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxServer = new System.Windows.Forms.TextBox();
            this.m_label_SettingPassword = new SuperMap.Desktop.UI.UILabel();
            this.tabControl1 = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageBasic = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_groupBoxPathSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxCacheName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelCacheName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxOutputFolder = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_labelOutputFolder = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxFormatSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxKeepOn = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxIsUpdate = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiLabelConfigPath = new SuperMap.Desktop.UI.UILabel();
            this.m_labelConfigFile = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTileType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelTileType = new SuperMap.Desktop.UI.UILabel();
            this.m_tabPageBounds = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_tabPageOtherSetting = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_dataGridViewScalesInfo = new System.Windows.Forms.DataGridView();
            this.m_ColumnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnLevels = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_ColumnScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_checkBoxDisplayProgressForm = new SuperMap.Desktop.UI.UICheckBox();
            this.m_toolStripScalesInfo.SuspendLayout();
            this.m_groupBoxClipRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDown)).BeginInit();
            this.m_groupBoxProperties.SuspendLayout();
            this.m_groupBoxIndexBounds.SuspendLayout();
            this.m_groupBoxOutputInfo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.m_tabPageBasic.SuspendLayout();
            this.m_groupBoxPathSettings.SuspendLayout();
            this.m_groupBoxFormatSettings.SuspendLayout();
            this.m_tabPageBounds.SuspendLayout();
            this.m_tabPageOtherSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewScalesInfo)).BeginInit();
            this.SuspendLayout();
            // m_toolStripScalesInfo
            this.m_toolStripScalesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStripScalesInfo.AutoSize = false;
            this.m_toolStripScalesInfo.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStripScalesInfo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripScalesInfo.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripScalesInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.m_toolStripDropDownButtonAddscale,
                    this.m_toolStripButtonDefaultScale,
                    this.m_toolStripButtonAddScale,
                    this.toolStripSeparator2,
                    this.m_toolStripButtonSelectAllScale,
                    this.m_toolStripButtonSelectInvertScale,
                    this.toolStripSeparator1,
                    this.m_toolStripButtonRemoveScale,
                    this.toolStripSeparator3,
                    this.m_toolStripSplitButtonImport,
                    this.m_toolStripSplitButtonExport});
            this.m_toolStripScalesInfo.Location = new System.Drawing.Point(9, 9);
            this.m_toolStripScalesInfo.Name = "m_toolStripScalesInfo";
            this.m_toolStripScalesInfo.Size = new System.Drawing.Size(318, 31);
            this.m_toolStripScalesInfo.TabIndex = 0;
            this.m_toolStripScalesInfo.Text = "toolStrip2";
            // m_toolStripDropDownButtonAddscale
            this.m_toolStripDropDownButtonAddscale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripDropDownButtonAddscale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.m_toolStripMenuItemaddScale,
                    this.m_toolStripMenuItemaddDefaultScale});
            this.m_toolStripDropDownButtonAddscale.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButtonAddscale.Image")));
            this.m_toolStripDropDownButtonAddscale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButtonAddscale.Name = "m_toolStripDropDownButtonAddscale";
            this.m_toolStripDropDownButtonAddscale.Size = new System.Drawing.Size(40, 28);
            this.m_toolStripDropDownButtonAddscale.Text = "toolStripDropDownButton1";
            this.m_toolStripDropDownButtonAddscale.ButtonClick += new System.EventHandler(this.m_toolStripDropDownButtonAddscale_ButtonClick);
            // m_toolStripMenuItemaddScale
            this.m_toolStripMenuItemaddScale.Name = "m_toolStripMenuItemaddScale";
            this.m_toolStripMenuItemaddScale.Size = new System.Drawing.Size(171, 22);
            this.m_toolStripMenuItemaddScale.Text = "AddScale";
            this.m_toolStripMenuItemaddScale.Click += new System.EventHandler(this.m_toolStripMenuItemaddScale_Click);
            // m_toolStripMenuItemaddDefaultScale
            this.m_toolStripMenuItemaddDefaultScale.Name = "m_toolStripMenuItemaddDefaultScale";
            this.m_toolStripMenuItemaddDefaultScale.Size = new System.Drawing.Size(171, 22);
            this.m_toolStripMenuItemaddDefaultScale.Text = "AddDefaultScale";
            this.m_toolStripMenuItemaddDefaultScale.Click += new System.EventHandler(this.m_toolStripMenuItemaddDefaultScale_Click);
            // m_toolStripButtonDefaultScale
            this.m_toolStripButtonDefaultScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDefaultScale.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDefaultScale.Image")));
            this.m_toolStripButtonDefaultScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDefaultScale.Name = "m_toolStripButtonDefaultScale";
            this.m_toolStripButtonDefaultScale.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDefaultScale.Text = "Default";
            this.m_toolStripButtonDefaultScale.Visible = false;
            this.m_toolStripButtonDefaultScale.Click += new System.EventHandler(this.m_toolStripButtonDefaultScale_Click);
            // m_toolStripButtonAddScale
            this.m_toolStripButtonAddScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddScale.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddScale.Image")));
            this.m_toolStripButtonAddScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddScale.Name = "m_toolStripButtonAddScale";
            this.m_toolStripButtonAddScale.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddScale.Text = "Add";
            this.m_toolStripButtonAddScale.Visible = false;
            this.m_toolStripButtonAddScale.Click += new System.EventHandler(this.m_toolStripButtonAddScale_Click);
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // m_toolStripButtonSelectAllScale
            this.m_toolStripButtonSelectAllScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAllScale.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAllScale.Image")));
            this.m_toolStripButtonSelectAllScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAllScale.Name = "m_toolStripButtonSelectAllScale";
            this.m_toolStripButtonSelectAllScale.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAllScale.Text = "SelectAll";
            this.m_toolStripButtonSelectAllScale.Click += new System.EventHandler(this.m_toolStripButtonSelectAllScale_Click);
            // m_toolStripButtonSelectInvertScale
            this.m_toolStripButtonSelectInvertScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInvertScale.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvertScale.Image")));
            this.m_toolStripButtonSelectInvertScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInvertScale.Name = "m_toolStripButtonSelectInvertScale";
            this.m_toolStripButtonSelectInvertScale.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInvertScale.Text = "SelectInvert";
            this.m_toolStripButtonSelectInvertScale.Click += new System.EventHandler(this.m_toolStripButtonSelectInvertScale_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // m_toolStripButtonRemoveScale
            this.m_toolStripButtonRemoveScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemoveScale.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemoveScale.Image")));
            this.m_toolStripButtonRemoveScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemoveScale.Name = "m_toolStripButtonRemoveScale";
            this.m_toolStripButtonRemoveScale.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemoveScale.Text = "Remove";
            this.m_toolStripButtonRemoveScale.Click += new System.EventHandler(this.m_toolStripButtonRemoveScale_Click);
            // toolStripSeparator3
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // m_toolStripSplitButtonImport
            this.m_toolStripSplitButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.m_importConfiurationToolStripMenuItem,
                    this.m_importXMLToolStripMenuItem});
            this.m_toolStripSplitButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripSplitButtonImport.Image")));
            this.m_toolStripSplitButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonImport.Name = "m_toolStripSplitButtonImport";
            this.m_toolStripSplitButtonImport.Size = new System.Drawing.Size(40, 28);
            this.m_toolStripSplitButtonImport.Text = "toolStripSplitButton1";
            this.m_toolStripSplitButtonImport.ButtonClick += new System.EventHandler(this.m_toolStripSplitButtonImport_ButtonClick);
            // m_importConfiurationToolStripMenuItem
            this.m_importConfiurationToolStripMenuItem.Name = "m_importConfiurationToolStripMenuItem";
            this.m_importConfiurationToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.m_importConfiurationToolStripMenuItem.Text = "ImportConfiuration";
            this.m_importConfiurationToolStripMenuItem.Click += new System.EventHandler(this.m_importConfiurationToolStripMenuItem_Click);
            // m_importXMLToolStripMenuItem
            this.m_importXMLToolStripMenuItem.Name = "m_importXMLToolStripMenuItem";
            this.m_importXMLToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.m_importXMLToolStripMenuItem.Text = "ImportXML";
            this.m_importXMLToolStripMenuItem.Click += new System.EventHandler(this.m_importXMLToolStripMenuItem_Click);
            // m_toolStripSplitButtonExport
            this.m_toolStripSplitButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.m_exportConfigurationToolStripMenuItem,
                    this.m_exportXMLToolStripMenuItem});
            this.m_toolStripSplitButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripSplitButtonExport.Image")));
            this.m_toolStripSplitButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonExport.Name = "m_toolStripSplitButtonExport";
            this.m_toolStripSplitButtonExport.Size = new System.Drawing.Size(40, 28);
            this.m_toolStripSplitButtonExport.Text = "toolStripSplitButton1";
            this.m_toolStripSplitButtonExport.ButtonClick += new System.EventHandler(this.m_toolStripSplitButtonExport_ButtonClick);
            // m_exportConfigurationToolStripMenuItem
            this.m_exportConfigurationToolStripMenuItem.Name = "m_exportConfigurationToolStripMenuItem";
            this.m_exportConfigurationToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.m_exportConfigurationToolStripMenuItem.Text = "ExportConfiguration";
            this.m_exportConfigurationToolStripMenuItem.Click += new System.EventHandler(this.m_exportConfigurationToolStripMenuItem_Click);
            // m_exportXMLToolStripMenuItem
            this.m_exportXMLToolStripMenuItem.Name = "m_exportXMLToolStripMenuItem";
            this.m_exportXMLToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.m_exportXMLToolStripMenuItem.Text = "ExportXML";
            this.m_exportXMLToolStripMenuItem.Click += new System.EventHandler(this.m_exportXMLToolStripMenuItem_Click);
            // m_groupBoxClipRegion
            this.m_groupBoxClipRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxClipRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxClipRegion.Controls.Add(this.m_buttonClipEntireMap);
            this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxClipRight);
            this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxClipLeft);
            this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxClipBottom);
            this.m_groupBoxClipRegion.Controls.Add(this.m_textBoxClipTop);
            this.m_groupBoxClipRegion.Controls.Add(this.m_labelClipTop);
            this.m_groupBoxClipRegion.Controls.Add(this.m_buttonClipCurrentWindow);
            this.m_groupBoxClipRegion.Controls.Add(this.m_labelClipBottom);
            this.m_groupBoxClipRegion.Controls.Add(this.m_labelClipLeft);
            this.m_groupBoxClipRegion.Controls.Add(this.m_labelClipRight);
            this.m_groupBoxClipRegion.Controls.Add(this.m_buttonClipGeometryBounds);
            this.m_groupBoxClipRegion.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxClipRegion.Name = "m_groupBoxClipRegion";
            this.m_groupBoxClipRegion.Size = new System.Drawing.Size(301, 132);
            this.m_groupBoxClipRegion.TabIndex = 1;
            this.m_groupBoxClipRegion.TabStop = false;
            this.m_groupBoxClipRegion.Text = "ClipRegion";
            // m_buttonClipEntireMap
            this.m_buttonClipEntireMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClipEntireMap.Location = new System.Drawing.Point(221, 18);
            this.m_buttonClipEntireMap.Name = "m_buttonClipEntireMap";
            this.m_buttonClipEntireMap.Size = new System.Drawing.Size(74, 23);
            this.m_buttonClipEntireMap.TabIndex = 10;
            this.m_buttonClipEntireMap.Text = "EntireMap";
            this.m_buttonClipEntireMap.UseVisualStyleBackColor = true;
            this.m_buttonClipEntireMap.Click += new System.EventHandler(this.m_buttonClipEntireMap_Click);
            // m_textBoxClipRight
            this.m_textBoxClipRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxClipRight.DecimalDigits = 15;
            this.m_textBoxClipRight.DefaultText = "0.";
            this.m_textBoxClipRight.Location = new System.Drawing.Point(65, 74);
            this.m_textBoxClipRight.Name = "m_textBoxClipRight";
            this.m_textBoxClipRight.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxClipRight.TabIndex = 8;
            this.m_textBoxClipRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxClipRight.Value = 0;
            this.m_textBoxClipRight.TextChanged += new System.EventHandler(this.m_textBoxClipRight_TextChanged);
            // m_textBoxClipLeft
            this.m_textBoxClipLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxClipLeft.DecimalDigits = 15;
            this.m_textBoxClipLeft.DefaultText = "0.";
            this.m_textBoxClipLeft.Location = new System.Drawing.Point(65, 20);
            this.m_textBoxClipLeft.Name = "m_textBoxClipLeft";
            this.m_textBoxClipLeft.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxClipLeft.TabIndex = 6;
            this.m_textBoxClipLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxClipLeft.Value = 0;
            this.m_textBoxClipLeft.TextChanged += new System.EventHandler(this.m_textBoxClipLeft_TextChanged);
            // m_textBoxClipBottom
            this.m_textBoxClipBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxClipBottom.DecimalDigits = 15;
            this.m_textBoxClipBottom.DefaultText = "0.";
            this.m_textBoxClipBottom.Location = new System.Drawing.Point(65, 101);
            this.m_textBoxClipBottom.Name = "m_textBoxClipBottom";
            this.m_textBoxClipBottom.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxClipBottom.TabIndex = 9;
            this.m_textBoxClipBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxClipBottom.Value = 0;
            this.m_textBoxClipBottom.TextChanged += new System.EventHandler(this.m_textBoxClipBottom_TextChanged);
            // m_textBoxClipTop
            this.m_textBoxClipTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxClipTop.DecimalDigits = 15;
            this.m_textBoxClipTop.DefaultText = "0.";
            this.m_textBoxClipTop.Location = new System.Drawing.Point(65, 47);
            this.m_textBoxClipTop.Name = "m_textBoxClipTop";
            this.m_textBoxClipTop.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxClipTop.TabIndex = 7;
            this.m_textBoxClipTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxClipTop.Value = 0;
            this.m_textBoxClipTop.TextChanged += new System.EventHandler(this.m_textBoxClipTop_TextChanged);
            // m_labelClipTop
            this.m_labelClipTop.AutoSize = true;
            this.m_labelClipTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipTop.Location = new System.Drawing.Point(9, 50);
            this.m_labelClipTop.Name = "m_labelClipTop";
            this.m_labelClipTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelClipTop.TabIndex = 3;
            this.m_labelClipTop.Text = "Top:";
            // m_buttonClipCurrentWindow
            this.m_buttonClipCurrentWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClipCurrentWindow.Location = new System.Drawing.Point(221, 45);
            this.m_buttonClipCurrentWindow.Name = "m_buttonClipCurrentWindow";
            this.m_buttonClipCurrentWindow.Size = new System.Drawing.Size(74, 23);
            this.m_buttonClipCurrentWindow.TabIndex = 11;
            this.m_buttonClipCurrentWindow.Text = "CurrentWindow";
            this.m_buttonClipCurrentWindow.UseVisualStyleBackColor = true;
            this.m_buttonClipCurrentWindow.Click += new System.EventHandler(this.m_buttonClipCurrentWindow_Click);
            // m_labelClipBottom
            this.m_labelClipBottom.AutoSize = true;
            this.m_labelClipBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipBottom.Location = new System.Drawing.Point(9, 104);
            this.m_labelClipBottom.Name = "m_labelClipBottom";
            this.m_labelClipBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelClipBottom.TabIndex = 9;
            this.m_labelClipBottom.Text = "Bottom:";
            // m_labelClipLeft
            this.m_labelClipLeft.AutoSize = true;
            this.m_labelClipLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipLeft.Location = new System.Drawing.Point(9, 23);
            this.m_labelClipLeft.Name = "m_labelClipLeft";
            this.m_labelClipLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelClipLeft.TabIndex = 0;
            this.m_labelClipLeft.Text = "Left:";
            // m_labelClipRight
            this.m_labelClipRight.AutoSize = true;
            this.m_labelClipRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipRight.Location = new System.Drawing.Point(9, 77);
            this.m_labelClipRight.Name = "m_labelClipRight";
            this.m_labelClipRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelClipRight.TabIndex = 6;
            this.m_labelClipRight.Text = "Right:";
            // m_buttonClipGeometryBounds
            this.m_buttonClipGeometryBounds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClipGeometryBounds.Location = new System.Drawing.Point(221, 72);
            this.m_buttonClipGeometryBounds.Name = "m_buttonClipGeometryBounds";
            this.m_buttonClipGeometryBounds.Size = new System.Drawing.Size(74, 23);
            this.m_buttonClipGeometryBounds.TabIndex = 13;
            this.m_buttonClipGeometryBounds.Text = "SelectObject";
            this.m_buttonClipGeometryBounds.UseVisualStyleBackColor = true;
            this.m_buttonClipGeometryBounds.Click += new System.EventHandler(this.m_buttonClipGeometryBounds_Click);
            // m_comboBoxImageSize
            this.m_comboBoxImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxImageSize.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxImageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxImageSize.FormattingEnabled = true;
            this.m_comboBoxImageSize.Location = new System.Drawing.Point(114, 44);
            this.m_comboBoxImageSize.Name = "m_comboBoxImageSize";
            this.m_comboBoxImageSize.Size = new System.Drawing.Size(194, 20);
            this.m_comboBoxImageSize.TabIndex = 3;
            this.m_comboBoxImageSize.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxImageSize_SelectedIndexChanged);
            // m_labelImageSize
            this.m_labelImageSize.AutoSize = true;
            this.m_labelImageSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelImageSize.Location = new System.Drawing.Point(11, 47);
            this.m_labelImageSize.Name = "m_labelImageSize";
            this.m_labelImageSize.Size = new System.Drawing.Size(107, 12);
            this.m_labelImageSize.TabIndex = 2;
            this.m_labelImageSize.Text = "ImageSize(Pixel):";
            // m_checkBoxAutoCloseDialog
            this.m_checkBoxAutoCloseDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialog.Checked = true;
            this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 391);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 1;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // m_buttonCancel
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(593, 387);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // m_buttonBuild
            this.m_buttonBuild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBuild.Location = new System.Drawing.Point(512, 387);
            this.m_buttonBuild.Name = "m_buttonBuild";
            this.m_buttonBuild.Size = new System.Drawing.Size(75, 23);
            this.m_buttonBuild.TabIndex = 2;
            this.m_buttonBuild.Text = "Build";
            this.m_buttonBuild.UseVisualStyleBackColor = true;
            this.m_buttonBuild.Click += new System.EventHandler(this.m_buttonBuild_Click);
            // m_checkBoxIsTransparent
            this.m_checkBoxIsTransparent.AutoSize = true;
            this.m_checkBoxIsTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsTransparent.Location = new System.Drawing.Point(13, 97);
            this.m_checkBoxIsTransparent.Name = "m_checkBoxIsTransparent";
            this.m_checkBoxIsTransparent.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxIsTransparent.TabIndex = 6;
            this.m_checkBoxIsTransparent.Text = "IsTransparent";
            this.m_checkBoxIsTransparent.UseVisualStyleBackColor = true;
            this.m_checkBoxIsTransparent.CheckedChanged += new System.EventHandler(this.m_checkBoxIsTransparent_CheckedChanged);
            // m_comboBoxStorageType
            this.m_comboBoxStorageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStorageType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStorageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStorageType.FormattingEnabled = true;
            this.m_comboBoxStorageType.Items.AddRange(new object[] {
                    "Compress",
                    "Original"});
            this.m_comboBoxStorageType.Location = new System.Drawing.Point(114, 18);
            this.m_comboBoxStorageType.Name = "m_comboBoxStorageType";
            this.m_comboBoxStorageType.Size = new System.Drawing.Size(194, 20);
            this.m_comboBoxStorageType.TabIndex = 1;
            this.m_comboBoxStorageType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStorageType_SelectedIndexChanged);
            // m_labelStorageType
            this.m_labelStorageType.AutoSize = true;
            this.m_labelStorageType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStorageType.Location = new System.Drawing.Point(11, 21);
            this.m_labelStorageType.Name = "m_labelStorageType";
            this.m_labelStorageType.Size = new System.Drawing.Size(77, 12);
            this.m_labelStorageType.TabIndex = 0;
            this.m_labelStorageType.Text = "StorageType:";
            // m_comboBoxCacheVersion
            this.m_comboBoxCacheVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCacheVersion.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCacheVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCacheVersion.FormattingEnabled = true;
            this.m_comboBoxCacheVersion.Items.AddRange(new object[] {
                    "SFC",
                    "UGC",
                    "IServer20",
                    "ISClient"});
            this.m_comboBoxCacheVersion.Location = new System.Drawing.Point(103, 20);
            this.m_comboBoxCacheVersion.Name = "m_comboBoxCacheVersion";
            this.m_comboBoxCacheVersion.Size = new System.Drawing.Size(192, 20);
            this.m_comboBoxCacheVersion.TabIndex = 1;
            this.m_comboBoxCacheVersion.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCacheVersion_SelectedIndexChanged);
            // m_labelCacheVersion
            this.m_labelCacheVersion.AutoSize = true;
            this.m_labelCacheVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCacheVersion.Location = new System.Drawing.Point(11, 23);
            this.m_labelCacheVersion.Name = "m_labelCacheVersion";
            this.m_labelCacheVersion.Size = new System.Drawing.Size(83, 12);
            this.m_labelCacheVersion.TabIndex = 0;
            this.m_labelCacheVersion.Text = "CacheVersion:";
            // m_comboBoxTileFormat
            this.m_comboBoxTileFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTileFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTileFormat.FormattingEnabled = true;
            this.m_comboBoxTileFormat.Items.AddRange(new object[] {
                    "PNG",
                    "GIF",
                    "JPG"});
            this.m_comboBoxTileFormat.Location = new System.Drawing.Point(114, 18);
            this.m_comboBoxTileFormat.Name = "m_comboBoxTileFormat";
            this.m_comboBoxTileFormat.Size = new System.Drawing.Size(194, 20);
            this.m_comboBoxTileFormat.TabIndex = 1;
            this.m_comboBoxTileFormat.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTileFormat_SelectedIndexChanged);
            // m_labelImageType
            this.m_labelImageType.AutoSize = true;
            this.m_labelImageType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelImageType.Location = new System.Drawing.Point(11, 21);
            this.m_labelImageType.Name = "m_labelImageType";
            this.m_labelImageType.Size = new System.Drawing.Size(65, 12);
            this.m_labelImageType.TabIndex = 0;
            this.m_labelImageType.Text = "ImageType:";
            // m_labelImageCompress
            this.m_labelImageCompress.AutoSize = true;
            this.m_labelImageCompress.BackColor = System.Drawing.Color.Transparent;
            this.m_labelImageCompress.Location = new System.Drawing.Point(11, 72);
            this.m_labelImageCompress.Name = "m_labelImageCompress";
            this.m_labelImageCompress.Size = new System.Drawing.Size(89, 12);
            this.m_labelImageCompress.TabIndex = 4;
            this.m_labelImageCompress.Text = "ImageCompress:";
            // m_numericUpDown
            this.m_numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDown.Location = new System.Drawing.Point(114, 70);
            this.m_numericUpDown.Name = "m_numericUpDown";
            this.m_numericUpDown.Size = new System.Drawing.Size(194, 21);
            this.m_numericUpDown.TabIndex = 5;
            this.m_numericUpDown.Value = new decimal(new int[] {
                    100,
                    0,
                    0,
                    0});
            this.m_numericUpDown.ValueChanged += new System.EventHandler(this.m_numericUpDown_ValueChanged);
            // m_groupBoxProperties
            this.m_groupBoxProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxProperties.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxProperties.Controls.Add(this.m_numericUpDown);
            this.m_groupBoxProperties.Controls.Add(this.m_checkBoxFillMargin);
            this.m_groupBoxProperties.Controls.Add(this.m_checkBoxIsTransparent);
            this.m_groupBoxProperties.Controls.Add(this.m_labelImageCompress);
            this.m_groupBoxProperties.Controls.Add(this.m_comboBoxTileFormat);
            this.m_groupBoxProperties.Controls.Add(this.m_labelImageType);
            this.m_groupBoxProperties.Controls.Add(this.m_comboBoxImageSize);
            this.m_groupBoxProperties.Controls.Add(this.m_labelImageSize);
            this.m_groupBoxProperties.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxProperties.Name = "m_groupBoxProperties";
            this.m_groupBoxProperties.Size = new System.Drawing.Size(315, 144);
            this.m_groupBoxProperties.TabIndex = 0;
            this.m_groupBoxProperties.TabStop = false;
            this.m_groupBoxProperties.Text = "ImageParameter";
            // m_checkBoxFillMargin
            this.m_checkBoxFillMargin.AutoSize = true;
            this.m_checkBoxFillMargin.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFillMargin.Location = new System.Drawing.Point(13, 119);
            this.m_checkBoxFillMargin.Name = "m_checkBoxFillMargin";
            this.m_checkBoxFillMargin.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxFillMargin.TabIndex = 7;
            this.m_checkBoxFillMargin.Text = "FillMargin";
            this.m_checkBoxFillMargin.UseVisualStyleBackColor = true;
            this.m_checkBoxFillMargin.CheckedChanged += new System.EventHandler(this.m_checkBoxFillMargin_CheckedChanged);
            // m_groupBoxIndexBounds
            this.m_groupBoxIndexBounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxIndexBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxIndexBounds.Controls.Add(this.m_textBoxIndexRight);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_textBoxIndexLeft);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_textBoxIndexBottom);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_textBoxIndexTop);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_buttonIndexCurrentWindow);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_buttonIndexEntireMap);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_labelIndexTop);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_labelIndexBottom);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_buttonIndexSelectObject);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_labelIndexLeft);
            this.m_groupBoxIndexBounds.Controls.Add(this.m_labelIndexRight);
            this.m_groupBoxIndexBounds.Location = new System.Drawing.Point(6, 150);
            this.m_groupBoxIndexBounds.Name = "m_groupBoxIndexBounds";
            this.m_groupBoxIndexBounds.Size = new System.Drawing.Size(301, 132);
            this.m_groupBoxIndexBounds.TabIndex = 2;
            this.m_groupBoxIndexBounds.TabStop = false;
            this.m_groupBoxIndexBounds.Text = "IndexBounds";
            // m_textBoxIndexRight
            this.m_textBoxIndexRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxIndexRight.DecimalDigits = 15;
            this.m_textBoxIndexRight.DefaultText = "0.";
            this.m_textBoxIndexRight.Location = new System.Drawing.Point(65, 75);
            this.m_textBoxIndexRight.Name = "m_textBoxIndexRight";
            this.m_textBoxIndexRight.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxIndexRight.TabIndex = 16;
            this.m_textBoxIndexRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxIndexRight.Value = 0;
            this.m_textBoxIndexRight.TextChanged += new System.EventHandler(this.m_textBoxIndexRight_TextChanged);
            // m_textBoxIndexLeft
            this.m_textBoxIndexLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxIndexLeft.DecimalDigits = 15;
            this.m_textBoxIndexLeft.DefaultText = "0.";
            this.m_textBoxIndexLeft.Location = new System.Drawing.Point(65, 19);
            this.m_textBoxIndexLeft.Name = "m_textBoxIndexLeft";
            this.m_textBoxIndexLeft.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxIndexLeft.TabIndex = 14;
            this.m_textBoxIndexLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxIndexLeft.Value = 0;
            this.m_textBoxIndexLeft.TextChanged += new System.EventHandler(this.m_textBoxIndexLeft_TextChanged);
            // m_textBoxIndexBottom
            this.m_textBoxIndexBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxIndexBottom.DecimalDigits = 15;
            this.m_textBoxIndexBottom.DefaultText = "0.";
            this.m_textBoxIndexBottom.Location = new System.Drawing.Point(65, 102);
            this.m_textBoxIndexBottom.Name = "m_textBoxIndexBottom";
            this.m_textBoxIndexBottom.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxIndexBottom.TabIndex = 17;
            this.m_textBoxIndexBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxIndexBottom.Value = 0;
            this.m_textBoxIndexBottom.TextChanged += new System.EventHandler(this.m_textBoxIndexBottom_TextChanged);
            // m_textBoxIndexTop
            this.m_textBoxIndexTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxIndexTop.DecimalDigits = 15;
            this.m_textBoxIndexTop.DefaultText = "0.";
            this.m_textBoxIndexTop.Location = new System.Drawing.Point(65, 47);
            this.m_textBoxIndexTop.Name = "m_textBoxIndexTop";
            this.m_textBoxIndexTop.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxIndexTop.TabIndex = 15;
            this.m_textBoxIndexTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxIndexTop.Value = 0;
            this.m_textBoxIndexTop.TextChanged += new System.EventHandler(this.m_textBoxIndexTop_TextChanged);
            // m_buttonIndexCurrentWindow
            this.m_buttonIndexCurrentWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonIndexCurrentWindow.Location = new System.Drawing.Point(221, 45);
            this.m_buttonIndexCurrentWindow.Name = "m_buttonIndexCurrentWindow";
            this.m_buttonIndexCurrentWindow.Size = new System.Drawing.Size(74, 23);
            this.m_buttonIndexCurrentWindow.TabIndex = 19;
            this.m_buttonIndexCurrentWindow.Text = "CurrentWindow";
            this.m_buttonIndexCurrentWindow.UseVisualStyleBackColor = true;
            this.m_buttonIndexCurrentWindow.Click += new System.EventHandler(this.m_buttonIndexCurrentWindow_Click);
            // m_buttonIndexEntireMap
            this.m_buttonIndexEntireMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonIndexEntireMap.Location = new System.Drawing.Point(221, 17);
            this.m_buttonIndexEntireMap.Name = "m_buttonIndexEntireMap";
            this.m_buttonIndexEntireMap.Size = new System.Drawing.Size(74, 23);
            this.m_buttonIndexEntireMap.TabIndex = 18;
            this.m_buttonIndexEntireMap.Text = "EntireMap";
            this.m_buttonIndexEntireMap.UseVisualStyleBackColor = true;
            this.m_buttonIndexEntireMap.Click += new System.EventHandler(this.m_buttonIndexEntireMap_Click);
            // m_labelIndexTop
            this.m_labelIndexTop.AutoSize = true;
            this.m_labelIndexTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIndexTop.Location = new System.Drawing.Point(11, 50);
            this.m_labelIndexTop.Name = "m_labelIndexTop";
            this.m_labelIndexTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelIndexTop.TabIndex = 9;
            this.m_labelIndexTop.Text = "Top:";
            // m_labelIndexBottom
            this.m_labelIndexBottom.AutoSize = true;
            this.m_labelIndexBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIndexBottom.Location = new System.Drawing.Point(11, 103);
            this.m_labelIndexBottom.Name = "m_labelIndexBottom";
            this.m_labelIndexBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelIndexBottom.TabIndex = 3;
            this.m_labelIndexBottom.Text = "Bottom:";
            // m_buttonIndexSelectObject
            this.m_buttonIndexSelectObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonIndexSelectObject.Location = new System.Drawing.Point(221, 72);
            this.m_buttonIndexSelectObject.Name = "m_buttonIndexSelectObject";
            this.m_buttonIndexSelectObject.Size = new System.Drawing.Size(74, 23);
            this.m_buttonIndexSelectObject.TabIndex = 21;
            this.m_buttonIndexSelectObject.Text = "SelectObject";
            this.m_buttonIndexSelectObject.UseVisualStyleBackColor = true;
            this.m_buttonIndexSelectObject.Click += new System.EventHandler(this.m_buttonIndexSelectObject_Click);
            // m_labelIndexLeft
            this.m_labelIndexLeft.AutoSize = true;
            this.m_labelIndexLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIndexLeft.Location = new System.Drawing.Point(11, 22);
            this.m_labelIndexLeft.Name = "m_labelIndexLeft";
            this.m_labelIndexLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelIndexLeft.TabIndex = 0;
            this.m_labelIndexLeft.Text = "Left:";
            // m_labelIndexRight
            this.m_labelIndexRight.AutoSize = true;
            this.m_labelIndexRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIndexRight.Location = new System.Drawing.Point(11, 77);
            this.m_labelIndexRight.Name = "m_labelIndexRight";
            this.m_labelIndexRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelIndexRight.TabIndex = 6;
            this.m_labelIndexRight.Text = "Right:";
            // m_groupBoxOutputInfo
            this.m_groupBoxOutputInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOutputInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOutputInfo.Controls.Add(this.m_textBoxPassword);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_labelPassword);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_textBoxUser);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_labelUser);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_textBoxDatabase);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_labelDatabase);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_labelServer);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_buttonPassword);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_checkBoxFilterSelectedLyr);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_labelStorageType);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_comboBoxStorageType);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_textBoxServer);
            this.m_groupBoxOutputInfo.Controls.Add(this.m_label_SettingPassword);
            this.m_groupBoxOutputInfo.Location = new System.Drawing.Point(6, 156);
            this.m_groupBoxOutputInfo.Name = "m_groupBoxOutputInfo";
            this.m_groupBoxOutputInfo.Size = new System.Drawing.Size(315, 179);
            this.m_groupBoxOutputInfo.TabIndex = 0;
            this.m_groupBoxOutputInfo.TabStop = false;
            this.m_groupBoxOutputInfo.Text = "OutputSeted";
            // m_textBoxPassword
            this.m_textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPassword.Location = new System.Drawing.Point(114, 125);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.PasswordChar = '*';
            this.m_textBoxPassword.Size = new System.Drawing.Size(194, 21);
            this.m_textBoxPassword.TabIndex = 11;
            this.m_textBoxPassword.TextChanged += new System.EventHandler(this.m_textBoxPassword_TextChanged);
            // m_labelPassword
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.Location = new System.Drawing.Point(11, 128);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 10;
            this.m_labelPassword.Text = "Password:";
            // m_textBoxUser
            this.m_textBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxUser.Location = new System.Drawing.Point(114, 98);
            this.m_textBoxUser.Name = "m_textBoxUser";
            this.m_textBoxUser.Size = new System.Drawing.Size(194, 21);
            this.m_textBoxUser.TabIndex = 9;
            this.m_textBoxUser.TextChanged += new System.EventHandler(this.m_textBoxUser_TextChanged);
            // m_labelUser
            this.m_labelUser.AutoSize = true;
            this.m_labelUser.Location = new System.Drawing.Point(11, 101);
            this.m_labelUser.Name = "m_labelUser";
            this.m_labelUser.Size = new System.Drawing.Size(35, 12);
            this.m_labelUser.TabIndex = 8;
            this.m_labelUser.Text = "User:";
            // m_textBoxDatabase
            this.m_textBoxDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDatabase.Location = new System.Drawing.Point(114, 71);
            this.m_textBoxDatabase.Name = "m_textBoxDatabase";
            this.m_textBoxDatabase.Size = new System.Drawing.Size(194, 21);
            this.m_textBoxDatabase.TabIndex = 7;
            this.m_textBoxDatabase.TextChanged += new System.EventHandler(this.m_textBoxDatabase_TextChanged);
            // m_labelDatabase
            this.m_labelDatabase.AutoSize = true;
            this.m_labelDatabase.Location = new System.Drawing.Point(11, 74);
            this.m_labelDatabase.Name = "m_labelDatabase";
            this.m_labelDatabase.Size = new System.Drawing.Size(59, 12);
            this.m_labelDatabase.TabIndex = 6;
            this.m_labelDatabase.Text = "Database:";
            // m_labelServer
            this.m_labelServer.AutoSize = true;
            this.m_labelServer.Location = new System.Drawing.Point(11, 49);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new System.Drawing.Size(47, 12);
            this.m_labelServer.TabIndex = 2;
            this.m_labelServer.Text = "Server:";
            // m_buttonPassword
            this.m_buttonPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonPassword.Location = new System.Drawing.Point(114, 44);
            this.m_buttonPassword.Name = "m_buttonPassword";
            this.m_buttonPassword.Size = new System.Drawing.Size(194, 23);
            this.m_buttonPassword.TabIndex = 5;
            this.m_buttonPassword.Text = "password";
            this.m_buttonPassword.UseVisualStyleBackColor = true;
            this.m_buttonPassword.Click += new System.EventHandler(this.m_buttonPassword_Click);
            // m_checkBoxFilterSelectedLyr
            this.m_checkBoxFilterSelectedLyr.AutoSize = true;
            this.m_checkBoxFilterSelectedLyr.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFilterSelectedLyr.Location = new System.Drawing.Point(13, 152);
            this.m_checkBoxFilterSelectedLyr.Name = "m_checkBoxFilterSelectedLyr";
            this.m_checkBoxFilterSelectedLyr.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxFilterSelectedLyr.TabIndex = 12;
            this.m_checkBoxFilterSelectedLyr.Text = "FilterSelectedLyr";
            this.m_checkBoxFilterSelectedLyr.UseVisualStyleBackColor = true;
            this.m_checkBoxFilterSelectedLyr.CheckedChanged += new System.EventHandler(this.m_checkBoxFilterSelectedLyr_CheckedChanged);
            // m_textBoxServer
            this.m_textBoxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxServer.Location = new System.Drawing.Point(114, 46);
            this.m_textBoxServer.Name = "m_textBoxServer";
            this.m_textBoxServer.Size = new System.Drawing.Size(194, 21);
            this.m_textBoxServer.TabIndex = 3;
            this.m_textBoxServer.TextChanged += new System.EventHandler(this.m_textBoxServer_TextChanged);
            // m_label_SettingPassword
            this.m_label_SettingPassword.AutoSize = true;
            this.m_label_SettingPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_label_SettingPassword.Location = new System.Drawing.Point(11, 49);
            this.m_label_SettingPassword.Name = "m_label_SettingPassword";
            this.m_label_SettingPassword.Size = new System.Drawing.Size(77, 12);
            this.m_label_SettingPassword.TabIndex = 4;
            this.m_label_SettingPassword.Text = "SetPassword:";
            // tabControl1
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.m_tabPageBasic);
            this.tabControl1.Controls.Add(this.m_tabPageBounds);
            this.tabControl1.Controls.Add(this.m_tabPageOtherSetting);
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(333, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(335, 372);
            this.tabControl1.TabIndex = 0;
            // m_tabPageBasic
            this.m_tabPageBasic.Controls.Add(this.m_groupBoxPathSettings);
            this.m_tabPageBasic.Controls.Add(this.m_groupBoxFormatSettings);
            this.m_tabPageBasic.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageBasic.Name = "m_tabPageBasic";
            this.m_tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageBasic.Size = new System.Drawing.Size(327, 341);
            this.m_tabPageBasic.TabIndex = 2;
            this.m_tabPageBasic.Text = "Basic";
            this.m_tabPageBasic.UseVisualStyleBackColor = true;
            // m_groupBoxPathSettings
            this.m_groupBoxPathSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPathSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPathSettings.Controls.Add(this.m_textBoxCacheName);
            this.m_groupBoxPathSettings.Controls.Add(this.m_labelCacheName);
            this.m_groupBoxPathSettings.Controls.Add(this.m_textBoxOutputFolder);
            this.m_groupBoxPathSettings.Controls.Add(this.m_labelOutputFolder);
            this.m_groupBoxPathSettings.Location = new System.Drawing.Point(6, 160);
            this.m_groupBoxPathSettings.Name = "m_groupBoxPathSettings";
            this.m_groupBoxPathSettings.Size = new System.Drawing.Size(301, 76);
            this.m_groupBoxPathSettings.TabIndex = 1;
            this.m_groupBoxPathSettings.TabStop = false;
            this.m_groupBoxPathSettings.Text = "PathSettings";
            // m_textBoxCacheName
            this.m_textBoxCacheName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCacheName.Location = new System.Drawing.Point(103, 20);
            this.m_textBoxCacheName.Name = "m_textBoxCacheName";
            this.m_textBoxCacheName.Size = new System.Drawing.Size(192, 21);
            this.m_textBoxCacheName.TabIndex = 1;
            this.m_textBoxCacheName.TextChanged += new System.EventHandler(this.m_textBoxCacheName_TextChanged);
            // m_labelCacheName
            this.m_labelCacheName.AutoSize = true;
            this.m_labelCacheName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCacheName.Location = new System.Drawing.Point(10, 23);
            this.m_labelCacheName.Name = "m_labelCacheName";
            this.m_labelCacheName.Size = new System.Drawing.Size(65, 12);
            this.m_labelCacheName.TabIndex = 0;
            this.m_labelCacheName.Text = "CacheName:";
            // m_textBoxOutputFolder
            this.m_textBoxOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOutputFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxOutputFolder.Description = "";
            this.m_textBoxOutputFolder.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowser;
            this.m_textBoxOutputFolder.Filter = "";
            this.m_textBoxOutputFolder.InitialDirectory = null;
            this.m_textBoxOutputFolder.Location = new System.Drawing.Point(103, 47);
            this.m_textBoxOutputFolder.MultiSelect = false;
            this.m_textBoxOutputFolder.Name = "m_textBoxOutputFolder";
            this.m_textBoxOutputFolder.Size = new System.Drawing.Size(192, 21);
            this.m_textBoxOutputFolder.TabIndex = 3;
            this.m_textBoxOutputFolder.Title = "打开";
            // m_labelOutputFolder
            this.m_labelOutputFolder.AutoSize = true;
            this.m_labelOutputFolder.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOutputFolder.Location = new System.Drawing.Point(11, 52);
            this.m_labelOutputFolder.Name = "m_labelOutputFolder";
            this.m_labelOutputFolder.Size = new System.Drawing.Size(83, 12);
            this.m_labelOutputFolder.TabIndex = 2;
            this.m_labelOutputFolder.Text = "OutputFolder:";
            // m_groupBoxFormatSettings
            this.m_groupBoxFormatSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFormatSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFormatSettings.Controls.Add(this.m_checkBoxKeepOn);
            this.m_groupBoxFormatSettings.Controls.Add(this.m_uiCheckBoxIsUpdate);
            this.m_groupBoxFormatSettings.Controls.Add(this.m_uiLabelConfigPath);
            this.m_groupBoxFormatSettings.Controls.Add(this.m_labelConfigFile);
            this.m_groupBoxFormatSettings.Controls.Add(this.m_comboBoxCacheVersion);
            this.m_groupBoxFormatSettings.Controls.Add(this.m_labelCacheVersion);
            this.m_groupBoxFormatSettings.Controls.Add(this.m_comboBoxTileType);
            this.m_groupBoxFormatSettings.Controls.Add(this.m_labelTileType);
            this.m_groupBoxFormatSettings.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxFormatSettings.Name = "m_groupBoxFormatSettings";
            this.m_groupBoxFormatSettings.Size = new System.Drawing.Size(301, 148);
            this.m_groupBoxFormatSettings.TabIndex = 0;
            this.m_groupBoxFormatSettings.TabStop = false;
            this.m_groupBoxFormatSettings.Text = "FormatSettings";
            // m_checkBoxKeepOn
            this.m_checkBoxKeepOn.AutoSize = true;
            this.m_checkBoxKeepOn.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKeepOn.Enabled = false;
            this.m_checkBoxKeepOn.Location = new System.Drawing.Point(13, 94);
            this.m_checkBoxKeepOn.Name = "m_checkBoxKeepOn";
            this.m_checkBoxKeepOn.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxKeepOn.TabIndex = 5;
            this.m_checkBoxKeepOn.Text = "KeepOn";
            this.m_checkBoxKeepOn.UseVisualStyleBackColor = true;
            this.m_checkBoxKeepOn.CheckedChanged += new System.EventHandler(this.m_checkBoxKeepOn_CheckedChanged);
            // m_uiCheckBoxIsUpdate
            this.m_uiCheckBoxIsUpdate.AutoSize = true;
            this.m_uiCheckBoxIsUpdate.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsUpdate.Enabled = false;
            this.m_uiCheckBoxIsUpdate.Location = new System.Drawing.Point(13, 72);
            this.m_uiCheckBoxIsUpdate.Name = "m_uiCheckBoxIsUpdate";
            this.m_uiCheckBoxIsUpdate.Size = new System.Drawing.Size(90, 16);
            this.m_uiCheckBoxIsUpdate.TabIndex = 5;
            this.m_uiCheckBoxIsUpdate.Text = "UpdateCache";
            this.m_uiCheckBoxIsUpdate.UseVisualStyleBackColor = true;
            this.m_uiCheckBoxIsUpdate.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxIsUpdate_CheckedChanged);
            // m_uiLabelConfigPath
            this.m_uiLabelConfigPath.AutoSize = true;
            this.m_uiLabelConfigPath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelConfigPath.Location = new System.Drawing.Point(101, 118);
            this.m_uiLabelConfigPath.Name = "m_uiLabelConfigPath";
            this.m_uiLabelConfigPath.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelConfigPath.TabIndex = 7;
            this.m_uiLabelConfigPath.Text = "Config Name";
            // m_labelConfigFile
            this.m_labelConfigFile.AutoSize = true;
            this.m_labelConfigFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelConfigFile.Location = new System.Drawing.Point(24, 118);
            this.m_labelConfigFile.Name = "m_labelConfigFile";
            this.m_labelConfigFile.Size = new System.Drawing.Size(71, 12);
            this.m_labelConfigFile.TabIndex = 6;
            this.m_labelConfigFile.Text = "ConfigFile:";
            // m_comboBoxTileType
            this.m_comboBoxTileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTileType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTileType.FormattingEnabled = true;
            this.m_comboBoxTileType.Location = new System.Drawing.Point(103, 46);
            this.m_comboBoxTileType.Name = "m_comboBoxTileType";
            this.m_comboBoxTileType.Size = new System.Drawing.Size(192, 20);
            this.m_comboBoxTileType.TabIndex = 4;
            this.m_comboBoxTileType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTileType_SelectedIndexChanged);
            // m_labelTileType
            this.m_labelTileType.AutoSize = true;
            this.m_labelTileType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTileType.Location = new System.Drawing.Point(11, 49);
            this.m_labelTileType.Name = "m_labelTileType";
            this.m_labelTileType.Size = new System.Drawing.Size(71, 12);
            this.m_labelTileType.TabIndex = 3;
            this.m_labelTileType.Text = "MapTileType";
            // m_tabPageBounds
            this.m_tabPageBounds.Controls.Add(this.m_groupBoxClipRegion);
            this.m_tabPageBounds.Controls.Add(this.m_groupBoxIndexBounds);
            this.m_tabPageBounds.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageBounds.Name = "m_tabPageBounds";
            this.m_tabPageBounds.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageBounds.Size = new System.Drawing.Size(327, 341);
            this.m_tabPageBounds.TabIndex = 1;
            this.m_tabPageBounds.Text = "Bounds";
            this.m_tabPageBounds.UseVisualStyleBackColor = true;
            // m_tabPageOtherSetting
            this.m_tabPageOtherSetting.Controls.Add(this.m_groupBoxProperties);
            this.m_tabPageOtherSetting.Controls.Add(this.m_groupBoxOutputInfo);
            this.m_tabPageOtherSetting.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageOtherSetting.Name = "m_tabPageOtherSetting";
            this.m_tabPageOtherSetting.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageOtherSetting.Size = new System.Drawing.Size(327, 341);
            this.m_tabPageOtherSetting.TabIndex = 0;
            this.m_tabPageOtherSetting.Text = "OtherSetting";
            this.m_tabPageOtherSetting.UseVisualStyleBackColor = true;
            // m_dataGridViewScalesInfo
            this.m_dataGridViewScalesInfo.AllowUserToAddRows = false;
            this.m_dataGridViewScalesInfo.AllowUserToResizeRows = false;
            this.m_dataGridViewScalesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewScalesInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewScalesInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewScalesInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewScalesInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.m_ColumnNumber,
                    this.m_ColumnLevels,
                    this.m_ColumnScale,
                    this.m_ColumnCaption});
            this.m_dataGridViewScalesInfo.Location = new System.Drawing.Point(9, 43);
            this.m_dataGridViewScalesInfo.Name = "m_dataGridViewScalesInfo";
            this.m_dataGridViewScalesInfo.RowHeadersVisible = false;
            this.m_dataGridViewScalesInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_dataGridViewScalesInfo.RowTemplate.Height = 23;
            this.m_dataGridViewScalesInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewScalesInfo.Size = new System.Drawing.Size(318, 334);
            this.m_dataGridViewScalesInfo.TabIndex = 1;
            this.m_dataGridViewScalesInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewScalesInfo_CellEndEdit);
            this.m_dataGridViewScalesInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewScalesInfo_CellValueChanged);
            this.m_dataGridViewScalesInfo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewScalesInfo_ColumnHeaderMouseClick);
            this.m_dataGridViewScalesInfo.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewScalesInfo_CurrentCellDirtyStateChanged);
            this.m_dataGridViewScalesInfo.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.m_dataGridViewScalesInfo_UserDeletedRow);
            this.m_dataGridViewScalesInfo.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.m_dataGridViewScalesInfo_UserDeletingRow);
            // m_ColumnNumber
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ColumnNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_ColumnNumber.HeaderText = "Number";
            this.m_ColumnNumber.MinimumWidth = 40;
            this.m_ColumnNumber.Name = "m_ColumnNumber";
            this.m_ColumnNumber.ReadOnly = true;
            this.m_ColumnNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnNumber.Width = 45;
            // m_ColumnLevels
            this.m_ColumnLevels.HaveHeaderCheckBox = false;
            this.m_ColumnLevels.HeaderText = "";
            this.m_ColumnLevels.Name = "m_ColumnLevels";
            this.m_ColumnLevels.ReadOnly = true;
            this.m_ColumnLevels.Width = 45;
            // m_ColumnScale
            this.m_ColumnScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_ColumnScale.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_ColumnScale.HeaderText = "Scale";
            this.m_ColumnScale.Name = "m_ColumnScale";
            // m_ColumnCaption
            this.m_ColumnCaption.HeaderText = "Caption";
            this.m_ColumnCaption.Name = "m_ColumnCaption";
            this.m_ColumnCaption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // m_checkBoxDisplayProgressForm
            this.m_checkBoxDisplayProgressForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxDisplayProgressForm.AutoSize = true;
            this.m_checkBoxDisplayProgressForm.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayProgressForm.Checked = true;
            this.m_checkBoxDisplayProgressForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxDisplayProgressForm.Location = new System.Drawing.Point(215, 391);
            this.m_checkBoxDisplayProgressForm.Name = "m_checkBoxDisplayProgressForm";
            this.m_checkBoxDisplayProgressForm.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxDisplayProgressForm.TabIndex = 1;
            this.m_checkBoxDisplayProgressForm.Text = "DisplayProgressForm";
            this.m_checkBoxDisplayProgressForm.UseVisualStyleBackColor = true;
            // FormMapCacheBuilder
            this.AcceptButton = this.m_buttonBuild;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(680, 422);
            this.Controls.Add(this.m_dataGridViewScalesInfo);
            this.Controls.Add(this.m_toolStripScalesInfo);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.m_checkBoxDisplayProgressForm);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonBuild);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMapCacheBuilder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMapCacheBuilder";
            this.Load += new System.EventHandler(this.FormMapCacheBuilder_Load);
            this.m_toolStripScalesInfo.ResumeLayout(false);
            this.m_toolStripScalesInfo.PerformLayout();
            this.m_groupBoxClipRegion.ResumeLayout(false);
            this.m_groupBoxClipRegion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDown)).EndInit();
            this.m_groupBoxProperties.ResumeLayout(false);
            this.m_groupBoxProperties.PerformLayout();
            this.m_groupBoxIndexBounds.ResumeLayout(false);
            this.m_groupBoxIndexBounds.PerformLayout();
            this.m_groupBoxOutputInfo.ResumeLayout(false);
            this.m_groupBoxOutputInfo.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.m_tabPageBasic.ResumeLayout(false);
            this.m_groupBoxPathSettings.ResumeLayout(false);
            this.m_groupBoxPathSettings.PerformLayout();
            this.m_groupBoxFormatSettings.ResumeLayout(false);
            this.m_groupBoxFormatSettings.PerformLayout();
            this.m_tabPageBounds.ResumeLayout(false);
            this.m_tabPageOtherSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewScalesInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}


	}



}
