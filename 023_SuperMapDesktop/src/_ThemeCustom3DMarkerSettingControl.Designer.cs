namespace SuperMap.Desktop
{
    partial class _ThemeCustom3DMarkerSettingControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_groupBoxMarker = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxMarkerScale = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerScale = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBillboardMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxBillboardMode = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_comboBoxMarkerColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerColor = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMarkerSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMarkerFilePath = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerFilePath = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxAltitude = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxAltitudeMode = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelAltitudeMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxExtendedHeight = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_comboBoxBottomAltitude = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelBottomAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelExtendedHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxScaleZ = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelScaleZ = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxScaleY = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelScaleY = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxScaleX = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelScaleX = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxRotation = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxRotateZ = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelRotateZ = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRotateY = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelRotateY = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRotateX = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelRotateX = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxMarker.SuspendLayout();
            this.m_groupBoxAltitude.SuspendLayout();
            this.m_groupBoxScale.SuspendLayout();
            this.m_groupBoxRotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxMarker
            // 
            this.m_groupBoxMarker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxMarker.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelBillboardMode);
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxBillboardMode);
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerColor);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerColor);
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerSymbolID);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerSymbolID);
            this.m_groupBoxMarker.Controls.Add(this.m_comboBoxMarkerFilePath);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerFilePath);
            this.m_groupBoxMarker.Location = new System.Drawing.Point(7, 3);
            this.m_groupBoxMarker.Name = "m_groupBoxMarker";
            this.m_groupBoxMarker.Size = new System.Drawing.Size(253, 146);
            this.m_groupBoxMarker.TabIndex = 0;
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
            // m_labelBillboardMode
            // 
            this.m_labelBillboardMode.AutoSize = true;
            this.m_labelBillboardMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBillboardMode.Location = new System.Drawing.Point(11, 123);
            this.m_labelBillboardMode.Name = "m_labelBillboardMode";
            this.m_labelBillboardMode.Size = new System.Drawing.Size(65, 12);
            this.m_labelBillboardMode.TabIndex = 8;
            this.m_labelBillboardMode.Text = "Billboard:";
            // 
            // m_comboBoxBillboardMode
            // 
            this.m_comboBoxBillboardMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxBillboardMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxBillboardMode.FormattingEnabled = true;
            this.m_comboBoxBillboardMode.Location = new System.Drawing.Point(112, 119);
            this.m_comboBoxBillboardMode.Name = "m_comboBoxBillboardMode";
            this.m_comboBoxBillboardMode.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxBillboardMode.TabIndex = 9;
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
            this.m_groupBoxAltitude.Location = new System.Drawing.Point(7, 371);
            this.m_groupBoxAltitude.Name = "m_groupBoxAltitude";
            this.m_groupBoxAltitude.Size = new System.Drawing.Size(253, 96);
            this.m_groupBoxAltitude.TabIndex = 3;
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
            // m_groupBoxScale
            // 
            this.m_groupBoxScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxScale.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxScale.Controls.Add(this.m_comboBoxScaleZ);
            this.m_groupBoxScale.Controls.Add(this.m_labelScaleZ);
            this.m_groupBoxScale.Controls.Add(this.m_comboBoxScaleY);
            this.m_groupBoxScale.Controls.Add(this.m_labelScaleY);
            this.m_groupBoxScale.Controls.Add(this.m_comboBoxScaleX);
            this.m_groupBoxScale.Controls.Add(this.m_labelScaleX);
            this.m_groupBoxScale.Location = new System.Drawing.Point(7, 263);
            this.m_groupBoxScale.Name = "m_groupBoxScale";
            this.m_groupBoxScale.Size = new System.Drawing.Size(253, 102);
            this.m_groupBoxScale.TabIndex = 2;
            this.m_groupBoxScale.TabStop = false;
            this.m_groupBoxScale.Text = "Scale";
            // 
            // m_comboBoxScaleZ
            // 
            this.m_comboBoxScaleZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxScaleZ.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxScaleZ.FormattingEnabled = true;
            this.m_comboBoxScaleZ.Location = new System.Drawing.Point(112, 73);
            this.m_comboBoxScaleZ.Name = "m_comboBoxScaleZ";
            this.m_comboBoxScaleZ.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxScaleZ.TabIndex = 5;
            // 
            // m_labelScaleZ
            // 
            this.m_labelScaleZ.AutoSize = true;
            this.m_labelScaleZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleZ.Location = new System.Drawing.Point(11, 76);
            this.m_labelScaleZ.Name = "m_labelScaleZ";
            this.m_labelScaleZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleZ.TabIndex = 4;
            this.m_labelScaleZ.Text = "Z:";
            // 
            // m_comboBoxScaleY
            // 
            this.m_comboBoxScaleY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxScaleY.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxScaleY.FormattingEnabled = true;
            this.m_comboBoxScaleY.Location = new System.Drawing.Point(112, 47);
            this.m_comboBoxScaleY.Name = "m_comboBoxScaleY";
            this.m_comboBoxScaleY.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxScaleY.TabIndex = 3;
            // 
            // m_labelScaleY
            // 
            this.m_labelScaleY.AutoSize = true;
            this.m_labelScaleY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleY.Location = new System.Drawing.Point(11, 50);
            this.m_labelScaleY.Name = "m_labelScaleY";
            this.m_labelScaleY.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleY.TabIndex = 2;
            this.m_labelScaleY.Text = "Y:";
            // 
            // m_comboBoxScaleX
            // 
            this.m_comboBoxScaleX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxScaleX.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxScaleX.FormattingEnabled = true;
            this.m_comboBoxScaleX.Location = new System.Drawing.Point(112, 20);
            this.m_comboBoxScaleX.Name = "m_comboBoxScaleX";
            this.m_comboBoxScaleX.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxScaleX.TabIndex = 1;
            // 
            // m_labelScaleX
            // 
            this.m_labelScaleX.AutoSize = true;
            this.m_labelScaleX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleX.Location = new System.Drawing.Point(11, 24);
            this.m_labelScaleX.Name = "m_labelScaleX";
            this.m_labelScaleX.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleX.TabIndex = 0;
            this.m_labelScaleX.Text = "X:";
            // 
            // m_groupBoxRotation
            // 
            this.m_groupBoxRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRotation.Controls.Add(this.m_comboBoxRotateZ);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotateZ);
            this.m_groupBoxRotation.Controls.Add(this.m_comboBoxRotateY);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotateY);
            this.m_groupBoxRotation.Controls.Add(this.m_comboBoxRotateX);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotateX);
            this.m_groupBoxRotation.Location = new System.Drawing.Point(7, 155);
            this.m_groupBoxRotation.Name = "m_groupBoxRotation";
            this.m_groupBoxRotation.Size = new System.Drawing.Size(253, 102);
            this.m_groupBoxRotation.TabIndex = 1;
            this.m_groupBoxRotation.TabStop = false;
            this.m_groupBoxRotation.Text = "Rotation";
            // 
            // m_comboBoxRotateZ
            // 
            this.m_comboBoxRotateZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRotateZ.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRotateZ.FormattingEnabled = true;
            this.m_comboBoxRotateZ.Location = new System.Drawing.Point(112, 72);
            this.m_comboBoxRotateZ.Name = "m_comboBoxRotateZ";
            this.m_comboBoxRotateZ.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxRotateZ.TabIndex = 5;
            // 
            // m_labelRotateZ
            // 
            this.m_labelRotateZ.AutoSize = true;
            this.m_labelRotateZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotateZ.Location = new System.Drawing.Point(11, 76);
            this.m_labelRotateZ.Name = "m_labelRotateZ";
            this.m_labelRotateZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelRotateZ.TabIndex = 4;
            this.m_labelRotateZ.Text = "Z:";
            // 
            // m_comboBoxRotateY
            // 
            this.m_comboBoxRotateY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRotateY.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRotateY.FormattingEnabled = true;
            this.m_comboBoxRotateY.Location = new System.Drawing.Point(112, 46);
            this.m_comboBoxRotateY.Name = "m_comboBoxRotateY";
            this.m_comboBoxRotateY.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxRotateY.TabIndex = 3;
            // 
            // m_labelRotateY
            // 
            this.m_labelRotateY.AutoSize = true;
            this.m_labelRotateY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotateY.Location = new System.Drawing.Point(11, 50);
            this.m_labelRotateY.Name = "m_labelRotateY";
            this.m_labelRotateY.Size = new System.Drawing.Size(17, 12);
            this.m_labelRotateY.TabIndex = 2;
            this.m_labelRotateY.Text = "Y:";
            // 
            // m_comboBoxRotateX
            // 
            this.m_comboBoxRotateX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRotateX.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRotateX.FormattingEnabled = true;
            this.m_comboBoxRotateX.Location = new System.Drawing.Point(112, 20);
            this.m_comboBoxRotateX.Name = "m_comboBoxRotateX";
            this.m_comboBoxRotateX.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxRotateX.TabIndex = 1;
            // 
            // m_labelRotateX
            // 
            this.m_labelRotateX.AutoSize = true;
            this.m_labelRotateX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotateX.Location = new System.Drawing.Point(11, 24);
            this.m_labelRotateX.Name = "m_labelRotateX";
            this.m_labelRotateX.Size = new System.Drawing.Size(17, 12);
            this.m_labelRotateX.TabIndex = 0;
            this.m_labelRotateX.Text = "X:";
            // 
            // _ThemeCustom3DMarkerSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxScale);
            this.Controls.Add(this.m_groupBoxRotation);
            this.Controls.Add(this.m_groupBoxAltitude);
            this.Controls.Add(this.m_groupBoxMarker);
            this.Name = "_ThemeCustom3DMarkerSettingControl";
            this.Size = new System.Drawing.Size(268, 475);
            this.m_groupBoxMarker.ResumeLayout(false);
            this.m_groupBoxMarker.PerformLayout();
            this.m_groupBoxAltitude.ResumeLayout(false);
            this.m_groupBoxAltitude.PerformLayout();
            this.m_groupBoxScale.ResumeLayout(false);
            this.m_groupBoxScale.PerformLayout();
            this.m_groupBoxRotation.ResumeLayout(false);
            this.m_groupBoxRotation.PerformLayout();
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
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxAltitude;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxAltitudeMode;
        private SuperMap.Desktop.UI.UILabel m_labelAltitudeMode;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxExtendedHeight;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxBottomAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelBottomAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelExtendedHeight;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxMarkerScale;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerScale;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxScale;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxScaleZ;
        private SuperMap.Desktop.UI.UILabel m_labelScaleZ;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxScaleY;
        private SuperMap.Desktop.UI.UILabel m_labelScaleY;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxScaleX;
        private SuperMap.Desktop.UI.UILabel m_labelScaleX;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRotation;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxRotateZ;
        private SuperMap.Desktop.UI.UILabel m_labelRotateZ;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxRotateY;
        private SuperMap.Desktop.UI.UILabel m_labelRotateY;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxRotateX;
        private SuperMap.Desktop.UI.UILabel m_labelRotateX;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxBillboardMode;
        private SuperMap.Desktop.UI.UILabel m_labelBillboardMode;
    }
}
