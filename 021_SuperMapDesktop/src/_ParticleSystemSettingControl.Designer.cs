namespace SuperMap.Desktop
{
    public partial class _ParticleSystemSettingControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_tabControl = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageSystemSettings = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_groupBoxTexture = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxTexture = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelTextureType = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTexturePath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_checkBoxCustomTexture = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxMaxCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxParticleWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxParticleHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxBillboardType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelMaxCount = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsSorted = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelParticleWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBillboardType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelParticleHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_tabPageForce = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_checkBoxForce = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxRandomForce = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxRandomForce = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiTrackBarTextBoxRandomForceRate = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_textBoxRandomForceValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRandomForceRate = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRandomForceValue = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxForce = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxForceValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxForceInfluenceMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelForceDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForceInfluenceMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForceValue = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxForceDirection = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiTrackBarTextBoxForceDirectionZ = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiTrackBarTextBoxForceDirectionX = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiTrackBarTextBoxForceDirectionY = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelForceDirectionX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForceDirectionY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForceDirectionZ = new SuperMap.Desktop.UI.UILabel();
            this.m_tabPageDeflector = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_checkBoxDeflector = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxDeflector = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelDeflectorPlaneNormal = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxDeflectorPlaneNormal = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelDeflectorPlaneNormalX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDeflectorPlaneNormalY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDeflectorPlaneNormalZ = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTrackBarTextBoxDeflectRate = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_textBoxArrayPlanePoint = new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray();
            this.m_labelDeflectRate = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDeflectPlanePoint = new SuperMap.Desktop.UI.UILabel();
            this.m_tabPageAppearance = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_checkBoxColorGradient = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxSizeChanger = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxColorGradient = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiTrackBarTextBoxBlueAdjust = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiTrackBarTextBoxGreenAdjust = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiTrackBarTextBoxAlphaAdjust = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiTrackBarTextBoxRedAdjust = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelBlueAdjust = new SuperMap.Desktop.UI.UILabel();
            this.m_labelGreenAdjust = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRedAdjust = new SuperMap.Desktop.UI.UILabel();
            this.m_labelAlphaAdjust = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxRotation = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxSizeChanger = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiTrackBarTextBoxSizeChangeSpeed = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelSizeChangeSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxRotation = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_trackBarRotationSpeed = new SuperMap.Desktop.UI.RangeBar();
            this.m_trackBarRotationAngle = new SuperMap.Desktop.UI.RangeBar();
            this.m_labelRotationSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRotationAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageSystemSettings.SuspendLayout();
            this.m_groupBoxTexture.SuspendLayout();
            this.m_tabPageForce.SuspendLayout();
            this.m_groupBoxRandomForce.SuspendLayout();
            this.m_groupBoxForce.SuspendLayout();
            this.m_groupBoxForceDirection.SuspendLayout();
            this.m_tabPageDeflector.SuspendLayout();
            this.m_groupBoxDeflector.SuspendLayout();
            this.m_groupBoxDeflectorPlaneNormal.SuspendLayout();
            this.m_tabPageAppearance.SuspendLayout();
            this.m_groupBoxColorGradient.SuspendLayout();
            this.m_groupBoxSizeChanger.SuspendLayout();
            this.m_groupBoxRotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_tabPageSystemSettings);
            this.m_tabControl.Controls.Add(this.m_tabPageForce);
            this.m_tabControl.Controls.Add(this.m_tabPageDeflector);
            this.m_tabControl.Controls.Add(this.m_tabPageAppearance);
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.HotTrack = true;
            this.m_tabControl.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(287, 309);
            this.m_tabControl.TabIndex = 0;
            // 
            // m_tabPageSystemSettings
            // 
            this.m_tabPageSystemSettings.AutoScroll = true;
            this.m_tabPageSystemSettings.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageSystemSettings.Controls.Add(this.m_groupBoxTexture);
            this.m_tabPageSystemSettings.Controls.Add(this.m_textBoxMaxCount);
            this.m_tabPageSystemSettings.Controls.Add(this.m_textBoxParticleWidth);
            this.m_tabPageSystemSettings.Controls.Add(this.m_textBoxParticleHeight);
            this.m_tabPageSystemSettings.Controls.Add(this.m_comboBoxBillboardType);
            this.m_tabPageSystemSettings.Controls.Add(this.m_labelMaxCount);
            this.m_tabPageSystemSettings.Controls.Add(this.m_checkBoxIsSorted);
            this.m_tabPageSystemSettings.Controls.Add(this.m_labelParticleWidth);
            this.m_tabPageSystemSettings.Controls.Add(this.m_labelBillboardType);
            this.m_tabPageSystemSettings.Controls.Add(this.m_labelParticleHeight);
            this.m_tabPageSystemSettings.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageSystemSettings.Name = "m_tabPageSystemSettings";
            this.m_tabPageSystemSettings.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageSystemSettings.Size = new System.Drawing.Size(279, 278);
            this.m_tabPageSystemSettings.TabIndex = 0;
            this.m_tabPageSystemSettings.Text = "Setting";
            // 
            // m_groupBoxTexture
            // 
            this.m_groupBoxTexture.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxTexture.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTexture.Controls.Add(this.m_comboBoxTexture);
            this.m_groupBoxTexture.Controls.Add(this.m_labelTextureType);
            this.m_groupBoxTexture.Controls.Add(this.m_textBoxTexturePath);
            this.m_groupBoxTexture.Controls.Add(this.m_checkBoxCustomTexture);
            this.m_groupBoxTexture.Location = new System.Drawing.Point(6, 157);
            this.m_groupBoxTexture.Name = "m_groupBoxTexture";
            this.m_groupBoxTexture.Size = new System.Drawing.Size(267, 78);
            this.m_groupBoxTexture.TabIndex = 9;
            this.m_groupBoxTexture.TabStop = false;
            this.m_groupBoxTexture.Text = "Texture";
            // 
            // m_comboBoxTexture
            // 
            this.m_comboBoxTexture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTexture.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTexture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTexture.FormattingEnabled = true;
            this.m_comboBoxTexture.Location = new System.Drawing.Point(94, 20);
            this.m_comboBoxTexture.Name = "m_comboBoxTexture";
            this.m_comboBoxTexture.Size = new System.Drawing.Size(167, 20);
            this.m_comboBoxTexture.TabIndex = 1;
            // 
            // m_labelTextureType
            // 
            this.m_labelTextureType.AutoSize = true;
            this.m_labelTextureType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextureType.Location = new System.Drawing.Point(6, 23);
            this.m_labelTextureType.Name = "m_labelTextureType";
            this.m_labelTextureType.Size = new System.Drawing.Size(35, 12);
            this.m_labelTextureType.TabIndex = 0;
            this.m_labelTextureType.Text = "Type:";
            // 
            // m_textBoxTexturePath
            // 
            this.m_textBoxTexturePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTexturePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxTexturePath.Description = "";
            this.m_textBoxTexturePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFileDialog;
            this.m_textBoxTexturePath.Filter = "";
            this.m_textBoxTexturePath.InitialDirectory = null;
            this.m_textBoxTexturePath.Location = new System.Drawing.Point(94, 48);
            this.m_textBoxTexturePath.MultiSelect = false;
            this.m_textBoxTexturePath.Name = "m_textBoxTexturePath";
            this.m_textBoxTexturePath.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxTexturePath.TabIndex = 3;
            this.m_textBoxTexturePath.Title = "Browser";
            // 
            // m_checkBoxCustomTexture
            // 
            this.m_checkBoxCustomTexture.AutoSize = true;
            this.m_checkBoxCustomTexture.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCustomTexture.Location = new System.Drawing.Point(6, 51);
            this.m_checkBoxCustomTexture.Name = "m_checkBoxCustomTexture";
            this.m_checkBoxCustomTexture.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxCustomTexture.TabIndex = 2;
            this.m_checkBoxCustomTexture.Text = "CustomTexture:";
            this.m_checkBoxCustomTexture.UseVisualStyleBackColor = true;
            // 
            // m_textBoxMaxCount
            // 
            this.m_textBoxMaxCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxCount.DecimalDigits = 22;
            this.m_textBoxMaxCount.Location = new System.Drawing.Point(100, 69);
            this.m_textBoxMaxCount.MaxValue = 100000;
            this.m_textBoxMaxCount.MinValue = 1;
            this.m_textBoxMaxCount.Name = "m_textBoxMaxCount";
            this.m_textBoxMaxCount.Size = new System.Drawing.Size(173, 21);
            this.m_textBoxMaxCount.TabIndex = 5;
            this.m_textBoxMaxCount.Text = "1";
            this.m_textBoxMaxCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxCount.Value = 1;
            this.m_textBoxMaxCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            // 
            // m_textBoxParticleWidth
            // 
            this.m_textBoxParticleWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxParticleWidth.DecimalDigits = 22;
            this.m_textBoxParticleWidth.Location = new System.Drawing.Point(100, 42);
            this.m_textBoxParticleWidth.MaxValue = 100;
            this.m_textBoxParticleWidth.MinValue = 1;
            this.m_textBoxParticleWidth.Name = "m_textBoxParticleWidth";
            this.m_textBoxParticleWidth.Size = new System.Drawing.Size(173, 21);
            this.m_textBoxParticleWidth.TabIndex = 3;
            this.m_textBoxParticleWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxParticleWidth.Value = 0D;
            // 
            // m_textBoxParticleHeight
            // 
            this.m_textBoxParticleHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxParticleHeight.DecimalDigits = 22;
            this.m_textBoxParticleHeight.Location = new System.Drawing.Point(100, 15);
            this.m_textBoxParticleHeight.MaxValue = 100;
            this.m_textBoxParticleHeight.MinValue = 1;
            this.m_textBoxParticleHeight.Name = "m_textBoxParticleHeight";
            this.m_textBoxParticleHeight.Size = new System.Drawing.Size(173, 21);
            this.m_textBoxParticleHeight.TabIndex = 1;
            this.m_textBoxParticleHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxParticleHeight.Value = 0D;
            // 
            // m_comboBoxBillboardType
            // 
            this.m_comboBoxBillboardType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxBillboardType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxBillboardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxBillboardType.FormattingEnabled = true;
            this.m_comboBoxBillboardType.Location = new System.Drawing.Point(100, 96);
            this.m_comboBoxBillboardType.Name = "m_comboBoxBillboardType";
            this.m_comboBoxBillboardType.Size = new System.Drawing.Size(173, 20);
            this.m_comboBoxBillboardType.TabIndex = 7;
            // 
            // m_labelMaxCount
            // 
            this.m_labelMaxCount.AutoSize = true;
            this.m_labelMaxCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxCount.Location = new System.Drawing.Point(8, 72);
            this.m_labelMaxCount.Name = "m_labelMaxCount";
            this.m_labelMaxCount.Size = new System.Drawing.Size(59, 12);
            this.m_labelMaxCount.TabIndex = 4;
            this.m_labelMaxCount.Text = "MaxCount:";
            // 
            // m_checkBoxIsSorted
            // 
            this.m_checkBoxIsSorted.AutoSize = true;
            this.m_checkBoxIsSorted.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsSorted.Location = new System.Drawing.Point(10, 130);
            this.m_checkBoxIsSorted.Name = "m_checkBoxIsSorted";
            this.m_checkBoxIsSorted.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxIsSorted.TabIndex = 8;
            this.m_checkBoxIsSorted.Text = "IsSorted";
            this.m_checkBoxIsSorted.UseVisualStyleBackColor = true;
            // 
            // m_labelParticleWidth
            // 
            this.m_labelParticleWidth.AutoSize = true;
            this.m_labelParticleWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelParticleWidth.Location = new System.Drawing.Point(8, 45);
            this.m_labelParticleWidth.Name = "m_labelParticleWidth";
            this.m_labelParticleWidth.Size = new System.Drawing.Size(89, 12);
            this.m_labelParticleWidth.TabIndex = 2;
            this.m_labelParticleWidth.Text = "ParticleWidth:";
            // 
            // m_labelBillboardType
            // 
            this.m_labelBillboardType.AutoSize = true;
            this.m_labelBillboardType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBillboardType.Location = new System.Drawing.Point(8, 99);
            this.m_labelBillboardType.Name = "m_labelBillboardType";
            this.m_labelBillboardType.Size = new System.Drawing.Size(89, 12);
            this.m_labelBillboardType.TabIndex = 6;
            this.m_labelBillboardType.Text = "BillboardType:";
            // 
            // m_labelParticleHeight
            // 
            this.m_labelParticleHeight.AutoSize = true;
            this.m_labelParticleHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelParticleHeight.Location = new System.Drawing.Point(8, 18);
            this.m_labelParticleHeight.Name = "m_labelParticleHeight";
            this.m_labelParticleHeight.Size = new System.Drawing.Size(95, 12);
            this.m_labelParticleHeight.TabIndex = 0;
            this.m_labelParticleHeight.Text = "ParticleHeight:";
            // 
            // m_tabPageForce
            // 
            this.m_tabPageForce.AutoScroll = true;
            this.m_tabPageForce.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageForce.Controls.Add(this.m_checkBoxForce);
            this.m_tabPageForce.Controls.Add(this.m_checkBoxRandomForce);
            this.m_tabPageForce.Controls.Add(this.m_groupBoxRandomForce);
            this.m_tabPageForce.Controls.Add(this.m_groupBoxForce);
            this.m_tabPageForce.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageForce.Name = "m_tabPageForce";
            this.m_tabPageForce.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageForce.Size = new System.Drawing.Size(279, 278);
            this.m_tabPageForce.TabIndex = 1;
            this.m_tabPageForce.Text = "Force";
            // 
            // m_checkBoxForce
            // 
            this.m_checkBoxForce.AutoSize = true;
            this.m_checkBoxForce.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxForce.Location = new System.Drawing.Point(12, 6);
            this.m_checkBoxForce.Name = "m_checkBoxForce";
            this.m_checkBoxForce.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxForce.TabIndex = 0;
            this.m_checkBoxForce.Text = "Force";
            this.m_checkBoxForce.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxRandomForce
            // 
            this.m_checkBoxRandomForce.AutoSize = true;
            this.m_checkBoxRandomForce.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRandomForce.Location = new System.Drawing.Point(12, 189);
            this.m_checkBoxRandomForce.Name = "m_checkBoxRandomForce";
            this.m_checkBoxRandomForce.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxRandomForce.TabIndex = 2;
            this.m_checkBoxRandomForce.Text = "RandomForce";
            this.m_checkBoxRandomForce.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxRandomForce
            // 
            this.m_groupBoxRandomForce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRandomForce.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRandomForce.Controls.Add(this.m_uiTrackBarTextBoxRandomForceRate);
            this.m_groupBoxRandomForce.Controls.Add(this.m_textBoxRandomForceValue);
            this.m_groupBoxRandomForce.Controls.Add(this.m_labelRandomForceRate);
            this.m_groupBoxRandomForce.Controls.Add(this.m_labelRandomForceValue);
            this.m_groupBoxRandomForce.Location = new System.Drawing.Point(6, 189);
            this.m_groupBoxRandomForce.Name = "m_groupBoxRandomForce";
            this.m_groupBoxRandomForce.Size = new System.Drawing.Size(267, 77);
            this.m_groupBoxRandomForce.TabIndex = 3;
            this.m_groupBoxRandomForce.TabStop = false;
            // 
            // m_uiTrackBarTextBoxRandomForceRate
            // 
            this.m_uiTrackBarTextBoxRandomForceRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxRandomForceRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxRandomForceRate.Increment = 1;
            this.m_uiTrackBarTextBoxRandomForceRate.Location = new System.Drawing.Point(88, 49);
            this.m_uiTrackBarTextBoxRandomForceRate.MaxValue = 100;
            this.m_uiTrackBarTextBoxRandomForceRate.MinValue = 0;
            this.m_uiTrackBarTextBoxRandomForceRate.Name = "m_uiTrackBarTextBoxRandomForceRate";
            this.m_uiTrackBarTextBoxRandomForceRate.ReadOnly = false;
            this.m_uiTrackBarTextBoxRandomForceRate.Size = new System.Drawing.Size(173, 21);
            this.m_uiTrackBarTextBoxRandomForceRate.TabIndex = 3;
            this.m_uiTrackBarTextBoxRandomForceRate.Value = 0;
            // 
            // m_textBoxRandomForceValue
            // 
            this.m_textBoxRandomForceValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRandomForceValue.DecimalDigits = 17;
            this.m_textBoxRandomForceValue.Location = new System.Drawing.Point(88, 22);
            this.m_textBoxRandomForceValue.MaxValue = 10000;
            this.m_textBoxRandomForceValue.MinValue = 0;
            this.m_textBoxRandomForceValue.Name = "m_textBoxRandomForceValue";
            this.m_textBoxRandomForceValue.Size = new System.Drawing.Size(173, 21);
            this.m_textBoxRandomForceValue.TabIndex = 2;
            this.m_textBoxRandomForceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRandomForceValue.Value = 0D;
            // 
            // m_labelRandomForceRate
            // 
            this.m_labelRandomForceRate.AutoSize = true;
            this.m_labelRandomForceRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRandomForceRate.Location = new System.Drawing.Point(9, 53);
            this.m_labelRandomForceRate.Name = "m_labelRandomForceRate";
            this.m_labelRandomForceRate.Size = new System.Drawing.Size(101, 12);
            this.m_labelRandomForceRate.TabIndex = 2;
            this.m_labelRandomForceRate.Text = "RandomForceRate:";
            // 
            // m_labelRandomForceValue
            // 
            this.m_labelRandomForceValue.AutoSize = true;
            this.m_labelRandomForceValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRandomForceValue.Location = new System.Drawing.Point(9, 27);
            this.m_labelRandomForceValue.Name = "m_labelRandomForceValue";
            this.m_labelRandomForceValue.Size = new System.Drawing.Size(107, 12);
            this.m_labelRandomForceValue.TabIndex = 1;
            this.m_labelRandomForceValue.Text = "RandomForceValue:";
            // 
            // m_groupBoxForce
            // 
            this.m_groupBoxForce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxForce.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxForce.Controls.Add(this.m_textBoxForceValue);
            this.m_groupBoxForce.Controls.Add(this.m_comboBoxForceInfluenceMode);
            this.m_groupBoxForce.Controls.Add(this.m_labelForceDirection);
            this.m_groupBoxForce.Controls.Add(this.m_labelForceInfluenceMode);
            this.m_groupBoxForce.Controls.Add(this.m_labelForceValue);
            this.m_groupBoxForce.Controls.Add(this.m_groupBoxForceDirection);
            this.m_groupBoxForce.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxForce.Name = "m_groupBoxForce";
            this.m_groupBoxForce.Size = new System.Drawing.Size(267, 178);
            this.m_groupBoxForce.TabIndex = 1;
            this.m_groupBoxForce.TabStop = false;
            // 
            // m_textBoxForceValue
            // 
            this.m_textBoxForceValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxForceValue.DecimalDigits = 17;
            this.m_textBoxForceValue.DefaultText = "100";
            this.m_textBoxForceValue.Location = new System.Drawing.Point(88, 19);
            this.m_textBoxForceValue.MaxValue = 10000;
            this.m_textBoxForceValue.MinValue = 0;
            this.m_textBoxForceValue.Name = "m_textBoxForceValue";
            this.m_textBoxForceValue.Size = new System.Drawing.Size(173, 21);
            this.m_textBoxForceValue.TabIndex = 2;
            this.m_textBoxForceValue.Text = "100";
            this.m_textBoxForceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxForceValue.Value = 100D;
            // 
            // m_comboBoxForceInfluenceMode
            // 
            this.m_comboBoxForceInfluenceMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxForceInfluenceMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxForceInfluenceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxForceInfluenceMode.FormattingEnabled = true;
            this.m_comboBoxForceInfluenceMode.Location = new System.Drawing.Point(88, 46);
            this.m_comboBoxForceInfluenceMode.Name = "m_comboBoxForceInfluenceMode";
            this.m_comboBoxForceInfluenceMode.Size = new System.Drawing.Size(173, 20);
            this.m_comboBoxForceInfluenceMode.TabIndex = 4;
            // 
            // m_labelForceDirection
            // 
            this.m_labelForceDirection.AutoSize = true;
            this.m_labelForceDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForceDirection.Location = new System.Drawing.Point(9, 74);
            this.m_labelForceDirection.Name = "m_labelForceDirection";
            this.m_labelForceDirection.Size = new System.Drawing.Size(89, 12);
            this.m_labelForceDirection.TabIndex = 5;
            this.m_labelForceDirection.Text = "ForceDirection";
            // 
            // m_labelForceInfluenceMode
            // 
            this.m_labelForceInfluenceMode.AutoSize = true;
            this.m_labelForceInfluenceMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForceInfluenceMode.Location = new System.Drawing.Point(9, 50);
            this.m_labelForceInfluenceMode.Name = "m_labelForceInfluenceMode";
            this.m_labelForceInfluenceMode.Size = new System.Drawing.Size(119, 12);
            this.m_labelForceInfluenceMode.TabIndex = 3;
            this.m_labelForceInfluenceMode.Text = "ForceInfluenceMode:";
            // 
            // m_labelForceValue
            // 
            this.m_labelForceValue.AutoSize = true;
            this.m_labelForceValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForceValue.Location = new System.Drawing.Point(9, 24);
            this.m_labelForceValue.Name = "m_labelForceValue";
            this.m_labelForceValue.Size = new System.Drawing.Size(71, 12);
            this.m_labelForceValue.TabIndex = 1;
            this.m_labelForceValue.Text = "ForceValue:";
            // 
            // m_groupBoxForceDirection
            // 
            this.m_groupBoxForceDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxForceDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxForceDirection.Controls.Add(this.m_uiTrackBarTextBoxForceDirectionZ);
            this.m_groupBoxForceDirection.Controls.Add(this.m_uiTrackBarTextBoxForceDirectionX);
            this.m_groupBoxForceDirection.Controls.Add(this.m_uiTrackBarTextBoxForceDirectionY);
            this.m_groupBoxForceDirection.Controls.Add(this.m_labelForceDirectionX);
            this.m_groupBoxForceDirection.Controls.Add(this.m_labelForceDirectionY);
            this.m_groupBoxForceDirection.Controls.Add(this.m_labelForceDirectionZ);
            this.m_groupBoxForceDirection.Location = new System.Drawing.Point(6, 74);
            this.m_groupBoxForceDirection.Name = "m_groupBoxForceDirection";
            this.m_groupBoxForceDirection.Size = new System.Drawing.Size(255, 100);
            this.m_groupBoxForceDirection.TabIndex = 6;
            this.m_groupBoxForceDirection.TabStop = false;
            // 
            // m_uiTrackBarTextBoxForceDirectionZ
            // 
            this.m_uiTrackBarTextBoxForceDirectionZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxForceDirectionZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxForceDirectionZ.Increment = 1;
            this.m_uiTrackBarTextBoxForceDirectionZ.Location = new System.Drawing.Point(82, 72);
            this.m_uiTrackBarTextBoxForceDirectionZ.MaxValue = 100;
            this.m_uiTrackBarTextBoxForceDirectionZ.MinValue = -100;
            this.m_uiTrackBarTextBoxForceDirectionZ.Name = "m_uiTrackBarTextBoxForceDirectionZ";
            this.m_uiTrackBarTextBoxForceDirectionZ.ReadOnly = false;
            this.m_uiTrackBarTextBoxForceDirectionZ.Size = new System.Drawing.Size(164, 21);
            this.m_uiTrackBarTextBoxForceDirectionZ.TabIndex = 6;
            this.m_uiTrackBarTextBoxForceDirectionZ.Value = 0;
            // 
            // m_uiTrackBarTextBoxForceDirectionX
            // 
            this.m_uiTrackBarTextBoxForceDirectionX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxForceDirectionX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxForceDirectionX.Increment = 1;
            this.m_uiTrackBarTextBoxForceDirectionX.Location = new System.Drawing.Point(82, 18);
            this.m_uiTrackBarTextBoxForceDirectionX.MaxValue = 100;
            this.m_uiTrackBarTextBoxForceDirectionX.MinValue = -100;
            this.m_uiTrackBarTextBoxForceDirectionX.Name = "m_uiTrackBarTextBoxForceDirectionX";
            this.m_uiTrackBarTextBoxForceDirectionX.ReadOnly = false;
            this.m_uiTrackBarTextBoxForceDirectionX.Size = new System.Drawing.Size(164, 21);
            this.m_uiTrackBarTextBoxForceDirectionX.TabIndex = 2;
            this.m_uiTrackBarTextBoxForceDirectionX.Value = 0;
            // 
            // m_uiTrackBarTextBoxForceDirectionY
            // 
            this.m_uiTrackBarTextBoxForceDirectionY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxForceDirectionY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxForceDirectionY.Increment = 1;
            this.m_uiTrackBarTextBoxForceDirectionY.Location = new System.Drawing.Point(82, 45);
            this.m_uiTrackBarTextBoxForceDirectionY.MaxValue = 100;
            this.m_uiTrackBarTextBoxForceDirectionY.MinValue = -100;
            this.m_uiTrackBarTextBoxForceDirectionY.Name = "m_uiTrackBarTextBoxForceDirectionY";
            this.m_uiTrackBarTextBoxForceDirectionY.ReadOnly = false;
            this.m_uiTrackBarTextBoxForceDirectionY.Size = new System.Drawing.Size(164, 21);
            this.m_uiTrackBarTextBoxForceDirectionY.TabIndex = 4;
            this.m_uiTrackBarTextBoxForceDirectionY.Value = 0;
            // 
            // m_labelForceDirectionX
            // 
            this.m_labelForceDirectionX.AutoSize = true;
            this.m_labelForceDirectionX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForceDirectionX.Location = new System.Drawing.Point(7, 23);
            this.m_labelForceDirectionX.Name = "m_labelForceDirectionX";
            this.m_labelForceDirectionX.Size = new System.Drawing.Size(71, 12);
            this.m_labelForceDirectionX.TabIndex = 1;
            this.m_labelForceDirectionX.Text = "DirectionX:";
            // 
            // m_labelForceDirectionY
            // 
            this.m_labelForceDirectionY.AutoSize = true;
            this.m_labelForceDirectionY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForceDirectionY.Location = new System.Drawing.Point(7, 50);
            this.m_labelForceDirectionY.Name = "m_labelForceDirectionY";
            this.m_labelForceDirectionY.Size = new System.Drawing.Size(71, 12);
            this.m_labelForceDirectionY.TabIndex = 3;
            this.m_labelForceDirectionY.Text = "DirectionY:";
            // 
            // m_labelForceDirectionZ
            // 
            this.m_labelForceDirectionZ.AutoSize = true;
            this.m_labelForceDirectionZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForceDirectionZ.Location = new System.Drawing.Point(7, 77);
            this.m_labelForceDirectionZ.Name = "m_labelForceDirectionZ";
            this.m_labelForceDirectionZ.Size = new System.Drawing.Size(71, 12);
            this.m_labelForceDirectionZ.TabIndex = 5;
            this.m_labelForceDirectionZ.Text = "DirectionZ:";
            // 
            // m_tabPageDeflector
            // 
            this.m_tabPageDeflector.AutoScroll = true;
            this.m_tabPageDeflector.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageDeflector.Controls.Add(this.m_checkBoxDeflector);
            this.m_tabPageDeflector.Controls.Add(this.m_groupBoxDeflector);
            this.m_tabPageDeflector.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageDeflector.Name = "m_tabPageDeflector";
            this.m_tabPageDeflector.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageDeflector.Size = new System.Drawing.Size(279, 278);
            this.m_tabPageDeflector.TabIndex = 2;
            this.m_tabPageDeflector.Text = "Deflector";
            // 
            // m_checkBoxDeflector
            // 
            this.m_checkBoxDeflector.AutoSize = true;
            this.m_checkBoxDeflector.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDeflector.Location = new System.Drawing.Point(12, 6);
            this.m_checkBoxDeflector.Name = "m_checkBoxDeflector";
            this.m_checkBoxDeflector.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxDeflector.TabIndex = 0;
            this.m_checkBoxDeflector.Text = "Deflector";
            this.m_checkBoxDeflector.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxDeflector
            // 
            this.m_groupBoxDeflector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDeflector.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDeflector.Controls.Add(this.m_labelDeflectorPlaneNormal);
            this.m_groupBoxDeflector.Controls.Add(this.m_groupBoxDeflectorPlaneNormal);
            this.m_groupBoxDeflector.Controls.Add(this.m_uiTrackBarTextBoxDeflectRate);
            this.m_groupBoxDeflector.Controls.Add(this.m_textBoxArrayPlanePoint);
            this.m_groupBoxDeflector.Controls.Add(this.m_labelDeflectRate);
            this.m_groupBoxDeflector.Controls.Add(this.m_labelDeflectPlanePoint);
            this.m_groupBoxDeflector.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxDeflector.Name = "m_groupBoxDeflector";
            this.m_groupBoxDeflector.Size = new System.Drawing.Size(267, 180);
            this.m_groupBoxDeflector.TabIndex = 1;
            this.m_groupBoxDeflector.TabStop = false;
            // 
            // m_labelDeflectorPlaneNormal
            // 
            this.m_labelDeflectorPlaneNormal.AutoSize = true;
            this.m_labelDeflectorPlaneNormal.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDeflectorPlaneNormal.Location = new System.Drawing.Point(9, 74);
            this.m_labelDeflectorPlaneNormal.Name = "m_labelDeflectorPlaneNormal";
            this.m_labelDeflectorPlaneNormal.Size = new System.Drawing.Size(125, 12);
            this.m_labelDeflectorPlaneNormal.TabIndex = 5;
            this.m_labelDeflectorPlaneNormal.Text = "DeflectorPlaneNormal";
            // 
            // m_groupBoxDeflectorPlaneNormal
            // 
            this.m_groupBoxDeflectorPlaneNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDeflectorPlaneNormal.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDeflectorPlaneNormal.Controls.Add(this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ);
            this.m_groupBoxDeflectorPlaneNormal.Controls.Add(this.m_uiTrackBarTextBoxDeflectorPlaneNormalX);
            this.m_groupBoxDeflectorPlaneNormal.Controls.Add(this.m_uiTrackBarTextBoxDeflectorPlaneNormalY);
            this.m_groupBoxDeflectorPlaneNormal.Controls.Add(this.m_labelDeflectorPlaneNormalX);
            this.m_groupBoxDeflectorPlaneNormal.Controls.Add(this.m_labelDeflectorPlaneNormalY);
            this.m_groupBoxDeflectorPlaneNormal.Controls.Add(this.m_labelDeflectorPlaneNormalZ);
            this.m_groupBoxDeflectorPlaneNormal.Location = new System.Drawing.Point(6, 74);
            this.m_groupBoxDeflectorPlaneNormal.Name = "m_groupBoxDeflectorPlaneNormal";
            this.m_groupBoxDeflectorPlaneNormal.Size = new System.Drawing.Size(255, 100);
            this.m_groupBoxDeflectorPlaneNormal.TabIndex = 6;
            this.m_groupBoxDeflectorPlaneNormal.TabStop = false;
            // 
            // m_uiTrackBarTextBoxDeflectorPlaneNormalZ
            // 
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Increment = 1;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Location = new System.Drawing.Point(76, 72);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.MaxValue = 100;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.MinValue = -100;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Name = "m_uiTrackBarTextBoxDeflectorPlaneNormalZ";
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.ReadOnly = false;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Size = new System.Drawing.Size(173, 21);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.TabIndex = 5;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Value = 0;
            // 
            // m_uiTrackBarTextBoxDeflectorPlaneNormalX
            // 
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Increment = 1;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Location = new System.Drawing.Point(76, 18);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.MaxValue = 100;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.MinValue = -100;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Name = "m_uiTrackBarTextBoxDeflectorPlaneNormalX";
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.ReadOnly = false;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Size = new System.Drawing.Size(173, 21);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.TabIndex = 1;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Value = 0;
            // 
            // m_uiTrackBarTextBoxDeflectorPlaneNormalY
            // 
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Increment = 1;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Location = new System.Drawing.Point(76, 45);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.MaxValue = 100;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.MinValue = -100;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Name = "m_uiTrackBarTextBoxDeflectorPlaneNormalY";
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.ReadOnly = false;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Size = new System.Drawing.Size(173, 21);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.TabIndex = 3;
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Value = 0;
            // 
            // m_labelDeflectorPlaneNormalX
            // 
            this.m_labelDeflectorPlaneNormalX.AutoSize = true;
            this.m_labelDeflectorPlaneNormalX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDeflectorPlaneNormalX.Location = new System.Drawing.Point(6, 23);
            this.m_labelDeflectorPlaneNormalX.Name = "m_labelDeflectorPlaneNormalX";
            this.m_labelDeflectorPlaneNormalX.Size = new System.Drawing.Size(137, 12);
            this.m_labelDeflectorPlaneNormalX.TabIndex = 0;
            this.m_labelDeflectorPlaneNormalX.Text = "DeflectorPlaneNormalX:";
            // 
            // m_labelDeflectorPlaneNormalY
            // 
            this.m_labelDeflectorPlaneNormalY.AutoSize = true;
            this.m_labelDeflectorPlaneNormalY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDeflectorPlaneNormalY.Location = new System.Drawing.Point(6, 50);
            this.m_labelDeflectorPlaneNormalY.Name = "m_labelDeflectorPlaneNormalY";
            this.m_labelDeflectorPlaneNormalY.Size = new System.Drawing.Size(137, 12);
            this.m_labelDeflectorPlaneNormalY.TabIndex = 2;
            this.m_labelDeflectorPlaneNormalY.Text = "DeflectorPlaneNormalY:";
            // 
            // m_labelDeflectorPlaneNormalZ
            // 
            this.m_labelDeflectorPlaneNormalZ.AutoSize = true;
            this.m_labelDeflectorPlaneNormalZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDeflectorPlaneNormalZ.Location = new System.Drawing.Point(6, 77);
            this.m_labelDeflectorPlaneNormalZ.Name = "m_labelDeflectorPlaneNormalZ";
            this.m_labelDeflectorPlaneNormalZ.Size = new System.Drawing.Size(137, 12);
            this.m_labelDeflectorPlaneNormalZ.TabIndex = 4;
            this.m_labelDeflectorPlaneNormalZ.Text = "DeflectorPlaneNormalZ:";
            // 
            // m_uiTrackBarTextBoxDeflectRate
            // 
            this.m_uiTrackBarTextBoxDeflectRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxDeflectRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxDeflectRate.Increment = 1;
            this.m_uiTrackBarTextBoxDeflectRate.Location = new System.Drawing.Point(82, 20);
            this.m_uiTrackBarTextBoxDeflectRate.MaxValue = 100;
            this.m_uiTrackBarTextBoxDeflectRate.MinValue = 0;
            this.m_uiTrackBarTextBoxDeflectRate.Name = "m_uiTrackBarTextBoxDeflectRate";
            this.m_uiTrackBarTextBoxDeflectRate.ReadOnly = false;
            this.m_uiTrackBarTextBoxDeflectRate.Size = new System.Drawing.Size(179, 21);
            this.m_uiTrackBarTextBoxDeflectRate.TabIndex = 2;
            this.m_uiTrackBarTextBoxDeflectRate.Value = 0;
            // 
            // m_textBoxArrayPlanePoint
            // 
            this.m_textBoxArrayPlanePoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxArrayPlanePoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxArrayPlanePoint.Headers = new string[] {
        "1 :",
        "1 :",
        "1 :"};
            this.m_textBoxArrayPlanePoint.ItemCount = 3;
            this.m_textBoxArrayPlanePoint.Location = new System.Drawing.Point(82, 48);
            this.m_textBoxArrayPlanePoint.MaxValue = double.MaxValue;
            this.m_textBoxArrayPlanePoint.MinValue = double.MinValue;
            this.m_textBoxArrayPlanePoint.Name = "m_textBoxArrayPlanePoint";
            this.m_textBoxArrayPlanePoint.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxArrayPlanePoint.TabIndex = 4;
            this.m_textBoxArrayPlanePoint.Values = new object[] {
        0D,
        0D,
        0D};
            // 
            // m_labelDeflectRate
            // 
            this.m_labelDeflectRate.AutoSize = true;
            this.m_labelDeflectRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDeflectRate.Location = new System.Drawing.Point(9, 24);
            this.m_labelDeflectRate.Name = "m_labelDeflectRate";
            this.m_labelDeflectRate.Size = new System.Drawing.Size(77, 12);
            this.m_labelDeflectRate.TabIndex = 1;
            this.m_labelDeflectRate.Text = "DeflectRate:";
            // 
            // m_labelDeflectPlanePoint
            // 
            this.m_labelDeflectPlanePoint.AutoSize = true;
            this.m_labelDeflectPlanePoint.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDeflectPlanePoint.Location = new System.Drawing.Point(9, 51);
            this.m_labelDeflectPlanePoint.Name = "m_labelDeflectPlanePoint";
            this.m_labelDeflectPlanePoint.Size = new System.Drawing.Size(71, 12);
            this.m_labelDeflectPlanePoint.TabIndex = 3;
            this.m_labelDeflectPlanePoint.Text = "PlanePoint:";
            // 
            // m_tabPageAppearance
            // 
            this.m_tabPageAppearance.AutoScroll = true;
            this.m_tabPageAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageAppearance.Controls.Add(this.m_checkBoxColorGradient);
            this.m_tabPageAppearance.Controls.Add(this.m_checkBoxSizeChanger);
            this.m_tabPageAppearance.Controls.Add(this.m_groupBoxColorGradient);
            this.m_tabPageAppearance.Controls.Add(this.m_checkBoxRotation);
            this.m_tabPageAppearance.Controls.Add(this.m_groupBoxSizeChanger);
            this.m_tabPageAppearance.Controls.Add(this.m_groupBoxRotation);
            this.m_tabPageAppearance.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageAppearance.Name = "m_tabPageAppearance";
            this.m_tabPageAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageAppearance.Size = new System.Drawing.Size(279, 278);
            this.m_tabPageAppearance.TabIndex = 3;
            this.m_tabPageAppearance.Text = "Appearance";
            // 
            // m_checkBoxColorGradient
            // 
            this.m_checkBoxColorGradient.AutoSize = true;
            this.m_checkBoxColorGradient.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxColorGradient.Location = new System.Drawing.Point(12, 6);
            this.m_checkBoxColorGradient.Name = "m_checkBoxColorGradient";
            this.m_checkBoxColorGradient.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxColorGradient.TabIndex = 0;
            this.m_checkBoxColorGradient.Text = "ColorGradient";
            this.m_checkBoxColorGradient.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxSizeChanger
            // 
            this.m_checkBoxSizeChanger.AutoSize = true;
            this.m_checkBoxSizeChanger.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSizeChanger.Location = new System.Drawing.Point(12, 141);
            this.m_checkBoxSizeChanger.Name = "m_checkBoxSizeChanger";
            this.m_checkBoxSizeChanger.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxSizeChanger.TabIndex = 2;
            this.m_checkBoxSizeChanger.Text = "SizeChanger";
            this.m_checkBoxSizeChanger.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxColorGradient
            // 
            this.m_groupBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxColorGradient.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxColorGradient.Controls.Add(this.m_uiTrackBarTextBoxBlueAdjust);
            this.m_groupBoxColorGradient.Controls.Add(this.m_uiTrackBarTextBoxGreenAdjust);
            this.m_groupBoxColorGradient.Controls.Add(this.m_uiTrackBarTextBoxAlphaAdjust);
            this.m_groupBoxColorGradient.Controls.Add(this.m_uiTrackBarTextBoxRedAdjust);
            this.m_groupBoxColorGradient.Controls.Add(this.m_labelBlueAdjust);
            this.m_groupBoxColorGradient.Controls.Add(this.m_labelGreenAdjust);
            this.m_groupBoxColorGradient.Controls.Add(this.m_labelRedAdjust);
            this.m_groupBoxColorGradient.Controls.Add(this.m_labelAlphaAdjust);
            this.m_groupBoxColorGradient.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxColorGradient.Name = "m_groupBoxColorGradient";
            this.m_groupBoxColorGradient.Size = new System.Drawing.Size(267, 129);
            this.m_groupBoxColorGradient.TabIndex = 1;
            this.m_groupBoxColorGradient.TabStop = false;
            // 
            // m_uiTrackBarTextBoxBlueAdjust
            // 
            this.m_uiTrackBarTextBoxBlueAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxBlueAdjust.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxBlueAdjust.Increment = 1;
            this.m_uiTrackBarTextBoxBlueAdjust.Location = new System.Drawing.Point(82, 101);
            this.m_uiTrackBarTextBoxBlueAdjust.MaxValue = 100;
            this.m_uiTrackBarTextBoxBlueAdjust.MinValue = -100;
            this.m_uiTrackBarTextBoxBlueAdjust.Name = "m_uiTrackBarTextBoxBlueAdjust";
            this.m_uiTrackBarTextBoxBlueAdjust.ReadOnly = false;
            this.m_uiTrackBarTextBoxBlueAdjust.Size = new System.Drawing.Size(179, 21);
            this.m_uiTrackBarTextBoxBlueAdjust.TabIndex = 7;
            this.m_uiTrackBarTextBoxBlueAdjust.Value = 0;
            // 
            // m_uiTrackBarTextBoxGreenAdjust
            // 
            this.m_uiTrackBarTextBoxGreenAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxGreenAdjust.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxGreenAdjust.Increment = 1;
            this.m_uiTrackBarTextBoxGreenAdjust.Location = new System.Drawing.Point(82, 74);
            this.m_uiTrackBarTextBoxGreenAdjust.MaxValue = 100;
            this.m_uiTrackBarTextBoxGreenAdjust.MinValue = -100;
            this.m_uiTrackBarTextBoxGreenAdjust.Name = "m_uiTrackBarTextBoxGreenAdjust";
            this.m_uiTrackBarTextBoxGreenAdjust.ReadOnly = false;
            this.m_uiTrackBarTextBoxGreenAdjust.Size = new System.Drawing.Size(179, 21);
            this.m_uiTrackBarTextBoxGreenAdjust.TabIndex = 5;
            this.m_uiTrackBarTextBoxGreenAdjust.Value = 0;
            // 
            // m_uiTrackBarTextBoxAlphaAdjust
            // 
            this.m_uiTrackBarTextBoxAlphaAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxAlphaAdjust.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxAlphaAdjust.Increment = 1;
            this.m_uiTrackBarTextBoxAlphaAdjust.Location = new System.Drawing.Point(82, 21);
            this.m_uiTrackBarTextBoxAlphaAdjust.MaxValue = 100;
            this.m_uiTrackBarTextBoxAlphaAdjust.MinValue = -100;
            this.m_uiTrackBarTextBoxAlphaAdjust.Name = "m_uiTrackBarTextBoxAlphaAdjust";
            this.m_uiTrackBarTextBoxAlphaAdjust.ReadOnly = false;
            this.m_uiTrackBarTextBoxAlphaAdjust.Size = new System.Drawing.Size(179, 21);
            this.m_uiTrackBarTextBoxAlphaAdjust.TabIndex = 1;
            this.m_uiTrackBarTextBoxAlphaAdjust.Value = 0;
            // 
            // m_uiTrackBarTextBoxRedAdjust
            // 
            this.m_uiTrackBarTextBoxRedAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxRedAdjust.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxRedAdjust.Increment = 1;
            this.m_uiTrackBarTextBoxRedAdjust.Location = new System.Drawing.Point(82, 47);
            this.m_uiTrackBarTextBoxRedAdjust.MaxValue = 100;
            this.m_uiTrackBarTextBoxRedAdjust.MinValue = -100;
            this.m_uiTrackBarTextBoxRedAdjust.Name = "m_uiTrackBarTextBoxRedAdjust";
            this.m_uiTrackBarTextBoxRedAdjust.ReadOnly = false;
            this.m_uiTrackBarTextBoxRedAdjust.Size = new System.Drawing.Size(179, 21);
            this.m_uiTrackBarTextBoxRedAdjust.TabIndex = 3;
            this.m_uiTrackBarTextBoxRedAdjust.Value = 0;
            // 
            // m_labelBlueAdjust
            // 
            this.m_labelBlueAdjust.AutoSize = true;
            this.m_labelBlueAdjust.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBlueAdjust.Location = new System.Drawing.Point(9, 105);
            this.m_labelBlueAdjust.Name = "m_labelBlueAdjust";
            this.m_labelBlueAdjust.Size = new System.Drawing.Size(35, 12);
            this.m_labelBlueAdjust.TabIndex = 6;
            this.m_labelBlueAdjust.Text = "Blue:";
            // 
            // m_labelGreenAdjust
            // 
            this.m_labelGreenAdjust.AutoSize = true;
            this.m_labelGreenAdjust.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGreenAdjust.Location = new System.Drawing.Point(9, 78);
            this.m_labelGreenAdjust.Name = "m_labelGreenAdjust";
            this.m_labelGreenAdjust.Size = new System.Drawing.Size(41, 12);
            this.m_labelGreenAdjust.TabIndex = 4;
            this.m_labelGreenAdjust.Text = "Green:";
            // 
            // m_labelRedAdjust
            // 
            this.m_labelRedAdjust.AutoSize = true;
            this.m_labelRedAdjust.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRedAdjust.Location = new System.Drawing.Point(9, 52);
            this.m_labelRedAdjust.Name = "m_labelRedAdjust";
            this.m_labelRedAdjust.Size = new System.Drawing.Size(29, 12);
            this.m_labelRedAdjust.TabIndex = 2;
            this.m_labelRedAdjust.Text = "Red:";
            // 
            // m_labelAlphaAdjust
            // 
            this.m_labelAlphaAdjust.AutoSize = true;
            this.m_labelAlphaAdjust.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlphaAdjust.Location = new System.Drawing.Point(9, 24);
            this.m_labelAlphaAdjust.Name = "m_labelAlphaAdjust";
            this.m_labelAlphaAdjust.Size = new System.Drawing.Size(41, 12);
            this.m_labelAlphaAdjust.TabIndex = 0;
            this.m_labelAlphaAdjust.Text = "Alpha:";
            // 
            // m_checkBoxRotation
            // 
            this.m_checkBoxRotation.AutoSize = true;
            this.m_checkBoxRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRotation.Location = new System.Drawing.Point(12, 195);
            this.m_checkBoxRotation.Name = "m_checkBoxRotation";
            this.m_checkBoxRotation.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxRotation.TabIndex = 4;
            this.m_checkBoxRotation.Text = "Rotation";
            this.m_checkBoxRotation.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxSizeChanger
            // 
            this.m_groupBoxSizeChanger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSizeChanger.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSizeChanger.Controls.Add(this.m_uiTrackBarTextBoxSizeChangeSpeed);
            this.m_groupBoxSizeChanger.Controls.Add(this.m_labelSizeChangeSpeed);
            this.m_groupBoxSizeChanger.Location = new System.Drawing.Point(6, 141);
            this.m_groupBoxSizeChanger.Name = "m_groupBoxSizeChanger";
            this.m_groupBoxSizeChanger.Size = new System.Drawing.Size(267, 48);
            this.m_groupBoxSizeChanger.TabIndex = 3;
            this.m_groupBoxSizeChanger.TabStop = false;
            // 
            // m_uiTrackBarTextBoxSizeChangeSpeed
            // 
            this.m_uiTrackBarTextBoxSizeChangeSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxSizeChangeSpeed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxSizeChangeSpeed.Increment = 1;
            this.m_uiTrackBarTextBoxSizeChangeSpeed.Location = new System.Drawing.Point(82, 20);
            this.m_uiTrackBarTextBoxSizeChangeSpeed.MaxValue = 20;
            this.m_uiTrackBarTextBoxSizeChangeSpeed.MinValue = 0;
            this.m_uiTrackBarTextBoxSizeChangeSpeed.Name = "m_uiTrackBarTextBoxSizeChangeSpeed";
            this.m_uiTrackBarTextBoxSizeChangeSpeed.ReadOnly = false;
            this.m_uiTrackBarTextBoxSizeChangeSpeed.Size = new System.Drawing.Size(179, 21);
            this.m_uiTrackBarTextBoxSizeChangeSpeed.TabIndex = 1;
            this.m_uiTrackBarTextBoxSizeChangeSpeed.Value = 0;
            // 
            // m_labelSizeChangeSpeed
            // 
            this.m_labelSizeChangeSpeed.AutoSize = true;
            this.m_labelSizeChangeSpeed.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSizeChangeSpeed.Location = new System.Drawing.Point(9, 24);
            this.m_labelSizeChangeSpeed.Name = "m_labelSizeChangeSpeed";
            this.m_labelSizeChangeSpeed.Size = new System.Drawing.Size(101, 12);
            this.m_labelSizeChangeSpeed.TabIndex = 0;
            this.m_labelSizeChangeSpeed.Text = "SizeChangeSpeed:";
            // 
            // m_groupBoxRotation
            // 
            this.m_groupBoxRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRotation.Controls.Add(this.m_trackBarRotationSpeed);
            this.m_groupBoxRotation.Controls.Add(this.m_trackBarRotationAngle);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationSpeed);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationAngle);
            this.m_groupBoxRotation.Location = new System.Drawing.Point(6, 195);
            this.m_groupBoxRotation.Name = "m_groupBoxRotation";
            this.m_groupBoxRotation.Size = new System.Drawing.Size(267, 79);
            this.m_groupBoxRotation.TabIndex = 5;
            this.m_groupBoxRotation.TabStop = false;
            // 
            // m_trackBarRotationSpeed
            // 
            this.m_trackBarRotationSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarRotationSpeed.Increment = 1D;
            this.m_trackBarRotationSpeed.Location = new System.Drawing.Point(82, 49);
            this.m_trackBarRotationSpeed.BeginValue = 0D;
            this.m_trackBarRotationSpeed.Maximum = 360D;
            this.m_trackBarRotationSpeed.Minimum = -360D;
            this.m_trackBarRotationSpeed.Name = "m_trackBarRotationSpeed";
            this.m_trackBarRotationSpeed.DetailButtonWidth = 70;
            this.m_trackBarRotationSpeed.EndValue = 0D;
            this.m_trackBarRotationSpeed.Size = new System.Drawing.Size(179, 23);
            this.m_trackBarRotationSpeed.TabIndex = 3;
            // 
            // m_trackBarRotationAngle
            // 
            this.m_trackBarRotationAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarRotationAngle.Increment = 1D;
            this.m_trackBarRotationAngle.Location = new System.Drawing.Point(82, 20);
            this.m_trackBarRotationAngle.BeginValue = 0D;
            this.m_trackBarRotationAngle.Maximum = 360D;
            this.m_trackBarRotationAngle.Minimum = 0D;
            this.m_trackBarRotationAngle.Name = "m_trackBarRotationAngle";
            this.m_trackBarRotationAngle.DetailButtonWidth = 70;
            this.m_trackBarRotationAngle.EndValue = 0D;
            this.m_trackBarRotationAngle.Size = new System.Drawing.Size(179, 23);
            this.m_trackBarRotationAngle.TabIndex = 1;
            // 
            // m_labelRotationSpeed
            // 
            this.m_labelRotationSpeed.AutoSize = true;
            this.m_labelRotationSpeed.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotationSpeed.Location = new System.Drawing.Point(9, 53);
            this.m_labelRotationSpeed.Name = "m_labelRotationSpeed";
            this.m_labelRotationSpeed.Size = new System.Drawing.Size(89, 12);
            this.m_labelRotationSpeed.TabIndex = 2;
            this.m_labelRotationSpeed.Text = "RotationSpeed:";
            // 
            // m_labelRotationAngle
            // 
            this.m_labelRotationAngle.AutoSize = true;
            this.m_labelRotationAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotationAngle.Location = new System.Drawing.Point(9, 26);
            this.m_labelRotationAngle.Name = "m_labelRotationAngle";
            this.m_labelRotationAngle.Size = new System.Drawing.Size(89, 12);
            this.m_labelRotationAngle.TabIndex = 0;
            this.m_labelRotationAngle.Text = "RotationAngle:";
            // 
            // _ParticleSystemSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_tabControl);
            this.Name = "_ParticleSystemSettingControl";
            this.Size = new System.Drawing.Size(287, 309);
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageSystemSettings.ResumeLayout(false);
            this.m_tabPageSystemSettings.PerformLayout();
            this.m_groupBoxTexture.ResumeLayout(false);
            this.m_groupBoxTexture.PerformLayout();
            this.m_tabPageForce.ResumeLayout(false);
            this.m_tabPageForce.PerformLayout();
            this.m_groupBoxRandomForce.ResumeLayout(false);
            this.m_groupBoxRandomForce.PerformLayout();
            this.m_groupBoxForce.ResumeLayout(false);
            this.m_groupBoxForce.PerformLayout();
            this.m_groupBoxForceDirection.ResumeLayout(false);
            this.m_groupBoxForceDirection.PerformLayout();
            this.m_tabPageDeflector.ResumeLayout(false);
            this.m_tabPageDeflector.PerformLayout();
            this.m_groupBoxDeflector.ResumeLayout(false);
            this.m_groupBoxDeflector.PerformLayout();
            this.m_groupBoxDeflectorPlaneNormal.ResumeLayout(false);
            this.m_groupBoxDeflectorPlaneNormal.PerformLayout();
            this.m_tabPageAppearance.ResumeLayout(false);
            this.m_tabPageAppearance.PerformLayout();
            this.m_groupBoxColorGradient.ResumeLayout(false);
            this.m_groupBoxColorGradient.PerformLayout();
            this.m_groupBoxSizeChanger.ResumeLayout(false);
            this.m_groupBoxSizeChanger.PerformLayout();
            this.m_groupBoxRotation.ResumeLayout(false);
            this.m_groupBoxRotation.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private SuperMap.Desktop.UI.UITabControl m_tabControl;
        private SuperMap.Desktop.UI.UITabPage m_tabPageSystemSettings;
        private SuperMap.Desktop.UI.UITabPage m_tabPageForce;
        private SuperMap.Desktop.UI.UITabPage m_tabPageDeflector;
        private SuperMap.Desktop.UI.UITabPage m_tabPageAppearance;
        private SuperMap.Desktop.UI.UILabel m_labelParticleWidth;
        private SuperMap.Desktop.UI.UILabel m_labelParticleHeight;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsSorted;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxTexturePath;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxBillboardType;
        private SuperMap.Desktop.UI.UILabel m_labelBillboardType;
        private SuperMap.Desktop.UI.UILabel m_labelTextureType;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParticleWidth;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParticleHeight;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRandomForce;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRandomForce;
        private SuperMap.Desktop.UI.UILabel m_labelRandomForceRate;
        private SuperMap.Desktop.UI.UILabel m_labelRandomForceValue;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxForce;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxForce;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxForceInfluenceMode;
        private SuperMap.Desktop.UI.UILabel m_labelForceInfluenceMode;
        private SuperMap.Desktop.UI.UILabel m_labelForceDirectionX;
        private SuperMap.Desktop.UI.UILabel m_labelForceValue;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDeflector;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDeflector;
        private SuperMap.Desktop.UI.UILabel m_labelDeflectRate;
        private SuperMap.Desktop.UI.UILabel m_labelDeflectPlanePoint;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSizeChanger;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxColorGradient;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxColorGradient;
        private SuperMap.Desktop.UI.UILabel m_labelBlueAdjust;
        private SuperMap.Desktop.UI.UILabel m_labelGreenAdjust;
        private SuperMap.Desktop.UI.UILabel m_labelRedAdjust;
        private SuperMap.Desktop.UI.UILabel m_labelAlphaAdjust;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRotation;
        private SuperMap.Desktop.UI.UILabel m_labelRotationSpeed;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRotation;
        private SuperMap.Desktop.UI.UILabel m_labelRotationAngle;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRandomForceValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxForceValue;
        private SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray m_textBoxArrayPlanePoint;
        private SuperMap.Desktop.UI.RangeBar m_trackBarRotationAngle;
        private SuperMap.Desktop.UI.RangeBar m_trackBarRotationSpeed;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxRandomForceRate;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxForceDirectionZ;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxForceDirectionY;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxForceDirectionX;
        private SuperMap.Desktop.UI.UILabel m_labelForceDirectionZ;
        private SuperMap.Desktop.UI.UILabel m_labelForceDirectionY;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxDeflectorPlaneNormalZ;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxDeflectorPlaneNormalY;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxDeflectorPlaneNormalX;
        private SuperMap.Desktop.UI.UILabel m_labelDeflectorPlaneNormalZ;
        private SuperMap.Desktop.UI.UILabel m_labelDeflectorPlaneNormalY;
        private SuperMap.Desktop.UI.UILabel m_labelDeflectorPlaneNormalX;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxBlueAdjust;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxGreenAdjust;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxAlphaAdjust;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxRedAdjust;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSizeChanger;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxSizeChangeSpeed;
        private SuperMap.Desktop.UI.UILabel m_labelSizeChangeSpeed;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_uiTrackBarTextBoxDeflectRate;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxForceDirection;
        private SuperMap.Desktop.UI.UILabel m_labelForceDirection;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDeflectorPlaneNormal;
        private SuperMap.Desktop.UI.UILabel m_labelDeflectorPlaneNormal;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCustomTexture;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTexture;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTexture;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxCount;
        private SuperMap.Desktop.UI.UILabel m_labelMaxCount;
    }
}
