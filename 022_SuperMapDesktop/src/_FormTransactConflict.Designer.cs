namespace SuperMap.Desktop
{
    partial class _FormTransactConflict
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormTransactConflict));
            SuperMap.Data.GeoStyle geoStyle1 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoStyle geoStyle2 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.EditHandleOptions editHandleOptions1 = new SuperMap.UI.EditHandleOptions();
            SuperMap.Data.GeoStyle geoStyle3 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoRegion geoRegion1 = new SuperMap.Data.GeoRegion();
            SuperMap.Mapping.GridSetting gridSetting1 = new SuperMap.Mapping.GridSetting();
            SuperMap.Data.GeoStyle geoStyle4 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoStyle geoStyle5 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.PrjCoordSys prjCoordSys1 = new SuperMap.Data.PrjCoordSys();
            SuperMap.Data.GeoCoordSys geoCoordSys1 = new SuperMap.Data.GeoCoordSys();
            SuperMap.Data.GeoDatum geoDatum1 = new SuperMap.Data.GeoDatum();
            SuperMap.Data.GeoSpheroid geoSpheroid1 = new SuperMap.Data.GeoSpheroid();
            SuperMap.Data.GeoPrimeMeridian geoPrimeMeridian1 = new SuperMap.Data.GeoPrimeMeridian();
            SuperMap.Data.PrjParameter prjParameter1 = new SuperMap.Data.PrjParameter();
            SuperMap.Data.Projection projection1 = new SuperMap.Data.Projection();
            SuperMap.UI.SnapSetting snapSetting1 = new SuperMap.UI.SnapSetting();
            SuperMap.Data.GeoStyle geoStyle6 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.VectorizationSetting vectorizationSetting1 = new SuperMap.UI.VectorizationSetting();
            SuperMap.Data.GeoStyle geoStyle7 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoStyle geoStyle8 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.EditHandleOptions editHandleOptions2 = new SuperMap.UI.EditHandleOptions();
            SuperMap.Data.GeoStyle geoStyle9 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoRegion geoRegion2 = new SuperMap.Data.GeoRegion();
            SuperMap.Mapping.GridSetting gridSetting2 = new SuperMap.Mapping.GridSetting();
            SuperMap.Data.GeoStyle geoStyle10 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoStyle geoStyle11 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.PrjCoordSys prjCoordSys2 = new SuperMap.Data.PrjCoordSys();
            SuperMap.Data.GeoCoordSys geoCoordSys2 = new SuperMap.Data.GeoCoordSys();
            SuperMap.Data.GeoDatum geoDatum2 = new SuperMap.Data.GeoDatum();
            SuperMap.Data.GeoSpheroid geoSpheroid2 = new SuperMap.Data.GeoSpheroid();
            SuperMap.Data.GeoPrimeMeridian geoPrimeMeridian2 = new SuperMap.Data.GeoPrimeMeridian();
            SuperMap.Data.PrjParameter prjParameter2 = new SuperMap.Data.PrjParameter();
            SuperMap.Data.Projection projection2 = new SuperMap.Data.Projection();
            SuperMap.UI.SnapSetting snapSetting2 = new SuperMap.UI.SnapSetting();
            SuperMap.Data.GeoStyle geoStyle12 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.VectorizationSetting vectorizationSetting2 = new SuperMap.UI.VectorizationSetting();
            this.m_labelConflictObject = new System.Windows.Forms.Label();
            this.m_treeViewConflictObject = new System.Windows.Forms.TreeView();
            this.m_contextMenuStripOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCommon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_dataGridViewDetailInfo = new System.Windows.Forms.DataGridView();
            this.m_ColumnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnCommon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancle = new System.Windows.Forms.Button();
            this.m_buttonBalance = new System.Windows.Forms.Button();
            this.m_toolStripMapBrowser = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonSelect = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonPan = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonEnsure = new System.Windows.Forms.ToolStripButton();
            this.m_panelBalance = new System.Windows.Forms.Panel();
            this.m_mapControlBalance = new SuperMap.UI.MapControl();
            this.m_mapControlConsult = new SuperMap.UI.MapControl();
            this.m_comboBoxBalanceVersion = new System.Windows.Forms.ComboBox();
            this.m_labelBalanceVersion = new System.Windows.Forms.Label();
            this.m_comboBoxConsultVersion = new System.Windows.Forms.ComboBox();
            this.m_labelConsultVersion = new System.Windows.Forms.Label();
            this.m_contextMenuStripOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDetailInfo)).BeginInit();
            this.m_toolStripMapBrowser.SuspendLayout();
            this.m_panelBalance.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelConflictObject
            // 
            this.m_labelConflictObject.AutoSize = true;
            this.m_labelConflictObject.Location = new System.Drawing.Point(12, 9);
            this.m_labelConflictObject.Name = "m_labelConflictObject";
            this.m_labelConflictObject.Size = new System.Drawing.Size(83, 12);
            this.m_labelConflictObject.TabIndex = 0;
            this.m_labelConflictObject.Text = "冲突对象信息:";
            // 
            // m_treeViewConflictObject
            // 
            this.m_treeViewConflictObject.ContextMenuStrip = this.m_contextMenuStripOption;
            this.m_treeViewConflictObject.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.m_treeViewConflictObject.HideSelection = false;
            this.m_treeViewConflictObject.Location = new System.Drawing.Point(12, 24);
            this.m_treeViewConflictObject.Name = "m_treeViewConflictObject";
            this.m_treeViewConflictObject.Size = new System.Drawing.Size(171, 240);
            this.m_treeViewConflictObject.TabIndex = 1;
            this.m_treeViewConflictObject.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_treeViewConflictObject_Click);
            this.m_treeViewConflictObject.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewConflictObject_AfterSelect);
            // 
            // m_contextMenuStripOption
            // 
            this.m_contextMenuStripOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCurrent,
            this.m_ToolStripMenuItemTarget,
            this.m_ToolStripMenuItemCommon});
            this.m_contextMenuStripOption.Name = "m_contextMenuStripOption";
            this.m_contextMenuStripOption.Size = new System.Drawing.Size(155, 70);
            // 
            // m_ToolStripMenuItemCurrent
            // 
            this.m_ToolStripMenuItemCurrent.Name = "m_ToolStripMenuItemCurrent";
            this.m_ToolStripMenuItemCurrent.Size = new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemCurrent.Text = "以当前版本为准";
            this.m_ToolStripMenuItemCurrent.Click += new System.EventHandler(this.m_ToolStripMenuItemCurrent_Click);
            // 
            // m_ToolStripMenuItemTarget
            // 
            this.m_ToolStripMenuItemTarget.Name = "m_ToolStripMenuItemTarget";
            this.m_ToolStripMenuItemTarget.Size = new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemTarget.Text = "以目标版本为准";
            this.m_ToolStripMenuItemTarget.Click += new System.EventHandler(this.m_ToolStripMenuItemTarget_Click);
            // 
            // m_ToolStripMenuItemCommon
            // 
            this.m_ToolStripMenuItemCommon.Name = "m_ToolStripMenuItemCommon";
            this.m_ToolStripMenuItemCommon.Size = new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemCommon.Text = "以原始版本为准";
            this.m_ToolStripMenuItemCommon.Click += new System.EventHandler(this.m_ToolStripMenuItemCommon_Click);
            // 
            // m_dataGridViewDetailInfo
            // 
            this.m_dataGridViewDetailInfo.AllowUserToAddRows = false;
            this.m_dataGridViewDetailInfo.AllowUserToDeleteRows = false;
            this.m_dataGridViewDetailInfo.AllowUserToResizeRows = false;
            this.m_dataGridViewDetailInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDetailInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDetailInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDetailInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnField,
            this.m_ColumnCurrent,
            this.m_ColumnTarget,
            this.m_ColumnCommon});
            this.m_dataGridViewDetailInfo.Location = new System.Drawing.Point(189, 24);
            this.m_dataGridViewDetailInfo.Name = "m_dataGridViewDetailInfo";
            this.m_dataGridViewDetailInfo.ReadOnly = true;
            this.m_dataGridViewDetailInfo.RowHeadersVisible = false;
            this.m_dataGridViewDetailInfo.RowTemplate.Height = 23;
            this.m_dataGridViewDetailInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDetailInfo.Size = new System.Drawing.Size(443, 240);
            this.m_dataGridViewDetailInfo.TabIndex = 2;
            // 
            // m_ColumnField
            // 
            this.m_ColumnField.HeaderText = "属性项";
            this.m_ColumnField.Name = "m_ColumnField";
            this.m_ColumnField.ReadOnly = true;
            this.m_ColumnField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnField.Width = 80;
            // 
            // m_ColumnCurrent
            // 
            this.m_ColumnCurrent.HeaderText = "当前版本";
            this.m_ColumnCurrent.Name = "m_ColumnCurrent";
            this.m_ColumnCurrent.ReadOnly = true;
            this.m_ColumnCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnCurrent.Width = 120;
            // 
            // m_ColumnTarget
            // 
            this.m_ColumnTarget.HeaderText = "目标版本";
            this.m_ColumnTarget.Name = "m_ColumnTarget";
            this.m_ColumnTarget.ReadOnly = true;
            this.m_ColumnTarget.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnTarget.Width = 120;
            // 
            // m_ColumnCommon
            // 
            this.m_ColumnCommon.HeaderText = "原始版本";
            this.m_ColumnCommon.Name = "m_ColumnCommon";
            this.m_ColumnCommon.ReadOnly = true;
            this.m_ColumnCommon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnCommon.Width = 120;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(476, 581);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.Location = new System.Drawing.Point(556, 581);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 3;
            this.m_buttonCancle.Text = "取消";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // m_buttonBalance
            // 
            this.m_buttonBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonBalance.Location = new System.Drawing.Point(15, 581);
            this.m_buttonBalance.Name = "m_buttonBalance";
            this.m_buttonBalance.Size = new System.Drawing.Size(121, 23);
            this.m_buttonBalance.TabIndex = 4;
            this.m_buttonBalance.Text = "查看对比效果图 >>";
            this.m_buttonBalance.UseVisualStyleBackColor = true;
            this.m_buttonBalance.Click += new System.EventHandler(this.m_buttonBalance_Click);
            // 
            // m_toolStripMapBrowser
            // 
            this.m_toolStripMapBrowser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelect,
            this.m_toolStripButtonZoomIn,
            this.m_toolStripButtonZoomOut,
            this.m_toolStripButtonPan,
            this.m_toolStripButtonEnsure});
            this.m_toolStripMapBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripMapBrowser.Name = "m_toolStripMapBrowser";
            this.m_toolStripMapBrowser.Size = new System.Drawing.Size(620, 25);
            this.m_toolStripMapBrowser.TabIndex = 5;
            // 
            // m_toolStripButtonSelect
            // 
            this.m_toolStripButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelect.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelect.Image")));
            this.m_toolStripButtonSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelect.Name = "m_toolStripButtonSelect";
            this.m_toolStripButtonSelect.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSelect.Click += new System.EventHandler(this.m_toolStripButtonSelect_Click);
            // 
            // m_toolStripButtonZoomIn
            // 
            this.m_toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonZoomIn.Image")));
            this.m_toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonZoomIn.Name = "m_toolStripButtonZoomIn";
            this.m_toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonZoomIn.Text = "放大";
            this.m_toolStripButtonZoomIn.Click += new System.EventHandler(this.m_toolStripButtonZoomIn_Click);
            // 
            // m_toolStripButtonZoomOut
            // 
            this.m_toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonZoomOut.Image")));
            this.m_toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonZoomOut.Name = "m_toolStripButtonZoomOut";
            this.m_toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonZoomOut.Text = "缩小";
            this.m_toolStripButtonZoomOut.Click += new System.EventHandler(this.m_toolStripButtonZoomOut_Click);
            // 
            // m_toolStripButtonPan
            // 
            this.m_toolStripButtonPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPan.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPan.Image")));
            this.m_toolStripButtonPan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPan.Name = "m_toolStripButtonPan";
            this.m_toolStripButtonPan.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonPan.Text = "漫游";
            this.m_toolStripButtonPan.Click += new System.EventHandler(this.m_toolStripButtonPan_Click);
            // 
            // m_toolStripButtonEnsure
            // 
            this.m_toolStripButtonEnsure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonEnsure.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonEnsure.Image")));
            this.m_toolStripButtonEnsure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonEnsure.Name = "m_toolStripButtonEnsure";
            this.m_toolStripButtonEnsure.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonEnsure.Text = "全幅";
            this.m_toolStripButtonEnsure.Click += new System.EventHandler(this.m_toolStripButtonEnsure_Click);
            // 
            // m_panelBalance
            // 
            this.m_panelBalance.Controls.Add(this.m_mapControlBalance);
            this.m_panelBalance.Controls.Add(this.m_mapControlConsult);
            this.m_panelBalance.Controls.Add(this.m_comboBoxBalanceVersion);
            this.m_panelBalance.Controls.Add(this.m_labelBalanceVersion);
            this.m_panelBalance.Controls.Add(this.m_comboBoxConsultVersion);
            this.m_panelBalance.Controls.Add(this.m_labelConsultVersion);
            this.m_panelBalance.Controls.Add(this.m_toolStripMapBrowser);
            this.m_panelBalance.Location = new System.Drawing.Point(13, 267);
            this.m_panelBalance.Name = "m_panelBalance";
            this.m_panelBalance.Size = new System.Drawing.Size(620, 313);
            this.m_panelBalance.TabIndex = 6;
            // 
            // m_mapControlBalance
            // 
            this.m_mapControlBalance.Action = SuperMap.UI.Action.Select2;
            geoStyle1.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle1.FillBackOpaque = true;
            geoStyle1.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle1.FillGradientAngle = 0D;
            geoStyle1.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle1.FillGradientOffsetRatioX = 0;
            geoStyle1.FillGradientOffsetRatioY = 0;
            geoStyle1.FillOpaqueRate = 100;
            geoStyle1.FillSymbolID = 1;
            geoStyle1.LineColor = System.Drawing.Color.FromArgb(0, 0, 255);
            geoStyle1.LineSymbolID = 7;
            geoStyle1.LineWidth = 0.1;
            geoStyle1.MarkerAngle = 0D;
            geoStyle1.MarkerSymbolID = 0;
            this.m_mapControlBalance.AssistantLineStyle = geoStyle1;
            geoStyle2.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle2.FillBackOpaque = true;
            geoStyle2.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle2.FillGradientAngle = 0D;
            geoStyle2.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle2.FillGradientOffsetRatioX = 0;
            geoStyle2.FillGradientOffsetRatioY = 0;
            geoStyle2.FillOpaqueRate = 100;
            geoStyle2.FillSymbolID = 1;
            geoStyle2.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            geoStyle2.LineSymbolID = 2;
            geoStyle2.LineWidth = 0.1;
            geoStyle2.MarkerAngle = 0D;
            geoStyle2.MarkerSymbolID = 0;
            this.m_mapControlBalance.AssistantRegionStyle = geoStyle2;
            this.m_mapControlBalance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_mapControlBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_mapControlBalance.HandleOptions = editHandleOptions1;
            this.m_mapControlBalance.InteractionMode = SuperMap.UI.InteractionMode.Default;
            this.m_mapControlBalance.IsCursorCustomized = false;
            this.m_mapControlBalance.IsMultiLayerEditEnabled = false;
            this.m_mapControlBalance.IsWaitCursorEnabled = true;
            this.m_mapControlBalance.Location = new System.Drawing.Point(323, 57);
            geoStyle3.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle3.FillBackOpaque = true;
            geoStyle3.FillForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle3.FillGradientAngle = 0D;
            geoStyle3.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle3.FillGradientOffsetRatioX = 0;
            geoStyle3.FillGradientOffsetRatioY = 0;
            geoStyle3.FillOpaqueRate = 100;
            geoStyle3.FillSymbolID = 0;
            geoStyle3.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            geoStyle3.LineSymbolID = 0;
            geoStyle3.LineWidth = 0.1;
            geoStyle3.MarkerAngle = 0D;
            geoStyle3.MarkerSymbolID = 0;
            this.m_mapControlBalance.Map.BackgroundStyle = geoStyle3;
            geoRegion1.ID = 0;
            geoRegion1.Style = null;
            this.m_mapControlBalance.Map.ClipRegion = geoRegion1;
            geoStyle4.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle4.FillBackOpaque = true;
            geoStyle4.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle4.FillGradientAngle = 0D;
            geoStyle4.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle4.FillGradientOffsetRatioX = 0;
            geoStyle4.FillGradientOffsetRatioY = 0;
            geoStyle4.FillOpaqueRate = 100;
            geoStyle4.FillSymbolID = 0;
            geoStyle4.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            geoStyle4.LineSymbolID = 2;
            geoStyle4.LineWidth = 0.1;
            geoStyle4.MarkerAngle = 0D;
            geoStyle4.MarkerSymbolID = 0;
            gridSetting1.DashStyle = geoStyle4;
            gridSetting1.HorizontalSpacing = 0D;
            gridSetting1.IsSizeFixed = false;
            gridSetting1.IsSnapable = false;
            gridSetting1.IsVisible = false;
            geoStyle5.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle5.FillBackOpaque = true;
            geoStyle5.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle5.FillGradientAngle = 0D;
            geoStyle5.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle5.FillGradientOffsetRatioX = 0;
            geoStyle5.FillGradientOffsetRatioY = 0;
            geoStyle5.FillOpaqueRate = 100;
            geoStyle5.FillSymbolID = 0;
            geoStyle5.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            geoStyle5.LineSymbolID = 0;
            geoStyle5.LineWidth = 0.1;
            geoStyle5.MarkerAngle = 0D;
            geoStyle5.MarkerSymbolID = 0;
            gridSetting1.SolidStyle = geoStyle5;
            gridSetting1.Type = SuperMap.Mapping.GridType.Grid;
            gridSetting1.VerticalSpacing = 0D;
            this.m_mapControlBalance.Map.Grid = gridSetting1;
            this.m_mapControlBalance.Map.ImageSize = new System.Drawing.Size(291, 251);
            this.m_mapControlBalance.Map.IsCustomBoundsEnabled = false;
            this.m_mapControlBalance.Map.IsModified = true;
            this.m_mapControlBalance.Map.IsOverlapDisplayed = false;
            this.m_mapControlBalance.Map.IsVisibleScalesEnabled = false;
            this.m_mapControlBalance.Map.MaxScale = 1000000000000D;
            this.m_mapControlBalance.Map.MaxVisibleVertex = 36000;
            this.m_mapControlBalance.Map.MinScale = 0D;
            this.m_mapControlBalance.Map.Name = "UntitledMap";
            prjCoordSys1.CoordUnit = SuperMap.Data.Unit.Meter;
            geoCoordSys1.CoordUnit = SuperMap.Data.Unit.Degree;
            geoSpheroid1.Axis = 6378137D;
            geoSpheroid1.Flatten = 0.0033528107;
            geoSpheroid1.Name = "WGS_1984";
            geoSpheroid1.Type = SuperMap.Data.GeoSpheroidType.Sphere_WGS1984;
            geoDatum1.GeoSpheroid = geoSpheroid1;
            geoDatum1.Name = "D_WGS_1984";
            geoDatum1.Type = SuperMap.Data.GeoDatumType.Datum_WGS1984;
            geoCoordSys1.GeoDatum = geoDatum1;
            geoPrimeMeridian1.LongitudeValue = 0D;
            geoPrimeMeridian1.Name = "Greenwich";
            geoPrimeMeridian1.Type = SuperMap.Data.GeoPrimeMeridianType.PrimeMeridian_Greenwich;
            geoCoordSys1.GeoPrimeMeridian = geoPrimeMeridian1;
            geoCoordSys1.GeoSpatialRefType = SuperMap.Data.GeoSpatialRefType.SpatialRefEarthLongitudeLatitude;
            geoCoordSys1.Name = "GCS_WGS_1984";
            geoCoordSys1.Type = SuperMap.Data.GeoCoordSysType.GCS_WGS_1984;
            prjCoordSys1.GeoCoordSys = geoCoordSys1;
            prjCoordSys1.Name = "Planar Coordinate System---m";
            prjParameter1.Azimuth = 0D;
            prjParameter1.CentralMeridian = 0D;
            prjParameter1.CentralParallel = 0D;
            prjParameter1.FalseEasting = 0D;
            prjParameter1.FalseNorthing = 0D;
            prjParameter1.FirstPointLongitude = 0D;
            prjParameter1.ScaleFactor = 0D;
            prjParameter1.SecondPointLongitude = 0D;
            prjParameter1.StandardParallel1 = 0D;
            prjParameter1.StandardParallel2 = 0D;
            prjCoordSys1.PrjParameter = prjParameter1;
            projection1.Type = SuperMap.Data.ProjectionType.PRJ_NONPROJECTION;
            prjCoordSys1.Projection = projection1;
            prjCoordSys1.Type = SuperMap.Data.PrjCoordSysType.NonEarth;
            this.m_mapControlBalance.Map.PrjCoordSys = prjCoordSys1;
            this.m_mapControlBalance.Map.Resources = null;
            this.m_mapControlBalance.Map.VisibleScales = new double[0];
            this.m_mapControlBalance.MarginPanEnabled = true;
            this.m_mapControlBalance.MarginPanPercent = 0.5;
            this.m_mapControlBalance.Name = "m_mapControlBalance";
            this.m_mapControlBalance.SelectionMode = SuperMap.UI.SelectionMode.ContainInnerPoint;
            this.m_mapControlBalance.SelectionPixelTolerance = 1;
            this.m_mapControlBalance.SelectionTolerance = 1D;
            this.m_mapControlBalance.Size = new System.Drawing.Size(293, 253);
            snapSetting1.FixedAngle = 90D;
            snapSetting1.FixedLength = 1000D;
            snapSetting1.IsSnappedLineBroken = false;
            snapSetting1.MaxSnappedCount = 500;
            snapSetting1.MinSnappedLength = 50;
            snapSetting1.Tolerance = 3;
            this.m_mapControlBalance.SnapSetting = snapSetting1;
            this.m_mapControlBalance.TabIndex = 8;
            geoStyle6.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle6.FillBackOpaque = true;
            geoStyle6.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle6.FillGradientAngle = 0D;
            geoStyle6.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle6.FillGradientOffsetRatioX = 0;
            geoStyle6.FillGradientOffsetRatioY = 0;
            geoStyle6.FillOpaqueRate = 100;
            geoStyle6.FillSymbolID = 1;
            geoStyle6.LineColor = System.Drawing.Color.FromArgb(0, 0, 255);
            geoStyle6.LineSymbolID = 0;
            geoStyle6.LineWidth = 0.1;
            geoStyle6.MarkerAngle = 0D;
            geoStyle6.MarkerSymbolID = 0;
            this.m_mapControlBalance.TrackingStyle = geoStyle6;
            this.m_mapControlBalance.TrackMode = SuperMap.UI.TrackMode.Edit;
            vectorizationSetting1.AutoPan = true;
            vectorizationSetting1.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            vectorizationSetting1.ColorTolerance = 32;
            vectorizationSetting1.Filter = 0.7;
            vectorizationSetting1.RasterLayer = null;
            vectorizationSetting1.Smoothness = 2;
            this.m_mapControlBalance.VectorizationSetting = vectorizationSetting1;
            // 
            // m_mapControlConsult
            // 
            this.m_mapControlConsult.Action = SuperMap.UI.Action.Select2;
            geoStyle7.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle7.FillBackOpaque = true;
            geoStyle7.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle7.FillGradientAngle = 0D;
            geoStyle7.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle7.FillGradientOffsetRatioX = 0;
            geoStyle7.FillGradientOffsetRatioY = 0;
            geoStyle7.FillOpaqueRate = 100;
            geoStyle7.FillSymbolID = 1;
            geoStyle7.LineColor = System.Drawing.Color.FromArgb(0, 0, 255);
            geoStyle7.LineSymbolID = 7;
            geoStyle7.LineWidth = 0.1;
            geoStyle7.MarkerAngle = 0D;
            geoStyle7.MarkerSymbolID = 0;
            this.m_mapControlConsult.AssistantLineStyle = geoStyle7;
            geoStyle8.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle8.FillBackOpaque = true;
            geoStyle8.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle8.FillGradientAngle = 0D;
            geoStyle8.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle8.FillGradientOffsetRatioX = 0;
            geoStyle8.FillGradientOffsetRatioY = 0;
            geoStyle8.FillOpaqueRate = 100;
            geoStyle8.FillSymbolID = 1;
            geoStyle8.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            geoStyle8.LineSymbolID = 2;
            geoStyle8.LineWidth = 0.1;
            geoStyle8.MarkerAngle = 0D;
            geoStyle8.MarkerSymbolID = 0;
            this.m_mapControlConsult.AssistantRegionStyle = geoStyle8;
            this.m_mapControlConsult.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_mapControlConsult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_mapControlConsult.HandleOptions = editHandleOptions2;
            this.m_mapControlConsult.InteractionMode = SuperMap.UI.InteractionMode.Default;
            this.m_mapControlConsult.IsCursorCustomized = false;
            this.m_mapControlConsult.IsMultiLayerEditEnabled = false;
            this.m_mapControlConsult.IsWaitCursorEnabled = true;
            this.m_mapControlConsult.Location = new System.Drawing.Point(3, 57);
            geoStyle9.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle9.FillBackOpaque = true;
            geoStyle9.FillForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle9.FillGradientAngle = 0D;
            geoStyle9.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle9.FillGradientOffsetRatioX = 0;
            geoStyle9.FillGradientOffsetRatioY = 0;
            geoStyle9.FillOpaqueRate = 100;
            geoStyle9.FillSymbolID = 0;
            geoStyle9.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            geoStyle9.LineSymbolID = 0;
            geoStyle9.LineWidth = 0.1;
            geoStyle9.MarkerAngle = 0D;
            geoStyle9.MarkerSymbolID = 0;
            this.m_mapControlConsult.Map.BackgroundStyle = geoStyle9;
            geoRegion2.ID = 0;
            geoRegion2.Style = null;
            this.m_mapControlConsult.Map.ClipRegion = geoRegion2;
            geoStyle10.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle10.FillBackOpaque = true;
            geoStyle10.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle10.FillGradientAngle = 0D;
            geoStyle10.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle10.FillGradientOffsetRatioX = 0;
            geoStyle10.FillGradientOffsetRatioY = 0;
            geoStyle10.FillOpaqueRate = 100;
            geoStyle10.FillSymbolID = 0;
            geoStyle10.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            geoStyle10.LineSymbolID = 2;
            geoStyle10.LineWidth = 0.1;
            geoStyle10.MarkerAngle = 0D;
            geoStyle10.MarkerSymbolID = 0;
            gridSetting2.DashStyle = geoStyle10;
            gridSetting2.HorizontalSpacing = 0D;
            gridSetting2.IsSizeFixed = false;
            gridSetting2.IsSnapable = false;
            gridSetting2.IsVisible = false;
            geoStyle11.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle11.FillBackOpaque = true;
            geoStyle11.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle11.FillGradientAngle = 0D;
            geoStyle11.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle11.FillGradientOffsetRatioX = 0;
            geoStyle11.FillGradientOffsetRatioY = 0;
            geoStyle11.FillOpaqueRate = 100;
            geoStyle11.FillSymbolID = 0;
            geoStyle11.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            geoStyle11.LineSymbolID = 0;
            geoStyle11.LineWidth = 0.1;
            geoStyle11.MarkerAngle = 0D;
            geoStyle11.MarkerSymbolID = 0;
            gridSetting2.SolidStyle = geoStyle11;
            gridSetting2.Type = SuperMap.Mapping.GridType.Grid;
            gridSetting2.VerticalSpacing = 0D;
            this.m_mapControlConsult.Map.Grid = gridSetting2;
            this.m_mapControlConsult.Map.ImageSize = new System.Drawing.Size(291, 251);
            this.m_mapControlConsult.Map.IsCustomBoundsEnabled = false;
            this.m_mapControlConsult.Map.IsModified = true;
            this.m_mapControlConsult.Map.IsOverlapDisplayed = false;
            this.m_mapControlConsult.Map.IsVisibleScalesEnabled = false;
            this.m_mapControlConsult.Map.MaxScale = 1000000000000D;
            this.m_mapControlConsult.Map.MaxVisibleVertex = 36000;
            this.m_mapControlConsult.Map.MinScale = 0D;
            this.m_mapControlConsult.Map.Name = "UntitledMap";
            prjCoordSys2.CoordUnit = SuperMap.Data.Unit.Meter;
            geoCoordSys2.CoordUnit = SuperMap.Data.Unit.Degree;
            geoSpheroid2.Axis = 6378137D;
            geoSpheroid2.Flatten = 0.0033528107;
            geoSpheroid2.Name = "WGS_1984";
            geoSpheroid2.Type = SuperMap.Data.GeoSpheroidType.Sphere_WGS1984;
            geoDatum2.GeoSpheroid = geoSpheroid2;
            geoDatum2.Name = "D_WGS_1984";
            geoDatum2.Type = SuperMap.Data.GeoDatumType.Datum_WGS1984;
            geoCoordSys2.GeoDatum = geoDatum2;
            geoPrimeMeridian2.LongitudeValue = 0D;
            geoPrimeMeridian2.Name = "Greenwich";
            geoPrimeMeridian2.Type = SuperMap.Data.GeoPrimeMeridianType.PrimeMeridian_Greenwich;
            geoCoordSys2.GeoPrimeMeridian = geoPrimeMeridian2;
            geoCoordSys2.GeoSpatialRefType = SuperMap.Data.GeoSpatialRefType.SpatialRefEarthLongitudeLatitude;
            geoCoordSys2.Name = "GCS_WGS_1984";
            geoCoordSys2.Type = SuperMap.Data.GeoCoordSysType.GCS_WGS_1984;
            prjCoordSys2.GeoCoordSys = geoCoordSys2;
            prjCoordSys2.Name = "Planar Coordinate System---m";
            prjParameter2.Azimuth = 0D;
            prjParameter2.CentralMeridian = 0D;
            prjParameter2.CentralParallel = 0D;
            prjParameter2.FalseEasting = 0D;
            prjParameter2.FalseNorthing = 0D;
            prjParameter2.FirstPointLongitude = 0D;
            prjParameter2.ScaleFactor = 0D;
            prjParameter2.SecondPointLongitude = 0D;
            prjParameter2.StandardParallel1 = 0D;
            prjParameter2.StandardParallel2 = 0D;
            prjCoordSys2.PrjParameter = prjParameter2;
            projection2.Type = SuperMap.Data.ProjectionType.PRJ_NONPROJECTION;
            prjCoordSys2.Projection = projection2;
            prjCoordSys2.Type = SuperMap.Data.PrjCoordSysType.NonEarth;
            this.m_mapControlConsult.Map.PrjCoordSys = prjCoordSys2;
            this.m_mapControlConsult.Map.Resources = null;
            this.m_mapControlConsult.Map.VisibleScales = new double[0];
            this.m_mapControlConsult.MarginPanEnabled = true;
            this.m_mapControlConsult.MarginPanPercent = 0.5;
            this.m_mapControlConsult.Name = "m_mapControlConsult";
            this.m_mapControlConsult.SelectionMode = SuperMap.UI.SelectionMode.ContainInnerPoint;
            this.m_mapControlConsult.SelectionPixelTolerance = 1;
            this.m_mapControlConsult.SelectionTolerance = 1D;
            this.m_mapControlConsult.Size = new System.Drawing.Size(293, 253);
            snapSetting2.FixedAngle = 90D;
            snapSetting2.FixedLength = 1000D;
            snapSetting2.IsSnappedLineBroken = false;
            snapSetting2.MaxSnappedCount = 500;
            snapSetting2.MinSnappedLength = 50;
            snapSetting2.Tolerance = 3;
            this.m_mapControlConsult.SnapSetting = snapSetting2;
            this.m_mapControlConsult.TabIndex = 8;
            geoStyle12.FillBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            geoStyle12.FillBackOpaque = true;
            geoStyle12.FillForeColor = System.Drawing.Color.FromArgb(189, 235, 255);
            geoStyle12.FillGradientAngle = 0D;
            geoStyle12.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle12.FillGradientOffsetRatioX = 0;
            geoStyle12.FillGradientOffsetRatioY = 0;
            geoStyle12.FillOpaqueRate = 100;
            geoStyle12.FillSymbolID = 1;
            geoStyle12.LineColor = System.Drawing.Color.FromArgb(0, 0, 255);
            geoStyle12.LineSymbolID = 0;
            geoStyle12.LineWidth = 0.1;
            geoStyle12.MarkerAngle = 0D;
            geoStyle12.MarkerSymbolID = 0;
            this.m_mapControlConsult.TrackingStyle = geoStyle12;
            this.m_mapControlConsult.TrackMode = SuperMap.UI.TrackMode.Edit;
            vectorizationSetting2.AutoPan = true;
            vectorizationSetting2.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            vectorizationSetting2.ColorTolerance = 32;
            vectorizationSetting2.Filter = 0.7;
            vectorizationSetting2.RasterLayer = null;
            vectorizationSetting2.Smoothness = 2;
            this.m_mapControlConsult.VectorizationSetting = vectorizationSetting2;
            // 
            // m_comboBoxBalanceVersion
            // 
            this.m_comboBoxBalanceVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxBalanceVersion.FormattingEnabled = true;
            this.m_comboBoxBalanceVersion.Location = new System.Drawing.Point(391, 31);
            this.m_comboBoxBalanceVersion.Name = "m_comboBoxBalanceVersion";
            this.m_comboBoxBalanceVersion.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxBalanceVersion.TabIndex = 7;
            // 
            // m_labelBalanceVersion
            // 
            this.m_labelBalanceVersion.AutoSize = true;
            this.m_labelBalanceVersion.Location = new System.Drawing.Point(326, 35);
            this.m_labelBalanceVersion.Name = "m_labelBalanceVersion";
            this.m_labelBalanceVersion.Size = new System.Drawing.Size(59, 12);
            this.m_labelBalanceVersion.TabIndex = 6;
            this.m_labelBalanceVersion.Text = "对比版本:";
            // 
            // m_comboBoxConsultVersion
            // 
            this.m_comboBoxConsultVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxConsultVersion.FormattingEnabled = true;
            this.m_comboBoxConsultVersion.Location = new System.Drawing.Point(75, 31);
            this.m_comboBoxConsultVersion.Name = "m_comboBoxConsultVersion";
            this.m_comboBoxConsultVersion.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxConsultVersion.TabIndex = 7;
            // 
            // m_labelConsultVersion
            // 
            this.m_labelConsultVersion.AutoSize = true;
            this.m_labelConsultVersion.Location = new System.Drawing.Point(10, 35);
            this.m_labelConsultVersion.Name = "m_labelConsultVersion";
            this.m_labelConsultVersion.Size = new System.Drawing.Size(59, 12);
            this.m_labelConsultVersion.TabIndex = 6;
            this.m_labelConsultVersion.Text = "查看版本:";
            // 
            // _FormTransactConflict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 607);
            this.Controls.Add(this.m_dataGridViewDetailInfo);
            this.Controls.Add(this.m_panelBalance);
            this.Controls.Add(this.m_treeViewConflictObject);
            this.Controls.Add(this.m_labelConflictObject);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonBalance);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTransactConflict";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "冲突处理";
            this.Load += new System.EventHandler(this._FormTransactConflict_Load);
            this.m_contextMenuStripOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDetailInfo)).EndInit();
            this.m_toolStripMapBrowser.ResumeLayout(false);
            this.m_toolStripMapBrowser.PerformLayout();
            this.m_panelBalance.ResumeLayout(false);
            this.m_panelBalance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_labelConflictObject;
        private System.Windows.Forms.TreeView m_treeViewConflictObject;
        private System.Windows.Forms.DataGridView m_dataGridViewDetailInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnField;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnTarget;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnCommon;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancle;
        private System.Windows.Forms.Button m_buttonBalance;
        private System.Windows.Forms.ToolStrip m_toolStripMapBrowser;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelect;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonZoomIn;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonZoomOut;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPan;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonEnsure;
        private System.Windows.Forms.Panel m_panelBalance;
        private System.Windows.Forms.ComboBox m_comboBoxBalanceVersion;
        private System.Windows.Forms.Label m_labelBalanceVersion;
        private System.Windows.Forms.ComboBox m_comboBoxConsultVersion;
        private System.Windows.Forms.Label m_labelConsultVersion;
        private SuperMap.UI.MapControl m_mapControlBalance;
        private SuperMap.UI.MapControl m_mapControlConsult;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCurrent;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTarget;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommon;
    }
}
