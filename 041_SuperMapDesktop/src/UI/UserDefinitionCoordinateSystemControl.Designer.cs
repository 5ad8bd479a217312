
namespace SuperMap.Desktop.UI
{
    partial class UserDefinitionCoordinateSystemControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelName = new UILabel();
            this.m_tabControlCoordinate = new UITabControl();
            this.m_tabPageCoordinate = new UITabPage(this.components);
            this.m_groupBoxGCS = new UIGroupBox();
            this.m_labelProjection = new UILabel();
            this.m_comboBoxProjectionType = new UIComboBox();
            this.m_labelUnit = new UILabel();
            this.m_comboBoxUnitType = new UIComboBox();
            this.m_tabPageParam = new UITabPage(this.components);
            this.m_radioButtonDMS = new UIRadioButton();
            this.m_radioButtonDegree = new UIRadioButton();
            this.m_labelFormat = new UILabel();
            this.m_labelscale = new UILabel();
            this.m_labelY = new UILabel();
            this.m_labelX = new UILabel();
            this.m_labelAngle = new UILabel();
            this.m_labelSecondLongitude = new UILabel();
            this.m_labelSecondlatitude = new UILabel();
            this.m_labelFirstLongitude = new UILabel();
            this.m_labelFirstlatitude = new UILabel();
            this.m_labelWeft = new UILabel();
            this.m_labelCenterWarp = new UILabel();
            this.m_comboBoxPrjCoordSysType = new ComboBoxSearch();
            this.m_dmsWindowControlAngle = new DMSWindowControl();
            this.m_dmsWindowControlSecondLongitude = new DMSWindowControl();
            this.m_dmsWindowControlFirstLongitude = new DMSWindowControl();
            this.m_dmsWindowControlSecondlatitude = new DMSWindowControl();
            this.m_dmsWindowControlFirstlatitude = new DMSWindowControl();
            this.m_dmsWindowControlWeft = new DMSWindowControl();
            this.m_dmsWindowControlCenterWarp = new DMSWindowControl();
            this.m_textBoxscale = new TextBoxNumeric();
            this.m_textBoxY = new TextBoxNumeric();
            this.m_textBoxX = new TextBoxNumeric();
            this.m_tabControlCoordinate.SuspendLayout();
            this.m_tabPageCoordinate.SuspendLayout();
            this.m_tabPageParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(11, 8);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 0;
            this.m_labelName.Text = "Name:";
            // 
            // m_tabControlCoordinate
            // 
            this.m_tabControlCoordinate.Controls.Add(this.m_tabPageCoordinate);
            this.m_tabControlCoordinate.Controls.Add(this.m_tabPageParam);
            // 
            // 
            // 
            this.m_tabControlCoordinate.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_tabControlCoordinate.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.m_tabControlCoordinate.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.m_tabControlCoordinate.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.m_tabControlCoordinate.DisplayStyleProvider.CloserColorActive = System.Drawing.Color.Red;
            this.m_tabControlCoordinate.DisplayStyleProvider.FocusTrack = false;
            this.m_tabControlCoordinate.DisplayStyleProvider.HotTrack = true;
            this.m_tabControlCoordinate.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_tabControlCoordinate.DisplayStyleProvider.Opacity = 1F;
            this.m_tabControlCoordinate.DisplayStyleProvider.Overlap = 0;
            this.m_tabControlCoordinate.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 5);
            this.m_tabControlCoordinate.DisplayStyleProvider.Radius = 3;
            this.m_tabControlCoordinate.DisplayStyleProvider.ShowTabCloser = false;
            this.m_tabControlCoordinate.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.m_tabControlCoordinate.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.m_tabControlCoordinate.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.m_tabControlCoordinate.HotTrack = true;
            this.m_tabControlCoordinate.Location = new System.Drawing.Point(3, 32);
            this.m_tabControlCoordinate.Name = "m_tabControlCoordinate";
            this.m_tabControlCoordinate.SelectedIndex = 0;
            this.m_tabControlCoordinate.Size = new System.Drawing.Size(444, 382);
            this.m_tabControlCoordinate.TabIndex = 2;
            this.m_tabControlCoordinate.SelectedIndexChanged += new System.EventHandler(this.m_tabControlCoordinate_SelectedIndexChanged);
            // 
            // m_tabPageCoordinate
            // 
            this.m_tabPageCoordinate.Controls.Add(this.m_groupBoxGCS);
            this.m_tabPageCoordinate.Controls.Add(this.m_labelProjection);
            this.m_tabPageCoordinate.Controls.Add(this.m_comboBoxProjectionType);
            this.m_tabPageCoordinate.Controls.Add(this.m_labelUnit);
            this.m_tabPageCoordinate.Controls.Add(this.m_comboBoxUnitType);
            this.m_tabPageCoordinate.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageCoordinate.Name = "m_tabPageCoordinate";
            this.m_tabPageCoordinate.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageCoordinate.Size = new System.Drawing.Size(436, 351);
            this.m_tabPageCoordinate.TabIndex = 0;
            this.m_tabPageCoordinate.Text = "PrjCoordSys";
            this.m_tabPageCoordinate.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxGCS
            // 
            this.m_groupBoxGCS.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGCS.Location = new System.Drawing.Point(6, 73);
            this.m_groupBoxGCS.Name = "m_groupBoxGCS";
            this.m_groupBoxGCS.Size = new System.Drawing.Size(422, 275);
            this.m_groupBoxGCS.TabIndex = 2;
            this.m_groupBoxGCS.TabStop = false;
            this.m_groupBoxGCS.Text = "GeoCoordSys";
            // 
            // m_labelProjection
            // 
            this.m_labelProjection.AutoSize = true;
            this.m_labelProjection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProjection.Location = new System.Drawing.Point(6, 24);
            this.m_labelProjection.Name = "m_labelProjection";
            this.m_labelProjection.Size = new System.Drawing.Size(95, 12);
            this.m_labelProjection.TabIndex = 0;
            this.m_labelProjection.Text = "ProjectionType:";
            // 
            // m_comboBoxProjectionType
            // 
            this.m_comboBoxProjectionType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_comboBoxProjectionType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_comboBoxProjectionType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxProjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxProjectionType.FormattingEnabled = true;
            this.m_comboBoxProjectionType.Location = new System.Drawing.Point(107, 21);
            this.m_comboBoxProjectionType.Name = "m_comboBoxProjectionType";
            this.m_comboBoxProjectionType.Size = new System.Drawing.Size(315, 20);
            this.m_comboBoxProjectionType.TabIndex = 0;
            this.m_comboBoxProjectionType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxProjectionType_SelectedIndexChanged);
            // 
            // m_labelUnit
            // 
            this.m_labelUnit.AutoSize = true;
            this.m_labelUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUnit.Location = new System.Drawing.Point(6, 50);
            this.m_labelUnit.Name = "m_labelUnit";
            this.m_labelUnit.Size = new System.Drawing.Size(83, 12);
            this.m_labelUnit.TabIndex = 2;
            this.m_labelUnit.Text = "CoordSysUnit:";
            // 
            // m_comboBoxUnitType
            // 
            this.m_comboBoxUnitType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_comboBoxUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_comboBoxUnitType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUnitType.FormattingEnabled = true;
            this.m_comboBoxUnitType.Location = new System.Drawing.Point(107, 47);
            this.m_comboBoxUnitType.Name = "m_comboBoxUnitType";
            this.m_comboBoxUnitType.Size = new System.Drawing.Size(315, 20);
            this.m_comboBoxUnitType.TabIndex = 1;
            this.m_comboBoxUnitType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxUnitType_SelectedIndexChanged);
            // 
            // m_tabPageParam
            // 
            this.m_tabPageParam.Controls.Add(this.m_dmsWindowControlAngle);
            this.m_tabPageParam.Controls.Add(this.m_dmsWindowControlSecondLongitude);
            this.m_tabPageParam.Controls.Add(this.m_dmsWindowControlFirstLongitude);
            this.m_tabPageParam.Controls.Add(this.m_dmsWindowControlSecondlatitude);
            this.m_tabPageParam.Controls.Add(this.m_dmsWindowControlFirstlatitude);
            this.m_tabPageParam.Controls.Add(this.m_dmsWindowControlWeft);
            this.m_tabPageParam.Controls.Add(this.m_dmsWindowControlCenterWarp);
            this.m_tabPageParam.Controls.Add(this.m_radioButtonDMS);
            this.m_tabPageParam.Controls.Add(this.m_radioButtonDegree);
            this.m_tabPageParam.Controls.Add(this.m_labelFormat);
            this.m_tabPageParam.Controls.Add(this.m_labelscale);
            this.m_tabPageParam.Controls.Add(this.m_labelY);
            this.m_tabPageParam.Controls.Add(this.m_labelX);
            this.m_tabPageParam.Controls.Add(this.m_labelAngle);
            this.m_tabPageParam.Controls.Add(this.m_labelSecondLongitude);
            this.m_tabPageParam.Controls.Add(this.m_labelSecondlatitude);
            this.m_tabPageParam.Controls.Add(this.m_labelFirstLongitude);
            this.m_tabPageParam.Controls.Add(this.m_labelFirstlatitude);
            this.m_tabPageParam.Controls.Add(this.m_labelWeft);
            this.m_tabPageParam.Controls.Add(this.m_labelCenterWarp);
            this.m_tabPageParam.Controls.Add(this.m_textBoxscale);
            this.m_tabPageParam.Controls.Add(this.m_textBoxY);
            this.m_tabPageParam.Controls.Add(this.m_textBoxX);
            this.m_tabPageParam.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageParam.Name = "m_tabPageParam";
            this.m_tabPageParam.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageParam.Size = new System.Drawing.Size(436, 351);
            this.m_tabPageParam.TabIndex = 1;
            this.m_tabPageParam.Text = "PrjParameter";
            this.m_tabPageParam.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonDMS
            // 
            this.m_radioButtonDMS.AutoSize = true;
            this.m_radioButtonDMS.Location = new System.Drawing.Point(256, 21);
            this.m_radioButtonDMS.Name = "m_radioButtonDMS";
            this.m_radioButtonDMS.Size = new System.Drawing.Size(53, 16);
            this.m_radioButtonDMS.TabIndex = 2;
            this.m_radioButtonDMS.Text = "D:M:S";
            this.m_radioButtonDMS.UseVisualStyleBackColor = true;
            this.m_radioButtonDMS.CheckedChanged += new System.EventHandler(this.m_radioButtonDMS_CheckedChanged);
            // 
            // m_radioButtonDegree
            // 
            this.m_radioButtonDegree.AutoSize = true;
            this.m_radioButtonDegree.Checked = true;
            this.m_radioButtonDegree.Location = new System.Drawing.Point(130, 21);
            this.m_radioButtonDegree.Name = "m_radioButtonDegree";
            this.m_radioButtonDegree.Size = new System.Drawing.Size(59, 16);
            this.m_radioButtonDegree.TabIndex = 1;
            this.m_radioButtonDegree.TabStop = true;
            this.m_radioButtonDegree.Text = "Degree";
            this.m_radioButtonDegree.UseVisualStyleBackColor = true;
            this.m_radioButtonDegree.CheckedChanged += new System.EventHandler(this.m_radioButtonDegree_CheckedChanged);
            // 
            // m_labelFormat
            // 
            this.m_labelFormat.AutoSize = true;
            this.m_labelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFormat.Location = new System.Drawing.Point(6, 25);
            this.m_labelFormat.Name = "m_labelFormat";
            this.m_labelFormat.Size = new System.Drawing.Size(107, 12);
            this.m_labelFormat.TabIndex = 0;
            this.m_labelFormat.Text = "ParametersFormat:";
            // 
            // m_labelscale
            // 
            this.m_labelscale.AutoSize = true;
            this.m_labelscale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelscale.Location = new System.Drawing.Point(254, 109);
            this.m_labelscale.Name = "m_labelscale";
            this.m_labelscale.Size = new System.Drawing.Size(77, 12);
            this.m_labelscale.TabIndex = 11;
            this.m_labelscale.Text = "ScaleFactor:";
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelY.Location = new System.Drawing.Point(254, 82);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(89, 12);
            this.m_labelY.TabIndex = 9;
            this.m_labelY.Text = "FalseNorthing:";
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelX.Location = new System.Drawing.Point(254, 55);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(83, 12);
            this.m_labelX.TabIndex = 5;
            this.m_labelX.Text = "FalseEasting:";
            // 
            // m_labelAngle
            // 
            this.m_labelAngle.AutoEllipsis = true;
            this.m_labelAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAngle.Location = new System.Drawing.Point(6, 257);
            this.m_labelAngle.Name = "m_labelAngle";
            this.m_labelAngle.Size = new System.Drawing.Size(113, 12);
            this.m_labelAngle.TabIndex = 21;
            this.m_labelAngle.Text = "Azimuth:";
            this.m_labelAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSecondLongitude
            // 
            this.m_labelSecondLongitude.AutoEllipsis = true;
            this.m_labelSecondLongitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSecondLongitude.Location = new System.Drawing.Point(6, 230);
            this.m_labelSecondLongitude.Name = "m_labelSecondLongitude";
            this.m_labelSecondLongitude.Size = new System.Drawing.Size(113, 12);
            this.m_labelSecondLongitude.TabIndex = 19;
            this.m_labelSecondLongitude.Text = "SecondPointLongitude:";
            this.m_labelSecondLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSecondlatitude
            // 
            this.m_labelSecondlatitude.AutoEllipsis = true;
            this.m_labelSecondlatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSecondlatitude.Location = new System.Drawing.Point(6, 174);
            this.m_labelSecondlatitude.Name = "m_labelSecondlatitude";
            this.m_labelSecondlatitude.Size = new System.Drawing.Size(113, 12);
            this.m_labelSecondlatitude.TabIndex = 15;
            this.m_labelSecondlatitude.Text = "StandardParallel2:";
            this.m_labelSecondlatitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelFirstLongitude
            // 
            this.m_labelFirstLongitude.AutoEllipsis = true;
            this.m_labelFirstLongitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFirstLongitude.Location = new System.Drawing.Point(6, 203);
            this.m_labelFirstLongitude.Name = "m_labelFirstLongitude";
            this.m_labelFirstLongitude.Size = new System.Drawing.Size(113, 12);
            this.m_labelFirstLongitude.TabIndex = 17;
            this.m_labelFirstLongitude.Text = "FirstPointLongitude:";
            this.m_labelFirstLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelFirstlatitude
            // 
            this.m_labelFirstlatitude.AutoEllipsis = true;
            this.m_labelFirstlatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFirstlatitude.Location = new System.Drawing.Point(6, 147);
            this.m_labelFirstlatitude.Name = "m_labelFirstlatitude";
            this.m_labelFirstlatitude.Size = new System.Drawing.Size(113, 12);
            this.m_labelFirstlatitude.TabIndex = 13;
            this.m_labelFirstlatitude.Text = "StandardParallel1:";
            this.m_labelFirstlatitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelWeft
            // 
            this.m_labelWeft.AutoSize = true;
            this.m_labelWeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWeft.Location = new System.Drawing.Point(6, 82);
            this.m_labelWeft.Name = "m_labelWeft";
            this.m_labelWeft.Size = new System.Drawing.Size(101, 12);
            this.m_labelWeft.TabIndex = 7;
            this.m_labelWeft.Text = "CentralParallel:";
            // 
            // m_labelCenterWarp
            // 
            this.m_labelCenterWarp.AutoSize = true;
            this.m_labelCenterWarp.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCenterWarp.Location = new System.Drawing.Point(6, 55);
            this.m_labelCenterWarp.Name = "m_labelCenterWarp";
            this.m_labelCenterWarp.Size = new System.Drawing.Size(101, 12);
            this.m_labelCenterWarp.TabIndex = 3;
            this.m_labelCenterWarp.Text = "CentralMeridian:";
            // 
            // m_comboBoxPrjCoordSysType
            // 
            this.m_comboBoxPrjCoordSysType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPrjCoordSysType.FormattingEnabled = true;
            this.m_comboBoxPrjCoordSysType.Location = new System.Drawing.Point(66, 5);
            this.m_comboBoxPrjCoordSysType.Name = "m_comboBoxPrjCoordSysType";
            this.m_comboBoxPrjCoordSysType.Size = new System.Drawing.Size(377, 20);
            this.m_comboBoxPrjCoordSysType.TabIndex = 1;
            this.m_comboBoxPrjCoordSysType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPrjCoordSysType_SelectedIndexChanged);
            this.m_comboBoxPrjCoordSysType.TextChanged += new System.EventHandler(this.m_comboBoxPrjCoordSysType_TextChanged);
            // 
            // m_dmsWindowControlAngle
            // 
            this.m_dmsWindowControlAngle.CurrentDegree = 0D;
            this.m_dmsWindowControlAngle.IsDDMMSSMode = false;
            this.m_dmsWindowControlAngle.Location = new System.Drawing.Point(113, 252);
            this.m_dmsWindowControlAngle.MaximumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlAngle.MinimumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlAngle.Name = "m_dmsWindowControlAngle";
            this.m_dmsWindowControlAngle.Size = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlAngle.TabIndex = 13;
            // 
            // m_dmsWindowControlSecondLongitude
            // 
            this.m_dmsWindowControlSecondLongitude.CurrentDegree = 0D;
            this.m_dmsWindowControlSecondLongitude.IsDDMMSSMode = false;
            this.m_dmsWindowControlSecondLongitude.Location = new System.Drawing.Point(113, 225);
            this.m_dmsWindowControlSecondLongitude.MaximumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlSecondLongitude.MinimumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlSecondLongitude.Name = "m_dmsWindowControlSecondLongitude";
            this.m_dmsWindowControlSecondLongitude.Size = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlSecondLongitude.TabIndex = 12;
            // 
            // m_dmsWindowControlFirstLongitude
            // 
            this.m_dmsWindowControlFirstLongitude.CurrentDegree = 0D;
            this.m_dmsWindowControlFirstLongitude.IsDDMMSSMode = false;
            this.m_dmsWindowControlFirstLongitude.Location = new System.Drawing.Point(113, 198);
            this.m_dmsWindowControlFirstLongitude.MaximumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlFirstLongitude.MinimumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlFirstLongitude.Name = "m_dmsWindowControlFirstLongitude";
            this.m_dmsWindowControlFirstLongitude.Size = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlFirstLongitude.TabIndex = 11;
            // 
            // m_dmsWindowControlSecondlatitude
            // 
            this.m_dmsWindowControlSecondlatitude.CurrentDegree = 0D;
            this.m_dmsWindowControlSecondlatitude.IsDDMMSSMode = false;
            this.m_dmsWindowControlSecondlatitude.Location = new System.Drawing.Point(113, 171);
            this.m_dmsWindowControlSecondlatitude.MaximumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlSecondlatitude.MinimumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlSecondlatitude.Name = "m_dmsWindowControlSecondlatitude";
            this.m_dmsWindowControlSecondlatitude.Size = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlSecondlatitude.TabIndex = 10;
            // 
            // m_dmsWindowControlFirstlatitude
            // 
            this.m_dmsWindowControlFirstlatitude.CurrentDegree = 0D;
            this.m_dmsWindowControlFirstlatitude.IsDDMMSSMode = false;
            this.m_dmsWindowControlFirstlatitude.Location = new System.Drawing.Point(113, 144);
            this.m_dmsWindowControlFirstlatitude.MaximumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlFirstlatitude.MinimumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlFirstlatitude.Name = "m_dmsWindowControlFirstlatitude";
            this.m_dmsWindowControlFirstlatitude.Size = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlFirstlatitude.TabIndex = 9;
            // 
            // m_dmsWindowControlWeft
            // 
            this.m_dmsWindowControlWeft.CurrentDegree = 0D;
            this.m_dmsWindowControlWeft.IsDDMMSSMode = false;
            this.m_dmsWindowControlWeft.Location = new System.Drawing.Point(113, 79);
            this.m_dmsWindowControlWeft.MaximumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlWeft.MinimumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlWeft.Name = "m_dmsWindowControlWeft";
            this.m_dmsWindowControlWeft.Size = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlWeft.TabIndex = 5;
            // 
            // m_dmsWindowControlCenterWarp
            // 
            this.m_dmsWindowControlCenterWarp.CurrentDegree = 0D;
            this.m_dmsWindowControlCenterWarp.IsDDMMSSMode = false;
            this.m_dmsWindowControlCenterWarp.Location = new System.Drawing.Point(113, 52);
            this.m_dmsWindowControlCenterWarp.MaximumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlCenterWarp.MinimumSize = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlCenterWarp.Name = "m_dmsWindowControlCenterWarp";
            this.m_dmsWindowControlCenterWarp.Size = new System.Drawing.Size(138, 21);
            this.m_dmsWindowControlCenterWarp.TabIndex = 4;
            // 
            // m_textBoxscale
            // 
            this.m_textBoxscale.DefaultText = "1";
            this.m_textBoxscale.Value = 1D;
            this.m_textBoxscale.Location = new System.Drawing.Point(343, 106);
            this.m_textBoxscale.Name = "m_textBoxscale";
            this.m_textBoxscale.NeedLimitDecimalDigits = false;
            this.m_textBoxscale.ShowErrorTip = true;
            this.m_textBoxscale.Size = new System.Drawing.Size(90, 21);
            this.m_textBoxscale.TabIndex = 8;
            this.m_textBoxscale.Text = "1";
            this.m_textBoxscale.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxY
            // 
            this.m_textBoxY.Value = 0D;
            this.m_textBoxY.Location = new System.Drawing.Point(343, 79);
            this.m_textBoxY.Name = "m_textBoxY";
            this.m_textBoxY.NeedLimitDecimalDigits = false;
            this.m_textBoxY.ShowErrorTip = true;
            this.m_textBoxY.Size = new System.Drawing.Size(90, 21);
            this.m_textBoxY.TabIndex = 7;
            this.m_textBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxX
            // 
            this.m_textBoxX.Value = 0D;
            this.m_textBoxX.Location = new System.Drawing.Point(343, 52);
            this.m_textBoxX.Name = "m_textBoxX";
            this.m_textBoxX.NeedLimitDecimalDigits = false;
            this.m_textBoxX.ShowErrorTip = true;
            this.m_textBoxX.Size = new System.Drawing.Size(90, 21);
            this.m_textBoxX.TabIndex = 6;
            this.m_textBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // UserDefinitionCoordinateSystemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_comboBoxPrjCoordSysType);
            this.Controls.Add(this.m_tabControlCoordinate);
            this.Controls.Add(this.m_labelName);
            this.Name = "UserDefinitionCoordinateSystemControl";
            this.Size = new System.Drawing.Size(450, 418);
            this.m_tabControlCoordinate.ResumeLayout(false);
            this.m_tabPageCoordinate.ResumeLayout(false);
            this.m_tabPageCoordinate.PerformLayout();
            this.m_tabPageParam.ResumeLayout(false);
            this.m_tabPageParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UITabControl m_tabControlCoordinate;
        private UITabPage m_tabPageCoordinate;
        private UILabel m_labelProjection;
        private UIComboBox m_comboBoxProjectionType;
        private UILabel m_labelUnit;
        private UIComboBox m_comboBoxUnitType;
        private UITabPage m_tabPageParam;
        private TextBoxNumeric m_textBoxscale;
        private TextBoxNumeric m_textBoxY;
        private TextBoxNumeric m_textBoxX;
        private UILabel m_labelscale;
        private UILabel m_labelY;
        private UILabel m_labelX;
        private UILabel m_labelAngle;
        private UILabel m_labelSecondLongitude;
        private UILabel m_labelSecondlatitude;
        private UILabel m_labelFirstLongitude;
        private UILabel m_labelFirstlatitude;
        private UILabel m_labelWeft;
        private UILabel m_labelCenterWarp;
        private UIGroupBox m_groupBoxGCS;
        public UILabel m_labelName;
        private ComboBoxSearch m_comboBoxPrjCoordSysType;
        private UIRadioButton m_radioButtonDMS;
        private UIRadioButton m_radioButtonDegree;
        private UILabel m_labelFormat;
        private DMSWindowControl m_dmsWindowControlAngle;
        private DMSWindowControl m_dmsWindowControlSecondLongitude;
        private DMSWindowControl m_dmsWindowControlFirstLongitude;
        private DMSWindowControl m_dmsWindowControlSecondlatitude;
        private DMSWindowControl m_dmsWindowControlFirstlatitude;
        private DMSWindowControl m_dmsWindowControlWeft;
        private DMSWindowControl m_dmsWindowControlCenterWarp;

        public ProjectionParamsArry ParamersArry
        {
            get
            {
                return m_paramsArry;
            }
        }
        private bool m_bShowGeoControl = true;
        private System.Windows.Forms.ErrorProvider m_errorProvider = new System.Windows.Forms.ErrorProvider();
        /// <summary>
        /// 投影
        /// </summary>
        public SuperMap.Data.Projection Projection
        {
            get
            {
                return m_projection;
            }
            set
            {
                m_projection = value;
            }
        }

        /// <summary>
        /// 投影参数
        /// </summary>
        public SuperMap.Data.PrjParameter ProjectionParameter
        {
            get
            {
                return m_prjParameter;
            }
            set
            {
                m_prjParameter = value;
            }
        }

        /// <summary>
        /// 投影坐标系
        /// </summary>
        public SuperMap.Data.PrjCoordSys PrjCoordSysObj
        {
            get
            {
                return m_prjCoordSys;
            }
            set
            {
                m_prjCoordSys = value;
            }
        }

        #region 自定义变量

        private ProjectionParamsArry m_paramsArry;          //投影参数列表
        private SuperMap.Data.Projection m_projection;      //投影
        private SuperMap.Data.PrjParameter m_prjParameter;  //投影参数
        private SuperMap.Data.PrjCoordSys m_prjCoordSys;    //坐标系

        #endregion
    }
}
