namespace SuperMap.Desktop
{
    partial class _ThemeCustom3DOtherSettingControl
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_groupBoxMarker = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxMarkerScale = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerScale = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonMarker3DAdvance = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxMarkerColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerColor = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMarkerSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMarkerFilePath = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarker3DAdvance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarkerFilePath = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLine = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxLineSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelLineSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineWidth = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_comboBoxLineColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelLineColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxFill = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxFillMode = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelFillMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFillForeColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelFillForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFillSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelFillSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxAltitude = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxAltitudeMode = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelAltitudeMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxExtendedHeight = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_comboBoxBottomAltitude = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelBottomAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelExtendedHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxMarker.SuspendLayout();
            this.m_groupBoxLine.SuspendLayout();
            this.m_groupBoxFill.SuspendLayout();
            this.m_groupBoxAltitude.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxMarker
            // 
            this.m_groupBoxMarker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxMarker.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerScale);
            this.m_groupBoxMarker.Controls.Add(this.m_buttonMarker3DAdvance);
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerColor);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerColor);
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerSymbolID);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerSymbolID);
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerFilePath);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarker3DAdvance);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerFilePath);
            this.m_groupBoxMarker.Location = new System.Drawing.Point(7, 208);
            this.m_groupBoxMarker.Name = "m_groupBoxMarker";
            this.m_groupBoxMarker.Size = new System.Drawing.Size(253, 152);
            this.m_groupBoxMarker.TabIndex = 3;
            this.m_groupBoxMarker.TabStop = false;
            this.m_groupBoxMarker.Text = "Marker";
            // 
            // m_comboBoxMarkerScale
            // 
            this.m_comboBoxMarkerScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMarkerScale.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMarkerScale.FormattingEnabled = true;
            this.m_comboBoxMarkerScale.Location = new System.Drawing.Point(112, 93);
            this.m_comboBoxMarkerScale.Name = "m_comboBoxMarkerScale";
            this.m_comboBoxMarkerScale.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxMarkerScale.TabIndex = 7;
            // 
            // m_labelMarkerScale
            // 
            this.m_labelMarkerScale.AutoSize = true;
            this.m_labelMarkerScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerScale.Location = new System.Drawing.Point(11, 97);
            this.m_labelMarkerScale.Name = "m_labelMarkerScale";
            this.m_labelMarkerScale.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerScale.TabIndex = 6;
            this.m_labelMarkerScale.Text = "MarkerScale:";
            // 
            // m_buttonMarker3DAdvance
            // 
            this.m_buttonMarker3DAdvance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMarker3DAdvance.Location = new System.Drawing.Point(112, 119);
            this.m_buttonMarker3DAdvance.Name = "m_buttonMarker3DAdvance";
            this.m_buttonMarker3DAdvance.Size = new System.Drawing.Size(135, 23);
            this.m_buttonMarker3DAdvance.TabIndex = 9;
            this.m_buttonMarker3DAdvance.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxMarkerColor
            // 
            this.m_comboBoxMarkerColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMarkerColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMarkerColor.FormattingEnabled = true;
            this.m_comboBoxMarkerColor.Location = new System.Drawing.Point(112, 41);
            this.m_comboBoxMarkerColor.Name = "m_comboBoxMarkerColor";
            this.m_comboBoxMarkerColor.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxMarkerColor.TabIndex = 3;
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(11, 45);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerColor.TabIndex = 2;
            this.m_labelMarkerColor.Text = "MarkerColor:";
            // 
            // m_comboBoxMarkerSymbolID
            // 
            this.m_comboBoxMarkerSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMarkerSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMarkerSymbolID.FormattingEnabled = true;
            this.m_comboBoxMarkerSymbolID.Location = new System.Drawing.Point(112, 15);
            this.m_comboBoxMarkerSymbolID.Name = "m_comboBoxMarkerSymbolID";
            this.m_comboBoxMarkerSymbolID.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxMarkerSymbolID.TabIndex = 1;
            // 
            // m_labelMarkerSymbolID
            // 
            this.m_labelMarkerSymbolID.AutoSize = true;
            this.m_labelMarkerSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerSymbolID.Location = new System.Drawing.Point(11, 18);
            this.m_labelMarkerSymbolID.Name = "m_labelMarkerSymbolID";
            this.m_labelMarkerSymbolID.Size = new System.Drawing.Size(95, 12);
            this.m_labelMarkerSymbolID.TabIndex = 0;
            this.m_labelMarkerSymbolID.Text = "MarkerSymbolID:";
            // 
            // m_comboBoxMarkerFilePath
            // 
            this.m_comboBoxMarkerFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMarkerFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMarkerFilePath.FormattingEnabled = true;
            this.m_comboBoxMarkerFilePath.Location = new System.Drawing.Point(112, 67);
            this.m_comboBoxMarkerFilePath.Name = "m_comboBoxMarkerFilePath";
            this.m_comboBoxMarkerFilePath.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxMarkerFilePath.TabIndex = 5;
            // 
            // m_labelMarker3DAdvance
            // 
            this.m_labelMarker3DAdvance.AutoSize = true;
            this.m_labelMarker3DAdvance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarker3DAdvance.Location = new System.Drawing.Point(11, 124);
            this.m_labelMarker3DAdvance.Name = "m_labelMarker3DAdvance";
            this.m_labelMarker3DAdvance.Size = new System.Drawing.Size(89, 12);
            this.m_labelMarker3DAdvance.TabIndex = 8;
            this.m_labelMarker3DAdvance.Text = "MarkerAdvance:";
            // 
            // m_labelMarkerFilePath
            // 
            this.m_labelMarkerFilePath.AutoSize = true;
            this.m_labelMarkerFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerFilePath.Location = new System.Drawing.Point(11, 71);
            this.m_labelMarkerFilePath.Name = "m_labelMarkerFilePath";
            this.m_labelMarkerFilePath.Size = new System.Drawing.Size(71, 12);
            this.m_labelMarkerFilePath.TabIndex = 4;
            this.m_labelMarkerFilePath.Text = "MarkerFile:";
            // 
            // m_groupBoxLine
            // 
            this.m_groupBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineSymbolID);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineSymbolID);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineWidth);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineColor);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineColor);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineWidth);
            this.m_groupBoxLine.Location = new System.Drawing.Point(7, 106);
            this.m_groupBoxLine.Name = "m_groupBoxLine";
            this.m_groupBoxLine.Size = new System.Drawing.Size(253, 96);
            this.m_groupBoxLine.TabIndex = 2;
            this.m_groupBoxLine.TabStop = false;
            this.m_groupBoxLine.Text = "Line";
            // 
            // m_comboBoxLineSymbolID
            // 
            this.m_comboBoxLineSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineSymbolID.FormattingEnabled = true;
            this.m_comboBoxLineSymbolID.Location = new System.Drawing.Point(112, 15);
            this.m_comboBoxLineSymbolID.Name = "m_comboBoxLineSymbolID";
            this.m_comboBoxLineSymbolID.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxLineSymbolID.TabIndex = 1;
            // 
            // m_labelLineSymbolID
            // 
            this.m_labelLineSymbolID.AutoSize = true;
            this.m_labelLineSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineSymbolID.Location = new System.Drawing.Point(11, 18);
            this.m_labelLineSymbolID.Name = "m_labelLineSymbolID";
            this.m_labelLineSymbolID.Size = new System.Drawing.Size(83, 12);
            this.m_labelLineSymbolID.TabIndex = 0;
            this.m_labelLineSymbolID.Text = "LineSymbolID:";
            // 
            // m_comboBoxLineWidth
            // 
            this.m_comboBoxLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineWidth.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineWidth.FormattingEnabled = true;
            this.m_comboBoxLineWidth.Location = new System.Drawing.Point(112, 67);
            this.m_comboBoxLineWidth.Name = "m_comboBoxLineWidth";
            this.m_comboBoxLineWidth.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxLineWidth.TabIndex = 5;
            // 
            // m_comboBoxLineColor
            // 
            this.m_comboBoxLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineColor.FormattingEnabled = true;
            this.m_comboBoxLineColor.Location = new System.Drawing.Point(112, 41);
            this.m_comboBoxLineColor.Name = "m_comboBoxLineColor";
            this.m_comboBoxLineColor.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxLineColor.TabIndex = 3;
            // 
            // m_labelLineColor
            // 
            this.m_labelLineColor.AutoSize = true;
            this.m_labelLineColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineColor.Location = new System.Drawing.Point(11, 45);
            this.m_labelLineColor.Name = "m_labelLineColor";
            this.m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineColor.TabIndex = 2;
            this.m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.AutoSize = true;
            this.m_labelLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineWidth.Location = new System.Drawing.Point(11, 70);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineWidth.TabIndex = 4;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_groupBoxFill
            // 
            this.m_groupBoxFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFill.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFill.Controls.Add(this.m_comboBoxFillMode);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillMode);
            this.m_groupBoxFill.Controls.Add(this.m_comboBoxFillForeColor);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillForeColor);
            this.m_groupBoxFill.Controls.Add(this.m_comboBoxFillSymbolID);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillSymbolID);
            this.m_groupBoxFill.Location = new System.Drawing.Point(7, 3);
            this.m_groupBoxFill.Name = "m_groupBoxFill";
            this.m_groupBoxFill.Size = new System.Drawing.Size(253, 94);
            this.m_groupBoxFill.TabIndex = 1;
            this.m_groupBoxFill.TabStop = false;
            this.m_groupBoxFill.Text = "Fill";
            // 
            // m_comboBoxFillMode
            // 
            this.m_comboBoxFillMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFillMode.FormattingEnabled = true;
            this.m_comboBoxFillMode.Location = new System.Drawing.Point(112, 66);
            this.m_comboBoxFillMode.Name = "m_comboBoxFillMode";
            this.m_comboBoxFillMode.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxFillMode.TabIndex = 5;
            // 
            // m_labelFillMode
            // 
            this.m_labelFillMode.AutoSize = true;
            this.m_labelFillMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillMode.Location = new System.Drawing.Point(11, 70);
            this.m_labelFillMode.Name = "m_labelFillMode";
            this.m_labelFillMode.Size = new System.Drawing.Size(59, 12);
            this.m_labelFillMode.TabIndex = 4;
            this.m_labelFillMode.Text = "FillMode:";
            // 
            // m_comboBoxFillForeColor
            // 
            this.m_comboBoxFillForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillForeColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFillForeColor.FormattingEnabled = true;
            this.m_comboBoxFillForeColor.Location = new System.Drawing.Point(112, 40);
            this.m_comboBoxFillForeColor.Name = "m_comboBoxFillForeColor";
            this.m_comboBoxFillForeColor.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxFillForeColor.TabIndex = 3;
            // 
            // m_labelFillForeColor
            // 
            this.m_labelFillForeColor.AutoSize = true;
            this.m_labelFillForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillForeColor.Location = new System.Drawing.Point(11, 44);
            this.m_labelFillForeColor.Name = "m_labelFillForeColor";
            this.m_labelFillForeColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelFillForeColor.TabIndex = 2;
            this.m_labelFillForeColor.Text = "FillForeColor:";
            // 
            // m_comboBoxFillSymbolID
            // 
            this.m_comboBoxFillSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFillSymbolID.FormattingEnabled = true;
            this.m_comboBoxFillSymbolID.Location = new System.Drawing.Point(112, 15);
            this.m_comboBoxFillSymbolID.Name = "m_comboBoxFillSymbolID";
            this.m_comboBoxFillSymbolID.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxFillSymbolID.TabIndex = 1;
            // 
            // m_labelFillSymbolID
            // 
            this.m_labelFillSymbolID.AutoSize = true;
            this.m_labelFillSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillSymbolID.Location = new System.Drawing.Point(11, 18);
            this.m_labelFillSymbolID.Name = "m_labelFillSymbolID";
            this.m_labelFillSymbolID.Size = new System.Drawing.Size(83, 12);
            this.m_labelFillSymbolID.TabIndex = 0;
            this.m_labelFillSymbolID.Text = "FillSymbolID:";
            // 
            // m_groupBoxAltitude
            // 
            this.m_groupBoxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAltitude.Controls.Add(this.m_comboBoxAltitudeMode);
            this.m_groupBoxAltitude.Controls.Add(this.m_labelAltitudeMode);
            this.m_groupBoxAltitude.Controls.Add(this.m_comboBoxExtendedHeight);
            this.m_groupBoxAltitude.Controls.Add(this.m_comboBoxBottomAltitude);
            this.m_groupBoxAltitude.Controls.Add(this.m_labelBottomAltitude);
            this.m_groupBoxAltitude.Controls.Add(this.m_labelExtendedHeight);
            this.m_groupBoxAltitude.Location = new System.Drawing.Point(7, 366);
            this.m_groupBoxAltitude.Name = "m_groupBoxAltitude";
            this.m_groupBoxAltitude.Size = new System.Drawing.Size(253, 96);
            this.m_groupBoxAltitude.TabIndex = 4;
            this.m_groupBoxAltitude.TabStop = false;
            this.m_groupBoxAltitude.Text = "Altitude";
            this.m_groupBoxAltitude.Visible = false;
            // 
            // m_comboBoxAltitudeMode
            // 
            this.m_comboBoxAltitudeMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAltitudeMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAltitudeMode.FormattingEnabled = true;
            this.m_comboBoxAltitudeMode.Location = new System.Drawing.Point(112, 15);
            this.m_comboBoxAltitudeMode.Name = "m_comboBoxAltitudeMode";
            this.m_comboBoxAltitudeMode.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxAltitudeMode.TabIndex = 1;
            // 
            // m_labelAltitudeMode
            // 
            this.m_labelAltitudeMode.AutoSize = true;
            this.m_labelAltitudeMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAltitudeMode.Location = new System.Drawing.Point(11, 18);
            this.m_labelAltitudeMode.Name = "m_labelAltitudeMode";
            this.m_labelAltitudeMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelAltitudeMode.TabIndex = 0;
            this.m_labelAltitudeMode.Text = "AltitudeMode:";
            // 
            // m_comboBoxExtendedHeight
            // 
            this.m_comboBoxExtendedHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxExtendedHeight.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxExtendedHeight.FormattingEnabled = true;
            this.m_comboBoxExtendedHeight.Location = new System.Drawing.Point(112, 67);
            this.m_comboBoxExtendedHeight.Name = "m_comboBoxExtendedHeight";
            this.m_comboBoxExtendedHeight.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxExtendedHeight.TabIndex = 5;
            // 
            // m_comboBoxBottomAltitude
            // 
            this.m_comboBoxBottomAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxBottomAltitude.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxBottomAltitude.FormattingEnabled = true;
            this.m_comboBoxBottomAltitude.Location = new System.Drawing.Point(112, 41);
            this.m_comboBoxBottomAltitude.Name = "m_comboBoxBottomAltitude";
            this.m_comboBoxBottomAltitude.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxBottomAltitude.TabIndex = 3;
            // 
            // m_labelBottomAltitude
            // 
            this.m_labelBottomAltitude.AutoSize = true;
            this.m_labelBottomAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomAltitude.Location = new System.Drawing.Point(11, 45);
            this.m_labelBottomAltitude.Name = "m_labelBottomAltitude";
            this.m_labelBottomAltitude.Size = new System.Drawing.Size(95, 12);
            this.m_labelBottomAltitude.TabIndex = 2;
            this.m_labelBottomAltitude.Text = "BottomAltitude:";
            // 
            // m_labelExtendedHeight
            // 
            this.m_labelExtendedHeight.AutoSize = true;
            this.m_labelExtendedHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExtendedHeight.Location = new System.Drawing.Point(11, 71);
            this.m_labelExtendedHeight.Name = "m_labelExtendedHeight";
            this.m_labelExtendedHeight.Size = new System.Drawing.Size(95, 12);
            this.m_labelExtendedHeight.TabIndex = 4;
            this.m_labelExtendedHeight.Text = "ExtendedHeight:";
            // 
            // _ThemeCustom3DOtherSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxAltitude);
            this.Controls.Add(this.m_groupBoxMarker);
            this.Controls.Add(this.m_groupBoxLine);
            this.Controls.Add(this.m_groupBoxFill);
            this.Name = "_ThemeCustom3DOtherSettingControl";
            this.Size = new System.Drawing.Size(268, 470);
            this.m_groupBoxMarker.ResumeLayout(false);
            this.m_groupBoxMarker.PerformLayout();
            this.m_groupBoxLine.ResumeLayout(false);
            this.m_groupBoxLine.PerformLayout();
            this.m_groupBoxFill.ResumeLayout(false);
            this.m_groupBoxFill.PerformLayout();
            this.m_groupBoxAltitude.ResumeLayout(false);
            this.m_groupBoxAltitude.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarker;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxMarkerColor;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerColor;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxMarkerSymbolID;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerSymbolID;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxMarkerFilePath;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerFilePath;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLine;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxLineSymbolID;
        private SuperMap.Desktop.UI.UILabel m_labelLineSymbolID;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxLineWidth;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxLineColor;
        private SuperMap.Desktop.UI.UILabel m_labelLineColor;
        private SuperMap.Desktop.UI.UILabel m_labelLineWidth;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFill;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxFillMode;
        private SuperMap.Desktop.UI.UILabel m_labelFillMode;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxFillForeColor;
        private SuperMap.Desktop.UI.UILabel m_labelFillForeColor;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxFillSymbolID;
        private SuperMap.Desktop.UI.UILabel m_labelFillSymbolID;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxAltitude;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxAltitudeMode;
        private SuperMap.Desktop.UI.UILabel m_labelAltitudeMode;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxExtendedHeight;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxBottomAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelBottomAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelExtendedHeight;
        private SuperMap.Desktop.UI.UIButton m_buttonMarker3DAdvance;
        private SuperMap.Desktop.UI.UILabel m_labelMarker3DAdvance;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxMarkerScale;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerScale;
    }
}
