/*
 * Edits the advanced display options of a graph theme: size limits, label offsets, flow, overlap
 * avoidance and negative values, graph text, axes, bar width and pie or rose angles. Assign Layer
 * and FormMap before ThemeGraph, because the ThemeGraph setter runs UpdateControl, which reads the
 * layer's join fields, and then fills the unit labels from the map's coordinate unit. Each control
 * handler writes one property into m_themeGraph and sets m_bNeedSave. When
 * GlobalParameters.ThemeInstantRefresh is on, the handler also calls UpdateTheme, which copies
 * m_themeGraph into the layer's theme through XML and redraws the map and the layer tree.
 * RefreshTheme instead pushes every control value at once.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using ColorButton = SuperMap.Desktop.UI.ColorButton;
namespace SuperMap.Desktop
{
	internal class _ThemeGraphAdvance : UIUserControl
	{
		private IContainer components;
		private UIGroupBox m_groupBoxLimited;
		private TextBoxNumeric m_numericTextBoxMinSize;
		private TextBoxNumeric m_numericTextBoxMaxSize;
		private UILabel m_labelMaxSize;
		private UILabel m_labelMinSize;
		private UIGroupBox m_groupBoxOffset;
		private UIComboBox m_comboBoxOffsetY;
		private UIComboBox m_comboBoxOffsetX;
		private UIButton m_buttonLeaderLine;
		private UIComboBox m_comboBoxOffsetUnit;
		private UILabel m_labelOffsetUnit;
		private UILabel m_labelOffsetX;
		private UILabel m_labelOffsetY;
		private UICheckBox m_checkBoxLeaderLine;
		private UIGroupBox m_groupBoxOption;
		private UICheckBox m_checkBoxAutoScale;
		private UICheckBox m_checkBoxFlow;
		private UICheckBox m_checkBoxAutoAvoid;
		private UICheckBox m_checkBoxNegativeValue;
		private UIGroupBox m_groupBoxPie;
		private NumericUpDownAutoPlaces m_numericUpDownRoseAngle;
		private NumericUpDownAutoPlaces m_numericUpDownStartAngle;
		private UILabel m_labelRoseAngle;
		private UILabel m_labelStartAngle;
		private UIGroupBox m_groupBoxBarStyle;
		private System.Windows.Forms.NumericUpDown m_numericUpDownBarWidth;
		private UILabel m_labelBarWidth;
		private UICheckBox m_checkBoxDisplayAxe;
		private UIGroupBox m_groupBoxAxeInfo;
		private UILabel m_labelAxeColor;
		private ColorButton m_buttonAxeColor;
		private UIButton m_buttonAxeLabelStyle;
		private UICheckBox m_checkBoxDisplayAxeGrid;
		private UICheckBox m_checkBoxDisplayLabel;
		private UIGroupBox m_groupBoxLabelInfo;
		private UIButton m_buttonGraphLabelStyle;
		private UIComboBox m_comboBoxGraphLabelFormat;
		private UILabel m_labelGraphLabelFormat;
		private UILabel m_labelGraphLabelStyle;
		private UIComboBox m_comboBoxAxesTextDisplayMode;
		private UILabel m_labelAxesTextDisplayMode;
		private UILabel m_labelTextStyle;
		private UILabel m_labelUnitX;
		private UILabel m_labelUnitY;
		/// <summary>
		/// Leader line style held by the control. UpdateControl builds it from the theme's
		/// LeaderLineStyle and the symbol dialog replaces it. RefreshTheme writes it back to the
		/// theme only while flow is enabled.
		/// </summary>
		private GeoStyle m_LeaderLineStyle;
		/// <summary>
		/// Graph text style that RefreshTheme writes to the theme. It is built from the theme in
		/// UpdateControl and rebuilt whenever the graph text drop-down reports a change.
		/// </summary>
		private TextStyle m_GraphTextStyle;
		/// <summary>
		/// Axes text style that RefreshTheme writes to the theme. It is rebuilt from the drop-down
		/// in dropDown_AxeTextStyleChanged.
		/// </summary>
		private TextStyle m_AxesTextStyle;
		/// <summary>
		/// True once an edit has reached m_themeGraph but has not yet been copied to the layer.
		/// Only a successful UpdateTheme clears it, so a failed copy leaves it set.
		/// </summary>
		public bool m_bNeedSave;
		/// <summary>
		/// Number of leading field-name items in the offset combo boxes. Everything after them
		/// (offset values that match no field, then the expression entry) counts as trailing items,
		/// and ChangeJoinFields uses this split to swap only the field part.
		/// </summary>
		private int m_oldFieldCount;
		/// <summary>
		/// True only while UpdateControl is filling the controls. The axes color handler is the
		/// only reader; it uses this flag instead of focus to ignore the Color assignment made
		/// during filling.
		/// </summary>
		private bool m_isInitialize;
		private DatasetVector m_datasetVector;
		private Layer m_layer;
		/// <summary>
		/// Theme being edited. The handlers change it directly, and UpdateTheme serializes it into
		/// the layer's theme.
		/// </summary>
		private ThemeGraph m_themeGraph;
		private IFormMap m_formMap;
		/// <summary>
		/// Disposes the designer's component container only on an explicit Dispose call, not during
		/// finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. The graph-text checkbox and the label group share location (4, 270),
		/// and the axes checkbox and the axes group share (4, 349), so each checkbox sits where its
		/// group's caption would be. The pie group starts at y 526, below the 462-pixel control
		/// height, so it is reached through AutoScroll.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxLimited = new UIGroupBox();
			this.m_numericTextBoxMinSize = new TextBoxNumeric();
			this.m_numericTextBoxMaxSize = new TextBoxNumeric();
			this.m_labelMaxSize = new UILabel();
			this.m_labelMinSize = new UILabel();
			this.m_groupBoxOffset = new UIGroupBox();
			this.m_labelUnitX = new UILabel();
			this.m_labelUnitY = new UILabel();
			this.m_comboBoxOffsetY = new UIComboBox();
			this.m_comboBoxOffsetX = new UIComboBox();
			this.m_comboBoxOffsetUnit = new UIComboBox();
			this.m_labelOffsetX = new UILabel();
			this.m_labelOffsetUnit = new UILabel();
			this.m_labelOffsetY = new UILabel();
			this.m_buttonLeaderLine = new UIButton();
			this.m_checkBoxLeaderLine = new UICheckBox();
			this.m_groupBoxOption = new UIGroupBox();
			this.m_checkBoxAutoScale = new UICheckBox();
			this.m_checkBoxFlow = new UICheckBox();
			this.m_checkBoxAutoAvoid = new UICheckBox();
			this.m_checkBoxNegativeValue = new UICheckBox();
			this.m_groupBoxPie = new UIGroupBox();
			this.m_numericUpDownRoseAngle = new NumericUpDownAutoPlaces();
			this.m_numericUpDownStartAngle = new NumericUpDownAutoPlaces();
			this.m_labelRoseAngle = new UILabel();
			this.m_labelStartAngle = new UILabel();
			this.m_groupBoxBarStyle = new UIGroupBox();
			this.m_numericUpDownBarWidth = new System.Windows.Forms.NumericUpDown();
			this.m_labelBarWidth = new UILabel();
			this.m_checkBoxDisplayAxe = new UICheckBox();
			this.m_groupBoxAxeInfo = new UIGroupBox();
			this.m_labelTextStyle = new UILabel();
			this.m_comboBoxAxesTextDisplayMode = new UIComboBox();
			this.m_labelAxesTextDisplayMode = new UILabel();
			this.m_labelAxeColor = new UILabel();
			this.m_buttonAxeColor = new ColorButton();
			this.m_buttonAxeLabelStyle = new UIButton();
			this.m_checkBoxDisplayAxeGrid = new UICheckBox();
			this.m_checkBoxDisplayLabel = new UICheckBox();
			this.m_groupBoxLabelInfo = new UIGroupBox();
			this.m_buttonGraphLabelStyle = new UIButton();
			this.m_comboBoxGraphLabelFormat = new UIComboBox();
			this.m_labelGraphLabelFormat = new UILabel();
			this.m_labelGraphLabelStyle = new UILabel();
			this.m_groupBoxLimited.SuspendLayout();
			this.m_groupBoxOffset.SuspendLayout();
			this.m_groupBoxOption.SuspendLayout();
			this.m_groupBoxPie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRoseAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownStartAngle)).BeginInit();
			this.m_groupBoxBarStyle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBarWidth)).BeginInit();
			this.m_groupBoxAxeInfo.SuspendLayout();
			this.m_groupBoxLabelInfo.SuspendLayout();
			base.SuspendLayout();
			this.m_groupBoxLimited.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxLimited.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxLimited.Controls.Add(this.m_numericTextBoxMinSize);
			this.m_groupBoxLimited.Controls.Add(this.m_numericTextBoxMaxSize);
			this.m_groupBoxLimited.Controls.Add(this.m_labelMaxSize);
			this.m_groupBoxLimited.Controls.Add(this.m_labelMinSize);
			this.m_groupBoxLimited.Location = new System.Drawing.Point(4, 96);
			this.m_groupBoxLimited.Name = "m_groupBoxLimited";
			this.m_groupBoxLimited.Size = new System.Drawing.Size(179, 69);
			this.m_groupBoxLimited.TabIndex = 1;
			this.m_groupBoxLimited.TabStop = false;
			this.m_groupBoxLimited.Text = "SizeLimited";
			this.m_numericTextBoxMinSize.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_numericTextBoxMinSize.Value = 0.0;
			this.m_numericTextBoxMinSize.Location = new System.Drawing.Point(89, 40);
			this.m_numericTextBoxMinSize.Name = "m_numericTextBoxMinSize";
			this.m_numericTextBoxMinSize.NeedLimitDecimalDigits = true;
			this.m_numericTextBoxMinSize.ShowErrorTip = true;
			this.m_numericTextBoxMinSize.Size = new System.Drawing.Size(84, 21);
			this.m_numericTextBoxMinSize.TabIndex = 3;
			this.m_numericTextBoxMinSize.Text = "";
			this.m_numericTextBoxMinSize.TextAlign = HorizontalAlignment.Left;
			this.m_numericTextBoxMaxSize.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_numericTextBoxMaxSize.Value = 0.0;
			this.m_numericTextBoxMaxSize.Location = new System.Drawing.Point(89, 16);
			this.m_numericTextBoxMaxSize.Name = "m_numericTextBoxMaxSize";
			this.m_numericTextBoxMaxSize.NeedLimitDecimalDigits = true;
			this.m_numericTextBoxMaxSize.ShowErrorTip = true;
			this.m_numericTextBoxMaxSize.Size = new System.Drawing.Size(84, 21);
			this.m_numericTextBoxMaxSize.TabIndex = 1;
			this.m_numericTextBoxMaxSize.Text = "";
			this.m_numericTextBoxMaxSize.TextAlign = HorizontalAlignment.Left;
			this.m_labelMaxSize.AutoSize = true;
			this.m_labelMaxSize.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMaxSize.Location = new System.Drawing.Point(6, 19);
			this.m_labelMaxSize.Name = "m_labelMaxSize";
			this.m_labelMaxSize.Size = new System.Drawing.Size(83, 12);
			this.m_labelMaxSize.TabIndex = 0;
			this.m_labelMaxSize.Text = "MaxGraphSize:";
			this.m_labelMinSize.AutoSize = true;
			this.m_labelMinSize.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMinSize.Location = new System.Drawing.Point(6, 43);
			this.m_labelMinSize.Name = "m_labelMinSize";
			this.m_labelMinSize.Size = new System.Drawing.Size(83, 12);
			this.m_labelMinSize.TabIndex = 2;
			this.m_labelMinSize.Text = "MinGraphSize:";
			this.m_groupBoxOffset.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxOffset.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxOffset.Controls.Add(this.m_labelUnitX);
			this.m_groupBoxOffset.Controls.Add(this.m_labelUnitY);
			this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetY);
			this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetX);
			this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetUnit);
			this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetX);
			this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetUnit);
			this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetY);
			this.m_groupBoxOffset.Location = new System.Drawing.Point(4, 170);
			this.m_groupBoxOffset.Name = "m_groupBoxOffset";
			this.m_groupBoxOffset.Size = new System.Drawing.Size(179, 94);
			this.m_groupBoxOffset.TabIndex = 2;
			this.m_groupBoxOffset.TabStop = false;
			this.m_groupBoxOffset.Text = "Offset";
			this.m_labelUnitX.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_labelUnitX.AutoSize = true;
			this.m_labelUnitX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelUnitX.Location = new System.Drawing.Point(140, 45);
			this.m_labelUnitX.Name = "m_labelUnitX";
			this.m_labelUnitX.Size = new System.Drawing.Size(35, 12);
			this.m_labelUnitX.TabIndex = 6;
			this.m_labelUnitX.Text = "UnitX";
			this.m_labelUnitY.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_labelUnitY.AutoSize = true;
			this.m_labelUnitY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelUnitY.Location = new System.Drawing.Point(140, 71);
			this.m_labelUnitY.Name = "m_labelUnitY";
			this.m_labelUnitY.Size = new System.Drawing.Size(35, 12);
			this.m_labelUnitY.TabIndex = 7;
			this.m_labelUnitY.Text = "UnitY";
			this.m_comboBoxOffsetY.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_comboBoxOffsetY.FormattingEnabled = true;
			this.m_comboBoxOffsetY.Location = new System.Drawing.Point(89, 67);
			this.m_comboBoxOffsetY.Name = "m_comboBoxOffsetY";
			this.m_comboBoxOffsetY.Size = new System.Drawing.Size(50, 20);
			this.m_comboBoxOffsetY.TabIndex = 3;
			this.m_comboBoxOffsetY.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxOffsetY_SelectionChangeCommitted);
			this.m_comboBoxOffsetY.TextChanged += new System.EventHandler(this.m_comboBoxOffsetY_TextChanged);
			this.m_comboBoxOffsetX.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_comboBoxOffsetX.FormattingEnabled = true;
			this.m_comboBoxOffsetX.Location = new System.Drawing.Point(89, 41);
			this.m_comboBoxOffsetX.Name = "m_comboBoxOffsetX";
			this.m_comboBoxOffsetX.Size = new System.Drawing.Size(50, 20);
			this.m_comboBoxOffsetX.TabIndex = 1;
			this.m_comboBoxOffsetX.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxOffsetX_SelectionChangeCommitted);
			this.m_comboBoxOffsetX.TextChanged += new System.EventHandler(this.m_comboBoxOffsetX_TextChanged);
			this.m_comboBoxOffsetUnit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_comboBoxOffsetUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxOffsetUnit.FormattingEnabled = true;
			this.m_comboBoxOffsetUnit.Location = new System.Drawing.Point(89, 17);
			this.m_comboBoxOffsetUnit.Name = "m_comboBoxOffsetUnit";
			this.m_comboBoxOffsetUnit.Size = new System.Drawing.Size(84, 20);
			this.m_comboBoxOffsetUnit.TabIndex = 5;
			this.m_comboBoxOffsetUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOffsetUnit_SelectedIndexChanged);
			this.m_labelOffsetX.AutoSize = true;
			this.m_labelOffsetX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOffsetX.Location = new System.Drawing.Point(6, 45);
			this.m_labelOffsetX.Name = "m_labelOffsetX";
			this.m_labelOffsetX.Size = new System.Drawing.Size(53, 12);
			this.m_labelOffsetX.TabIndex = 0;
			this.m_labelOffsetX.Text = "OffsetX:";
			this.m_labelOffsetUnit.AutoSize = true;
			this.m_labelOffsetUnit.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOffsetUnit.Location = new System.Drawing.Point(6, 20);
			this.m_labelOffsetUnit.Name = "m_labelOffsetUnit";
			this.m_labelOffsetUnit.Size = new System.Drawing.Size(71, 12);
			this.m_labelOffsetUnit.TabIndex = 4;
			this.m_labelOffsetUnit.Text = "OffsetUnit:";
			this.m_labelOffsetY.AutoSize = true;
			this.m_labelOffsetY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOffsetY.Location = new System.Drawing.Point(6, 70);
			this.m_labelOffsetY.Name = "m_labelOffsetY";
			this.m_labelOffsetY.Size = new System.Drawing.Size(53, 12);
			this.m_labelOffsetY.TabIndex = 2;
			this.m_labelOffsetY.Text = "OffsetY:";
			this.m_buttonLeaderLine.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_buttonLeaderLine.Location = new System.Drawing.Point(90, 60);
			this.m_buttonLeaderLine.Name = "m_buttonLeaderLine";
			this.m_buttonLeaderLine.Size = new System.Drawing.Size(84, 21);
			this.m_buttonLeaderLine.TabIndex = 5;
			this.m_buttonLeaderLine.Text = "LineStyle";
			this.m_buttonLeaderLine.UseVisualStyleBackColor = true;
			this.m_buttonLeaderLine.Click += new System.EventHandler(this.m_buttonLeaderLine_Click);
			this.m_checkBoxLeaderLine.AutoSize = true;
			this.m_checkBoxLeaderLine.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxLeaderLine.Location = new System.Drawing.Point(6, 63);
			this.m_checkBoxLeaderLine.Name = "m_checkBoxLeaderLine";
			this.m_checkBoxLeaderLine.Size = new System.Drawing.Size(84, 16);
			this.m_checkBoxLeaderLine.TabIndex = 4;
			this.m_checkBoxLeaderLine.Text = "LeaderLine";
			this.m_checkBoxLeaderLine.UseVisualStyleBackColor = true;
			this.m_checkBoxLeaderLine.CheckedChanged += new System.EventHandler(this.m_checkBoxLeaderLine_CheckedChanged);
			this.m_groupBoxOption.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxOption.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxOption.Controls.Add(this.m_checkBoxAutoScale);
			this.m_groupBoxOption.Controls.Add(this.m_checkBoxFlow);
			this.m_groupBoxOption.Controls.Add(this.m_buttonLeaderLine);
			this.m_groupBoxOption.Controls.Add(this.m_checkBoxAutoAvoid);
			this.m_groupBoxOption.Controls.Add(this.m_checkBoxNegativeValue);
			this.m_groupBoxOption.Controls.Add(this.m_checkBoxLeaderLine);
			this.m_groupBoxOption.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxOption.Name = "m_groupBoxOption";
			this.m_groupBoxOption.Size = new System.Drawing.Size(180, 87);
			this.m_groupBoxOption.TabIndex = 0;
			this.m_groupBoxOption.TabStop = false;
			this.m_groupBoxOption.Text = "Option";
			this.m_checkBoxAutoScale.AutoSize = true;
			this.m_checkBoxAutoScale.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoScale.Location = new System.Drawing.Point(90, 41);
			this.m_checkBoxAutoScale.Name = "m_checkBoxAutoScale";
			this.m_checkBoxAutoScale.Size = new System.Drawing.Size(90, 16);
			this.m_checkBoxAutoScale.TabIndex = 3;
			this.m_checkBoxAutoScale.Text = "ZoomWithMap";
			this.m_checkBoxAutoScale.TextImageRelation = TextImageRelation.ImageAboveText;
			this.m_checkBoxAutoScale.UseVisualStyleBackColor = true;
			this.m_checkBoxAutoScale.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoScale_CheckedChanged);
			this.m_checkBoxFlow.AutoSize = true;
			this.m_checkBoxFlow.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxFlow.Location = new System.Drawing.Point(6, 20);
			this.m_checkBoxFlow.Name = "m_checkBoxFlow";
			this.m_checkBoxFlow.Size = new System.Drawing.Size(84, 16);
			this.m_checkBoxFlow.TabIndex = 0;
			this.m_checkBoxFlow.Text = "FlowEnable";
			this.m_checkBoxFlow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_checkBoxFlow.UseVisualStyleBackColor = true;
			this.m_checkBoxFlow.CheckedChanged += new System.EventHandler(this.m_checkBoxFlow_CheckedChanged);
			this.m_checkBoxAutoAvoid.AutoSize = true;
			this.m_checkBoxAutoAvoid.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoAvoid.Location = new System.Drawing.Point(6, 41);
			this.m_checkBoxAutoAvoid.Name = "m_checkBoxAutoAvoid";
			this.m_checkBoxAutoAvoid.Size = new System.Drawing.Size(66, 16);
			this.m_checkBoxAutoAvoid.TabIndex = 2;
			this.m_checkBoxAutoAvoid.Text = "Avoided";
			this.m_checkBoxAutoAvoid.UseVisualStyleBackColor = true;
			this.m_checkBoxAutoAvoid.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoAvoid_CheckedChanged);
			this.m_checkBoxNegativeValue.AutoSize = true;
			this.m_checkBoxNegativeValue.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxNegativeValue.Location = new System.Drawing.Point(90, 19);
			this.m_checkBoxNegativeValue.Name = "m_checkBoxNegativeValue";
			this.m_checkBoxNegativeValue.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxNegativeValue.TabIndex = 1;
			this.m_checkBoxNegativeValue.Text = "NegativeDisplay";
			this.m_checkBoxNegativeValue.UseVisualStyleBackColor = true;
			this.m_checkBoxNegativeValue.CheckedChanged += new System.EventHandler(this.m_checkBoxNegativeValue_CheckedChanged);
			this.m_groupBoxPie.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxPie.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxPie.Controls.Add(this.m_numericUpDownRoseAngle);
			this.m_groupBoxPie.Controls.Add(this.m_numericUpDownStartAngle);
			this.m_groupBoxPie.Controls.Add(this.m_labelRoseAngle);
			this.m_groupBoxPie.Controls.Add(this.m_labelStartAngle);
			this.m_groupBoxPie.Location = new System.Drawing.Point(3, 526);
			this.m_groupBoxPie.Name = "m_groupBoxPie";
			this.m_groupBoxPie.Size = new System.Drawing.Size(180, 69);
			this.m_groupBoxPie.TabIndex = 37;
			this.m_groupBoxPie.TabStop = false;
			this.m_groupBoxPie.Text = "Pie";
			this.m_numericUpDownRoseAngle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_numericUpDownRoseAngle.Location = new System.Drawing.Point(90, 41);
			this.m_numericUpDownRoseAngle.Maximum = 360m;
			this.m_numericUpDownRoseAngle.Name = "m_numericUpDownRoseAngle";
			this.m_numericUpDownRoseAngle.Size = new System.Drawing.Size(84, 21);
			this.m_numericUpDownRoseAngle.TabIndex = 3;
			this.m_numericUpDownRoseAngle.ValueChanged += new System.EventHandler(this.m_numericUpDownRoseAngle_ValueChanged);
			this.m_numericUpDownStartAngle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_numericUpDownStartAngle.Location = new System.Drawing.Point(90, 17);
			this.m_numericUpDownStartAngle.Maximum = 360m;
			this.m_numericUpDownStartAngle.Name = "m_numericUpDownStartAngle";
			this.m_numericUpDownStartAngle.Size = new System.Drawing.Size(84, 21);
			this.m_numericUpDownStartAngle.TabIndex = 1;
			this.m_numericUpDownStartAngle.ValueChanged += new System.EventHandler(this.m_numericUpDownStartAngle_ValueChanged);
			this.m_labelRoseAngle.AutoSize = true;
			this.m_labelRoseAngle.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRoseAngle.Location = new System.Drawing.Point(7, 43);
			this.m_labelRoseAngle.Name = "m_labelRoseAngle";
			this.m_labelRoseAngle.Size = new System.Drawing.Size(65, 12);
			this.m_labelRoseAngle.TabIndex = 2;
			this.m_labelRoseAngle.Text = "RoseAngle:";
			this.m_labelStartAngle.AutoSize = true;
			this.m_labelStartAngle.BackColor = System.Drawing.Color.Transparent;
			this.m_labelStartAngle.Location = new System.Drawing.Point(6, 19);
			this.m_labelStartAngle.Name = "m_labelStartAngle";
			this.m_labelStartAngle.Size = new System.Drawing.Size(71, 12);
			this.m_labelStartAngle.TabIndex = 0;
			this.m_labelStartAngle.Text = "StartAngle:";
			this.m_groupBoxBarStyle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxBarStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxBarStyle.Controls.Add(this.m_numericUpDownBarWidth);
			this.m_groupBoxBarStyle.Controls.Add(this.m_labelBarWidth);
			this.m_groupBoxBarStyle.Location = new System.Drawing.Point(3, 474);
			this.m_groupBoxBarStyle.Name = "m_groupBoxBarStyle";
			this.m_groupBoxBarStyle.Size = new System.Drawing.Size(180, 46);
			this.m_groupBoxBarStyle.TabIndex = 36;
			this.m_groupBoxBarStyle.TabStop = false;
			this.m_groupBoxBarStyle.Text = "BarStyle";
			this.m_numericUpDownBarWidth.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_numericUpDownBarWidth.Location = new System.Drawing.Point(90, 17);
			this.m_numericUpDownBarWidth.Maximum = 1000000000m;
			this.m_numericUpDownBarWidth.Name = "m_numericUpDownBarWidth";
			this.m_numericUpDownBarWidth.Size = new System.Drawing.Size(84, 21);
			this.m_numericUpDownBarWidth.TabIndex = 1;
			this.m_numericUpDownBarWidth.ValueChanged += new System.EventHandler(this.m_numericUpDownBarWidth_ValueChanged);
			this.m_labelBarWidth.AutoSize = true;
			this.m_labelBarWidth.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBarWidth.Location = new System.Drawing.Point(6, 19);
			this.m_labelBarWidth.Name = "m_labelBarWidth";
			this.m_labelBarWidth.Size = new System.Drawing.Size(59, 12);
			this.m_labelBarWidth.TabIndex = 0;
			this.m_labelBarWidth.Text = "BarWidth:";
			this.m_checkBoxDisplayAxe.AutoSize = true;
			this.m_checkBoxDisplayAxe.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxDisplayAxe.Location = new System.Drawing.Point(4, 349);
			this.m_checkBoxDisplayAxe.Name = "m_checkBoxDisplayAxe";
			this.m_checkBoxDisplayAxe.Size = new System.Drawing.Size(90, 16);
			this.m_checkBoxDisplayAxe.TabIndex = 0;
			this.m_checkBoxDisplayAxe.Text = "AxesDisplay";
			this.m_checkBoxDisplayAxe.UseVisualStyleBackColor = true;
			this.m_checkBoxDisplayAxe.CheckedChanged += new System.EventHandler(this.m_checkBoxDisplayAxe_CheckedChanged);
			this.m_groupBoxAxeInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxAxeInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxAxeInfo.Controls.Add(this.m_labelTextStyle);
			this.m_groupBoxAxeInfo.Controls.Add(this.m_comboBoxAxesTextDisplayMode);
			this.m_groupBoxAxeInfo.Controls.Add(this.m_labelAxesTextDisplayMode);
			this.m_groupBoxAxeInfo.Controls.Add(this.m_labelAxeColor);
			this.m_groupBoxAxeInfo.Controls.Add(this.m_buttonAxeColor);
			this.m_groupBoxAxeInfo.Controls.Add(this.m_buttonAxeLabelStyle);
			this.m_groupBoxAxeInfo.Controls.Add(this.m_checkBoxDisplayAxeGrid);
			this.m_groupBoxAxeInfo.Location = new System.Drawing.Point(4, 349);
			this.m_groupBoxAxeInfo.Name = "m_groupBoxAxeInfo";
			this.m_groupBoxAxeInfo.Size = new System.Drawing.Size(180, 118);
			this.m_groupBoxAxeInfo.TabIndex = 35;
			this.m_groupBoxAxeInfo.TabStop = false;
			this.m_labelTextStyle.AutoSize = true;
			this.m_labelTextStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTextStyle.Location = new System.Drawing.Point(7, 75);
			this.m_labelTextStyle.Name = "m_labelTextStyle";
			this.m_labelTextStyle.Size = new System.Drawing.Size(65, 12);
			this.m_labelTextStyle.TabIndex = 5;
			this.m_labelTextStyle.Text = "TextStyle:";
			this.m_comboBoxAxesTextDisplayMode.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_comboBoxAxesTextDisplayMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxAxesTextDisplayMode.FormattingEnabled = true;
			this.m_comboBoxAxesTextDisplayMode.Location = new System.Drawing.Point(90, 45);
			this.m_comboBoxAxesTextDisplayMode.Name = "m_comboBoxAxesTextDisplayMode";
			this.m_comboBoxAxesTextDisplayMode.Size = new System.Drawing.Size(84, 20);
			this.m_comboBoxAxesTextDisplayMode.TabIndex = 4;
			this.m_comboBoxAxesTextDisplayMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAxesTextDisplayMode_SelectedIndexChanged);
			this.m_labelAxesTextDisplayMode.AutoSize = true;
			this.m_labelAxesTextDisplayMode.BackColor = System.Drawing.Color.Transparent;
			this.m_labelAxesTextDisplayMode.Location = new System.Drawing.Point(7, 48);
			this.m_labelAxesTextDisplayMode.Name = "m_labelAxesTextDisplayMode";
			this.m_labelAxesTextDisplayMode.Size = new System.Drawing.Size(59, 12);
			this.m_labelAxesTextDisplayMode.TabIndex = 3;
			this.m_labelAxesTextDisplayMode.Text = "TextMode:";
			this.m_labelAxeColor.AutoSize = true;
			this.m_labelAxeColor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelAxeColor.Location = new System.Drawing.Point(7, 22);
			this.m_labelAxeColor.Name = "m_labelAxeColor";
			this.m_labelAxeColor.Size = new System.Drawing.Size(59, 12);
			this.m_labelAxeColor.TabIndex = 1;
			this.m_labelAxeColor.Text = "AxeColor:";
			this.m_buttonAxeColor.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_buttonAxeColor.Color = System.Drawing.Color.Transparent;
			this.m_buttonAxeColor.Location = new System.Drawing.Point(90, 18);
			this.m_buttonAxeColor.Name = "m_buttonAxeColor";
			this.m_buttonAxeColor.Size = new System.Drawing.Size(84, 21);
			this.m_buttonAxeColor.TabIndex = 2;
			this.m_buttonAxeColor.UseVisualStyleBackColor = true;
			this.m_buttonAxeColor.ColorChanged += new System.EventHandler(this.m_buttonAxeColor_ColorChanged);
			this.m_buttonAxeColor.ColorChangeContinuing += new System.EventHandler(this.m_buttonAxeColor_ColorChangeContinuing);
			this.m_buttonAxeLabelStyle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_buttonAxeLabelStyle.Location = new System.Drawing.Point(90, 71);
			this.m_buttonAxeLabelStyle.Name = "m_buttonAxeLabelStyle";
			this.m_buttonAxeLabelStyle.Size = new System.Drawing.Size(84, 21);
			this.m_buttonAxeLabelStyle.TabIndex = 6;
			this.m_buttonAxeLabelStyle.Text = "...";
			this.m_buttonAxeLabelStyle.UseVisualStyleBackColor = true;
			this.m_buttonAxeLabelStyle.Click += new System.EventHandler(this.m_buttonAxeLabelStyle_Click);
			this.m_checkBoxDisplayAxeGrid.AutoSize = true;
			this.m_checkBoxDisplayAxeGrid.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxDisplayAxeGrid.Location = new System.Drawing.Point(9, 96);
			this.m_checkBoxDisplayAxeGrid.Name = "m_checkBoxDisplayAxeGrid";
			this.m_checkBoxDisplayAxeGrid.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxDisplayAxeGrid.TabIndex = 7;
			this.m_checkBoxDisplayAxeGrid.Text = "AxesGridDisplay";
			this.m_checkBoxDisplayAxeGrid.UseVisualStyleBackColor = true;
			this.m_checkBoxDisplayAxeGrid.CheckedChanged += new System.EventHandler(this.m_checkBoxDisplayAxeGrid_CheckedChanged);
			this.m_checkBoxDisplayLabel.AutoSize = true;
			this.m_checkBoxDisplayLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxDisplayLabel.Location = new System.Drawing.Point(4, 270);
			this.m_checkBoxDisplayLabel.Name = "m_checkBoxDisplayLabel";
			this.m_checkBoxDisplayLabel.Size = new System.Drawing.Size(132, 16);
			this.m_checkBoxDisplayLabel.TabIndex = 0;
			this.m_checkBoxDisplayLabel.Text = "GraphTextDisplayed";
			this.m_checkBoxDisplayLabel.UseVisualStyleBackColor = true;
			this.m_checkBoxDisplayLabel.CheckedChanged += new System.EventHandler(this.m_checkBoxDisplayLabel_CheckedChanged);
			this.m_groupBoxLabelInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxLabelInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxLabelInfo.Controls.Add(this.m_buttonGraphLabelStyle);
			this.m_groupBoxLabelInfo.Controls.Add(this.m_comboBoxGraphLabelFormat);
			this.m_groupBoxLabelInfo.Controls.Add(this.m_labelGraphLabelFormat);
			this.m_groupBoxLabelInfo.Controls.Add(this.m_labelGraphLabelStyle);
			this.m_groupBoxLabelInfo.Location = new System.Drawing.Point(4, 270);
			this.m_groupBoxLabelInfo.Name = "m_groupBoxLabelInfo";
			this.m_groupBoxLabelInfo.Size = new System.Drawing.Size(179, 73);
			this.m_groupBoxLabelInfo.TabIndex = 34;
			this.m_groupBoxLabelInfo.TabStop = false;
			this.m_buttonGraphLabelStyle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_buttonGraphLabelStyle.Location = new System.Drawing.Point(89, 44);
			this.m_buttonGraphLabelStyle.Name = "m_buttonGraphLabelStyle";
			this.m_buttonGraphLabelStyle.Size = new System.Drawing.Size(84, 21);
			this.m_buttonGraphLabelStyle.TabIndex = 4;
			this.m_buttonGraphLabelStyle.Text = "...";
			this.m_buttonGraphLabelStyle.UseVisualStyleBackColor = true;
			this.m_buttonGraphLabelStyle.Click += new System.EventHandler(this.m_buttonGraphLabelStyle_Click);
			this.m_comboBoxGraphLabelFormat.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_comboBoxGraphLabelFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxGraphLabelFormat.FormattingEnabled = true;
			this.m_comboBoxGraphLabelFormat.Location = new System.Drawing.Point(89, 21);
			this.m_comboBoxGraphLabelFormat.Name = "m_comboBoxGraphLabelFormat";
			this.m_comboBoxGraphLabelFormat.Size = new System.Drawing.Size(84, 20);
			this.m_comboBoxGraphLabelFormat.TabIndex = 2;
			this.m_comboBoxGraphLabelFormat.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGraphLabelFormat_SelectedIndexChanged);
			this.m_labelGraphLabelFormat.AutoSize = true;
			this.m_labelGraphLabelFormat.BackColor = System.Drawing.Color.Transparent;
			this.m_labelGraphLabelFormat.Location = new System.Drawing.Point(6, 24);
			this.m_labelGraphLabelFormat.Name = "m_labelGraphLabelFormat";
			this.m_labelGraphLabelFormat.Size = new System.Drawing.Size(77, 12);
			this.m_labelGraphLabelFormat.TabIndex = 1;
			this.m_labelGraphLabelFormat.Text = "LabelFormat:";
			this.m_labelGraphLabelStyle.AutoSize = true;
			this.m_labelGraphLabelStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_labelGraphLabelStyle.Location = new System.Drawing.Point(6, 48);
			this.m_labelGraphLabelStyle.Name = "m_labelGraphLabelStyle";
			this.m_labelGraphLabelStyle.Size = new System.Drawing.Size(71, 12);
			this.m_labelGraphLabelStyle.TabIndex = 3;
			this.m_labelGraphLabelStyle.Text = "LabelStyle:";
			base.AutoScaleDimensions = new System.Drawing.SizeF((float)6f, (float)12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			base.Controls.Add(this.m_groupBoxPie);
			base.Controls.Add(this.m_groupBoxBarStyle);
			base.Controls.Add(this.m_checkBoxDisplayLabel);
			base.Controls.Add(this.m_checkBoxDisplayAxe);
			base.Controls.Add(this.m_groupBoxAxeInfo);
			base.Controls.Add(this.m_groupBoxLabelInfo);
			base.Controls.Add(this.m_groupBoxOption);
			base.Controls.Add(this.m_groupBoxLimited);
			base.Controls.Add(this.m_groupBoxOffset);
			base.Name = "_ThemeGraphAdvance";
			base.Size = new System.Drawing.Size(186, 462);
			this.m_groupBoxLimited.ResumeLayout(false);
			this.m_groupBoxLimited.PerformLayout();
			this.m_groupBoxOffset.ResumeLayout(false);
			this.m_groupBoxOffset.PerformLayout();
			this.m_groupBoxOption.ResumeLayout(false);
			this.m_groupBoxOption.PerformLayout();
			this.m_groupBoxPie.ResumeLayout(false);
			this.m_groupBoxPie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRoseAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownStartAngle)).EndInit();
			this.m_groupBoxBarStyle.ResumeLayout(false);
			this.m_groupBoxBarStyle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBarWidth)).EndInit();
			this.m_groupBoxAxeInfo.ResumeLayout(false);
			this.m_groupBoxAxeInfo.PerformLayout();
			this.m_groupBoxLabelInfo.ResumeLayout(false);
			this.m_groupBoxLabelInfo.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Clears state, builds the designer controls, then wires the handlers the designer does
		/// not: text changes on the size boxes and LostFocus on the five numeric inputs.
		/// InitializeControls runs last so the combo boxes have their fixed items before any
		/// ThemeGraph is assigned.
		/// </summary>
		public _ThemeGraphAdvance()
		{
			this.m_datasetVector = null;
			this.m_themeGraph = null;
			this.m_formMap = null;
			this.m_LeaderLineStyle = null;
			this.m_GraphTextStyle = null;
			this.m_AxesTextStyle = null;
			this.m_bNeedSave = false;
			this.m_isInitialize = false;
			this.InitializeComponent();
			this.Load += new System.EventHandler(this._ThemeGraphAdvance_Load);
			// Float mode lets the size boxes accept fractional sizes; both Value and the Min/Max
			// bounds are doubles.
			this.m_numericTextBoxMaxSize.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Float;
			this.m_numericTextBoxMinSize.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Float;
			this.m_numericTextBoxMaxSize.TextChanged += new System.EventHandler(this.m_numericTextBoxMaxSize_TextChanged);
			this.m_numericTextBoxMinSize.TextChanged += new System.EventHandler(this.m_numericTextBoxMinSize_TextChanged);
			// All five numeric inputs share one LostFocus handler, which re-reads every numeric
			// value rather than only the sender's.
			this.m_numericTextBoxMaxSize.LostFocus += new System.EventHandler(this.m_numericControl_LostFocus);
			this.m_numericTextBoxMinSize.LostFocus += new System.EventHandler(this.m_numericControl_LostFocus);
			this.m_numericUpDownBarWidth.LostFocus += new System.EventHandler(this.m_numericControl_LostFocus);
			this.m_numericUpDownStartAngle.LostFocus += new System.EventHandler(this.m_numericControl_LostFocus);
			this.m_numericUpDownRoseAngle.LostFocus += new System.EventHandler(this.m_numericControl_LostFocus);
			this.m_labelAxesTextDisplayMode.Text = SuperMap.Desktop.Properties.MapViewResources.String_AxesTextDisplayMode;
			this.InitializeControls();
		}
		private void _ThemeGraphAdvance_Load(object sender, System.EventArgs e)
		{
			// Localized captions are applied on Load, replacing the designer's placeholder texts.
			this.ProcessUIString();
		}
		/// <summary>
		/// Sets each caption from the resource class. If any lookup throws, the remaining captions
		/// keep their designer text and the stack trace is sent to the application output.
		/// </summary>
		private void ProcessUIString()
		{
			try
			{
				this.m_buttonLeaderLine.Text = SuperMap.Desktop.Properties.MapViewResources.String_Button_LineStyle;
				this.m_checkBoxAutoAvoid.Text = SuperMap.Desktop.Properties.MapViewResources.String_CheckBox_AutoAvoid;
				this.m_checkBoxAutoScale.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_CheckBoxAutoScale;
				this.m_checkBoxDisplayAxe.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_CheckBoxAxe;
				this.m_checkBoxDisplayAxeGrid.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_CheckBoxAxeGrid;
				this.m_checkBoxDisplayLabel.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_CheckBoxDisplayLabel;
				this.m_checkBoxFlow.Text = SuperMap.Desktop.Properties.MapViewResources.String_CheckBox_ShowFlow;
				this.m_checkBoxLeaderLine.Text = SuperMap.Desktop.Properties.MapViewResources.String_ShowLeaderLine;
				this.m_checkBoxNegativeValue.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_CheckBoxDisplayNegativeValue;
				this.m_groupBoxBarStyle.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_GroupBoxBarStyle;
				this.m_groupBoxLimited.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_GroupBoxLimited;
				this.m_groupBoxOffset.Text = SuperMap.Desktop.Properties.MapViewResources.String_GroupBoxOffset;
				this.m_groupBoxOption.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_GroupBoxOption;
				this.m_groupBoxPie.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_GroupBoxPie;
				this.m_labelAxeColor.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelAxeColor;
				this.m_labelAxesTextDisplayMode.Text = SuperMap.Desktop.Properties.MapViewResources.String_AxesTextDisplayMode;
				this.m_labelBarWidth.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelBarWidth;
				this.m_labelGraphLabelFormat.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelGraphLabelFormat;
				this.m_labelGraphLabelStyle.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelGraphStyle;
				this.m_labelMaxSize.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelMaxSize;
				this.m_labelMinSize.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelMinSize;
				this.m_labelOffsetUnit.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetUnit;
				this.m_labelOffsetX.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetX;
				this.m_labelOffsetY.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetY;
				this.m_labelRoseAngle.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelRoseAngle;
				this.m_labelStartAngle.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelStartAngle;
				this.m_labelTextStyle.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphAdvance_LabelTextStyle;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Fills the combo boxes. The item order is relied on elsewhere: offset unit index 0 means
		/// a fixed (millimeter) offset and index 1 means map units. The axes text mode's first item
		/// carries null Data, meaning axes text is hidden.
		/// </summary>
		private void InitializeControls()
		{
			this.m_comboBoxOffsetUnit.Items.Clear();
			this.m_comboBoxOffsetUnit.Items.Add(SuperMap.Desktop.Properties.MapViewResources.String_ThemeLabelOffsetUnit_Millimeter);
			this.m_comboBoxOffsetUnit.Items.Add(SuperMap.Desktop.Properties.MapViewResources.String_ThemeLabelOffsetUnit_Map);
			// Each ComboBoxItem pairs an enum value (Data) with its display text. UpdateControl
			// and RefreshTheme cast Data back to the enum.
			ComboBoxItem item = new ComboBoxItem(ThemeGraphTextFormat.Percent, SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphTextFormat_Percent);
			this.m_comboBoxGraphLabelFormat.Items.Add(item);
			item = new ComboBoxItem(ThemeGraphTextFormat.Value, SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphTextFormat_Value);
			this.m_comboBoxGraphLabelFormat.Items.Add(item);
			item = new ComboBoxItem(ThemeGraphTextFormat.Caption, SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphTextFormat_Caption);
			this.m_comboBoxGraphLabelFormat.Items.Add(item);
			item = new ComboBoxItem(ThemeGraphTextFormat.CaptionPercent, SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphTextFormat_CaptionPercent);
			this.m_comboBoxGraphLabelFormat.Items.Add(item);
			item = new ComboBoxItem(ThemeGraphTextFormat.CaptionValue, SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphTextFormat_CaptionValue);
			this.m_comboBoxGraphLabelFormat.Items.Add(item);
			// The null Data on this item is how RefreshTheme and the mode handler recognize "do
			// not display axes text".
			item = new ComboBoxItem(null, SuperMap.Desktop.Properties.MapViewResources.String_AxesUnDisplay);
			this.m_comboBoxAxesTextDisplayMode.Items.Add(item);
			item = new ComboBoxItem(GraphAxesTextDisplayMode.YAxes, SuperMap.Desktop.Properties.MapViewResources.String_YAxesDisplay);
			this.m_comboBoxAxesTextDisplayMode.Items.Add(item);
			item = new ComboBoxItem(GraphAxesTextDisplayMode.All, SuperMap.Desktop.Properties.MapViewResources.String_XYAcesDisplay);
			this.m_comboBoxAxesTextDisplayMode.Items.Add(item);
		}
		/// <summary>
		/// Restores a blank numeric input from its current Value. When the input was not blank,
		/// pushes all five numeric values (max size, min size, bar width, start angle, rose angle)
		/// into the theme and optionally refreshes the layer.
		/// </summary>
		private void m_numericControl_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				// Holds the text as it was before any restore, so a field left blank is refilled
				// but triggers no theme update.
				string text = string.Empty;
				if (sender is System.Windows.Forms.NumericUpDown)
				{
					text = (sender as System.Windows.Forms.NumericUpDown).Text;
					if (string.IsNullOrEmpty(text))
					{
						(sender as System.Windows.Forms.NumericUpDown).Text = (sender as System.Windows.Forms.NumericUpDown).Value.ToString();
					}
				}
				else
				{
					if (sender is SuperMap.Desktop.UI.TextBoxNumeric)
					{
						text = (sender as SuperMap.Desktop.UI.TextBoxNumeric).Text;
						if (string.IsNullOrEmpty(text))
						{
							(sender as SuperMap.Desktop.UI.TextBoxNumeric).Text = (sender as SuperMap.Desktop.UI.TextBoxNumeric).Value.ToString();
						}
					}
				}
				// Each property is set inside its own try, so a rejected value, such as a size
				// outside the theme's accepted range, does not stop the later properties from
				// being written.
				if (!string.IsNullOrEmpty(text))
				{
					try
					{
						this.m_themeGraph.MaxGraphSize = System.Convert.ToDouble(this.m_numericTextBoxMaxSize.Value);
					}
					catch
					{
					}
					try
					{
						this.m_themeGraph.MinGraphSize = System.Convert.ToDouble(this.m_numericTextBoxMinSize.Value);
					}
					catch
					{
					}
					// A zero bar width is never written. The spinner is reset to the theme's
					// current width instead. For example, a user typing 0 over a width of 5 sees 5
					// again.
					if (SuperMap.Data.Toolkit.IsZero(System.Convert.ToDouble(this.m_numericUpDownBarWidth.Value)))
					{
						try
						{
							this.m_numericUpDownBarWidth.Value = System.Convert.ToDecimal(this.m_themeGraph.BarWidth);
						}
						catch
						{
						}
					}
					else
					{
						try
						{
							this.m_themeGraph.BarWidth = System.Convert.ToDouble(this.m_numericUpDownBarWidth.Value);
						}
						catch
						{
						}
					}
					try
					{
						this.m_themeGraph.StartAngle = System.Convert.ToDouble(this.m_numericUpDownStartAngle.Value);
					}
					catch
					{
					}
					try
					{
						this.m_themeGraph.RoseAngle = System.Convert.ToDouble(this.m_numericUpDownRoseAngle.Value);
					}
					catch
					{
					}
					// The change is marked for saving even when instant refresh is off, so a later
					// RefreshTheme or save picks it up.
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Re-derives which inputs are enabled from the theme's GraphType and reloads the size and
		/// bar-width values. Bar width is enabled only for the four bar types, start angle for pie
		/// and rose types, and rose angle only for rose types.
		/// </summary>
		internal void OnGraphTypeChanged()
		{
			try
			{
				// _ThemeToolkit decides which graph types support axes. The axes checkbox is shown
				// unchecked whenever it is disabled, even if the theme has axes turned on.
				this.m_checkBoxDisplayAxe.Enabled = _ThemeToolkit.CanUseAxe(this.m_themeGraph.GraphType);
				this.m_checkBoxDisplayAxe.Checked = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed);
				this.m_buttonAxeColor.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed);
				this.m_checkBoxDisplayAxeGrid.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed);
				this.m_checkBoxDisplayAxeGrid.Checked = this.m_themeGraph.IsAxesGridDisplayed;
				this.m_comboBoxAxesTextDisplayMode.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed);
				// The axes label style button needs three conditions: axes are usable, axes are
				// displayed, and axes text is displayed.
				this.m_buttonAxeLabelStyle.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed && this.m_themeGraph.IsAxesTextDisplayed);
				this.m_numericUpDownBarWidth.Enabled = (this.m_themeGraph.GraphType == ThemeGraphType.Bar || this.m_themeGraph.GraphType == ThemeGraphType.Bar3D || this.m_themeGraph.GraphType == ThemeGraphType.StackedBar || this.m_themeGraph.GraphType == ThemeGraphType.StackedBar3D);
				this.m_numericUpDownStartAngle.Enabled = (this.m_themeGraph.GraphType == ThemeGraphType.Pie3D || this.m_themeGraph.GraphType == ThemeGraphType.Pie || this.m_themeGraph.GraphType == ThemeGraphType.Rose || this.m_themeGraph.GraphType == ThemeGraphType.Rose3D);
				this.m_numericUpDownRoseAngle.Enabled = (this.m_themeGraph.GraphType == ThemeGraphType.Rose || this.m_themeGraph.GraphType == ThemeGraphType.Rose3D);
				// Each size box's bound is set to the other size before its value, so max cannot
				// drop below min or min rise above max.
				this.m_numericTextBoxMaxSize.MinValue = this.m_themeGraph.MinGraphSize;
				// Values are rounded to the global decimal places for display. For example,
				// 12.3456 with 2 places shows as 12.35. The theme keeps its unrounded value until
				// the user edits the field.
				double value = System.Math.Round(this.m_themeGraph.MaxGraphSize, GlobalParameters.DecimalPlaces);
				this.m_numericTextBoxMaxSize.Value = value;
				this.m_numericTextBoxMinSize.MaxValue = this.m_themeGraph.MaxGraphSize;
				double value2 = System.Math.Round(this.m_themeGraph.MinGraphSize, GlobalParameters.DecimalPlaces);
				this.m_numericTextBoxMinSize.Value = value2;
				this.m_numericUpDownBarWidth.Value = System.Convert.ToDecimal(this.m_themeGraph.BarWidth);
			}
			catch
			{
			}
		}
		public DatasetVector DatasetVector
		{
			get
			{
				return this.m_datasetVector;
			}
			set
			{
				this.m_datasetVector = value;
			}
		}
		public Layer Layer
		{
			get
			{
				return this.m_layer;
			}
			set
			{
				this.m_layer = value;
			}
		}
		/// <summary>
		/// Assigning a non-null theme reloads every control and the offset unit labels. Null is
		/// ignored, leaving the previous theme and controls in place.
		/// </summary>
		public ThemeGraph ThemeGraph
		{
			get
			{
				return this.m_themeGraph;
			}
			set
			{
				if (value != null)
				{
					this.m_themeGraph = value;
					this.UpdateControl();
					this.UpdataOffsetUnit(this.m_themeGraph.IsOffsetFixed);
				}
			}
		}
		/// <summary>
		/// Marks the edits as unsaved, and pushes the controls into the theme only when the
		/// refreshed layer's theme is the same object as the one being edited.
		/// </summary>
		private void _ThemePropertyContainer_RefreshTheme(object sender, RefreshEventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
				if (e.ThemeLayer.Theme == this.m_themeGraph)
				{
					this.RefreshTheme();
				}
			}
			catch
			{
			}
		}
		public IFormMap FormMap
		{
			get
			{
				return this.m_formMap;
			}
			set
			{
				this.m_formMap = value;
			}
		}
		/// <summary>
		/// Sets the unit text beside the X and Y offset boxes. A fixed offset shows millimeters;
		/// otherwise the text is looked up from the map's coordinate unit. If there is no map or
		/// the unit has no entry, the exception is swallowed and the labels keep their previous
		/// text.
		/// </summary>
		private void UpdataOffsetUnit(bool bIsFixed)
		{
			try
			{
				if (bIsFixed)
				{
					this.m_labelUnitX.Text = SuperMap.Desktop.Properties.MapViewResources.String_DistanceUnit_Millimeter;
					this.m_labelUnitY.Text = SuperMap.Desktop.Properties.MapViewResources.String_DistanceUnit_Millimeter;
				}
				else
				{
					string unitName = SuperMap.Desktop.CommonToolkit.UnitWrap.DistanceUnitNames[this.m_formMap.MapControl.Map.PrjCoordSys.CoordUnit];
					this.m_labelUnitX.Text = unitName;
					this.m_labelUnitY.Text = unitName;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Copies every theme property into the controls. m_isInitialize is raised for the duration
		/// and cleared in finally. Any exception jumps past all later assignments, so the controls
		/// after the failing one keep their old values.
		/// </summary>
		private void UpdateControl()
		{
			this.m_isInitialize = true;
			try
			{
				try
				{
					// The zoom-with-map checkbox is the inverse of IsGraphSizeFixed. The checkbox
					// handler and RefreshTheme keep the same inversion.
					this.m_checkBoxAutoScale.Checked = !this.m_themeGraph.IsGraphSizeFixed;
					this.m_checkBoxFlow.Checked = this.m_themeGraph.IsFlowEnabled;
					this.m_checkBoxAutoAvoid.Checked = this.m_themeGraph.IsOverlapAvoided;
					this.m_checkBoxNegativeValue.Checked = this.m_themeGraph.IsNegativeDisplayed;
					this.m_numericTextBoxMaxSize.Value = this.m_themeGraph.MaxGraphSize;
					this.m_numericTextBoxMinSize.Value = this.m_themeGraph.MinGraphSize;
					this.m_comboBoxOffsetUnit.SelectedIndex = (this.m_themeGraph.IsOffsetFixed ? 0 : 1);
					this.m_comboBoxOffsetX.Items.Clear();
					this.m_comboBoxOffsetY.Items.Clear();
					// The two lists are read in parallel by index, so field info i and field name
					// i describe the same join field.
					System.Collections.Generic.List<FieldInfo> joinFieldInfos = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldInfos(this.m_layer);
					System.Collections.Generic.List<string> joinFieldNames = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldNames(this.m_layer);
					int fieldIndex = 0;
					while (joinFieldInfos != null && fieldIndex < joinFieldInfos.Count)
					{
						FieldInfo fieldInfo = joinFieldInfos[fieldIndex];
						string item = joinFieldNames[fieldIndex];
						// Only numeric fields (Double, Int16, Int32, Single) can serve as offsets.
						// Other field types are left out of both combos.
						if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Single)
						{
							this.m_comboBoxOffsetX.Items.Add(item);
							this.m_comboBoxOffsetY.Items.Add(item);
						}
						fieldIndex++;
					}
					// Recorded before any other items are appended, so it counts only the field
					// names.
					this.m_oldFieldCount = this.m_comboBoxOffsetX.Items.Count;
					// An offset that is an expression rather than a listed field is appended after
					// the fields so it can be reselected. An empty offset is not added.
					if (!this.m_comboBoxOffsetX.Items.Contains(this.m_themeGraph.OffsetX) && this.m_themeGraph.OffsetX.Length > 0)
					{
						this.m_comboBoxOffsetX.Items.Add(this.m_themeGraph.OffsetX);
						this.m_comboBoxOffsetX.Text = this.m_themeGraph.OffsetX;
					}
					if (!this.m_comboBoxOffsetY.Items.Contains(this.m_themeGraph.OffsetY) && this.m_themeGraph.OffsetY.Length > 0)
					{
						this.m_comboBoxOffsetY.Items.Add(this.m_themeGraph.OffsetY);
						this.m_comboBoxOffsetY.Text = this.m_themeGraph.OffsetY;
					}
					// The expression entry is always appended last. Both SelectionChangeCommitted
					// handlers treat the last index as "open the expression editor".
					string expressionLabel = SuperMap.Desktop.Properties.MapViewResources.String_Theme_Expression;
					this.m_comboBoxOffsetX.Items.Add(expressionLabel);
					this.m_comboBoxOffsetY.Items.Add(expressionLabel);
					// An empty offset is replaced with "0" on the theme itself, so merely loading
					// the control can change the theme.
					if (this.m_themeGraph.OffsetX.Length == 0)
					{
						this.m_themeGraph.OffsetX = "0";
					}
					if (this.m_themeGraph.OffsetY.Length == 0)
					{
						this.m_themeGraph.OffsetY = "0";
					}
					this.m_comboBoxOffsetX.Text = this.m_themeGraph.OffsetX;
					this.m_comboBoxOffsetY.Text = this.m_themeGraph.OffsetY;
					this.m_checkBoxLeaderLine.Checked = this.m_themeGraph.IsLeaderLineDisplayed;
					// The leader line style button is usable only when both leader lines and flow
					// are on.
					this.m_buttonLeaderLine.Enabled = (this.m_checkBoxLeaderLine.Checked && this.m_checkBoxFlow.Checked);
					this.m_LeaderLineStyle = new GeoStyle(this.m_themeGraph.LeaderLineStyle);
					this.m_comboBoxGraphLabelFormat.Enabled = this.m_themeGraph.IsGraphTextDisplayed;
					this.m_buttonGraphLabelStyle.Enabled = this.m_themeGraph.IsGraphTextDisplayed;
					this.m_checkBoxDisplayLabel.Checked = this.m_themeGraph.IsGraphTextDisplayed;
					foreach (SuperMap.Desktop.UI.ComboBoxItem comboBoxItem in this.m_comboBoxGraphLabelFormat.Items)
					{
						// Every format item carries a non-null enum in Data, so the cast is safe
						// here. If no item matches, SelectedIndex stays below zero and the next
						// check falls back to the first format.
						if ((ThemeGraphTextFormat)comboBoxItem.Data == this.m_themeGraph.GraphTextFormat)
						{
							this.m_comboBoxGraphLabelFormat.SelectedItem = comboBoxItem;
							break;
						}
					}
					if (this.m_comboBoxGraphLabelFormat.SelectedIndex < 0)
					{
						this.m_comboBoxGraphLabelFormat.SelectedIndex = 0;
					}
					this.m_GraphTextStyle = new TextStyle(this.m_themeGraph.GraphTextStyle);
					this.m_checkBoxDisplayAxe.Enabled = _ThemeToolkit.CanUseAxe(this.m_themeGraph.GraphType);
					this.m_buttonAxeColor.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed);
					this.m_checkBoxDisplayAxeGrid.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed);
					this.m_buttonAxeLabelStyle.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed && this.m_themeGraph.IsAxesTextDisplayed);
					this.m_comboBoxAxesTextDisplayMode.Enabled = (this.m_checkBoxDisplayAxe.Enabled && this.m_themeGraph.IsAxesDisplayed);
					this.m_checkBoxDisplayAxe.Checked = (this.m_themeGraph.IsAxesDisplayed && this.m_checkBoxDisplayAxe.Enabled);
					this.m_buttonAxeColor.Color = this.m_themeGraph.AxesColor;
					this.m_checkBoxDisplayAxeGrid.Checked = this.m_themeGraph.IsAxesGridDisplayed;
					this.m_AxesTextStyle = new TextStyle(this.m_themeGraph.AxesTextStyle);
					// When axes text is hidden, index 0 (the null-Data "not displayed" item) is
					// selected. Otherwise the loop skips that null item and selects the item whose
					// mode matches the theme's.
					if (this.m_themeGraph.IsAxesTextDisplayed)
					{
						for (int i = 0; i < this.m_comboBoxAxesTextDisplayMode.Items.Count; i++)
						{
							SuperMap.Desktop.UI.ComboBoxItem comboBoxItem2 = this.m_comboBoxAxesTextDisplayMode.Items[i] as SuperMap.Desktop.UI.ComboBoxItem;
							if (comboBoxItem2.Data != null && (GraphAxesTextDisplayMode)comboBoxItem2.Data == this.m_themeGraph.AxesTextDisplayMode)
							{
								this.m_comboBoxAxesTextDisplayMode.SelectedItem = comboBoxItem2;
								break;
							}
						}
					}
					else
					{
						this.m_comboBoxAxesTextDisplayMode.SelectedIndex = 0;
					}
					// Sets the spinner's decimal places to the number of characters after the
					// separator string in the width's text, capped at
					// GlobalParameters.DecimalPlaces. For example, text of length 6 with the
					// separator at index 2 gives 3 digits; with a cap of 2, the spinner shows 2.
					string barWidthText = this.m_themeGraph.BarWidth.ToString();
					int separatorIndex = barWidthText.IndexOf(SuperMap.Desktop.Properties.CoreResources.String_FileSpliter);
					if (separatorIndex == -1)
					{
						this.m_numericUpDownBarWidth.DecimalPlaces = 0;
					}
					else
					{
						if (barWidthText.Length - separatorIndex - 1 > GlobalParameters.DecimalPlaces)
						{
							this.m_numericUpDownBarWidth.DecimalPlaces = GlobalParameters.DecimalPlaces;
						}
						else
						{
							this.m_numericUpDownBarWidth.DecimalPlaces = barWidthText.Length - separatorIndex - 1;
						}
					}
					// The step size follows the width's magnitude: above 1 steps by 1; above 0.1
					// by 0.1; above 0.01 by 0.01; above 0.001 by 0.001; otherwise by 0.0001. For
					// example, a width of 0.05 steps by 0.01. The decimal constructor's last
					// argument is the scale, so (1, 0, 0, false, 2) is 0.01.
					if (this.m_themeGraph.BarWidth > 1.0)
					{
						this.m_numericUpDownBarWidth.Increment = new decimal(1);
					}
					else
					{
						if (this.m_themeGraph.BarWidth > 0.1)
						{
							this.m_numericUpDownBarWidth.Increment = new decimal(1, 0, 0, false, 1);
						}
						else
						{
							if (this.m_themeGraph.BarWidth > 0.01)
							{
								this.m_numericUpDownBarWidth.Increment = new decimal(1, 0, 0, false, 2);
							}
							else
							{
								if (this.m_themeGraph.BarWidth > 0.001)
								{
									this.m_numericUpDownBarWidth.Increment = new decimal(1, 0, 0, false, 3);
								}
								else
								{
									this.m_numericUpDownBarWidth.Increment = new decimal(1, 0, 0, false, 4);
								}
							}
						}
					}
					// Set after DecimalPlaces so the loaded width is shown at the chosen
					// precision. A width outside 0 to 1e9 throws here and ends the rest of the
					// loading.
					this.m_numericUpDownBarWidth.Value = System.Convert.ToDecimal(this.m_themeGraph.BarWidth);
					this.m_numericUpDownBarWidth.Enabled = (this.m_themeGraph.GraphType == ThemeGraphType.Bar || this.m_themeGraph.GraphType == ThemeGraphType.Bar3D || this.m_themeGraph.GraphType == ThemeGraphType.StackedBar || this.m_themeGraph.GraphType == ThemeGraphType.StackedBar3D);
					this.m_numericUpDownStartAngle.Value = System.Convert.ToDecimal(this.m_themeGraph.StartAngle);
					this.m_numericUpDownStartAngle.Enabled = (this.m_themeGraph.GraphType == ThemeGraphType.Pie3D || this.m_themeGraph.GraphType == ThemeGraphType.Pie || this.m_themeGraph.GraphType == ThemeGraphType.Rose || this.m_themeGraph.GraphType == ThemeGraphType.Rose3D);
					this.m_numericUpDownRoseAngle.Value = System.Convert.ToDecimal(this.m_themeGraph.RoseAngle);
					this.m_numericUpDownRoseAngle.Enabled = (this.m_themeGraph.GraphType == ThemeGraphType.Rose || this.m_themeGraph.GraphType == ThemeGraphType.Rose3D);
				}
				catch
				{
				}
			}
			finally
			{
				this.m_isInitialize = false;
			}
		}
		/// <summary>
		/// Rebuilds the field-name part of both offset combos from a new recordset, keeping the
		/// trailing custom offsets and expression entry. The visible text of each combo is saved
		/// and restored around the rebuild. Every field of the recordset is inserted, with no
		/// numeric-type filter.
		/// </summary>
		public void ChangeJoinFields(SuperMap.Data.Recordset recordset)
		{
			try
			{
				string offsetXText = this.m_comboBoxOffsetX.Text;
				string offsetYText = this.m_comboBoxOffsetY.Text;
				FieldInfos fieldInfos = recordset.GetFieldInfos();
				// trailingCount is the count of trailing non-field items. For example, with 5 items and 3
				// fields, trailingCount is 2.
				int trailingCount = this.m_comboBoxOffsetX.Items.Count - this.m_oldFieldCount;
				// Removes items from the front until only the trailingCount trailing items remain.
				while (trailingCount != this.m_comboBoxOffsetX.Items.Count)
				{
					this.m_comboBoxOffsetX.Items.RemoveAt(0);
					this.m_comboBoxOffsetY.Items.RemoveAt(0);
				}
				// Iterating backwards while inserting at 0 keeps the recordset's field order.
				// Fields A, B, C are inserted as C, then B, then A, leaving A, B, C at the top.
				for (int i = fieldInfos.Count - 1; i >= 0; i--)
				{
					this.m_comboBoxOffsetX.Items.Insert(0, fieldInfos[i].Name);
					this.m_comboBoxOffsetY.Items.Insert(0, fieldInfos[i].Name);
				}
				// Recomputed from the remaining trailing items. For example, 2 trailing items and
				// 4 new fields give 6 items, so m_oldFieldCount becomes 4.
				this.m_oldFieldCount = this.m_comboBoxOffsetX.Items.Count - trailingCount;
				this.m_comboBoxOffsetX.Text = offsetXText;
				this.m_comboBoxOffsetY.Text = offsetYText;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Copies the edited theme into the layer's theme and redraws the map and the layer tree.
		/// It requires m_layer.Theme to be a ThemeGraph. If it is not, or any step throws, the
		/// error is swallowed and m_bNeedSave stays true.
		/// </summary>
		private void UpdateTheme()
		{
			try
			{
				ThemeGraph themeGraph = this.m_layer.Theme as ThemeGraph;
				themeGraph.Clear();
				// Serializing to XML transfers every theme property in one step, so a newly edited
				// property needs no extra copy code here.
				themeGraph.FromXML(this.m_themeGraph.ToXML());
				this.RefreshLayersTreeNode();
				this.m_formMap.MapControl.Map.Refresh();
				this.m_bNeedSave = false;
			}
			catch
			{
			}
		}
		private void RefreshLayersTreeNode()
		{
			try
			{
				LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
				LayersTreeNodeBase node = layersTree.FindNode(this.m_layer);
				layersTree.RefreshNode(node);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Writes every control's current value into the theme, then calls UpdateTheme
		/// unconditionally. This is the path for applying changes when instant refresh is off.
		/// </summary>
		public void RefreshTheme()
		{
			try
			{
				this.m_themeGraph.IsGraphSizeFixed = !this.m_checkBoxAutoScale.Checked;
				this.m_themeGraph.IsFlowEnabled = this.m_checkBoxFlow.Checked;
				// Leader line visibility and style are only written while flow is enabled, so
				// turning flow off leaves the theme's last leader line settings untouched.
				if (this.m_themeGraph.IsFlowEnabled)
				{
					this.m_themeGraph.IsLeaderLineDisplayed = this.m_checkBoxLeaderLine.Checked;
					this.m_themeGraph.LeaderLineStyle = this.m_LeaderLineStyle;
				}
				this.m_themeGraph.IsOverlapAvoided = this.m_checkBoxAutoAvoid.Checked;
				this.m_themeGraph.IsNegativeDisplayed = this.m_checkBoxNegativeValue.Checked;
				try
				{
					this.m_themeGraph.MaxGraphSize = System.Convert.ToDouble(this.m_numericTextBoxMaxSize.Value);
				}
				catch
				{
				}
				try
				{
					this.m_themeGraph.MinGraphSize = System.Convert.ToDouble(this.m_numericTextBoxMinSize.Value);
				}
				catch
				{
				}
				// Index 0 of the unit combo is the millimeter entry, which maps to a fixed offset.
				this.m_themeGraph.IsOffsetFixed = (this.m_comboBoxOffsetUnit.SelectedIndex == 0);
				// Empty offset text becomes "0", the same default that UpdateControl and the text
				// handlers apply.
				if (this.m_comboBoxOffsetX.Text == string.Empty)
				{
					this.m_themeGraph.OffsetX = "0";
				}
				else
				{
					this.m_themeGraph.OffsetX = this.m_comboBoxOffsetX.Text;
				}
				if (this.m_comboBoxOffsetY.Text == string.Empty)
				{
					this.m_themeGraph.OffsetY = "0";
				}
				else
				{
					this.m_themeGraph.OffsetY = this.m_comboBoxOffsetY.Text;
				}
				this.m_themeGraph.IsGraphTextDisplayed = this.m_checkBoxDisplayLabel.Checked;
				SuperMap.Desktop.UI.ComboBoxItem comboBoxItem = this.m_comboBoxGraphLabelFormat.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
				if (comboBoxItem != null)
				{
					this.m_themeGraph.GraphTextFormat = (ThemeGraphTextFormat)comboBoxItem.Data;
				}
				this.m_themeGraph.GraphTextStyle = this.m_GraphTextStyle;
				this.m_themeGraph.IsAxesDisplayed = this.m_checkBoxDisplayAxe.Checked;
				this.m_themeGraph.AxesColor = this.m_buttonAxeColor.Color;
				this.m_themeGraph.IsAxesGridDisplayed = this.m_checkBoxDisplayAxeGrid.Checked;
				SuperMap.Desktop.UI.ComboBoxItem comboBoxItem2 = this.m_comboBoxAxesTextDisplayMode.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
				// A selected item with non-null Data turns axes text on with that mode, and the
				// null-Data item turns it off. With nothing selected, both settings are left as
				// they were.
				if (comboBoxItem2 != null && comboBoxItem2.Data != null)
				{
					this.m_themeGraph.IsAxesTextDisplayed = true;
					this.m_themeGraph.AxesTextDisplayMode = (GraphAxesTextDisplayMode)comboBoxItem2.Data;
				}
				else if (comboBoxItem2 != null)
				{
					this.m_themeGraph.IsAxesTextDisplayed = false;
				}
				this.m_themeGraph.AxesTextStyle = this.m_AxesTextStyle;
				// Applies the same zero-width rule as the LostFocus and spinner handlers: zero
				// restores the spinner from the theme instead of writing zero.
				if (SuperMap.Data.Toolkit.IsZero(System.Convert.ToDouble(this.m_numericUpDownBarWidth.Value)))
				{
					try
					{
						this.m_numericUpDownBarWidth.Value = System.Convert.ToDecimal(this.m_themeGraph.BarWidth);
					}
					catch
					{
					}
				}
				else
				{
					try
					{
						this.m_themeGraph.BarWidth = System.Convert.ToDouble(this.m_numericUpDownBarWidth.Value);
					}
					catch
					{
					}
				}
				try
				{
					this.m_themeGraph.StartAngle = System.Convert.ToDouble(this.m_numericUpDownStartAngle.Value);
				}
				catch
				{
				}
				try
				{
					this.m_themeGraph.RoseAngle = System.Convert.ToDouble(this.m_numericUpDownRoseAngle.Value);
				}
				catch
				{
				}
				this.UpdateTheme();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Toggles whether graph size follows map zoom, converting max size, min size and bar width
		/// between map units and logical units so graphs keep roughly their current look. It acts
		/// only on user clicks (focused).
		/// </summary>
		private void m_checkBoxAutoScale_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxAutoScale.Focused)
				{
					this.m_themeGraph.IsGraphSizeFixed = !this.m_checkBoxAutoScale.Checked;
					this.m_bNeedSave = true;
					// Going to fixed size converts each length with MapToLogical, measuring the X
					// distance between the images of (0,0) and (s,s). For example, if map distance
					// 100 maps to logical 2, a max size of 100 becomes 2.
					if (this.m_themeGraph.IsGraphSizeFixed)
					{
						SuperMap.Data.Point2D point2D = new SuperMap.Data.Point2D(0.0, 0.0);
						SuperMap.Data.Point2D point2D2 = new SuperMap.Data.Point2D(this.m_themeGraph.MaxGraphSize, this.m_themeGraph.MaxGraphSize);
						SuperMap.Data.Point2D point2D3 = this.m_formMap.MapControl.Map.MapToLogical(point2D);
						SuperMap.Data.Point2D point2D4 = this.m_formMap.MapControl.Map.MapToLogical(point2D2);
						this.m_themeGraph.MaxGraphSize = System.Math.Abs(point2D4.X - point2D3.X);
						SuperMap.Data.Point2D point2D5 = new SuperMap.Data.Point2D(this.m_themeGraph.MinGraphSize, this.m_themeGraph.MinGraphSize);
						SuperMap.Data.Point2D point2D6 = this.m_formMap.MapControl.Map.MapToLogical(point2D5);
						this.m_themeGraph.MinGraphSize = System.Math.Abs(point2D6.X - point2D3.X);
						SuperMap.Data.Point2D point2D7 = new SuperMap.Data.Point2D(0.0, 0.0);
						SuperMap.Data.Point2D point2D8 = new SuperMap.Data.Point2D(this.m_themeGraph.BarWidth, this.m_themeGraph.BarWidth);
						SuperMap.Data.Point2D point2D9 = this.m_formMap.MapControl.Map.MapToLogical(point2D7);
						SuperMap.Data.Point2D point2D10 = this.m_formMap.MapControl.Map.MapToLogical(point2D8);
						// Bar width is multiplied by 10 going to fixed size and divided by 10
						// coming back. For example, 5 map units to 0.1 logical gives 1, and back
						// gives 50 map units / 10 = 5, so a round trip restores it.
						this.m_themeGraph.BarWidth = 10.0 * System.Math.Abs(point2D10.X - point2D9.X);
					}
					else
					{
						// Going back to zoomable size applies the reverse conversion with
						// LogicalToMap, using (0,0) as the shared origin.
						SuperMap.Data.Point2D point2D11 = new SuperMap.Data.Point2D(0.0, 0.0);
						SuperMap.Data.Point2D point2D12 = new SuperMap.Data.Point2D(this.m_themeGraph.MaxGraphSize, this.m_themeGraph.MaxGraphSize);
						SuperMap.Data.Point2D point2D13 = this.m_formMap.MapControl.Map.LogicalToMap(point2D11);
						SuperMap.Data.Point2D point2D14 = this.m_formMap.MapControl.Map.LogicalToMap(point2D12);
						this.m_themeGraph.MaxGraphSize = System.Math.Abs(point2D14.X - point2D13.X);
						SuperMap.Data.Point2D point2D15 = new SuperMap.Data.Point2D(this.m_themeGraph.MinGraphSize, this.m_themeGraph.MinGraphSize);
						SuperMap.Data.Point2D point2D16 = this.m_formMap.MapControl.Map.LogicalToMap(point2D15);
						this.m_themeGraph.MinGraphSize = System.Math.Abs(point2D16.X - point2D13.X);
						SuperMap.Data.Point2D point2D17 = new SuperMap.Data.Point2D(0.0, 0.0);
						SuperMap.Data.Point2D point2D18 = new SuperMap.Data.Point2D(this.m_themeGraph.BarWidth, this.m_themeGraph.BarWidth);
						SuperMap.Data.Point2D point2D19 = this.m_formMap.MapControl.Map.LogicalToMap(point2D17);
						SuperMap.Data.Point2D point2D20 = this.m_formMap.MapControl.Map.LogicalToMap(point2D18);
						this.m_themeGraph.BarWidth = System.Math.Abs(point2D20.X - point2D19.X) / 10.0;
					}
					// Bounds are reset before the values so neither size box rejects its converted
					// value against the bound left over from the old units.
					this.m_numericTextBoxMaxSize.MinValue = this.m_themeGraph.MinGraphSize;
					this.m_numericTextBoxMinSize.MaxValue = this.m_themeGraph.MaxGraphSize;
					this.m_numericTextBoxMinSize.Value = this.m_themeGraph.MinGraphSize;
					this.m_numericTextBoxMaxSize.Value = this.m_themeGraph.MaxGraphSize;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Flow change. It also re-derives whether the leader line style button is usable, since
		/// that needs both flow and leader lines.
		/// </summary>
		private void m_checkBoxFlow_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxFlow.Focused)
				{
					this.m_buttonLeaderLine.Enabled = (this.m_checkBoxLeaderLine.Checked && this.m_checkBoxFlow.Checked);
					this.m_themeGraph.IsFlowEnabled = this.m_checkBoxFlow.Checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Writes overlap avoidance straight to the theme on user clicks only.
		/// </summary>
		private void m_checkBoxAutoAvoid_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxAutoAvoid.Focused)
				{
					this.m_themeGraph.IsOverlapAvoided = this.m_checkBoxAutoAvoid.Checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Writes negative-value display straight to the theme on user clicks only.
		/// </summary>
		private void m_checkBoxNegativeValue_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxNegativeValue.Focused)
				{
					this.m_themeGraph.IsNegativeDisplayed = this.m_checkBoxNegativeValue.Checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// While the user types a minimum, the maximum box's lower bound follows it so the two
		/// cannot cross. The theme's MinGraphSize is updated on every keystroke.
		/// </summary>
		private void m_numericTextBoxMinSize_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_numericTextBoxMinSize.Focused)
				{
					this.m_numericTextBoxMaxSize.MinValue = this.m_numericTextBoxMinSize.Value;
					this.m_themeGraph.MinGraphSize = System.Convert.ToDouble(this.m_numericTextBoxMinSize.Value);
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Mirror of the minimum handler: the minimum box's upper bound tracks the typed maximum.
		/// </summary>
		private void m_numericTextBoxMaxSize_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_numericTextBoxMaxSize.Focused)
				{
					this.m_numericTextBoxMinSize.MaxValue = this.m_numericTextBoxMaxSize.Value;
					this.m_themeGraph.MaxGraphSize = System.Convert.ToDouble(this.m_numericTextBoxMaxSize.Value);
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Switching the unit writes IsOffsetFixed and re-sends both offset texts as they stand,
		/// then relabels the units.
		/// </summary>
		private void m_comboBoxOffsetUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_comboBoxOffsetUnit.Focused)
				{
					this.m_themeGraph.IsOffsetFixed = (this.m_comboBoxOffsetUnit.SelectedIndex == 0);
					this.m_themeGraph.OffsetX = this.m_comboBoxOffsetX.Text;
					this.m_themeGraph.OffsetY = this.m_comboBoxOffsetY.Text;
					this.UpdataOffsetUnit(this.m_themeGraph.IsOffsetFixed);
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Each keystroke in the X offset writes it to the theme, with empty text stored as "0".
		/// </summary>
		private void m_comboBoxOffsetX_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_comboBoxOffsetX.Focused)
				{
					if (this.m_comboBoxOffsetX.Text == string.Empty)
					{
						this.m_themeGraph.OffsetX = "0";
					}
					else
					{
						this.m_themeGraph.OffsetX = this.m_comboBoxOffsetX.Text;
					}
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Same as the X offset text handler, for the Y offset.
		/// </summary>
		private void m_comboBoxOffsetY_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_comboBoxOffsetY.Focused)
				{
					if (this.m_comboBoxOffsetY.Text == string.Empty)
					{
						this.m_themeGraph.OffsetY = "0";
					}
					else
					{
						this.m_themeGraph.OffsetY = this.m_comboBoxOffsetY.Text;
					}
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Leader line toggle. Here the style button follows only the leader line checkbox, without
		/// the flow condition used in UpdateControl.
		/// </summary>
		private void m_checkBoxLeaderLine_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxLeaderLine.Focused)
				{
					this.m_buttonLeaderLine.Enabled = this.m_checkBoxLeaderLine.Checked;
					this.m_themeGraph.IsLeaderLineDisplayed = this.m_checkBoxLeaderLine.Checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Opens a modal line-symbol dialog for the leader line style. The map's own resources are
		/// used when present, otherwise the workspace's. The style handler is attached only for the
		/// dialog's lifetime, and the main form shows a wait cursor until it closes.
		/// </summary>
		private void m_buttonLeaderLine_Click(object sender, System.EventArgs e)
		{
			SuperMap.UI.SymbolDialog symbolDialog = null;
			try
			{
				SuperMap.Data.Resources resources = SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources;
				// The active form must be a map form. Otherwise formMap is null, the dereference
				// throws, and the stack trace goes to the output.
				IFormMap formMap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
				if (formMap.MapControl.Map.Resources != null)
				{
					resources = formMap.MapControl.Map.Resources;
				}
				symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Line, this.m_themeGraph.LeaderLineStyle, true);
				symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(this.symbolStylePickerDropDown_GeoStyleChanged);
				System.Windows.Forms.Form owner = SuperMap.Desktop.Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
				(SuperMap.Desktop.Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Cursor = System.Windows.Forms.Cursors.WaitCursor;
				symbolDialog.ShowDialog(owner);
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Detaching in finally keeps one dialog from feeding this control after it closes,
				// even if ShowDialog threw.
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(this.symbolStylePickerDropDown_GeoStyleChanged);
				}
				(SuperMap.Desktop.Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		/// <summary>
		/// Each style change from the symbol dialog is stored both in the held leader line style,
		/// for later RefreshTheme calls, and on the theme.
		/// </summary>
		private void symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				this.m_LeaderLineStyle = e.GeoStyle;
				this.m_themeGraph.LeaderLineStyle = e.GeoStyle;
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Graph text toggle. It enables the format combo and style button along with the theme
		/// flag.
		/// </summary>
		private void m_checkBoxDisplayLabel_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxDisplayLabel.Focused)
				{
					this.m_comboBoxGraphLabelFormat.Enabled = this.m_checkBoxDisplayLabel.Checked;
					this.m_buttonGraphLabelStyle.Enabled = this.m_checkBoxDisplayLabel.Checked;
					this.m_themeGraph.IsGraphTextDisplayed = this.m_checkBoxDisplayLabel.Checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Writes the selected text format. Every item's Data is a ThemeGraphTextFormat, so the
		/// cast holds for any selection.
		/// </summary>
		private void m_comboBoxGraphLabelFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_comboBoxGraphLabelFormat.Focused)
				{
					SuperMap.Desktop.UI.ComboBoxItem comboBoxItem = this.m_comboBoxGraphLabelFormat.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
					this.m_themeGraph.GraphTextFormat = (ThemeGraphTextFormat)comboBoxItem.Data;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Opens a text style drop-down bound to the map, seeded with the theme's graph text style.
		/// It is placed just below the button by converting the button-relative point (0, height)
		/// to screen coordinates.
		/// </summary>
		private void m_buttonGraphLabelStyle_Click(object sender, System.EventArgs e)
		{
			TextStylePickerDropDown textStylePickerDropDown = new TextStylePickerDropDown();
			textStylePickerDropDown.TextStylePicker.MapObject = this.m_formMap.MapControl.Map;
			textStylePickerDropDown.TextStyle = this.m_themeGraph.GraphTextStyle;
			textStylePickerDropDown.TextStyleChanged += new TextStyleChangedEventHandler(this.dropDown_GraphTextStyleChanged);
			System.Drawing.Point location = new System.Drawing.Point(0, this.m_buttonGraphLabelStyle.Size.Height);
			location = this.m_buttonGraphLabelStyle.PointToScreen(location);
			textStylePickerDropDown.Show(location);
		}
		/// <summary>
		/// Stores a new TextStyle built from the picked one for RefreshTheme, and sets the picked
		/// style on the theme.
		/// </summary>
		private void dropDown_GraphTextStyleChanged(object sender, TextStyleChangedEventArgs e)
		{
			try
			{
				this.m_GraphTextStyle = new TextStyle(e.TextStyle);
				this.m_themeGraph.GraphTextStyle = e.TextStyle;
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Axes toggle. The dependent controls follow the new state; the label style button also
		/// needs axes text to be displayed.
		/// </summary>
		private void m_checkBoxDisplayAxe_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxDisplayAxe.Focused)
				{
					bool @checked = this.m_checkBoxDisplayAxe.Checked;
					this.m_buttonAxeColor.Enabled = @checked;
					this.m_checkBoxDisplayAxeGrid.Enabled = @checked;
					this.m_buttonAxeLabelStyle.Enabled = (@checked && this.m_themeGraph.IsAxesTextDisplayed);
					this.m_buttonAxeLabelStyle.Enabled = (this.m_checkBoxDisplayAxe.Enabled && @checked && this.m_themeGraph.IsAxesTextDisplayed);
					this.m_comboBoxAxesTextDisplayMode.Enabled = (this.m_checkBoxDisplayAxe.Enabled && @checked);
					this.m_themeGraph.IsAxesDisplayed = @checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Axes color is written whenever the color changes outside UpdateControl. Focus is not
		/// checked here; the m_isInitialize flag filters out the programmatic assignment.
		/// </summary>
		private void m_buttonAxeColor_ColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!this.m_isInitialize)
				{
					this.m_themeGraph.AxesColor = this.m_buttonAxeColor.Color;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Continuing changes, such as while the color is still being picked, are routed through
		/// the same handler, so the theme can update before the pick is final.
		/// </summary>
		private void m_buttonAxeColor_ColorChangeContinuing(object sender, System.EventArgs e)
		{
			this.m_buttonAxeColor_ColorChanged(null, null);
		}
		/// <summary>
		/// Axes grid toggle, written on user clicks only.
		/// </summary>
		private void m_checkBoxDisplayAxeGrid_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_checkBoxDisplayAxeGrid.Focused)
				{
					this.m_themeGraph.IsAxesGridDisplayed = this.m_checkBoxDisplayAxeGrid.Checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		private void m_checkBoxDisplayAxeLabel_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Same drop-down as for graph text, seeded with the theme's axes text style and reporting
		/// to the axes text handler.
		/// </summary>
		private void m_buttonAxeLabelStyle_Click(object sender, System.EventArgs e)
		{
			TextStylePickerDropDown textStylePickerDropDown = new TextStylePickerDropDown();
			textStylePickerDropDown.TextStylePicker.MapObject = this.m_formMap.MapControl.Map;
			textStylePickerDropDown.TextStyle = this.m_themeGraph.AxesTextStyle;
			textStylePickerDropDown.TextStyleChanged += new TextStyleChangedEventHandler(this.dropDown_AxeTextStyleChanged);
			System.Drawing.Point location = new System.Drawing.Point(0, this.m_buttonAxeLabelStyle.Size.Height);
			location = this.m_buttonAxeLabelStyle.PointToScreen(location);
			textStylePickerDropDown.Show(location);
		}
		/// <summary>
		/// Keeps a new TextStyle built from the picked axes text style for RefreshTheme and applies
		/// the picked style to the theme.
		/// </summary>
		private void dropDown_AxeTextStyleChanged(object sender, TextStyleChangedEventArgs e)
		{
			try
			{
				this.m_AxesTextStyle = new TextStyle(e.TextStyle);
				this.m_themeGraph.AxesTextStyle = e.TextStyle;
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Applies the chosen axes text mode; the null-Data first item turns axes text off. The
		/// label style button is then enabled only when text is shown and the axes checkbox is
		/// checked.
		/// </summary>
		private void m_comboBoxAxesTextDisplayMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_comboBoxAxesTextDisplayMode.Focused)
				{
					SuperMap.Desktop.UI.ComboBoxItem comboBoxItem = this.m_comboBoxAxesTextDisplayMode.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
					if (comboBoxItem.Data != null)
					{
						this.m_themeGraph.IsAxesTextDisplayed = true;
						this.m_themeGraph.AxesTextDisplayMode = (GraphAxesTextDisplayMode)comboBoxItem.Data;
					}
					else
					{
						this.m_themeGraph.IsAxesTextDisplayed = false;
					}
					this.m_buttonAxeLabelStyle.Enabled = (this.m_themeGraph.IsAxesTextDisplayed && this.m_checkBoxDisplayAxe.Checked);
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Writes a user-changed bar width, except zero. Zero is replaced by the theme's width, and
		/// that assignment raises ValueChanged again while still focused, so the restored non-zero
		/// width passes through the else branch.
		/// </summary>
		private void m_numericUpDownBarWidth_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_numericUpDownBarWidth.Focused)
				{
					if (SuperMap.Data.Toolkit.IsZero(System.Convert.ToDouble(this.m_numericUpDownBarWidth.Value)))
					{
						this.m_numericUpDownBarWidth.Value = System.Convert.ToDecimal(this.m_themeGraph.BarWidth);
					}
					else
					{
						this.m_themeGraph.BarWidth = System.Convert.ToDouble(this.m_numericUpDownBarWidth.Value);
						this.m_bNeedSave = true;
						if (GlobalParameters.ThemeInstantRefresh)
						{
							this.UpdateTheme();
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Start angle from the spinner, whose range is 0 to 360.
		/// </summary>
		private void m_numericUpDownStartAngle_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_numericUpDownStartAngle.Focused)
				{
					this.m_themeGraph.StartAngle = System.Convert.ToDouble(this.m_numericUpDownStartAngle.Value);
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Rose angle from the spinner, whose range is 0 to 360.
		/// </summary>
		private void m_numericUpDownRoseAngle_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_numericUpDownRoseAngle.Focused)
				{
					this.m_themeGraph.RoseAngle = System.Convert.ToDouble(this.m_numericUpDownRoseAngle.Value);
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Handles a committed choice in the X offset combo. Choosing the last item (the expression
		/// entry) opens an expression editor over the layer's join recordset limited to numeric
		/// fields. Any non-empty result that differs from the theme's offset is then written.
		/// </summary>
		private void m_comboBoxOffsetX_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SuperMap.Data.Recordset recordset = null;
			try
			{
				if (this.m_comboBoxOffsetX.Focused)
				{
					string offsetExpression = string.Empty;
					// The expression entry is always last, because UpdateControl appends it last
					// and new expressions are inserted before it.
					if (this.m_comboBoxOffsetX.SelectedIndex == this.m_comboBoxOffsetX.Items.Count - 1)
					{
						System.Collections.Generic.List<FieldType> fieldTypes = new System.Collections.Generic.List<FieldType>();
						fieldTypes.Add(FieldType.Double);
						fieldTypes.Add(FieldType.Int16);
						fieldTypes.Add(FieldType.Int32);
						fieldTypes.Add(FieldType.Single);
						recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer, true);
						SuperMap.Desktop.UI.SQLExpressionForm sQLExpressionForm = new SuperMap.Desktop.UI.SQLExpressionForm(recordset, fieldTypes);
						sQLExpressionForm.SQLSentence = this.m_comboBoxOffsetX.Text;
						if (sQLExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							offsetExpression = sQLExpressionForm.SQLSentence;
							if (!this.m_comboBoxOffsetX.Items.Contains(offsetExpression) && offsetExpression.Length > 0)
							{
								// Inserting at Count - 1 places the new expression just above the
								// expression entry, which stays last.
								this.m_comboBoxOffsetX.Items.Insert(this.m_comboBoxOffsetX.Items.Count - 1, offsetExpression);
							}
							this.m_comboBoxOffsetX.Text = offsetExpression;
						}
						else
						{
							// On cancel the selection is cleared and the text is set to the
							// dialog's sentence, which was seeded with the combo's previous text.
							this.m_comboBoxOffsetX.SelectedIndex = -1;
							this.m_comboBoxOffsetX.Text = sQLExpressionForm.SQLSentence;
						}
						// The reference is nulled after disposing so the finally block does not
						// dispose it a second time. That block still releases the recordset if the
						// dialog throws.
						recordset.Dispose();
						recordset = null;
					}
					// An empty result puts the theme's current offset back into the combo instead
					// of writing an empty offset.
					if (this.m_comboBoxOffsetX.Text.Length == 0)
					{
						this.m_comboBoxOffsetX.Text = this.m_themeGraph.OffsetX;
					}
					else
					{
						if (!this.m_themeGraph.OffsetX.Equals(this.m_comboBoxOffsetX.Text))
						{
							this.m_themeGraph.OffsetX = this.m_comboBoxOffsetX.Text;
							this.m_bNeedSave = true;
							if (GlobalParameters.ThemeInstantRefresh)
							{
								this.UpdateTheme();
							}
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}
		/// <summary>
		/// Same flow as the X offset handler, applied to the Y offset combo and the theme's
		/// OffsetY.
		/// </summary>
		private void m_comboBoxOffsetY_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SuperMap.Data.Recordset recordset = null;
			try
			{
				if (this.m_comboBoxOffsetY.Focused)
				{
					string offsetExpression = string.Empty;
					if (this.m_comboBoxOffsetY.SelectedIndex == this.m_comboBoxOffsetY.Items.Count - 1)
					{
						System.Collections.Generic.List<FieldType> fieldTypes = new System.Collections.Generic.List<FieldType>();
						fieldTypes.Add(FieldType.Double);
						fieldTypes.Add(FieldType.Int16);
						fieldTypes.Add(FieldType.Int32);
						fieldTypes.Add(FieldType.Single);
						recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer, true);
						SuperMap.Desktop.UI.SQLExpressionForm sQLExpressionForm = new SuperMap.Desktop.UI.SQLExpressionForm(recordset, fieldTypes);
						sQLExpressionForm.SQLSentence = this.m_comboBoxOffsetY.Text;
						if (sQLExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							offsetExpression = sQLExpressionForm.SQLSentence;
							if (!this.m_comboBoxOffsetY.Items.Contains(offsetExpression) && offsetExpression.Length > 0)
							{
								this.m_comboBoxOffsetY.Items.Insert(this.m_comboBoxOffsetY.Items.Count - 1, offsetExpression);
							}
							this.m_comboBoxOffsetY.Text = offsetExpression;
						}
						else
						{
							this.m_comboBoxOffsetY.SelectedIndex = -1;
							this.m_comboBoxOffsetY.Text = sQLExpressionForm.SQLSentence;
						}
						recordset.Dispose();
						recordset = null;
					}
					if (this.m_comboBoxOffsetY.Text.Length == 0)
					{
						this.m_comboBoxOffsetY.Text = this.m_themeGraph.OffsetY;
					}
					else
					{
						if (!this.m_themeGraph.OffsetY.Equals(this.m_comboBoxOffsetY.Text))
						{
							this.m_themeGraph.OffsetY = this.m_comboBoxOffsetY.Text;
							this.m_bNeedSave = true;
							if (GlobalParameters.ThemeInstantRefresh)
							{
								this.UpdateTheme();
							}
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}
	}
}
