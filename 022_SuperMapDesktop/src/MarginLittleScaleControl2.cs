/*
 * A WinForms user control that edits the options of a StandardMargin object: which map-margin
 * elements to draw, their texts, row spacing, kilometre-grid settings, angles and the contour
 * interval. Assigning CurrentMargin copies the margin into the controls and then enables or
 * disables elements by the margin's ScaleType. Reading CurrentMargin writes the controls back into
 * the same object before returning it. The checkbox handlers keep the dependent inputs enabled to
 * match their checkbox. Numeric edits raise ParameterValidStateChanged so the host can query
 * IsApplyButtonEnable. Two buttons pass the margin to separate dialogs and keep the margin they
 * return.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;

	/// <summary>
	/// The fields are designer-created controls plus the margin being edited; all logic works
	/// through m_standerMargin, which both directions of synchronisation share.
	/// </summary>
	internal class MarginLittleScaleControl2 : UIUserControl
	{
        /// <summary>
        /// Component container released in Dispose; InitializeComponent never fills it, so it stays
        /// null unless other code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UICheckBox m_checkBoxScale;
        private UICheckBox m_checkBoxMapName;
        private UICheckBox m_checkBoxInformation;
        private UICheckBox m_checkBoxPublisher;
        private UICheckBox m_checkBoxGrid;
        private UICheckBox m_checkBoxNeighborTable;
        private UICheckBox m_checkBoxAltimeter;
        private UICheckBox m_checkBoxDepthGauge;
        private UICheckBox m_checkBoxSlopeRuler;
        private UICheckBox m_checkBoxNeighborKilometerGrid;
        private UICheckBox m_checkBoxThreeNorthGraph;
        private UICheckBox m_checkBoxAnnotations;
        private UICheckBox m_checkBoxSheetName;
        private UICheckBox m_checkBoxSafeInfo;
        private UICheckBox m_checkBoxBasicScale;
        private UICheckBox m_checkBoxTextScale;
        private UICheckBox m_checkBoxSeaSacle;
        private UICheckBox m_checkBoxCornerSheetName;
        private UICheckBox m_checkBoxCornerMapName;
        private UICheckBox m_checkBoxNeighborSheetName;
        private UICheckBox m_checkBoxNeightborMapName;
        private UITextBox m_textBoxInformation;
        private UITextBox m_textBoxAnnotations;
        private UILabel m_labelAnnotationRowSpace;
        private TextBoxNumeric m_textBoxAnnotationRowSpace;
        private UILabel m_labelInformationRowSpace;
        private TextBoxNumeric m_textBoxInformationRowSpace;
        private UILabel m_labelCrossLength;
        private TextBoxNumeric m_textBoxCrossLength;
        private UILabel m_labelKilometerGridHorizontalSpace;
        private TextBoxNumeric m_textBoxKilometerGridHorizontalSpace;
        private UILabel m_labelKilometerGridVerticalSpace;
        private TextBoxNumeric m_textBoxKilometerGridVerticalSpace;
        private UILabel m_labelKilometerGridType;
        private UIComboBox m_comboBoxKilometerGridType;
        private UIGroupBox m_groupBoxGridType;
        private UIGroupBox m_groupBoxThreeNorthGraph;
        private UILabel m_labelMeridianAngle;
        private UILabel m_labelMagnetAngle;
        private TextBoxNumeric m_textBoxMeridianAngle;
        private TextBoxNumeric m_textBoxMagnetAngle;
        private UILabel m_labelContourInterval;
        private TextBoxNumeric m_textBoxContourInterval;
        private UIGroupBox m_groupBoxContourInterval;
        private UIGroupBox m_groupBoxNeightborMapName;
        private UITextBox m_textBoxBottomRight;
        private UITextBox m_textBoxMidRight;
        private UITextBox m_textBoxTopRight;
        private UITextBox m_textBoxButtomMid;
        private UITextBox m_textBoxBottomLeft;
        private UITextBox m_textBoxCenter;
        private UITextBox m_textBoxMidLeft;
        private UITextBox m_textBoxTopMid;
        private UITextBox m_textBoxTopLeft;
        private UITextBox m_textBoxPublisher;
        private UITextBox m_textBoxMapName;
        private UITextBox m_textBoxSafeInfo;
        private UIButton m_buttonSetTextStyle;
        private UIButton m_buttonSetOffset;
        private UIGroupBox uiGroupBox1;
        private UIGroupBox uiGroupBox2;
        private UIGroupBox uiGroupBox3;
        private UIGroupBox uiGroupBox4;
        private UILabel uiLabel1;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;

        /// <summary>
        /// The margin shown in the control; it is null until CurrentMargin is first set, and the
        /// offset and text-style dialogs may replace it with another instance.
        /// </summary>
        private StandardMargin m_standerMargin;
        /// <summary>
        /// Backing value for LargerScale; within this control it is only stored and returned and
        /// affects no enabling logic.
        /// </summary>
        private bool m_bLargerScale;

        /// <summary>
        /// Builds the controls, then fills the grid-type combo with SolidLine first and Cross
        /// second, so index 0 means SolidLine and index 1 means Cross; UpdataParametersControl and
        /// both grid handlers depend on that order.
        /// </summary>
        public MarginLittleScaleControl2()
        {
            InitializeComponent();
            // Each ComboBoxItem pairs the enum value, read back through item.Data in
            // UpDateStandardMarginParams, with a resource string for display.
            ComboBoxItem item = new ComboBoxItem(StandardMargin.MarginKilometerGridType.SolidLine, AssistanceResources.String_SolidLine);
            m_comboBoxKilometerGridType.Items.Add(item);
            item = new ComboBoxItem(StandardMargin.MarginKilometerGridType.Cross, AssistanceResources.String_Cross);
            m_comboBoxKilometerGridType.Items.Add(item);
            // Selecting index 0 fires SelectedIndexChanged, which disables the cross-length box
            // because a solid-line grid has no cross length.
            m_comboBoxKilometerGridType.SelectedIndex = 0;
        }

        /// <summary>
        /// Standard designer disposal: the component container is disposed only on an explicit
        /// Dispose, and the base class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: two columns of group boxes on a 766 by 511 surface. Several
        /// groups have a caption of spaces only and hold a checkbox at y 0, so the checkbox sits on
        /// the caption line and serves as the group title. The four numeric boxes that set MinValue
        /// 0 and hook TextChanged are the same four that IsApplyButtonEnable checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxScale = new UICheckBox();
            this.m_checkBoxMapName = new UICheckBox();
            this.m_checkBoxInformation = new UICheckBox();
            this.m_checkBoxPublisher = new UICheckBox();
            this.m_checkBoxGrid = new UICheckBox();
            this.m_checkBoxNeighborTable = new UICheckBox();
            this.m_checkBoxAltimeter = new UICheckBox();
            this.m_checkBoxDepthGauge = new UICheckBox();
            this.m_checkBoxSlopeRuler = new UICheckBox();
            this.m_checkBoxNeighborKilometerGrid = new UICheckBox();
            this.m_checkBoxThreeNorthGraph = new UICheckBox();
            this.m_checkBoxAnnotations = new UICheckBox();
            this.m_checkBoxSheetName = new UICheckBox();
            this.m_checkBoxSafeInfo = new UICheckBox();
            this.m_checkBoxBasicScale = new UICheckBox();
            this.m_checkBoxTextScale = new UICheckBox();
            this.m_checkBoxSeaSacle = new UICheckBox();
            this.m_checkBoxCornerSheetName = new UICheckBox();
            this.m_checkBoxCornerMapName = new UICheckBox();
            this.m_checkBoxNeighborSheetName = new UICheckBox();
            this.m_checkBoxNeightborMapName = new UICheckBox();
            this.m_textBoxInformation = new UITextBox();
            this.m_textBoxAnnotations = new UITextBox();
            this.m_labelAnnotationRowSpace = new UILabel();
            this.m_textBoxAnnotationRowSpace = new TextBoxNumeric();
            this.m_labelInformationRowSpace = new UILabel();
            this.m_textBoxInformationRowSpace = new TextBoxNumeric();
            this.m_labelCrossLength = new UILabel();
            this.m_textBoxCrossLength = new TextBoxNumeric();
            this.m_labelKilometerGridHorizontalSpace = new UILabel();
            this.m_textBoxKilometerGridHorizontalSpace = new TextBoxNumeric();
            this.m_labelKilometerGridVerticalSpace = new UILabel();
            this.m_textBoxKilometerGridVerticalSpace = new TextBoxNumeric();
            this.m_labelKilometerGridType = new UILabel();
            this.m_comboBoxKilometerGridType = new UIComboBox();
            this.m_groupBoxGridType = new UIGroupBox();
            this.m_groupBoxThreeNorthGraph = new UIGroupBox();
            this.m_labelMeridianAngle = new UILabel();
            this.m_labelMagnetAngle = new UILabel();
            this.m_textBoxMeridianAngle = new TextBoxNumeric();
            this.m_textBoxMagnetAngle = new TextBoxNumeric();
            this.m_labelContourInterval = new UILabel();
            this.m_textBoxContourInterval = new TextBoxNumeric();
            this.m_groupBoxContourInterval = new UIGroupBox();
            this.m_groupBoxNeightborMapName = new UIGroupBox();
            this.m_textBoxBottomRight = new UITextBox();
            this.m_textBoxMidRight = new UITextBox();
            this.m_textBoxTopRight = new UITextBox();
            this.m_textBoxButtomMid = new UITextBox();
            this.m_textBoxBottomLeft = new UITextBox();
            this.m_textBoxCenter = new UITextBox();
            this.m_textBoxMidLeft = new UITextBox();
            this.m_textBoxTopMid = new UITextBox();
            this.m_textBoxTopLeft = new UITextBox();
            this.m_textBoxPublisher = new UITextBox();
            this.m_textBoxMapName = new UITextBox();
            this.m_textBoxSafeInfo = new UITextBox();
            this.m_buttonSetTextStyle = new UIButton();
            this.m_buttonSetOffset = new UIButton();
            this.uiGroupBox1 = new UIGroupBox();
            this.uiGroupBox2 = new UIGroupBox();
            this.uiLabel2 = new UILabel();
            this.uiGroupBox3 = new UIGroupBox();
            this.uiLabel1 = new UILabel();
            this.uiGroupBox4 = new UIGroupBox();
            this.uiLabel4 = new UILabel();
            this.uiLabel3 = new UILabel();
            this.m_groupBoxGridType.SuspendLayout();
            this.m_groupBoxThreeNorthGraph.SuspendLayout();
            this.m_groupBoxContourInterval.SuspendLayout();
            this.m_groupBoxNeightborMapName.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxScale
            // 
            this.m_checkBoxScale.AutoSize = true;
            this.m_checkBoxScale.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxScale.Location = new System.Drawing.Point(6, 167);
            this.m_checkBoxScale.Name = "m_checkBoxScale";
            this.m_checkBoxScale.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxScale.TabIndex = 35;
            this.m_checkBoxScale.Text = "绘制比例尺";
            this.m_checkBoxScale.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxMapName
            // 
            this.m_checkBoxMapName.AutoSize = true;
            this.m_checkBoxMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMapName.Location = new System.Drawing.Point(6, 22);
            this.m_checkBoxMapName.Name = "m_checkBoxMapName";
            this.m_checkBoxMapName.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxMapName.TabIndex = 23;
            this.m_checkBoxMapName.Text = "绘制图幅名:";
            this.m_checkBoxMapName.UseVisualStyleBackColor = true;
            this.m_checkBoxMapName.CheckedChanged += new System.EventHandler(this.m_checkBoxMapName_CheckedChanged);
            // 
            // m_checkBoxInformation
            // 
            this.m_checkBoxInformation.AutoSize = true;
            this.m_checkBoxInformation.BackColor = System.Drawing.SystemColors.Control;
            this.m_checkBoxInformation.Location = new System.Drawing.Point(6, 0);
            this.m_checkBoxInformation.Name = "m_checkBoxInformation";
            this.m_checkBoxInformation.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxInformation.TabIndex = 12;
            this.m_checkBoxInformation.Text = "绘制资料信息";
            this.m_checkBoxInformation.UseVisualStyleBackColor = false;
            this.m_checkBoxInformation.CheckedChanged += new System.EventHandler(this.m_checkBoxInformation_CheckedChanged);
            // 
            // m_checkBoxPublisher
            // 
            this.m_checkBoxPublisher.AutoSize = true;
            this.m_checkBoxPublisher.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPublisher.Location = new System.Drawing.Point(6, 49);
            this.m_checkBoxPublisher.Name = "m_checkBoxPublisher";
            this.m_checkBoxPublisher.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxPublisher.TabIndex = 25;
            this.m_checkBoxPublisher.Text = "绘制出版单位:";
            this.m_checkBoxPublisher.UseVisualStyleBackColor = true;
            this.m_checkBoxPublisher.CheckedChanged += new System.EventHandler(this.m_checkBoxPublisher_CheckedChanged);
            // 
            // m_checkBoxGrid
            // 
            this.m_checkBoxGrid.AutoSize = true;
            this.m_checkBoxGrid.BackColor = System.Drawing.SystemColors.Control;
            this.m_checkBoxGrid.Location = new System.Drawing.Point(6, 0);
            this.m_checkBoxGrid.Name = "m_checkBoxGrid";
            this.m_checkBoxGrid.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxGrid.TabIndex = 0;
            this.m_checkBoxGrid.Text = "绘制公里网格";
            this.m_checkBoxGrid.UseVisualStyleBackColor = false;
            this.m_checkBoxGrid.CheckedChanged += new System.EventHandler(this.m_checkBoxGrid_CheckedChanged);
            // 
            // m_checkBoxNeighborTable
            // 
            this.m_checkBoxNeighborTable.AutoSize = true;
            this.m_checkBoxNeighborTable.BackColor = System.Drawing.SystemColors.Control;
            this.m_checkBoxNeighborTable.Location = new System.Drawing.Point(6, 0);
            this.m_checkBoxNeighborTable.Name = "m_checkBoxNeighborTable";
            this.m_checkBoxNeighborTable.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxNeighborTable.TabIndex = 20;
            this.m_checkBoxNeighborTable.Text = "绘制邻接图表";
            this.m_checkBoxNeighborTable.UseVisualStyleBackColor = false;
            this.m_checkBoxNeighborTable.CheckedChanged += new System.EventHandler(this.m_checkBoxNeighborTable_CheckedChanged);
            // 
            // m_checkBoxAltimeter
            // 
            this.m_checkBoxAltimeter.AutoSize = true;
            this.m_checkBoxAltimeter.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAltimeter.Location = new System.Drawing.Point(6, 145);
            this.m_checkBoxAltimeter.Name = "m_checkBoxAltimeter";
            this.m_checkBoxAltimeter.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxAltimeter.TabIndex = 33;
            this.m_checkBoxAltimeter.Text = "绘制高度表";
            this.m_checkBoxAltimeter.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxDepthGauge
            // 
            this.m_checkBoxDepthGauge.AutoSize = true;
            this.m_checkBoxDepthGauge.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDepthGauge.Location = new System.Drawing.Point(141, 145);
            this.m_checkBoxDepthGauge.Name = "m_checkBoxDepthGauge";
            this.m_checkBoxDepthGauge.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxDepthGauge.TabIndex = 34;
            this.m_checkBoxDepthGauge.Text = "绘制深度表";
            this.m_checkBoxDepthGauge.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxSlopeRuler
            // 
            this.m_checkBoxSlopeRuler.AutoSize = true;
            this.m_checkBoxSlopeRuler.BackColor = System.Drawing.SystemColors.Control;
            this.m_checkBoxSlopeRuler.Location = new System.Drawing.Point(6, 0);
            this.m_checkBoxSlopeRuler.Name = "m_checkBoxSlopeRuler";
            this.m_checkBoxSlopeRuler.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxSlopeRuler.TabIndex = 0;
            this.m_checkBoxSlopeRuler.Text = "绘制坡度尺";
            this.m_checkBoxSlopeRuler.UseVisualStyleBackColor = false;
            this.m_checkBoxSlopeRuler.CheckedChanged += new System.EventHandler(this.m_checkBoxSlopeRuler_CheckedChanged);
            // 
            // m_checkBoxNeighborKilometerGrid
            // 
            this.m_checkBoxNeighborKilometerGrid.AutoSize = true;
            this.m_checkBoxNeighborKilometerGrid.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxNeighborKilometerGrid.Location = new System.Drawing.Point(6, 101);
            this.m_checkBoxNeighborKilometerGrid.Name = "m_checkBoxNeighborKilometerGrid";
            this.m_checkBoxNeighborKilometerGrid.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxNeighborKilometerGrid.TabIndex = 29;
            this.m_checkBoxNeighborKilometerGrid.Text = "绘制邻带公里网";
            this.m_checkBoxNeighborKilometerGrid.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxThreeNorthGraph
            // 
            this.m_checkBoxThreeNorthGraph.AutoSize = true;
            this.m_checkBoxThreeNorthGraph.BackColor = System.Drawing.SystemColors.Control;
            this.m_checkBoxThreeNorthGraph.Location = new System.Drawing.Point(6, 0);
            this.m_checkBoxThreeNorthGraph.Name = "m_checkBoxThreeNorthGraph";
            this.m_checkBoxThreeNorthGraph.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxThreeNorthGraph.TabIndex = 0;
            this.m_checkBoxThreeNorthGraph.Text = "绘制三北方向图";
            this.m_checkBoxThreeNorthGraph.UseVisualStyleBackColor = false;
            this.m_checkBoxThreeNorthGraph.CheckedChanged += new System.EventHandler(this.m_checkBoxThreeNorthGraph_CheckedChanged);
            // 
            // m_checkBoxAnnotations
            // 
            this.m_checkBoxAnnotations.AutoSize = true;
            this.m_checkBoxAnnotations.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAnnotations.Location = new System.Drawing.Point(6, 0);
            this.m_checkBoxAnnotations.Name = "m_checkBoxAnnotations";
            this.m_checkBoxAnnotations.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxAnnotations.TabIndex = 16;
            this.m_checkBoxAnnotations.Text = "绘制附注信息";
            this.m_checkBoxAnnotations.UseVisualStyleBackColor = true;
            this.m_checkBoxAnnotations.CheckedChanged += new System.EventHandler(this.m_checkBoxAnnotations_CheckedChanged);
            // 
            // m_checkBoxSheetName
            // 
            this.m_checkBoxSheetName.AutoSize = true;
            this.m_checkBoxSheetName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSheetName.Location = new System.Drawing.Point(6, 122);
            this.m_checkBoxSheetName.Name = "m_checkBoxSheetName";
            this.m_checkBoxSheetName.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxSheetName.TabIndex = 31;
            this.m_checkBoxSheetName.Text = "绘制图幅编号";
            this.m_checkBoxSheetName.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxSafeInfo
            // 
            this.m_checkBoxSafeInfo.AutoSize = true;
            this.m_checkBoxSafeInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSafeInfo.Location = new System.Drawing.Point(6, 76);
            this.m_checkBoxSafeInfo.Name = "m_checkBoxSafeInfo";
            this.m_checkBoxSafeInfo.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxSafeInfo.TabIndex = 27;
            this.m_checkBoxSafeInfo.Text = "绘制密级";
            this.m_checkBoxSafeInfo.UseVisualStyleBackColor = true;
            this.m_checkBoxSafeInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxSafeInfo_CheckedChanged);
            // 
            // m_checkBoxBasicScale
            // 
            this.m_checkBoxBasicScale.AutoSize = true;
            this.m_checkBoxBasicScale.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBasicScale.Location = new System.Drawing.Point(6, 189);
            this.m_checkBoxBasicScale.Name = "m_checkBoxBasicScale";
            this.m_checkBoxBasicScale.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxBasicScale.TabIndex = 37;
            this.m_checkBoxBasicScale.Text = "绘制基本比例尺";
            this.m_checkBoxBasicScale.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxTextScale
            // 
            this.m_checkBoxTextScale.AutoSize = true;
            this.m_checkBoxTextScale.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTextScale.Location = new System.Drawing.Point(141, 189);
            this.m_checkBoxTextScale.Name = "m_checkBoxTextScale";
            this.m_checkBoxTextScale.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxTextScale.TabIndex = 38;
            this.m_checkBoxTextScale.Text = "绘制文本比例尺";
            this.m_checkBoxTextScale.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxSeaSacle
            // 
            this.m_checkBoxSeaSacle.AutoSize = true;
            this.m_checkBoxSeaSacle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSeaSacle.Location = new System.Drawing.Point(141, 167);
            this.m_checkBoxSeaSacle.Name = "m_checkBoxSeaSacle";
            this.m_checkBoxSeaSacle.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxSeaSacle.TabIndex = 36;
            this.m_checkBoxSeaSacle.Text = "绘制海洋区域比例尺";
            this.m_checkBoxSeaSacle.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCornerSheetName
            // 
            this.m_checkBoxCornerSheetName.AutoSize = true;
            this.m_checkBoxCornerSheetName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCornerSheetName.Location = new System.Drawing.Point(141, 101);
            this.m_checkBoxCornerSheetName.Name = "m_checkBoxCornerSheetName";
            this.m_checkBoxCornerSheetName.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxCornerSheetName.TabIndex = 30;
            this.m_checkBoxCornerSheetName.Text = "绘制四角图幅号";
            this.m_checkBoxCornerSheetName.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCornerMapName
            // 
            this.m_checkBoxCornerMapName.AutoSize = true;
            this.m_checkBoxCornerMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCornerMapName.Location = new System.Drawing.Point(141, 123);
            this.m_checkBoxCornerMapName.Name = "m_checkBoxCornerMapName";
            this.m_checkBoxCornerMapName.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxCornerMapName.TabIndex = 32;
            this.m_checkBoxCornerMapName.Text = "绘制四角图幅名";
            this.m_checkBoxCornerMapName.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxNeighborSheetName
            // 
            this.m_checkBoxNeighborSheetName.AutoSize = true;
            this.m_checkBoxNeighborSheetName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxNeighborSheetName.Location = new System.Drawing.Point(127, 20);
            this.m_checkBoxNeighborSheetName.Name = "m_checkBoxNeighborSheetName";
            this.m_checkBoxNeighborSheetName.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxNeighborSheetName.TabIndex = 21;
            this.m_checkBoxNeighborSheetName.Text = "绘制邻接图幅号";
            this.m_checkBoxNeighborSheetName.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxNeightborMapName
            // 
            this.m_checkBoxNeightborMapName.AutoSize = true;
            this.m_checkBoxNeightborMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxNeightborMapName.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxNeightborMapName.Name = "m_checkBoxNeightborMapName";
            this.m_checkBoxNeightborMapName.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxNeightborMapName.TabIndex = 0;
            this.m_checkBoxNeightborMapName.Text = "绘制邻接图幅名";
            this.m_checkBoxNeightborMapName.UseVisualStyleBackColor = true;
            this.m_checkBoxNeightborMapName.CheckedChanged += new System.EventHandler(this.m_checkBoxNeightborMapName_CheckedChanged);
            // 
            // m_textBoxInformation
            // 
            this.m_textBoxInformation.Location = new System.Drawing.Point(127, 53);
            this.m_textBoxInformation.Multiline = true;
            this.m_textBoxInformation.Name = "m_textBoxInformation";
            this.m_textBoxInformation.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textBoxInformation.Size = new System.Drawing.Size(235, 69);
            this.m_textBoxInformation.TabIndex = 15;
            this.m_textBoxInformation.LostFocus += new System.EventHandler(this.m_textBoxInformation_LostFocus);
            this.m_textBoxInformation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_textBoxInformation_MouseDown);
            // 
            // m_textBoxAnnotations
            // 
            this.m_textBoxAnnotations.Location = new System.Drawing.Point(127, 48);
            this.m_textBoxAnnotations.Multiline = true;
            this.m_textBoxAnnotations.Name = "m_textBoxAnnotations";
            this.m_textBoxAnnotations.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textBoxAnnotations.Size = new System.Drawing.Size(236, 75);
            this.m_textBoxAnnotations.TabIndex = 19;
            this.m_textBoxAnnotations.LostFocus += new System.EventHandler(this.m_textBoxAnnotations_LostFocus);
            this.m_textBoxAnnotations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_textBoxAnnotations_MouseDown);
            // 
            // m_labelAnnotationRowSpace
            // 
            this.m_labelAnnotationRowSpace.AutoSize = true;
            this.m_labelAnnotationRowSpace.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAnnotationRowSpace.Location = new System.Drawing.Point(4, 25);
            this.m_labelAnnotationRowSpace.Name = "m_labelAnnotationRowSpace";
            this.m_labelAnnotationRowSpace.Size = new System.Drawing.Size(47, 12);
            this.m_labelAnnotationRowSpace.TabIndex = 13;
            this.m_labelAnnotationRowSpace.Text = "行间距:";
            // 
            // m_textBoxAnnotationRowSpace
            // 
            this.m_textBoxAnnotationRowSpace.DecimalDigits = 22;
            this.m_textBoxAnnotationRowSpace.Location = new System.Drawing.Point(127, 21);
            this.m_textBoxAnnotationRowSpace.Name = "m_textBoxAnnotationRowSpace";
            this.m_textBoxAnnotationRowSpace.Size = new System.Drawing.Size(235, 21);
            this.m_textBoxAnnotationRowSpace.TabIndex = 14;
            this.m_textBoxAnnotationRowSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxAnnotationRowSpace.Value = 0D;
            // 
            // m_labelInformationRowSpace
            // 
            this.m_labelInformationRowSpace.AutoSize = true;
            this.m_labelInformationRowSpace.BackColor = System.Drawing.Color.Transparent;
            this.m_labelInformationRowSpace.Location = new System.Drawing.Point(4, 24);
            this.m_labelInformationRowSpace.Name = "m_labelInformationRowSpace";
            this.m_labelInformationRowSpace.Size = new System.Drawing.Size(47, 12);
            this.m_labelInformationRowSpace.TabIndex = 17;
            this.m_labelInformationRowSpace.Text = "行间距:";
            // 
            // m_textBoxInformationRowSpace
            // 
            this.m_textBoxInformationRowSpace.DecimalDigits = 22;
            this.m_textBoxInformationRowSpace.Location = new System.Drawing.Point(127, 22);
            this.m_textBoxInformationRowSpace.Name = "m_textBoxInformationRowSpace";
            this.m_textBoxInformationRowSpace.Size = new System.Drawing.Size(235, 21);
            this.m_textBoxInformationRowSpace.TabIndex = 18;
            this.m_textBoxInformationRowSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxInformationRowSpace.Value = 0D;
            // 
            // m_labelCrossLength
            // 
            this.m_labelCrossLength.AutoSize = true;
            this.m_labelCrossLength.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCrossLength.Location = new System.Drawing.Point(4, 51);
            this.m_labelCrossLength.Name = "m_labelCrossLength";
            this.m_labelCrossLength.Size = new System.Drawing.Size(71, 12);
            this.m_labelCrossLength.TabIndex = 3;
            this.m_labelCrossLength.Text = "十字丝长度:";
            // 
            // m_textBoxCrossLength
            // 
            this.m_textBoxCrossLength.DecimalDigits = 22;
            this.m_textBoxCrossLength.Location = new System.Drawing.Point(141, 48);
            this.m_textBoxCrossLength.MinValue = 0D;
            this.m_textBoxCrossLength.Name = "m_textBoxCrossLength";
            this.m_textBoxCrossLength.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxCrossLength.TabIndex = 4;
            this.m_textBoxCrossLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCrossLength.Value = 0D;
            this.m_textBoxCrossLength.TextChanged += new System.EventHandler(this.m_textBoxCrossLength_TextChanged);
            // 
            // m_labelKilometerGridHorizontalSpace
            // 
            this.m_labelKilometerGridHorizontalSpace.AutoSize = true;
            this.m_labelKilometerGridHorizontalSpace.BackColor = System.Drawing.Color.Transparent;
            this.m_labelKilometerGridHorizontalSpace.Location = new System.Drawing.Point(4, 78);
            this.m_labelKilometerGridHorizontalSpace.Name = "m_labelKilometerGridHorizontalSpace";
            this.m_labelKilometerGridHorizontalSpace.Size = new System.Drawing.Size(107, 12);
            this.m_labelKilometerGridHorizontalSpace.TabIndex = 5;
            this.m_labelKilometerGridHorizontalSpace.Text = "水平方向网格长度:";
            // 
            // m_textBoxKilometerGridHorizontalSpace
            // 
            this.m_textBoxKilometerGridHorizontalSpace.DecimalDigits = 22;
            this.m_textBoxKilometerGridHorizontalSpace.Location = new System.Drawing.Point(141, 75);
            this.m_textBoxKilometerGridHorizontalSpace.MinValue = 0D;
            this.m_textBoxKilometerGridHorizontalSpace.Name = "m_textBoxKilometerGridHorizontalSpace";
            this.m_textBoxKilometerGridHorizontalSpace.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxKilometerGridHorizontalSpace.TabIndex = 6;
            this.m_textBoxKilometerGridHorizontalSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxKilometerGridHorizontalSpace.Value = 0D;
            this.m_textBoxKilometerGridHorizontalSpace.TextChanged += new System.EventHandler(this.m_textBoxKilometerGridHorizontalSpace_TextChanged);
            // 
            // m_labelKilometerGridVerticalSpace
            // 
            this.m_labelKilometerGridVerticalSpace.AutoSize = true;
            this.m_labelKilometerGridVerticalSpace.BackColor = System.Drawing.Color.Transparent;
            this.m_labelKilometerGridVerticalSpace.Location = new System.Drawing.Point(4, 105);
            this.m_labelKilometerGridVerticalSpace.Name = "m_labelKilometerGridVerticalSpace";
            this.m_labelKilometerGridVerticalSpace.Size = new System.Drawing.Size(107, 12);
            this.m_labelKilometerGridVerticalSpace.TabIndex = 7;
            this.m_labelKilometerGridVerticalSpace.Text = "垂直方向网格长度:";
            // 
            // m_textBoxKilometerGridVerticalSpace
            // 
            this.m_textBoxKilometerGridVerticalSpace.DecimalDigits = 22;
            this.m_textBoxKilometerGridVerticalSpace.Location = new System.Drawing.Point(141, 102);
            this.m_textBoxKilometerGridVerticalSpace.MinValue = 0D;
            this.m_textBoxKilometerGridVerticalSpace.Name = "m_textBoxKilometerGridVerticalSpace";
            this.m_textBoxKilometerGridVerticalSpace.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxKilometerGridVerticalSpace.TabIndex = 8;
            this.m_textBoxKilometerGridVerticalSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxKilometerGridVerticalSpace.Value = 0D;
            this.m_textBoxKilometerGridVerticalSpace.TextChanged += new System.EventHandler(this.m_textBoxKilometerGridVerticalSpace_TextChanged);
            // 
            // m_labelKilometerGridType
            // 
            this.m_labelKilometerGridType.AutoSize = true;
            this.m_labelKilometerGridType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelKilometerGridType.Location = new System.Drawing.Point(4, 25);
            this.m_labelKilometerGridType.Name = "m_labelKilometerGridType";
            this.m_labelKilometerGridType.Size = new System.Drawing.Size(59, 12);
            this.m_labelKilometerGridType.TabIndex = 1;
            this.m_labelKilometerGridType.Text = "网格类型:";
            // 
            // m_comboBoxKilometerGridType
            // 
            this.m_comboBoxKilometerGridType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxKilometerGridType.FormattingEnabled = true;
            this.m_comboBoxKilometerGridType.Location = new System.Drawing.Point(141, 22);
            this.m_comboBoxKilometerGridType.Name = "m_comboBoxKilometerGridType";
            this.m_comboBoxKilometerGridType.Size = new System.Drawing.Size(236, 20);
            this.m_comboBoxKilometerGridType.TabIndex = 2;
            this.m_comboBoxKilometerGridType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxKilometerGridType_SelectedIndexChanged);
            // 
            // m_groupBoxGridType
            // 
            this.m_groupBoxGridType.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGridType.Controls.Add(this.m_comboBoxKilometerGridType);
            this.m_groupBoxGridType.Controls.Add(this.m_textBoxKilometerGridVerticalSpace);
            this.m_groupBoxGridType.Controls.Add(this.m_textBoxKilometerGridHorizontalSpace);
            this.m_groupBoxGridType.Controls.Add(this.m_labelKilometerGridVerticalSpace);
            this.m_groupBoxGridType.Controls.Add(this.m_textBoxCrossLength);
            this.m_groupBoxGridType.Controls.Add(this.m_labelKilometerGridHorizontalSpace);
            this.m_groupBoxGridType.Controls.Add(this.m_labelKilometerGridType);
            this.m_groupBoxGridType.Controls.Add(this.m_labelCrossLength);
            this.m_groupBoxGridType.Controls.Add(this.m_checkBoxGrid);
            this.m_groupBoxGridType.Location = new System.Drawing.Point(4, 223);
            this.m_groupBoxGridType.Name = "m_groupBoxGridType";
            this.m_groupBoxGridType.Size = new System.Drawing.Size(385, 131);
            this.m_groupBoxGridType.TabIndex = 7;
            this.m_groupBoxGridType.TabStop = false;
            // 
            // m_groupBoxThreeNorthGraph
            // 
            this.m_groupBoxThreeNorthGraph.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxThreeNorthGraph.Controls.Add(this.m_checkBoxThreeNorthGraph);
            this.m_groupBoxThreeNorthGraph.Controls.Add(this.m_labelMeridianAngle);
            this.m_groupBoxThreeNorthGraph.Controls.Add(this.m_labelMagnetAngle);
            this.m_groupBoxThreeNorthGraph.Controls.Add(this.m_textBoxMeridianAngle);
            this.m_groupBoxThreeNorthGraph.Controls.Add(this.m_textBoxMagnetAngle);
            this.m_groupBoxThreeNorthGraph.Location = new System.Drawing.Point(4, 360);
            this.m_groupBoxThreeNorthGraph.Name = "m_groupBoxThreeNorthGraph";
            this.m_groupBoxThreeNorthGraph.Size = new System.Drawing.Size(385, 78);
            this.m_groupBoxThreeNorthGraph.TabIndex = 8;
            this.m_groupBoxThreeNorthGraph.TabStop = false;
            this.m_groupBoxThreeNorthGraph.Text = "                ";
            // 
            // m_labelMeridianAngle
            // 
            this.m_labelMeridianAngle.AutoSize = true;
            this.m_labelMeridianAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeridianAngle.Location = new System.Drawing.Point(4, 49);
            this.m_labelMeridianAngle.Name = "m_labelMeridianAngle";
            this.m_labelMeridianAngle.Size = new System.Drawing.Size(83, 12);
            this.m_labelMeridianAngle.TabIndex = 3;
            this.m_labelMeridianAngle.Text = "子午线收敛角:";
            // 
            // m_labelMagnetAngle
            // 
            this.m_labelMagnetAngle.AutoSize = true;
            this.m_labelMagnetAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMagnetAngle.Location = new System.Drawing.Point(4, 23);
            this.m_labelMagnetAngle.Name = "m_labelMagnetAngle";
            this.m_labelMagnetAngle.Size = new System.Drawing.Size(47, 12);
            this.m_labelMagnetAngle.TabIndex = 1;
            this.m_labelMagnetAngle.Text = "磁偏角:";
            // 
            // m_textBoxMeridianAngle
            // 
            this.m_textBoxMeridianAngle.DecimalDigits = 22;
            this.m_textBoxMeridianAngle.Location = new System.Drawing.Point(141, 46);
            this.m_textBoxMeridianAngle.Name = "m_textBoxMeridianAngle";
            this.m_textBoxMeridianAngle.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxMeridianAngle.TabIndex = 4;
            this.m_textBoxMeridianAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMeridianAngle.Value = 0D;
            // 
            // m_textBoxMagnetAngle
            // 
            this.m_textBoxMagnetAngle.DecimalDigits = 22;
            this.m_textBoxMagnetAngle.Location = new System.Drawing.Point(141, 20);
            this.m_textBoxMagnetAngle.Name = "m_textBoxMagnetAngle";
            this.m_textBoxMagnetAngle.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxMagnetAngle.TabIndex = 2;
            this.m_textBoxMagnetAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMagnetAngle.Value = 0D;
            // 
            // m_labelContourInterval
            // 
            this.m_labelContourInterval.AutoSize = true;
            this.m_labelContourInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_labelContourInterval.Location = new System.Drawing.Point(6, 23);
            this.m_labelContourInterval.Name = "m_labelContourInterval";
            this.m_labelContourInterval.Size = new System.Drawing.Size(47, 12);
            this.m_labelContourInterval.TabIndex = 1;
            this.m_labelContourInterval.Text = "等高距:";
            // 
            // m_textBoxContourInterval
            // 
            this.m_textBoxContourInterval.DecimalDigits = 22;
            this.m_textBoxContourInterval.Location = new System.Drawing.Point(141, 20);
            this.m_textBoxContourInterval.MinValue = 0D;
            this.m_textBoxContourInterval.Name = "m_textBoxContourInterval";
            this.m_textBoxContourInterval.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxContourInterval.TabIndex = 2;
            this.m_textBoxContourInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxContourInterval.Value = 0D;
            this.m_textBoxContourInterval.TextChanged += new System.EventHandler(this.m_textBoxContourInterval_TextChanged);
            // 
            // m_groupBoxContourInterval
            // 
            this.m_groupBoxContourInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxContourInterval.Controls.Add(this.m_checkBoxSlopeRuler);
            this.m_groupBoxContourInterval.Controls.Add(this.m_textBoxContourInterval);
            this.m_groupBoxContourInterval.Controls.Add(this.m_labelContourInterval);
            this.m_groupBoxContourInterval.Location = new System.Drawing.Point(4, 444);
            this.m_groupBoxContourInterval.Name = "m_groupBoxContourInterval";
            this.m_groupBoxContourInterval.Size = new System.Drawing.Size(385, 49);
            this.m_groupBoxContourInterval.TabIndex = 9;
            this.m_groupBoxContourInterval.TabStop = false;
            this.m_groupBoxContourInterval.Text = "    ";
            // 
            // m_groupBoxNeightborMapName
            // 
            this.m_groupBoxNeightborMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxBottomRight);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxMidRight);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxTopRight);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxButtomMid);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxBottomLeft);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxCenter);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxMidLeft);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxTopMid);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_textBoxTopLeft);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_checkBoxNeightborMapName);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_checkBoxNeighborTable);
            this.m_groupBoxNeightborMapName.Controls.Add(this.m_checkBoxNeighborSheetName);
            this.m_groupBoxNeightborMapName.Location = new System.Drawing.Point(395, 4);
            this.m_groupBoxNeightborMapName.Name = "m_groupBoxNeightborMapName";
            this.m_groupBoxNeightborMapName.Size = new System.Drawing.Size(368, 127);
            this.m_groupBoxNeightborMapName.TabIndex = 22;
            this.m_groupBoxNeightborMapName.TabStop = false;
            this.m_groupBoxNeightborMapName.Text = "              ";
            // 
            // m_textBoxBottomRight
            // 
            this.m_textBoxBottomRight.Location = new System.Drawing.Point(247, 96);
            this.m_textBoxBottomRight.Name = "m_textBoxBottomRight";
            this.m_textBoxBottomRight.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxBottomRight.TabIndex = 9;
            // 
            // m_textBoxMidRight
            // 
            this.m_textBoxMidRight.Location = new System.Drawing.Point(247, 69);
            this.m_textBoxMidRight.Name = "m_textBoxMidRight";
            this.m_textBoxMidRight.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMidRight.TabIndex = 6;
            // 
            // m_textBoxTopRight
            // 
            this.m_textBoxTopRight.Location = new System.Drawing.Point(247, 42);
            this.m_textBoxTopRight.Name = "m_textBoxTopRight";
            this.m_textBoxTopRight.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxTopRight.TabIndex = 3;
            // 
            // m_textBoxButtomMid
            // 
            this.m_textBoxButtomMid.Location = new System.Drawing.Point(135, 96);
            this.m_textBoxButtomMid.Name = "m_textBoxButtomMid";
            this.m_textBoxButtomMid.Size = new System.Drawing.Size(106, 21);
            this.m_textBoxButtomMid.TabIndex = 8;
            // 
            // m_textBoxBottomLeft
            // 
            this.m_textBoxBottomLeft.Location = new System.Drawing.Point(21, 96);
            this.m_textBoxBottomLeft.Name = "m_textBoxBottomLeft";
            this.m_textBoxBottomLeft.Size = new System.Drawing.Size(108, 21);
            this.m_textBoxBottomLeft.TabIndex = 7;
            // 
            // m_textBoxCenter
            // 
            this.m_textBoxCenter.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxCenter.Enabled = false;
            this.m_textBoxCenter.Location = new System.Drawing.Point(135, 69);
            this.m_textBoxCenter.Name = "m_textBoxCenter";
            this.m_textBoxCenter.ReadOnly = true;
            this.m_textBoxCenter.Size = new System.Drawing.Size(106, 21);
            this.m_textBoxCenter.TabIndex = 5;
            // 
            // m_textBoxMidLeft
            // 
            this.m_textBoxMidLeft.Location = new System.Drawing.Point(21, 69);
            this.m_textBoxMidLeft.Name = "m_textBoxMidLeft";
            this.m_textBoxMidLeft.Size = new System.Drawing.Size(108, 21);
            this.m_textBoxMidLeft.TabIndex = 4;
            // 
            // m_textBoxTopMid
            // 
            this.m_textBoxTopMid.Location = new System.Drawing.Point(135, 42);
            this.m_textBoxTopMid.Name = "m_textBoxTopMid";
            this.m_textBoxTopMid.Size = new System.Drawing.Size(106, 21);
            this.m_textBoxTopMid.TabIndex = 2;
            // 
            // m_textBoxTopLeft
            // 
            this.m_textBoxTopLeft.Location = new System.Drawing.Point(21, 42);
            this.m_textBoxTopLeft.Name = "m_textBoxTopLeft";
            this.m_textBoxTopLeft.Size = new System.Drawing.Size(108, 21);
            this.m_textBoxTopLeft.TabIndex = 1;
            // 
            // m_textBoxPublisher
            // 
            this.m_textBoxPublisher.Location = new System.Drawing.Point(141, 47);
            this.m_textBoxPublisher.Name = "m_textBoxPublisher";
            this.m_textBoxPublisher.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxPublisher.TabIndex = 26;
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Location = new System.Drawing.Point(141, 20);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxMapName.TabIndex = 24;
            // 
            // m_textBoxSafeInfo
            // 
            this.m_textBoxSafeInfo.Location = new System.Drawing.Point(141, 74);
            this.m_textBoxSafeInfo.Name = "m_textBoxSafeInfo";
            this.m_textBoxSafeInfo.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxSafeInfo.TabIndex = 28;
            // 
            // m_buttonSetTextStyle
            // 
            this.m_buttonSetTextStyle.Location = new System.Drawing.Point(128, 20);
            this.m_buttonSetTextStyle.Name = "m_buttonSetTextStyle";
            this.m_buttonSetTextStyle.Size = new System.Drawing.Size(235, 23);
            this.m_buttonSetTextStyle.TabIndex = 39;
            this.m_buttonSetTextStyle.Text = "文本风格设置...";
            this.m_buttonSetTextStyle.UseVisualStyleBackColor = true;
            this.m_buttonSetTextStyle.Click += new System.EventHandler(this.m_buttonSetTextStyle_Click);
            // 
            // m_buttonSetOffset
            // 
            this.m_buttonSetOffset.Location = new System.Drawing.Point(127, 49);
            this.m_buttonSetOffset.Name = "m_buttonSetOffset";
            this.m_buttonSetOffset.Size = new System.Drawing.Size(235, 23);
            this.m_buttonSetOffset.TabIndex = 11;
            this.m_buttonSetOffset.Text = "偏移量设置...";
            this.m_buttonSetOffset.UseVisualStyleBackColor = true;
            this.m_buttonSetOffset.Click += new System.EventHandler(this.m_buttonSetOffset_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.m_checkBoxMapName);
            this.uiGroupBox1.Controls.Add(this.m_textBoxMapName);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxPublisher);
            this.uiGroupBox1.Controls.Add(this.m_textBoxPublisher);
            this.uiGroupBox1.Controls.Add(this.m_textBoxSafeInfo);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxSafeInfo);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxNeighborKilometerGrid);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxCornerSheetName);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxSheetName);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxCornerMapName);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxAltimeter);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxDepthGauge);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxScale);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxSeaSacle);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxTextScale);
            this.uiGroupBox1.Controls.Add(this.m_checkBoxBasicScale);
            this.uiGroupBox1.Location = new System.Drawing.Point(4, 4);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(385, 213);
            this.uiGroupBox1.TabIndex = 40;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "基本绘制";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.uiLabel2);
            this.uiGroupBox2.Controls.Add(this.m_textBoxInformation);
            this.uiGroupBox2.Controls.Add(this.m_checkBoxInformation);
            this.uiGroupBox2.Controls.Add(this.m_textBoxInformationRowSpace);
            this.uiGroupBox2.Controls.Add(this.m_labelAnnotationRowSpace);
            this.uiGroupBox2.Location = new System.Drawing.Point(395, 273);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(368, 128);
            this.uiGroupBox2.TabIndex = 41;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "          ";
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel2.Location = new System.Drawing.Point(4, 56);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(35, 12);
            this.uiLabel2.TabIndex = 20;
            this.uiLabel2.Text = "内容:";
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox3.Controls.Add(this.uiLabel1);
            this.uiGroupBox3.Controls.Add(this.m_checkBoxAnnotations);
            this.uiGroupBox3.Controls.Add(this.m_labelInformationRowSpace);
            this.uiGroupBox3.Controls.Add(this.m_textBoxAnnotationRowSpace);
            this.uiGroupBox3.Controls.Add(this.m_textBoxAnnotations);
            this.uiGroupBox3.Location = new System.Drawing.Point(395, 137);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(368, 130);
            this.uiGroupBox3.TabIndex = 42;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "            ";
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Location = new System.Drawing.Point(4, 51);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(35, 12);
            this.uiLabel1.TabIndex = 20;
            this.uiLabel1.Text = "内容:";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox4.Controls.Add(this.uiLabel4);
            this.uiGroupBox4.Controls.Add(this.uiLabel3);
            this.uiGroupBox4.Controls.Add(this.m_buttonSetTextStyle);
            this.uiGroupBox4.Controls.Add(this.m_buttonSetOffset);
            this.uiGroupBox4.Location = new System.Drawing.Point(395, 406);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(368, 87);
            this.uiGroupBox4.TabIndex = 43;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "风格设置";
            // 
            // uiLabel4
            // 
            this.uiLabel4.AutoSize = true;
            this.uiLabel4.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel4.Location = new System.Drawing.Point(4, 54);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(47, 12);
            this.uiLabel4.TabIndex = 40;
            this.uiLabel4.Text = "偏移量:";
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel3.Location = new System.Drawing.Point(4, 25);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(59, 12);
            this.uiLabel3.TabIndex = 40;
            this.uiLabel3.Text = "文本风格:";
            // 
            // MarginLittleScaleControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiGroupBox4);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.m_groupBoxNeightborMapName);
            this.Controls.Add(this.m_groupBoxContourInterval);
            this.Controls.Add(this.m_groupBoxThreeNorthGraph);
            this.Controls.Add(this.m_groupBoxGridType);
            this.Name = "MarginLittleScaleControl2";
            this.Size = new System.Drawing.Size(766, 511);
            this.m_groupBoxGridType.ResumeLayout(false);
            this.m_groupBoxGridType.PerformLayout();
            this.m_groupBoxThreeNorthGraph.ResumeLayout(false);
            this.m_groupBoxThreeNorthGraph.PerformLayout();
            this.m_groupBoxContourInterval.ResumeLayout(false);
            this.m_groupBoxContourInterval.PerformLayout();
            this.m_groupBoxNeightborMapName.ResumeLayout(false);
            this.m_groupBoxNeightborMapName.PerformLayout();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Raised with null sender and args whenever the text of the cross-length, grid-spacing or
        /// contour-interval box changes, including when UpdataParametersControl loads values, so
        /// the host can re-read IsApplyButtonEnable.
        /// </summary>
        public System.EventHandler ParameterValidStateChanged;
        /// <summary>
        /// Raised when either multiline text box (information or annotations) loses focus;
        /// RemoveBindingEnterkey is its counterpart and is raised on a mouse press in those boxes.
        /// </summary>
        public System.EventHandler BindingEnterKey;
        public System.EventHandler RemoveBindingEnterkey;
        /// <summary>
        /// Read and write go in opposite directions: the getter pushes the controls into the
        /// margin, and the setter pulls the margin into the controls.
        /// </summary>
        public StandardMargin CurrentMargin
        {
            get
            {
                // Reading therefore changes the stored margin. If none has been assigned, the
                // update fails inside its own try block and the getter returns null.
                UpDateStandardMarginParams();
                return m_standerMargin;
            }
            set
            {
                // A null assignment is ignored and leaves the current margin and controls
                // unchanged.
                if (value != null)
                {
                    m_standerMargin = value;
                    // The order matters: the margin's flags are loaded first, then
                    // UpdateControlEnabled unchecks the boxes the scale does not allow. In the
                    // reverse order, flags loaded from the margin could leave a disabled box
                    // checked, and it would be written back as true.
                    UpdataParametersControl();
                    UpdateControlEnabled();
                }
            }
        }

        /// <summary>
        /// Plain stored flag with no side effects; setting it does not refresh any control.
        /// </summary>
        public bool LargerScale
        {
            get
            {
                return m_bLargerScale;
            }
            set
            {
                m_bLargerScale = value;
            }
        }

        /// <summary>
        /// Reports whether all four length and interval boxes are in the
        /// TextBoxNumeric.ErrorType.Empty state; any other error type in any of them makes the
        /// result false.
        /// </summary>
        public bool IsApplyButtonEnable
        {
            get
            {
                bool isApplyButtonEnable = false;
                // Only these four boxes take part. The row-space and angle boxes never affect the
                // result, whatever they contain.
                if (m_textBoxCrossLength.CurrentErrorType == TextBoxNumeric.ErrorType.Empty
                    && m_textBoxKilometerGridHorizontalSpace.CurrentErrorType == TextBoxNumeric.ErrorType.Empty
                    && m_textBoxKilometerGridVerticalSpace.CurrentErrorType == TextBoxNumeric.ErrorType.Empty
                    && m_textBoxContourInterval.CurrentErrorType == TextBoxNumeric.ErrorType.Empty)
                {
                    isApplyButtonEnable = true;
                }
                return isApplyButtonEnable;
            }
        }

        /// <summary>
        /// 根据当前比例尺大小控制各种标准出图相关控件是否可用
        /// </summary>
        private void UpdateControlEnabled()
        {
            // Each flag is true only when the integer value of ScaleType equals one exact number,
            // so a value outside this list sets none of the flags. For example, 50000 enables the
            // neighbour kilometre grid, three-north graph and slope ruler, and disables and
            // unchecks sea scale, altimeter and depth gauge.
            bool _1ORLargerScale = (int)m_standerMargin.ScaleType == 1000000;
            bool _500TORLargerScale = (int)m_standerMargin.ScaleType == 500000;
            bool _250TORLargerScale = (int)m_standerMargin.ScaleType == 250000;
            bool _100TORLargerScale = (int)m_standerMargin.ScaleType == 100000;
            bool _50TORLargerScale = (int)m_standerMargin.ScaleType == 50000;
            bool _25TORLargerScale = (int)m_standerMargin.ScaleType == 25000;
            bool _10TORLargerScale = (int)m_standerMargin.ScaleType == 10000;
            bool _5TORLargerScale = (int)m_standerMargin.ScaleType == 5000;
            bool _2TORLargerScale = (int)m_standerMargin.ScaleType == 2000;
            bool _1TORLargerScale = (int)m_standerMargin.ScaleType == 1000;
            bool _5HORLargerScale = (int)m_standerMargin.ScaleType == 500;
            
            //绘制海洋区域比例尺 1:250T以大比例尺关闭此选框、
            m_checkBoxSeaSacle.Enabled = false;
            // Sea-area scale is allowed only at 250000; at any other value it is disabled and
            // cleared.
            m_checkBoxSeaSacle.Enabled = _250TORLargerScale;
            if (!m_checkBoxSeaSacle.Enabled)
            {
                m_checkBoxSeaSacle.Checked = false;
            }

            //绘制邻带公里网 1:100T以大比例尺关闭此选框
            m_checkBoxNeighborKilometerGrid.Enabled = false;
            // Neighbour kilometre grid is allowed only at 100000, 50000 or 25000.
            m_checkBoxNeighborKilometerGrid.Enabled = (_100TORLargerScale || _50TORLargerScale || _25TORLargerScale)? true : false;
            if (!m_checkBoxNeighborKilometerGrid.Enabled)
            {
                m_checkBoxNeighborKilometerGrid.Checked = false;
            }

            //绘制坡度尺 1:5T以大比例尺关闭此选框
            m_checkBoxSlopeRuler.Enabled = false;
            // The slope ruler also allows 10000 and 5000. Unchecking it fires its CheckedChanged
            // handler, which disables the contour-interval box as well.
            m_checkBoxSlopeRuler.Enabled = ( _100TORLargerScale || _50TORLargerScale || _25TORLargerScale || _10TORLargerScale || _5TORLargerScale)? true : false;
            if (!m_checkBoxSlopeRuler.Enabled)
            {
                m_checkBoxSlopeRuler.Checked = false;
            }

            //绘制三北方向图 1:100T以大比例尺关闭此选框
            m_checkBoxThreeNorthGraph.Enabled = false;
            // Unchecking the three-north graph here also disables both angle boxes through its
            // handler.
            m_checkBoxThreeNorthGraph.Enabled = (_100TORLargerScale || _50TORLargerScale || _25TORLargerScale) ? true : false;
            if (!m_checkBoxThreeNorthGraph.Enabled)
            {
                m_checkBoxThreeNorthGraph.Checked = false;
            }

            //绘制高度表 1:1M以大比例尺关闭此选框
            m_checkBoxAltimeter.Enabled = false;
            // The altimeter is allowed only at 1000000.
            m_checkBoxAltimeter.Enabled = _1ORLargerScale;
            if (!m_checkBoxAltimeter.Enabled)
            {
                m_checkBoxAltimeter.Checked = false;
            }

            //绘制深度表 1:500T以大比例尺关闭此选框
            m_checkBoxDepthGauge.Enabled = false;
            // The depth gauge is allowed at 1000000 or 500000.
            m_checkBoxDepthGauge.Enabled = (_1ORLargerScale || _500TORLargerScale) ? true : false;
            if(!m_checkBoxDepthGauge.Enabled)
            {
                m_checkBoxDepthGauge.Checked = false;
            }

            //绘制基本比例尺 2000小比例尺关闭此选项
            m_checkBoxBasicScale.Enabled = false;
            // This rule is inverted compared with the ones above: basic scale is disabled only at
            // 2000, 1000 or 500, so any other ScaleType value, including one not listed, leaves it
            // enabled.
            m_checkBoxBasicScale.Enabled = (_2TORLargerScale || _1TORLargerScale || _5HORLargerScale) ? false : true;
            if (!m_checkBoxBasicScale.Enabled)
            {
                m_checkBoxBasicScale.Checked = false;
            }

            //绘制图幅编号 2000小比例尺关闭此选项
            m_checkBoxSheetName.Enabled = false;
            // Sheet number follows the same inverted rule as basic scale.
            m_checkBoxSheetName.Enabled = (_2TORLargerScale || _1TORLargerScale || _5HORLargerScale) ? false : true;
            if (!m_checkBoxSheetName.Enabled)
            {
                m_checkBoxSheetName.Checked = false;
            }

            //绘制邻接图幅号 2000小比例尺关闭此选项
            m_checkBoxNeighborSheetName.Enabled = false;
            // Unlike the other boxes, the neighbour sheet-number box is hidden rather than
            // unchecked, so a true flag it already holds is still written back by
            // UpDateStandardMarginParams.
            m_checkBoxNeighborSheetName.Enabled = (_2TORLargerScale || _1TORLargerScale || _5HORLargerScale) ? false : true;
            if (!m_checkBoxNeighborSheetName.Enabled)
            {
                m_checkBoxNeighborSheetName.Visible = false;
            }
            else
            {
                m_checkBoxNeighborSheetName.Visible = true;
            }
        }

        /// <summary>
        /// 更新选择项
        /// </summary>
        private void UpDateStandardMarginParams()
        {
            // The outer try stops at the first failing statement, and every assignment after it is
            // skipped without notice. The inner try blocks around each number conversion keep the
            // previous margin value for text that does not parse, while later fields still update.
            try
            {
                //绘制比例尺
                m_standerMargin[StandardMargin.MarginElementType.Scale] = m_checkBoxScale.Checked;
                //绘制图幅名
                m_standerMargin[StandardMargin.MarginElementType.MapName] = m_checkBoxMapName.Checked;
                //图幅名
                m_standerMargin.MapName = m_textBoxMapName.Text;
                //绘制资料信息
                m_standerMargin[StandardMargin.MarginElementType.Information] = m_checkBoxInformation.Checked;
                // Multiline text is split into lines with blank lines dropped, so blank lines are
                // not kept when the text is reloaded.
                m_standerMargin.Information = StringToStringArray(m_textBoxInformation.Text);
                try
                {
                    m_standerMargin.InformationRowSpace = System.Convert.ToDouble(m_textBoxInformationRowSpace.Text);
                }
                catch
                {
                }
                //绘制附注信息
                m_standerMargin[StandardMargin.MarginElementType.Annotations] = m_checkBoxAnnotations.Checked;
                m_standerMargin.Annotation = StringToStringArray(m_textBoxAnnotations.Text);
                try
                {
                    m_standerMargin.AnnotationRowSpace = System.Convert.ToDouble(m_textBoxAnnotationRowSpace.Text);
                }
                catch
                {
                }
                //绘制出版单位
                m_standerMargin[StandardMargin.MarginElementType.Publisher] = m_checkBoxPublisher.Checked;
                m_standerMargin.Publisher = m_textBoxPublisher.Text;
                //绘制公里网格
                m_standerMargin[StandardMargin.MarginElementType.Grid] = m_checkBoxGrid.Checked;
                // With no item selected, item is null, and reading Data throws into the outer
                // catch; all the remaining fields, from cross length onward, are then not written.
                ComboBoxItem item = m_comboBoxKilometerGridType.SelectedItem as ComboBoxItem;
                // This cast works because the constructor stored MarginKilometerGridType values as
                // the item data.
                m_standerMargin.KilometerGridType = (StandardMargin.MarginKilometerGridType)item.Data;
                //十字丝长度
                try
                {
                    m_standerMargin.CrossLength = System.Convert.ToDouble(m_textBoxCrossLength.Text);
                }
                catch
                {
                }
                //水平方向网格长度
                try
                {
                    m_standerMargin.KilometerGridHorizontalSpace = System.Convert.ToDouble(m_textBoxKilometerGridHorizontalSpace.Text);
                }
                catch
                {
                }
                //垂直方向网格长度
                try
                {
                    m_standerMargin.KilometerGridVerticalSpace = System.Convert.ToDouble(m_textBoxKilometerGridVerticalSpace.Text);
                }
                catch
                {
                }
                //绘制三北方向图
                m_standerMargin[StandardMargin.MarginElementType.ThreeNorthGraph] = m_checkBoxThreeNorthGraph.Checked;
                // Magnet and meridian angles are converted in separate try blocks, so an
                // unparsable value in one does not stop the other from updating.
                try
                {
                    m_standerMargin.MagnetAngle = System.Convert.ToDouble(m_textBoxMagnetAngle.Text);
                }
                catch
                {
                }
                try
                {
                    m_standerMargin.MeridianAngle = System.Convert.ToDouble(m_textBoxMeridianAngle.Text);
                }
                catch
                {
                }
                //绘制坡度尺
                m_standerMargin[StandardMargin.MarginElementType.SlopeBulb] = m_checkBoxSlopeRuler.Checked;
                try
                {
                    m_standerMargin.ContourInterval = System.Convert.ToDouble(m_textBoxContourInterval.Text);
                }
                catch
                {
                }
                //绘制密级
                m_standerMargin[StandardMargin.MarginElementType.SafeInfo] = m_checkBoxSafeInfo.Checked;
                m_standerMargin.SafeInfo = m_textBoxSafeInfo.Text;
                //绘制邻接图表
                m_standerMargin[StandardMargin.MarginElementType.NeighborTable] = m_checkBoxNeighborTable.Checked;
                //绘制邻接图幅号
                m_standerMargin[StandardMargin.MarginElementType.NeighborSheetName] = m_checkBoxNeighborSheetName.Checked;
                //绘制邻接图幅名
                m_standerMargin[StandardMargin.MarginElementType.NeightborMapName] = m_checkBoxNeightborMapName.Checked;
                //八方向名
                List<string> strList = new List<string>();
                //左上
                strList.Add(m_textBoxTopLeft.Text);
                //上中
                strList.Add(m_textBoxTopMid.Text);
                //右上
                strList.Add(m_textBoxTopRight.Text);
                //左中
                strList.Add(m_textBoxMidLeft.Text);
                //右中
                strList.Add(m_textBoxMidRight.Text);
                //左下
                strList.Add(m_textBoxBottomLeft.Text);
                //中下
                strList.Add(m_textBoxButtomMid.Text);
                //右下
                strList.Add(m_textBoxBottomRight.Text);
                // Exactly eight names are stored, in reading order around the centre: top row,
                // then middle left and right, then bottom row. The centre box is never stored, and
                // UpdataParametersControl reads the same indices 0 to 7.
                m_standerMargin.NeighborMapNames = strList.ToArray();
                //绘制高度表
                m_standerMargin[StandardMargin.MarginElementType.Altimeter] = m_checkBoxAltimeter.Checked;
                //绘制深度表
                m_standerMargin[StandardMargin.MarginElementType.DepthGauge] = m_checkBoxDepthGauge.Checked;
                //绘制邻带公里网
                m_standerMargin[StandardMargin.MarginElementType.NeighborKilometerGrid] = m_checkBoxNeighborKilometerGrid.Checked;
                //绘制图幅编号
                m_standerMargin[StandardMargin.MarginElementType.SheetName] = m_checkBoxSheetName.Checked;
                //绘制基本比例尺
                m_standerMargin[StandardMargin.MarginElementType.BasicScale] = m_checkBoxBasicScale.Checked;
                //绘制文本比例尺
                m_standerMargin[StandardMargin.MarginElementType.TextScale] = m_checkBoxTextScale.Checked;
                //绘制海洋区域比例尺
                m_standerMargin[StandardMargin.MarginElementType.SeaSacle] = m_checkBoxSeaSacle.Checked;
                //绘制四角图幅号
                m_standerMargin[StandardMargin.MarginElementType.CornerSheetName] = m_checkBoxCornerSheetName.Checked;
                //绘制四角图幅名
                m_standerMargin[StandardMargin.MarginElementType.CornerMapName] = m_checkBoxCornerMapName.Checked;
            }
            catch
            {
            }
        }


        /// <summary>
        /// 字符串转换成字符串数组
        /// </summary>
        /// <param name="strText"> 带换行符"／r／n"的字符串</param>
        /// <returns></returns>
        private string[] StringToStringArray(string strText)
        {
            // Splits on CR and LF separately, so a CRLF pair yields an empty piece that the blank
            // test drops. For example, "a\r\n\r\nb" splits into "a", "", "", "", "b" and returns
            // {"a","b"}.
            List<string> listString = new List<string>();
            try
            {
                // Lines that are kept are not trimmed; only lines consisting entirely of
                // whitespace are removed.
                char[] strReturn = { '\r', '\n' };
                string[] strReturnArray = strText.Split(strReturn);
                foreach (string tempString in strReturnArray)
                {
                    // Null input makes Split throw inside the try, so the method returns an empty
                    // array instead of failing.
                    if (tempString.Trim()!= string.Empty)
                    {
                        listString.Add(tempString);
                    }
                }
            }
            catch
            {
            }
            // The result can be empty, but it is never null.
            return listString.ToArray();
        }

        /// <summary>
        /// 字符串数组转换成带换行符"／r／n"的字符串
        /// </summary>
        /// <param name="strArray"></param>
        /// <returns></returns>
        private string StringArrayToString(string[] strArray)
        {
            // Joins with CRLF and adds no trailing separator: {"a","b"} becomes "a\r\nb", and an
            // empty or null array gives an empty string because the exception is caught.
            string strText = string.Empty;
            try
            {
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Only the last element is appended without a CRLF, which avoids an extra
                    // empty line at the end of the text box.
                    if (i != strArray.Length - 1)
                    {
                        strText = strText + strArray[i] + "\r\n";
                    }
                    else
                    {
                        strText = strText + strArray[i];
                    }
                }
            }
            catch
            {
            }
            return strText;
        }

        /// <summary>
        /// 根据参数更新对应的控件
        /// </summary>
        private void UpdataParametersControl()
        {
            // Setting Checked and Text here fires the wired change handlers, and TextChanged on
            // the numeric boxes raises ParameterValidStateChanged. The explicit Enabled
            // assignments give the same state even for boxes whose value does not change, because
            // no event fires then. A failure stops loading of every field after it.
            try
            {
                //绘制比例尺
                m_checkBoxScale.Checked = m_standerMargin[StandardMargin.MarginElementType.Scale];
                //绘制图幅名
                m_checkBoxMapName.Checked = m_standerMargin[StandardMargin.MarginElementType.MapName];
                // The text box is enabled from the checkbox just loaded, so a margin with the
                // element turned off shows its text greyed out but not cleared.
                m_textBoxMapName.Enabled = m_checkBoxMapName.Checked;
                m_textBoxMapName.Text = m_standerMargin.MapName;
                //绘制资料信息
                m_checkBoxInformation.Checked = m_standerMargin[StandardMargin.MarginElementType.Information];
                m_textBoxInformation.Enabled = m_checkBoxInformation.Checked;
                // The margin stores lines as an array; the text box shows them joined by CRLF.
                m_textBoxInformation.Text = StringArrayToString(m_standerMargin.Information);
                m_textBoxInformationRowSpace.Enabled = m_checkBoxInformation.Checked;
                // Doubles are shown with the default current-culture ToString, which matches the
                // culture that UpDateStandardMarginParams uses to parse them back.
                m_textBoxInformationRowSpace.Text = m_standerMargin.InformationRowSpace.ToString();
                //绘制附注信息
                m_checkBoxAnnotations.Checked = m_standerMargin[StandardMargin.MarginElementType.Annotations];
                m_textBoxAnnotations.Enabled = m_checkBoxAnnotations.Checked;
                m_textBoxAnnotations.Text = StringArrayToString(m_standerMargin.Annotation);
                m_textBoxAnnotationRowSpace.Enabled = m_checkBoxAnnotations.Checked;
                m_textBoxAnnotationRowSpace.Text = m_standerMargin.AnnotationRowSpace.ToString();
                //绘制出版单位
                m_checkBoxPublisher.Checked = m_standerMargin[StandardMargin.MarginElementType.Publisher];
                m_textBoxPublisher.Enabled = m_checkBoxPublisher.Checked;
                m_textBoxPublisher.Text = m_standerMargin.Publisher;
                //绘制公里网格
                m_checkBoxGrid.Checked = m_standerMargin[StandardMargin.MarginElementType.Grid];
                m_comboBoxKilometerGridType.Enabled = m_checkBoxGrid.Checked;
                // Any grid type other than SolidLine maps to index 1 (Cross). Setting the index
                // fires SelectedIndexChanged, which enables cross length without checking the grid
                // box, so the next line must come after this one.
                m_comboBoxKilometerGridType.SelectedIndex = (m_standerMargin.KilometerGridType == StandardMargin.MarginKilometerGridType.SolidLine) ? 0 : 1;
                // Cross length is editable only when the grid is drawn and the type is Cross. For
                // example, grid checked with index 1 gives enabled, while index 0 or an unchecked
                // grid gives disabled.
                m_textBoxCrossLength.Enabled = (m_comboBoxKilometerGridType.SelectedIndex == 0 ? false : m_checkBoxGrid.Checked);
                m_textBoxCrossLength.Text = m_standerMargin.CrossLength.ToString();
                m_textBoxKilometerGridHorizontalSpace.Enabled = m_checkBoxGrid.Checked;
                m_textBoxKilometerGridHorizontalSpace.Text = m_standerMargin.KilometerGridHorizontalSpace.ToString();
                m_textBoxKilometerGridVerticalSpace.Enabled = m_checkBoxGrid.Checked;
                m_textBoxKilometerGridVerticalSpace.Text = m_standerMargin.KilometerGridVerticalSpace.ToString();
                //绘制三北方向图
                m_checkBoxThreeNorthGraph.Checked = m_standerMargin[StandardMargin.MarginElementType.ThreeNorthGraph];
                m_textBoxMagnetAngle.Enabled = m_checkBoxThreeNorthGraph.Checked;
                m_textBoxMagnetAngle.Text = m_standerMargin.MagnetAngle.ToString();
                m_textBoxMeridianAngle.Enabled = m_checkBoxThreeNorthGraph.Checked;
                m_textBoxMeridianAngle.Text = m_standerMargin.MeridianAngle.ToString();
                //绘制坡度尺
                m_checkBoxSlopeRuler.Checked = m_standerMargin[StandardMargin.MarginElementType.SlopeBulb];
                m_textBoxContourInterval.Enabled = m_checkBoxSlopeRuler.Checked;
                m_textBoxContourInterval.Text = m_standerMargin.ContourInterval.ToString();
                //绘制密级
                m_checkBoxSafeInfo.Checked = m_standerMargin[StandardMargin.MarginElementType.SafeInfo];
                m_textBoxSafeInfo.Enabled = m_checkBoxSafeInfo.Checked;
                m_textBoxSafeInfo.Text = m_standerMargin.SafeInfo;
                //绘制邻接图表
                m_checkBoxNeighborTable.Checked = m_standerMargin[StandardMargin.MarginElementType.NeighborTable];
                //绘制邻接图幅号
                m_checkBoxNeighborSheetName.Checked = m_standerMargin[StandardMargin.MarginElementType.NeighborSheetName];
                //绘制邻接图幅名
                m_checkBoxNeightborMapName.Checked = m_standerMargin[StandardMargin.MarginElementType.NeightborMapName];
                // Loading the map-name checkbox fired a handler that looked only at that checkbox;
                // this call overrides it so the eight name boxes are editable only when the
                // neighbour table is also on.
                CheckNeightborNameEnable(m_checkBoxNeighborTable.Checked && m_checkBoxNeightborMapName.Checked);
                // NeighborMapNames must hold at least eight entries; a shorter array throws here,
                // and the altimeter and later checkboxes keep their previous state.
                m_textBoxTopLeft.Text = m_standerMargin.NeighborMapNames[0];
                m_textBoxTopMid.Text = m_standerMargin.NeighborMapNames[1];
                m_textBoxTopRight.Text = m_standerMargin.NeighborMapNames[2];
                m_textBoxMidLeft.Text = m_standerMargin.NeighborMapNames[3];
                // The centre box stands for the current sheet and is always cleared; it is
                // read-only and has no entry in NeighborMapNames.
                m_textBoxCenter.Text = string.Empty;
                m_textBoxMidRight.Text = m_standerMargin.NeighborMapNames[4];
                m_textBoxBottomLeft.Text = m_standerMargin.NeighborMapNames[5];
                m_textBoxButtomMid.Text = m_standerMargin.NeighborMapNames[6];
                m_textBoxBottomRight.Text = m_standerMargin.NeighborMapNames[7];
                //绘制高度表
                m_checkBoxAltimeter.Checked = m_standerMargin[StandardMargin.MarginElementType.Altimeter];
                //绘制深度表
                m_checkBoxDepthGauge.Checked = m_standerMargin[StandardMargin.MarginElementType.DepthGauge];
                //绘制邻带公里网
                m_checkBoxNeighborKilometerGrid.Checked = m_standerMargin[StandardMargin.MarginElementType.NeighborKilometerGrid];
                //绘制图幅编号
                m_checkBoxSheetName.Checked = m_standerMargin[StandardMargin.MarginElementType.SheetName];
                //绘制基本比例尺
                m_checkBoxBasicScale.Checked = m_standerMargin[StandardMargin.MarginElementType.BasicScale];
                //绘制文本比例尺
                m_checkBoxTextScale.Checked = m_standerMargin[StandardMargin.MarginElementType.TextScale];
                //绘制海洋区域比例尺
                m_checkBoxSeaSacle.Checked = m_standerMargin[StandardMargin.MarginElementType.SeaSacle];
                //绘制四角图幅号
                m_checkBoxCornerSheetName.Checked = m_standerMargin[StandardMargin.MarginElementType.CornerSheetName];
                //绘制四角图幅名
                m_checkBoxCornerMapName.Checked = m_standerMargin[StandardMargin.MarginElementType.CornerMapName];
            }
            catch
            {
            }
        }

        /// <summary>
        /// 公里网格类型都选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxGrid_CheckedChanged(object sender, EventArgs e)
        {
            // The grid checkbox gates the type combo and both spacing boxes directly, but cross
            // length also depends on the selected type.
            try
            {
                m_comboBoxKilometerGridType.Enabled = m_checkBoxGrid.Checked;
                // The same rule as in UpdataParametersControl: index 0 (SolidLine) always disables
                // cross length.
                m_textBoxCrossLength.Enabled = (m_comboBoxKilometerGridType.SelectedIndex == 0 ? false : m_checkBoxGrid.Checked);
                m_textBoxKilometerGridHorizontalSpace.Enabled = m_checkBoxGrid.Checked;
                m_textBoxKilometerGridVerticalSpace.Enabled = m_checkBoxGrid.Checked;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 十字丝长度与网格类型的连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxKilometerGridType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler considers only the grid type, so it can enable cross length while
                // the grid checkbox is off; m_checkBoxGrid_CheckedChanged applies the combined
                // rule.
                m_textBoxCrossLength.Enabled = m_comboBoxKilometerGridType.SelectedIndex == 0 ? false : true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 参数checkBox地event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxThreeNorthGraph_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxMagnetAngle.Enabled = m_checkBoxThreeNorthGraph.Checked;
                m_textBoxMeridianAngle.Enabled = m_checkBoxThreeNorthGraph.Checked;
            }
            catch
            {
            }
        }

        private void m_checkBoxSlopeRuler_CheckedChanged(object sender, EventArgs e)
        {
            // The contour interval is used only by the slope ruler, so its box follows that
            // checkbox.
            m_textBoxContourInterval.Enabled = m_checkBoxSlopeRuler.Checked;
        }

        /// <summary>
        /// Both the information text and its row spacing are editable only while information
        /// drawing is checked.
        /// </summary>
        private void m_checkBoxInformation_CheckedChanged(object sender, EventArgs e)
        {
            m_textBoxInformation.Enabled = m_checkBoxInformation.Checked;
            m_textBoxInformationRowSpace.Enabled = m_checkBoxInformation.Checked;
        }

        /// <summary>
        /// Annotation text and annotation row spacing follow the annotations checkbox in the same
        /// way.
        /// </summary>
        private void m_checkBoxAnnotations_CheckedChanged(object sender, EventArgs e)
        {
            m_textBoxAnnotations.Enabled = m_checkBoxAnnotations.Checked;
            m_textBoxAnnotationRowSpace.Enabled = m_checkBoxAnnotations.Checked;
        }

        private void m_checkBoxNeighborTable_CheckedChanged(object sender, EventArgs e)
        {
            // The neighbour table gates its two child checkboxes. The name text boxes need the
            // table on and map names checked, which the next lines work out from the child's state
            // after it has been enabled or disabled.
            m_checkBoxNeightborMapName.Enabled = m_checkBoxNeighborTable.Checked;
            m_checkBoxNeighborSheetName.Enabled = m_checkBoxNeighborTable.Checked;
            // CheckState is used instead of Checked; for a two-state checkbox both give the same
            // result.
            bool isTrue = m_checkBoxNeightborMapName.CheckState == CheckState.Checked;
            isTrue = isTrue && m_checkBoxNeightborMapName.Enabled;
            CheckNeightborNameEnable(isTrue);
        }

        private void m_checkBoxNeightborMapName_CheckedChanged(object sender, EventArgs e)
        {
            // This handler uses the map-name checkbox alone; the table's state is applied when the
            // table checkbox changes or when a margin is loaded.
            CheckNeightborNameEnable(m_checkBoxNeightborMapName.Checked);
        }

        /// <summary>
        /// 更新邻接图幅名文本框的可用性
        /// </summary>
        /// <param name="isTrue"></param>
        private void CheckNeightborNameEnable(bool isTrue)
        {
            // All nine boxes of the 3 by 3 grid are toggled together. The centre box is read-only,
            // so enabling it never makes it editable.
            m_textBoxBottomRight.Enabled = isTrue;
            m_textBoxMidRight.Enabled = isTrue;
            m_textBoxTopRight.Enabled = isTrue;
            m_textBoxButtomMid.Enabled = isTrue;
            m_textBoxBottomLeft.Enabled = isTrue;
            // Only the enabled state of the centre box changes here; its text is cleared in
            // UpdataParametersControl.
            m_textBoxCenter.Enabled = isTrue;
            m_textBoxMidLeft.Enabled = isTrue;
            m_textBoxTopMid.Enabled = isTrue;
            m_textBoxTopLeft.Enabled = isTrue;
        }

        private void m_checkBoxMapName_CheckedChanged(object sender, EventArgs e)
        {
            m_textBoxMapName.Enabled = m_checkBoxMapName.Checked;
        }

        private void m_checkBoxPublisher_CheckedChanged(object sender, EventArgs e)
        {
            m_textBoxPublisher.Enabled = m_checkBoxPublisher.Checked;
        }

        private void m_checkBoxSafeInfo_CheckedChanged(object sender, EventArgs e)
        {
            m_textBoxSafeInfo.Enabled = m_checkBoxSafeInfo.Checked;
        }

        private void m_buttonSetOffset_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the margin object as it is, and edits made in this control
                // are not pushed into it first; they are written when CurrentMargin is next read.
                _FormOffsetSetting formSetting = new _FormOffsetSetting();
                formSetting.CurrentMargin = m_standerMargin;
                if (formSetting.ShowDialog() == DialogResult.OK)
                {
                    // On OK the dialog's margin replaces the stored reference; the controls are
                    // not reloaded from it. On any other result the reference is kept.
                    m_standerMargin = formSetting.CurrentMargin;
                }
            }
            catch
            {
            }
            
        }

        private void m_buttonSetTextStyle_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the offset dialog: the current margin goes in, and only an OK
                // result replaces the stored reference.
                _FormTextStyleSetting formSetting = new _FormTextStyleSetting();
                formSetting.CurrentMargin = m_standerMargin;
                if (formSetting.ShowDialog() == DialogResult.OK)
                {
                    m_standerMargin = formSetting.CurrentMargin;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 失去焦点时,资料信息绑定ENTER
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxInformation_LostFocus(object sender, EventArgs e)
        {
            // Raised with null sender and args once the multiline information box loses focus, and
            // paired with RemoveBindingEnterkey on a mouse press in the same box.
            if (this.BindingEnterKey != null)
            {
                this.BindingEnterKey(null, null);
            }
        }

        /// <summary>
        /// 点击时,资料信息解绑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxInformation_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press inside the information box raises RemoveBindingEnterkey, if the host
            // has attached a handler.
            if (this.RemoveBindingEnterkey != null)
            {
                this.RemoveBindingEnterkey(null, null);
            }
        }

        private void m_textBoxAnnotations_LostFocus(object sender, EventArgs e)
        {
            if (this.BindingEnterKey != null)
            {
                this.BindingEnterKey(null, null);
            }
        }

        private void m_textBoxAnnotations_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.RemoveBindingEnterkey != null)
            {
                this.RemoveBindingEnterkey(null, null);
            }
        }

        /// <summary>
        /// 等高距变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxContourInterval_TextChanged(object sender, EventArgs e)
        {
            // Every text change is reported, valid or not; the host decides by reading
            // IsApplyButtonEnable, which looks at this box's error type.
            if(this.ParameterValidStateChanged != null)
            {
                this.ParameterValidStateChanged(null, null);
            }
        }

        /// <summary>
        /// 垂直方向网格长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxKilometerGridVerticalSpace_TextChanged(object sender, EventArgs e)
        {
            if (this.ParameterValidStateChanged != null)
            {
                this.ParameterValidStateChanged(null, null);
            }
        }

        /// <summary>
        /// 水平方向网格长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxKilometerGridHorizontalSpace_TextChanged(object sender, EventArgs e)
        {
            if (this.ParameterValidStateChanged != null)
            {
                this.ParameterValidStateChanged(null, null);
            }
        }

        /// <summary>
        /// 十字丝长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxCrossLength_TextChanged(object sender, EventArgs e)
        {
            if(this.ParameterValidStateChanged != null)
            {
                this.ParameterValidStateChanged(null, null);
            }
        }

	}
}
