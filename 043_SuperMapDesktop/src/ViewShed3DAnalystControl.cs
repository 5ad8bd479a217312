/*
 * Provides the WinForms panel that shows and edits the parameters of one or more 3D viewshed
 * analyses in a realspace scene. Instances arrive through AnalystInstances or AnalystInstance and
 * are kept as a typed list. UpdateData copies their values into the text boxes, color buttons and
 * quality list. Each control's change handler then writes the new value to every instance's
 * Viewshed3D and calls Build so the result is recomputed. A shared m_isFocus flag is cleared while
 * the panel is being filled from the instances, so the change events those writes raise do not
 * feed back into the analyses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Direction is shown to the user on a 0 to 360 scale and converted at every read and write.
	/// The stored sign convention differs, so both conversions must be changed together.
	/// </summary>
	internal class ViewShed3DAnalystControl : RealspaceSpatialAnalystControl
	{
		/// <summary>
		/// Holds the error provider, so Dispose releases it along with this container.
		/// </summary>
		private IContainer components;

		private UIGroupBox m_groupBoxParamSetting;

		private ColorButton m_buttonHiddenAreaColor;

		private TextBoxNumeric m_textBoxVerticalFov;

		private UILabel m_labelVerticalFov;

		private ColorButton m_buttonVisibleAreaColor;

		private UILabel m_labelHiddenAreaColor;

		private UILabel m_labelVisiblAreaColor;

		private UIComboBox m_comboBoxAnalystQuality;

		private UILabel m_labelAnalystQuality;

		private TextBoxNumeric m_textBoxHorizontalFov;

		private UILabel m_labelHorizontalFov;

		private UIGroupBox m_groupBoxViewPosition;

		private UILabel m_labelY;

		private TextBoxNumeric m_textBoxPitch;

		private TextBoxNumeric m_textBoxDirection;

		private TextBoxNumeric m_textBoxZ;

		private TextBoxNumeric m_textBoxY;

		private TextBoxNumeric m_textBoxX;

		private UILabel m_labelX;

		private UILabel m_labelPitch;

		private UILabel m_labelDirection;

		private UILabel m_labelZ;

		private TextBoxNumeric m_textBoxDistance;

		private UILabel m_labelDistance;

		/// <summary>
		/// Not used for input validation: InitializeResources attaches a fixed help message to the
		/// direction label and shows it with a help icon.
		/// </summary>
		private ErrorProvider m_errorProviderDirInfo;

		/// <summary>
		/// Typed copy of the instances handed to the base class. Every change handler loops over
		/// it, and UpdateData and UpdateViewerInfo read its first entry.
		/// </summary>
		private System.Collections.Generic.List<ViewShed3DInstance> m_instances;

		/// <summary>
		/// When false, change handlers do not write to the analyses. As a bool field it starts
		/// false, so events raised while the constructor fills the controls are ignored; UpdateData
		/// sets it true when it finishes.
		/// </summary>
		private bool m_isFocus;

		public override System.Collections.Generic.List<RealspaceAnalystInstance> AnalystInstances
		{
			get
			{
				return base.AnalystInstances;
			}
			set
			{
				// Rebuilt on each assignment. An item that is not a ViewShed3DInstance is stored
				// as null by the as cast, which keeps indexes aligned with the base list.
				this.m_instances = new System.Collections.Generic.List<ViewShed3DInstance>();
                foreach (RealspaceAnalystInstance current in value)
				{
					this.m_instances.Add(current as ViewShed3DInstance);
				}
				base.AnalystInstances = value;
			}
		}

		public override RealspaceAnalystInstance AnalystInstance
		{
			get
			{
				return base.AnalystInstance;
			}
			set
			{
				// A single instance replaces any earlier list, so from then on the handlers affect
				// only this one analysis.
				this.m_instances = new System.Collections.Generic.List<ViewShed3DInstance>();
				this.m_instances.Add(value as ViewShed3DInstance);
				base.AnalystInstance = value;
			}
		}

		/// <summary>
		/// Disposes the designer container, and with it the error provider, only on an explicit
		/// dispose; the base class then releases the rest.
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
		/// Designer layout: the viewer-position group sits at the top and the parameter group below
		/// it, with every editable control wired to its change handler. The texts set here are
		/// placeholders that InitializeResources replaces.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.m_groupBoxParamSetting = new UIGroupBox();
			this.m_buttonHiddenAreaColor = new ColorButton();
			this.m_textBoxVerticalFov = new TextBoxNumeric();
			this.m_labelVerticalFov = new UILabel();
			this.m_buttonVisibleAreaColor = new ColorButton();
			this.m_labelHiddenAreaColor = new UILabel();
			this.m_labelVisiblAreaColor = new UILabel();
			this.m_comboBoxAnalystQuality = new UIComboBox();
			this.m_labelAnalystQuality = new UILabel();
			this.m_textBoxHorizontalFov = new TextBoxNumeric();
			this.m_labelHorizontalFov = new UILabel();
			this.m_groupBoxViewPosition = new UIGroupBox();
			this.m_textBoxDistance = new TextBoxNumeric();
			this.m_labelDistance = new UILabel();
			this.m_labelPitch = new UILabel();
			this.m_labelDirection = new UILabel();
			this.m_labelZ = new UILabel();
			this.m_labelY = new UILabel();
			this.m_textBoxPitch = new TextBoxNumeric();
			this.m_textBoxDirection = new TextBoxNumeric();
			this.m_textBoxZ = new TextBoxNumeric();
			this.m_textBoxY = new TextBoxNumeric();
			this.m_textBoxX = new TextBoxNumeric();
			this.m_labelX = new UILabel();
			this.m_errorProviderDirInfo = new ErrorProvider(this.components);
			this.m_groupBoxParamSetting.SuspendLayout();
			this.m_groupBoxViewPosition.SuspendLayout();
			((ISupportInitialize)this.m_errorProviderDirInfo).BeginInit();
			this.SuspendLayout();
			// 
			// m_groupBoxParamSetting
			// 
			this.m_groupBoxParamSetting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxParamSetting.Controls.Add(this.m_buttonHiddenAreaColor);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxVerticalFov);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelVerticalFov);
			this.m_groupBoxParamSetting.Controls.Add(this.m_buttonVisibleAreaColor);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelHiddenAreaColor);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelVisiblAreaColor);
			this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxAnalystQuality);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelAnalystQuality);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxHorizontalFov);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelHorizontalFov);
			this.m_groupBoxParamSetting.Location = new System.Drawing.Point(3, 195);
			this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
			this.m_groupBoxParamSetting.Size = new System.Drawing.Size(313, 160);
			this.m_groupBoxParamSetting.TabIndex = 1;
			this.m_groupBoxParamSetting.TabStop = false;
			this.m_groupBoxParamSetting.Text = "ParamSetting";
			// 
			// m_buttonHiddenAreaColor
			// 
			this.m_buttonHiddenAreaColor.AlphaEnabled = false;
			this.m_buttonHiddenAreaColor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_buttonHiddenAreaColor.Color = System.Drawing.Color.Empty;
			this.m_buttonHiddenAreaColor.Location = new System.Drawing.Point(135, 103);
			this.m_buttonHiddenAreaColor.Name = "m_buttonHiddenAreaColor";
			this.m_buttonHiddenAreaColor.Size = new System.Drawing.Size(168, 23);
			this.m_buttonHiddenAreaColor.TabIndex = 7;
			this.m_buttonHiddenAreaColor.Text = "button2";
			this.m_buttonHiddenAreaColor.UseVisualStyleBackColor = true;
			this.m_buttonHiddenAreaColor.ColorChanged += new EventHandler(this.m_buttonHiddenAreaColor_ColorChanged);
			// 
			// m_textBoxVerticalFov
			// 
			this.m_textBoxVerticalFov.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxVerticalFov.DecimalDigits = 22;
			this.m_textBoxVerticalFov.Location = new System.Drawing.Point(135, 47);
			this.m_textBoxVerticalFov.Name = "m_textBoxVerticalFov";
			this.m_textBoxVerticalFov.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxVerticalFov.TabIndex = 3;
			this.m_textBoxVerticalFov.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxVerticalFov.Value = 0.0;
			this.m_textBoxVerticalFov.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxVerticalFov_TextChanged);
			// 
			// m_labelVerticalFov
			// 
			this.m_labelVerticalFov.AutoSize = true;
			this.m_labelVerticalFov.BackColor = System.Drawing.Color.Transparent;
			this.m_labelVerticalFov.Location = new System.Drawing.Point(10, 50);
			this.m_labelVerticalFov.Name = "m_labelVerticalFov";
			this.m_labelVerticalFov.Size = new System.Drawing.Size(77, 12);
			this.m_labelVerticalFov.TabIndex = 2;
			this.m_labelVerticalFov.Text = "VerticalFov:";
			// 
			// m_buttonVisibleAreaColor
			// 
			this.m_buttonVisibleAreaColor.AlphaEnabled = false;
			this.m_buttonVisibleAreaColor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_buttonVisibleAreaColor.Color = System.Drawing.Color.Empty;
			this.m_buttonVisibleAreaColor.Location = new System.Drawing.Point(135, 74);
			this.m_buttonVisibleAreaColor.Name = "m_buttonVisibleAreaColor";
			this.m_buttonVisibleAreaColor.Size = new System.Drawing.Size(168, 23);
			this.m_buttonVisibleAreaColor.TabIndex = 5;
			this.m_buttonVisibleAreaColor.Text = "button1";
			this.m_buttonVisibleAreaColor.UseVisualStyleBackColor = true;
			this.m_buttonVisibleAreaColor.ColorChanged += new EventHandler(this.m_buttonVisibleAreaColor_ColorChanged);
			// 
			// m_labelHiddenAreaColor
			// 
			this.m_labelHiddenAreaColor.AutoSize = true;
			this.m_labelHiddenAreaColor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelHiddenAreaColor.Location = new System.Drawing.Point(10, 108);
			this.m_labelHiddenAreaColor.Name = "m_labelHiddenAreaColor";
			this.m_labelHiddenAreaColor.Size = new System.Drawing.Size(101, 12);
			this.m_labelHiddenAreaColor.TabIndex = 6;
			this.m_labelHiddenAreaColor.Text = "HiddenAreaColor:";
			// 
			// m_labelVisiblAreaColor
			// 
			this.m_labelVisiblAreaColor.AutoSize = true;
			this.m_labelVisiblAreaColor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelVisiblAreaColor.Location = new System.Drawing.Point(10, 79);
			this.m_labelVisiblAreaColor.Name = "m_labelVisiblAreaColor";
			this.m_labelVisiblAreaColor.Size = new System.Drawing.Size(107, 12);
			this.m_labelVisiblAreaColor.TabIndex = 4;
			this.m_labelVisiblAreaColor.Text = "VisibleAreaColor:";
			// 
			// m_comboBoxAnalystQuality
			// 
			this.m_comboBoxAnalystQuality.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxAnalystQuality.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxAnalystQuality.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxAnalystQuality.FormattingEnabled = true;
			this.m_comboBoxAnalystQuality.Location = new System.Drawing.Point(135, 132);
			this.m_comboBoxAnalystQuality.Name = "m_comboBoxAnalystQuality";
			this.m_comboBoxAnalystQuality.Size = new System.Drawing.Size(168, 20);
			this.m_comboBoxAnalystQuality.TabIndex = 9;
			this.m_comboBoxAnalystQuality.SelectedIndexChanged += new EventHandler(this.m_comboBoxAnalystQuality_SelectedIndexChanged);
			// 
			// m_labelAnalystQuality
			// 
			this.m_labelAnalystQuality.AutoSize = true;
			this.m_labelAnalystQuality.BackColor = System.Drawing.Color.Transparent;
			this.m_labelAnalystQuality.Location = new System.Drawing.Point(10, 135);
			this.m_labelAnalystQuality.Name = "m_labelAnalystQuality";
			this.m_labelAnalystQuality.Size = new System.Drawing.Size(95, 12);
			this.m_labelAnalystQuality.TabIndex = 8;
			this.m_labelAnalystQuality.Text = "AnalystQuality:";
			// 
			// m_textBoxHorizontalFov
			// 
			this.m_textBoxHorizontalFov.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxHorizontalFov.DecimalDigits = 22;
			this.m_textBoxHorizontalFov.Location = new System.Drawing.Point(135, 20);
			this.m_textBoxHorizontalFov.Name = "m_textBoxHorizontalFov";
			this.m_textBoxHorizontalFov.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxHorizontalFov.TabIndex = 1;
			this.m_textBoxHorizontalFov.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxHorizontalFov.Value = 0.0;
			this.m_textBoxHorizontalFov.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxHorizontalFov_TextChanged);
			// 
			// m_labelHorizontalFov
			// 
			this.m_labelHorizontalFov.AutoSize = true;
			this.m_labelHorizontalFov.BackColor = System.Drawing.Color.Transparent;
			this.m_labelHorizontalFov.Location = new System.Drawing.Point(10, 23);
			this.m_labelHorizontalFov.Name = "m_labelHorizontalFov";
			this.m_labelHorizontalFov.Size = new System.Drawing.Size(89, 12);
			this.m_labelHorizontalFov.TabIndex = 0;
			this.m_labelHorizontalFov.Text = "HorizontalFov:";
			// 
			// m_groupBoxViewPosition
			// 
			this.m_groupBoxViewPosition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_groupBoxViewPosition.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxViewPosition.Controls.Add(this.m_textBoxDistance);
			this.m_groupBoxViewPosition.Controls.Add(this.m_labelDistance);
			this.m_groupBoxViewPosition.Controls.Add(this.m_labelPitch);
			this.m_groupBoxViewPosition.Controls.Add(this.m_labelDirection);
			this.m_groupBoxViewPosition.Controls.Add(this.m_labelZ);
			this.m_groupBoxViewPosition.Controls.Add(this.m_labelY);
			this.m_groupBoxViewPosition.Controls.Add(this.m_textBoxPitch);
			this.m_groupBoxViewPosition.Controls.Add(this.m_textBoxDirection);
			this.m_groupBoxViewPosition.Controls.Add(this.m_textBoxZ);
			this.m_groupBoxViewPosition.Controls.Add(this.m_textBoxY);
			this.m_groupBoxViewPosition.Controls.Add(this.m_textBoxX);
			this.m_groupBoxViewPosition.Controls.Add(this.m_labelX);
			this.m_groupBoxViewPosition.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxViewPosition.Name = "m_groupBoxViewPosition";
			this.m_groupBoxViewPosition.Size = new System.Drawing.Size(313, 186);
			this.m_groupBoxViewPosition.TabIndex = 0;
			this.m_groupBoxViewPosition.TabStop = false;
			this.m_groupBoxViewPosition.Text = "ViewPosition";
			// 
			// m_textBoxDistance
			// 
			this.m_textBoxDistance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxDistance.DecimalDigits = 22;
			this.m_textBoxDistance.Location = new System.Drawing.Point(135, 155);
			this.m_textBoxDistance.Name = "m_textBoxDistance";
			this.m_textBoxDistance.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxDistance.TabIndex = 11;
			this.m_textBoxDistance.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxDistance.Value = 0.0;
			this.m_textBoxDistance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxDistance_ValueChanged);
			// 
			// m_labelDistance
			// 
			this.m_labelDistance.AutoSize = true;
			this.m_labelDistance.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDistance.Location = new System.Drawing.Point(10, 158);
			this.m_labelDistance.Name = "m_labelDistance";
			this.m_labelDistance.Size = new System.Drawing.Size(59, 12);
			this.m_labelDistance.TabIndex = 10;
			this.m_labelDistance.Text = "Distance:";
			// 
			// m_labelPitch
			// 
			this.m_labelPitch.AutoSize = true;
			this.m_labelPitch.BackColor = System.Drawing.Color.Transparent;
			this.m_labelPitch.Location = new System.Drawing.Point(10, 131);
			this.m_labelPitch.Name = "m_labelPitch";
			this.m_labelPitch.Size = new System.Drawing.Size(41, 12);
			this.m_labelPitch.TabIndex = 8;
			this.m_labelPitch.Text = "Pitch:";
			// 
			// m_labelDirection
			// 
			this.m_labelDirection.AutoSize = true;
			this.m_labelDirection.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDirection.Location = new System.Drawing.Point(10, 104);
			this.m_labelDirection.Name = "m_labelDirection";
			this.m_labelDirection.Size = new System.Drawing.Size(65, 12);
			this.m_labelDirection.TabIndex = 6;
			this.m_labelDirection.Text = "Direction:";
			// 
			// m_labelZ
			// 
			this.m_labelZ.AutoSize = true;
			this.m_labelZ.BackColor = System.Drawing.Color.Transparent;
			this.m_labelZ.Location = new System.Drawing.Point(10, 77);
			this.m_labelZ.Name = "m_labelZ";
			this.m_labelZ.Size = new System.Drawing.Size(17, 12);
			this.m_labelZ.TabIndex = 4;
			this.m_labelZ.Text = "Z:";
			// 
			// m_labelY
			// 
			this.m_labelY.AutoSize = true;
			this.m_labelY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelY.Location = new System.Drawing.Point(10, 50);
			this.m_labelY.Name = "m_labelY";
			this.m_labelY.Size = new System.Drawing.Size(17, 12);
			this.m_labelY.TabIndex = 2;
			this.m_labelY.Text = "Y:";
			// 
			// m_textBoxPitch
			// 
			this.m_textBoxPitch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxPitch.DecimalDigits = 22;
			this.m_textBoxPitch.Location = new System.Drawing.Point(135, 128);
			this.m_textBoxPitch.Name = "m_textBoxPitch";
			this.m_textBoxPitch.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxPitch.TabIndex = 9;
			this.m_textBoxPitch.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxPitch.Value = 0.0;
			this.m_textBoxPitch.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxPitch_ValueChanged);
			// 
			// m_textBoxDirection
			// 
			this.m_textBoxDirection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxDirection.DecimalDigits = 22;
			this.m_textBoxDirection.Location = new System.Drawing.Point(135, 101);
			this.m_textBoxDirection.Name = "m_textBoxDirection";
			this.m_textBoxDirection.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxDirection.TabIndex = 7;
			this.m_textBoxDirection.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxDirection.Value = 0.0;
			this.m_textBoxDirection.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxDirection_ValueChanged);
			// 
			// m_textBoxZ
			// 
			this.m_textBoxZ.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxZ.DecimalDigits = 22;
			this.m_textBoxZ.Location = new System.Drawing.Point(135, 74);
			this.m_textBoxZ.Name = "m_textBoxZ";
			this.m_textBoxZ.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxZ.TabIndex = 5;
			this.m_textBoxZ.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxZ.Value = 0.0;
			this.m_textBoxZ.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxZ_ValueChanged);
			// 
			// m_textBoxY
			// 
			this.m_textBoxY.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxY.DecimalDigits = 22;
			this.m_textBoxY.Location = new System.Drawing.Point(135, 47);
			this.m_textBoxY.Name = "m_textBoxY";
			this.m_textBoxY.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxY.TabIndex = 3;
			this.m_textBoxY.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxY.Value = 0.0;
			this.m_textBoxY.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxY_ValueChanged);
			// 
			// m_textBoxX
			// 
			this.m_textBoxX.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_textBoxX.DecimalDigits = 22;
			this.m_textBoxX.Location = new System.Drawing.Point(135, 20);
			this.m_textBoxX.Name = "m_textBoxX";
			this.m_textBoxX.Size = new System.Drawing.Size(168, 21);
			this.m_textBoxX.TabIndex = 1;
			this.m_textBoxX.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxX.Value = 0.0;
			this.m_textBoxX.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxX_ValueChanged);
			// 
			// m_labelX
			// 
			this.m_labelX.AutoSize = true;
			this.m_labelX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelX.Location = new System.Drawing.Point(10, 23);
			this.m_labelX.Name = "m_labelX";
			this.m_labelX.Size = new System.Drawing.Size(17, 12);
			this.m_labelX.TabIndex = 0;
			this.m_labelX.Text = "X:";
			// 
			// m_errorProviderDirInfo
			// 
			this.m_errorProviderDirInfo.ContainerControl = this;
			// 
			// ViewShed3DAnalystControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_groupBoxViewPosition);
			this.Controls.Add(this.m_groupBoxParamSetting);
			this.Name = "ViewShed3DAnalystControl";
			this.Size = new System.Drawing.Size(319, 457);
			this.m_groupBoxParamSetting.ResumeLayout(false);
			this.m_groupBoxParamSetting.PerformLayout();
			this.m_groupBoxViewPosition.ResumeLayout(false);
			this.m_groupBoxViewPosition.PerformLayout();
			((ISupportInitialize)this.m_errorProviderDirInfo).EndInit();
			this.ResumeLayout(false);
		}

		public ViewShed3DAnalystControl()
		{
			// The order matters. The controls must exist before resources and ranges are applied,
			// and the quality list must be filled before UpdateData tries to select an item in it.
			this.InitializeComponent();
			this.InitializeResources();
			this.InitializeAnalystQuality();
		}

		private void InitializeResources()
		{
			try
			{
				this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_Viewshed3D;
				this.m_groupBoxViewPosition.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_GroupBox_ViewrInfo;
				this.m_labelX.Text = Resources.String_Coordinate_X;
				this.m_labelY.Text = Resources.String_Coordinate_Y;
				this.m_labelZ.Text = Resources.String_Coordinate_Z;
				this.m_labelDirection.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Direction;
				// The error provider is used as a hint marker: with a help icon and no blinking,
				// the direction label shows the direction message from the resources.
				this.m_errorProviderDirInfo.SetIconAlignment(this.m_labelDirection, ErrorIconAlignment.MiddleRight);
				this.m_errorProviderDirInfo.Icon = ControlsResources.Icon_Help;
				this.m_errorProviderDirInfo.BlinkStyle = ErrorBlinkStyle.NeverBlink;
				this.m_errorProviderDirInfo.SetError(this.m_labelDirection, SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_DirInfo);
				this.m_labelPitch.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Pitch;
				this.m_labelDistance.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Distance;
				this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
				this.m_labelHorizontalFov.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_HorizontalFov;
				this.m_labelVerticalFov.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_VerticalFov;
				this.m_labelVisiblAreaColor.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_VisibleAreaColor;
				this.m_labelHiddenAreaColor.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_HiddenAreaColor;
				this.m_labelAnalystQuality.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_Quality;
				// Direction is edited in the closed range 0 to 360. The Direction handler maps it
				// to the stored convention.
				this.m_textBoxDirection.MinValue = 0.0;
				this.m_textBoxDirection.MaxValue = 360.0;
				this.m_textBoxDirection.RangeType = RangeType.LeftClose | RangeType.RightClose;
				// Pitch is limited to the closed range -90 to 90 and is passed through without
				// conversion.
				this.m_textBoxPitch.MinValue = -90.0;
				this.m_textBoxPitch.MaxValue = 90.0;
				this.m_textBoxPitch.RangeType = RangeType.LeftClose | RangeType.RightClose;
				this.m_textBoxDistance.MinValue = 0.0;
				this.m_textBoxDistance.MaxValue = double.MaxValue;
				this.m_textBoxDistance.RangeType = RangeType.None;
				// Horizontal field of view uses 1 to 120 closed on both ends. The vertical one
				// below uses LeftOpen with RightClose on 0 to 90 instead of closing both ends.
				this.m_textBoxHorizontalFov.MinValue = 1.0;
				this.m_textBoxHorizontalFov.MaxValue = 120.0;
				this.m_textBoxHorizontalFov.RangeType = RangeType.LeftClose | RangeType.RightClose;
				this.m_textBoxVerticalFov.MinValue = 0.0;
				this.m_textBoxVerticalFov.MaxValue = 90.0;
				this.m_textBoxVerticalFov.RangeType = RangeType.LeftOpen | RangeType.RightClose;
			}
			catch (System.Exception ex)
			{
				// Failures are logged to the application output as a stack trace and otherwise
				// swallowed, so the panel still opens with whatever was set before the exception.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeAnalystQuality()
		{
			try
			{
				// Clearing first keeps the list at exactly three items. Each item carries its
				// AnalysisQuality in Data, which UpdateData and the quality handler cast back.
				this.m_comboBoxAnalystQuality.Items.Clear();
				this.m_comboBoxAnalystQuality.Items.Add(new ComboBoxItem
				{
					Data = AnalysisQuality.Low,
					Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_Low
				});
				this.m_comboBoxAnalystQuality.Items.Add(new ComboBoxItem
				{
					Data = AnalysisQuality.Medium,
					Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_Medium
				});
				this.m_comboBoxAnalystQuality.Items.Add(new ComboBoxItem
				{
					Data = AnalysisQuality.High,
					Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_High
				});
				// Index 1 selects Medium as the default. m_isFocus is still false here, so the
				// SelectedIndexChanged this raises does not touch any instance.
				this.m_comboBoxAnalystQuality.SelectedIndex = 1;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void UpdateData()
		{
			try
			{
				// Handlers are suppressed while values are copied in. The finally block turns them
				// back on even if reading an instance throws, leaving m_isFocus true afterwards
				// whatever it was before.
				this.m_isFocus = false;
				if (this.m_instances != null && this.m_instances.Count > 0)
				{
					ViewShed3DInstance firstInstance = this.m_instances[0];
					// Single-instance path. One instance whose Viewshed3D is null matches neither
					// this branch nor the Count > 1 branch, so the controls keep their previous
					// values.
					if (this.m_instances.Count == 1 && firstInstance.Viewshed3D != null)
					{
						this.m_textBoxX.Enabled = true;
						this.m_textBoxY.Enabled = true;
						this.m_textBoxZ.Enabled = true;
						// Globe scenes bound X to [-180, 180] and Y to [-90, 90]. Other scene
						// types widen both to the extremes of double.
						if (firstInstance.SceneControl.Scene.Type == SceneType.Globe)
						{
							this.m_textBoxX.MinValue = -180.0;
							this.m_textBoxX.MaxValue = 180.0;
							this.m_textBoxX.RangeType = (RangeType.LeftClose | RangeType.RightClose);
							this.m_textBoxY.MinValue = -90.0;
							this.m_textBoxY.MaxValue = 90.0;
							this.m_textBoxY.RangeType = (RangeType.LeftClose | RangeType.RightClose);
						}
						else
						{
							this.m_textBoxX.MinValue = double.MinValue;
							this.m_textBoxX.MaxValue = double.MaxValue;
							this.m_textBoxY.MinValue = double.MinValue;
							this.m_textBoxY.MaxValue = double.MaxValue;
						}
						this.m_textBoxX.Value = firstInstance.Viewshed3D.ViewerPosition.X;
						this.m_textBoxY.Value = firstInstance.Viewshed3D.ViewerPosition.Y;
						this.m_textBoxZ.Value = firstInstance.Viewshed3D.ViewerPosition.Z;
						// Converts the stored direction to the 0 to 360 display: stored -90 shows
						// 90, and stored 90 shows 360 - 90 = 270. A stored 0 is not below zero, so
						// it shows 360.
						this.m_textBoxDirection.Value = ((firstInstance.Viewshed3D.Direction < 0.0) ? (-firstInstance.Viewshed3D.Direction) : (360.0 - firstInstance.Viewshed3D.Direction));
						this.m_textBoxPitch.Value = firstInstance.Viewshed3D.Pitch;
						this.m_textBoxDistance.Value = firstInstance.Viewshed3D.Distance;
						this.m_textBoxHorizontalFov.Value = firstInstance.Viewshed3D.HorizontalFov;
						this.m_textBoxVerticalFov.Value = firstInstance.Viewshed3D.VerticalFov;
						this.m_buttonVisibleAreaColor.Color = firstInstance.Viewshed3D.VisibleAreaColor;
						this.m_buttonHiddenAreaColor.Color = firstInstance.Viewshed3D.HiddenAreaColor;
						// Selects the item whose Data equals the instance's quality. If none
						// matches, the current selection is left unchanged.
						foreach (ComboBoxItem comboBoxItem in this.m_comboBoxAnalystQuality.Items)
						{
							if ((AnalysisQuality)comboBoxItem.Data == firstInstance.Viewshed3D.Quality)
							{
								this.m_comboBoxAnalystQuality.SelectedItem = comboBoxItem;
								break;
							}
						}
					}
					else
					{
						// Several instances: the viewer position is per instance, so X, Y and Z
						// are disabled and blanked. Every other property is shown only if each
						// instance has the same value as the first.
						if (this.m_instances.Count > 1)
						{
							this.m_textBoxX.Enabled = false;
							this.m_textBoxY.Enabled = false;
							this.m_textBoxZ.Enabled = false;
							bool isSameDirection = true;
							bool isSamePitch = true;
							bool isSameDistance = true;
							bool isSameHorizontalFov = true;
							bool isSameVerticalFov = true;
							bool isSameVisibleAreaColor = true;
							bool isSameHiddenAreaColor = true;
							bool isSameQuality = true;
							// Starts at 1 because the first instance is the reference. Equals with
							// an object argument is true only when that object has the same type
							// and value, so each result depends on what GetProperty returns for
							// the named property.
							for (int i = 1; i < this.m_instances.Count; i++)
							{
								if (!firstInstance.Viewshed3D.Direction.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "Direction")) && isSameDirection)
								{
									isSameDirection = false;
								}
								if (!firstInstance.Viewshed3D.Pitch.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "Pitch")) && isSamePitch)
								{
									isSamePitch = false;
								}
								if (!firstInstance.Viewshed3D.Distance.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "Distance")) && isSameDistance)
								{
									isSameDistance = false;
								}
								if (!firstInstance.Viewshed3D.HorizontalFov.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "HorizontalFov")) && isSameHorizontalFov)
								{
									isSameHorizontalFov = false;
								}
								if (!firstInstance.Viewshed3D.VerticalFov.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "VerticalFov")) && isSameVerticalFov)
								{
									isSameVerticalFov = false;
								}
								if (!firstInstance.Viewshed3D.VisibleAreaColor.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "VisibleAreaColor")) && isSameVisibleAreaColor)
								{
									isSameVisibleAreaColor = false;
								}
								if (!firstInstance.Viewshed3D.HiddenAreaColor.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "HiddenAreaColor")) && isSameHiddenAreaColor)
								{
									isSameHiddenAreaColor = false;
								}
								if (!firstInstance.Viewshed3D.Quality.Equals(this.GetProperty(this.m_instances[i].Viewshed3D, "Quality")) && isSameQuality)
								{
									isSameQuality = false;
								}
							}
							// Blank text marks a value that differs between instances. Colors use
							// Transparent and the quality list uses index -1 for the same purpose.
							this.m_textBoxX.Text = string.Empty;
							this.m_textBoxY.Text = string.Empty;
							this.m_textBoxZ.Text = string.Empty;
							if (isSameDirection)
							{
								this.m_textBoxDirection.Value = ((firstInstance.Viewshed3D.Direction < 0.0) ? (-firstInstance.Viewshed3D.Direction) : (360.0 - firstInstance.Viewshed3D.Direction));
							}
							else
							{
								this.m_textBoxDirection.Text = string.Empty;
							}
							if (isSamePitch)
							{
								this.m_textBoxPitch.Value = firstInstance.Viewshed3D.Pitch;
							}
							else
							{
								this.m_textBoxPitch.Text = string.Empty;
							}
							if (isSameDistance)
							{
								this.m_textBoxDistance.Value = firstInstance.Viewshed3D.Distance;
							}
							else
							{
								this.m_textBoxDistance.Text = string.Empty;
							}
							if (isSameHorizontalFov)
							{
								this.m_textBoxHorizontalFov.Value = firstInstance.Viewshed3D.HorizontalFov;
							}
							else
							{
								this.m_textBoxHorizontalFov.Text = string.Empty;
							}
							if (isSameVerticalFov)
							{
								this.m_textBoxVerticalFov.Value = firstInstance.Viewshed3D.VerticalFov;
							}
							else
							{
								this.m_textBoxVerticalFov.Text = string.Empty;
							}
							if (isSameVisibleAreaColor)
							{
								this.m_buttonVisibleAreaColor.Color = firstInstance.Viewshed3D.VisibleAreaColor;
							}
							else
							{
								this.m_buttonVisibleAreaColor.Color = System.Drawing.Color.Transparent;
							}
							if (isSameHiddenAreaColor)
							{
								this.m_buttonHiddenAreaColor.Color = firstInstance.Viewshed3D.HiddenAreaColor;
							}
							else
							{
								this.m_buttonHiddenAreaColor.Color = System.Drawing.Color.Transparent;
							}
							if (isSameQuality)
							{
								foreach (ComboBoxItem comboBoxItem in this.m_comboBoxAnalystQuality.Items)
								{
									if ((AnalysisQuality)comboBoxItem.Data == firstInstance.Viewshed3D.Quality)
									{
										this.m_comboBoxAnalystQuality.SelectedItem = comboBoxItem;
										break;
									}
								}
							}
							else
							{
								// Setting -1 clears the selection. The change event this raises is
								// ignored because m_isFocus is false, so the null SelectedItem is
								// never cast.
								this.m_comboBoxAnalystQuality.SelectedIndex = -1;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.m_isFocus = true;
			}
		}

		/// <summary>
		/// Refreshes only position, direction, pitch and distance from the first instance. It
		/// restores the earlier m_isFocus rather than forcing it true, so a call made while
		/// handlers are suppressed does not re-enable them. A null or empty list throws on the
		/// index, and that exception is logged.
		/// </summary>
		public void UpdateViewerInfo()
		{
			bool isFocus = this.m_isFocus;
			try
			{
				this.m_isFocus = false;
				ViewShed3DInstance firstInstance = this.m_instances[0];
				this.m_textBoxX.Value = firstInstance.Viewshed3D.ViewerPosition.X;
				this.m_textBoxY.Value = firstInstance.Viewshed3D.ViewerPosition.Y;
				this.m_textBoxZ.Value = firstInstance.Viewshed3D.ViewerPosition.Z;
				this.m_textBoxDirection.Value = ((firstInstance.Viewshed3D.Direction < 0.0) ? (-firstInstance.Viewshed3D.Direction) : (360.0 - firstInstance.Viewshed3D.Direction));
				this.m_textBoxPitch.Value = firstInstance.Viewshed3D.Pitch;
				this.m_textBoxDistance.Value = firstInstance.Viewshed3D.Distance;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.m_isFocus = isFocus;
			}
		}

		/// <summary>
		/// Applies the selected quality to every instance and calls Build once per instance.
		/// </summary>
		private void m_comboBoxAnalystQuality_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.Quality = (AnalysisQuality)((ComboBoxItem)this.m_comboBoxAnalystQuality.SelectedItem).Data;
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Pushes the same visible-area color to all instances and rebuilds each; the hidden-area
		/// handler below follows the same pattern.
		/// </summary>
		private void m_buttonVisibleAreaColor_ColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.VisibleAreaColor = this.m_buttonVisibleAreaColor.Color;
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_buttonHiddenAreaColor_ColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.HiddenAreaColor = this.m_buttonHiddenAreaColor.Color;
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Writes only when the box reports no error, so input the box flags as invalid never
		/// reaches the analyses; the other numeric handlers use the same guard.
		/// </summary>
		private void m_textBoxHorizontalFov_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus && this.m_textBoxHorizontalFov.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.HorizontalFov = this.m_textBoxHorizontalFov.Value;
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxVerticalFov_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus && this.m_textBoxVerticalFov.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.VerticalFov = this.m_textBoxVerticalFov.Value;
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxDistance_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus && this.m_textBoxDistance.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.Distance = this.m_textBoxDistance.Value;
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Only X comes from the box. Y and Z come from the first instance's current position, and
		/// that combined point is written to every instance.
		/// </summary>
		private void m_textBoxX_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus && this.m_textBoxX.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					Point3D viewerPosition = this.m_instances[0].Viewshed3D.ViewerPosition;
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.ViewerPosition = new Point3D(this.m_textBoxX.Value, viewerPosition.Y, viewerPosition.Z);
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxY_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus && this.m_textBoxY.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					Point3D viewerPosition = this.m_instances[0].Viewshed3D.ViewerPosition;
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.ViewerPosition = new Point3D(viewerPosition.X, this.m_textBoxY.Value, viewerPosition.Z);
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Unlike the X and Y handlers, this reads all three boxes and does not check
		/// CurrentErrorType before writing the point.
		/// </summary>
		private void m_textBoxZ_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus)
				{
					double x = this.m_textBoxX.Value;
					double y = this.m_textBoxY.Value;
					double z = this.m_textBoxZ.Value;
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.ViewerPosition = new Point3D(x, y, z);
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Inverse of the display conversion in UpdateData. Values above 180 become 360 - value and
		/// the rest are negated: 90 is stored as -90 and 270 as 90, and each reads back as entered.
		/// 0 is stored as -0, which reads back as 360.
		/// </summary>
		private void m_textBoxDirection_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus && this.m_textBoxDirection.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.Direction = ((this.m_textBoxDirection.Value > 180.0) ? (360.0 - this.m_textBoxDirection.Value) : (-this.m_textBoxDirection.Value));
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Pitch is written unchanged, unlike direction, and each instance is rebuilt after the
		/// write.
		/// </summary>
		private void m_textBoxPitch_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_isFocus && this.m_textBoxPitch.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						this.m_instances[i].Viewshed3D.Pitch = this.m_textBoxPitch.Value;
						this.m_instances[i].Viewshed3D.Build();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
