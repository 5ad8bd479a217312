/*
 * A user control that edits the fill settings of a GeoStyle. Assigning GeoStyle copies its values
 * into the controls through UpdateControlValue. Each control's change handler writes one setting
 * back into that same GeoStyle object and raises GeoStyleChanged with it. The gradient check box
 * and mode combo box together decide FillGradientMode. The line button opens a modal symbol dialog
 * on the style and adopts any style the dialog reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using Application = SuperMap.Desktop.Application;
using ControlsResources = SuperMap.Desktop.UI.Properties.ControlsResources;

namespace SuperMap.Desktop.UI
{
	internal class _ControlFillSetting : UIUserControl
	{
		private System.ComponentModel.IContainer components = null;
		private ColorButton m_buttonBackColor;
		private UILabel m_labelOpaqueRate;
		private UILabel m_labelForeColor;
		private UIButton m_buttonLineSet;
		private UILabel m_labelBackColor;
		private UILabel m_labelLineSet;
		private UICheckBox m_checkBoxBackOpaque;
		private ColorButton m_buttonForeColor;
		private UICheckBox m_checkBoxFillGradient;
		private UILabel label1;
		private UILabel m_labelYOffset;
		private UILabel m_labelXOffset;
		private UILabel m_labelOffsetAngle;
		private UIComboBox m_comboBoxGradientMode;
		private UILabel m_labelGradientMode;
		private UIGroupBox m_gradientgroupBox;
		private UILabel label3;
		private UILabel label2;
		private _IntegerUpDownControl m_YOffsetControl;
		private _IntegerUpDownControl m_XOffsetControl;
		private _IntegerUpDownControl m_OffsetAngleControl;
		private _IntegerUpDownControl m_OpaqueRateControl;

		private SymbolLineLibrary m_symbolLineLib;

		public _ControlFillSetting()
		{
			m_symbolLineLib = null;
			InitializeComponent();
			ProcessUIString();

            // SelectedIndex is cast straight to FillGradientMode and set from it, so this list
            // must follow the enum's numeric order.
            this.m_comboBoxGradientMode.Items.AddRange(new object[] { 
				SuperMap.Desktop.Properties.CoreResources.String_FillGradientMode_None,
				SuperMap.Desktop.Properties.CoreResources.String_FillGradientMode_Linear,
				SuperMap.Desktop.Properties.CoreResources.String_FillGradientMode_Radial,
				SuperMap.Desktop.Properties.CoreResources.String_FillGradientMode_Conical,
				SuperMap.Desktop.Properties.CoreResources.String_FillGradientMode_Square
			});

			m_OpaqueRateControl.ValueChanged += new EventHandler(m_OpaqueRateControl_ValueChanged);
			m_OffsetAngleControl.ValueChanged += new EventHandler(m_OffsetAngleControl_ValueChanged);

		}

		/// <summary>
		/// Replaces the designer placeholder texts with resource strings; if one lookup throws, the
		/// rest keep their placeholders.
		/// </summary>
		private void ProcessUIString()
		{
			try
			{
				m_labelForeColor.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_ForeColor;
				m_labelBackColor.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_BackColor;
				m_checkBoxBackOpaque.Text = ControlsResources.String_Label_BackOpaque;
				m_labelOpaqueRate.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_OpaqueRate;
				m_labelLineSet.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_LineTypeSelect;
				m_checkBoxFillGradient.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_FillGradient;
				m_labelGradientMode.Text = ControlsResources.String_Label_Type;
				m_labelOffsetAngle.Text = ControlsResources.String_Label_OffsetAngle;
				m_labelXOffset.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_XOffsetRate;
				m_labelYOffset.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_YOffsetRate;
				m_buttonLineSet.Text = ControlsResources.String_Button_Setting;
			}
			catch
			{
				//do nothing
			}
		}


		/// <summary>
		/// Needs m_geoStyle set; otherwise the first line throws and nothing is updated. Setting
		/// Checked and SelectedIndex fires their change handlers, which write the same values back
		/// and may raise GeoStyleChanged.
		/// </summary>
		public void UpdateControlValue()
		{
			try
			{
				m_buttonForeColor.Color = m_geoStyle.FillForeColor;
				m_buttonBackColor.Color = m_geoStyle.FillBackColor;
				// The check box is inverted: checked means a transparent background, so
				// FillBackOpaque true leaves it unchecked with the back color button enabled.
				m_checkBoxBackOpaque.Checked = !m_geoStyle.FillBackOpaque;
				if (this.m_geoStyle3D != null)
				{
					// With a 3D style present, the transparency box is locked and back color stays
					// editable.
					this.m_checkBoxBackOpaque.Enabled = false;
					this.m_buttonBackColor.Enabled = true;
				}
				else
				{
					this.m_buttonBackColor.Enabled = this.m_geoStyle.FillBackOpaque;
				}
				// The control shows transparency, not opacity: FillOpaqueRate 80 displays 20, and
				// the handler below reverses it.
				m_OpaqueRateControl.Value = Convert.ToInt32(100 - m_geoStyle.FillOpaqueRate);
				if (m_geoStyle.FillGradientMode == FillGradientMode.None)
				{
					m_gradientgroupBox.Enabled = m_checkBoxFillGradient.Checked = false;
					// The index is set while the box is unchecked, and the combo handler writes
					// this mode into the style.
					m_comboBoxGradientMode.SelectedIndex = Convert.ToInt32(m_geoStyle.FillGradientMode);
				}
				else
				{
					// The mode is selected first: checking the box writes the selected mode into the style.
					m_comboBoxGradientMode.SelectedIndex = Convert.ToInt32(m_geoStyle.FillGradientMode);
					m_gradientgroupBox.Enabled = m_checkBoxFillGradient.Checked = true;
				}
				// Convert.ToInt32 rounds the angle, so 45.6 shows as 46 on a control limited to 0
				// to 360.
				m_OffsetAngleControl.Value = Convert.ToInt32(m_geoStyle.FillGradientAngle);
				m_XOffsetControl.Value = m_geoStyle.FillGradientOffsetRatioX;
				m_YOffsetControl.Value = m_geoStyle.FillGradientOffsetRatioY;
			}
			catch
			{
				//do nothing
			}
		}

		#region ISymbolTemplete Members

		private GeoStyle m_geoStyle;
		private GeoStyle3D m_geoStyle3D;

		public SuperMap.Data.GeoStyle GeoStyle
		{
			get
			{
				return m_geoStyle;
			}
			// Null is ignored; a non-null style is kept by reference, so every later edit changes
			// the caller's object.
			set
			{
				if (value != null)
				{
					m_geoStyle = value;
					UpdateControlValue();
				}
			}
		}

		public SuperMap.Data.GeoStyle3D GeoStyle3D
		{
			get
			{
				// Each read first copies the current 2D fill settings into the stored 3D style.
				CommonToolkit.GeoStyleToGeoStyle3D(this.m_geoStyle, this.m_geoStyle3D, _SymbolType.Fill);
				return this.m_geoStyle3D;
			}
			// This does not refresh the controls; set it before GeoStyle so UpdateControlValue
			// sees the 3D case.
			set
			{
				if (value != null)
				{
					this.m_geoStyle3D = value;
				}
			}
		}

		private SuperMap.Data.Resources m_resources;

		public SuperMap.Data.Resources Resources
		{
			get
			{
				return m_resources;
			}
			set
			{
				if (value != null)
				{
					this.m_resources = value;
				}
			}
		}

		private GeoStyleChangedEventHandler _GeoStyleChanged;

		/// <summary>
		/// The private delegate lets each handler test for subscribers and invoke it directly.
		/// </summary>
		public event GeoStyleChangedEventHandler GeoStyleChanged
		{
			add
			{
			    _GeoStyleChanged += value;
			}
			remove
			{
			    _GeoStyleChanged -= value;
			}
		}

		private void m_buttonForeColor_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				// Every handler below follows this pattern; if no style is set the write throws,
				// the catch swallows it, and no event is raised.
				m_geoStyle.FillForeColor = m_buttonForeColor.Color;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_buttonBackColor_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				m_geoStyle.FillBackColor = m_buttonBackColor.Color;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_checkBoxBackOpaque_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Checked means transparent background, so picking a back color is disabled.
				this.m_buttonBackColor.Enabled = !m_checkBoxBackOpaque.Checked;
				m_geoStyle.FillBackOpaque = !m_checkBoxBackOpaque.Checked;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_OpaqueRateControl_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// A control value of 20 stores FillOpaqueRate 80.
				m_geoStyle.FillOpaqueRate = 100 - m_OpaqueRateControl.Value;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_checkBoxFillGradient_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				m_gradientgroupBox.Enabled = m_checkBoxFillGradient.Checked;
				if (!m_checkBoxFillGradient.Checked)
				{
					// The combo selection is kept, so checking again restores the previous mode.
					m_geoStyle.FillGradientMode = FillGradientMode.None;
				}
				else
				{
					m_geoStyle.FillGradientMode = (FillGradientMode)m_comboBoxGradientMode.SelectedIndex;
				}

				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_comboBoxGradientMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Also runs when UpdateControlValue sets the index programmatically.
				m_geoStyle.FillGradientMode = (FillGradientMode)m_comboBoxGradientMode.SelectedIndex;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_OffsetAngleControl_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Wired in the constructor rather than in InitializeComponent, as is the opacity
				// handler.
				m_geoStyle.FillGradientAngle = Convert.ToDouble(m_OffsetAngleControl.Value);
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_XOffsetControl_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				m_geoStyle.FillGradientOffsetRatioX = m_XOffsetControl.Value;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}
		private void m_YOffsetControl_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				m_geoStyle.FillGradientOffsetRatioY = m_YOffsetControl.Value;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}

		#endregion

		#region SymbolLineSetControl
		public SymbolLineLibrary SymbolLineLibrary
		{
			get
			{
				return m_symbolLineLib;
			}
			set
			{
				m_symbolLineLib = value;
				OnSymbolLineLibraryChanged();
			}
		}
		private void OnSymbolLineLibraryChanged()
		{
		}
		#endregion

		private void m_buttonLineSet_Click(object sender, EventArgs e)
		{
			SymbolDialog symbolDialog = null;
			try
			{
				// The 3D style is first copied into the 2D style so the dialog opens on current
				// values.
				CommonToolkit.GeoStyle3DToGeoStyle(this.m_geoStyle3D, this.m_geoStyle, _SymbolType.Line);
				symbolDialog = FormWrap.InitSymbolDialog(this.Resources, CommonToolkit.ToSymbolType(_SymbolType.Line), this.m_geoStyle, true);
				// The handler is attached only while the modal dialog is open and removed in
				// finally, even after a failure.
				symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(LineStyle_GeoStyleChanged);
				this.Cursor = Cursors.WaitCursor;
				symbolDialog.ShowDialog();
			}
			catch (System.Exception se)
			{
				// Failures go to the application output as a stack trace instead of reaching the
				// caller.
				Application.ActiveApplication.Output.Output(se.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					// A fresh delegate for the same method and target compares equal, so this
					// removes the one added above.
					symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(LineStyle_GeoStyleChanged);
				}
				this.Cursor = Cursors.Default;
			}
		}

		private void LineStyle_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				// The dialog's style object replaces the stored one instead of being copied, and
				// the controls are not refreshed.
				m_geoStyle = e.GeoStyle;
				if (_GeoStyleChanged != null)
				{
					_GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
				}
			}
			catch
			{
				//do nothing
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the X and Y offset and opacity controls range 0 to 100, and the angle
		/// control 0 to 360.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_buttonBackColor = new ColorButton();
			this.m_labelOpaqueRate = new UILabel();
			this.m_labelForeColor = new UILabel();
			this.m_buttonLineSet = new UIButton();
			this.m_labelBackColor = new UILabel();
			this.m_labelLineSet = new UILabel();
			this.m_checkBoxBackOpaque = new UICheckBox();
			this.m_buttonForeColor = new ColorButton();
			this.m_checkBoxFillGradient = new UICheckBox();
			this.label1 = new UILabel();
			this.m_labelYOffset = new UILabel();
			this.m_labelXOffset = new UILabel();
			this.m_labelOffsetAngle = new UILabel();
			this.m_comboBoxGradientMode = new UIComboBox();
			this.m_labelGradientMode = new UILabel();
			this.m_gradientgroupBox = new UIGroupBox();
			this.label3 = new UILabel();
			this.label2 = new UILabel();
			this.m_YOffsetControl = new _IntegerUpDownControl();
			this.m_XOffsetControl = new _IntegerUpDownControl();
			this.m_OffsetAngleControl = new _IntegerUpDownControl();
			this.m_OpaqueRateControl = new _IntegerUpDownControl();
			this.m_gradientgroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_buttonBackColor
			// 
			this.m_buttonBackColor.Color = System.Drawing.Color.Transparent;
			this.m_buttonBackColor.Location = new System.Drawing.Point(73, 47);
			this.m_buttonBackColor.Name = "m_buttonBackColor";
			this.m_buttonBackColor.Size = new System.Drawing.Size(55, 20);
			this.m_buttonBackColor.TabIndex = 4;
			this.m_buttonBackColor.UseVisualStyleBackColor = true;
			this.m_buttonBackColor.ColorChanged += new System.EventHandler(this.m_buttonBackColor_ColorChanged);
			// 
			// m_labelOpaqueRate
			// 
			this.m_labelOpaqueRate.AutoSize = true;
			this.m_labelOpaqueRate.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOpaqueRate.Location = new System.Drawing.Point(137, 51);
			this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
			this.m_labelOpaqueRate.Size = new System.Drawing.Size(71, 12);
			this.m_labelOpaqueRate.TabIndex = 5;
			this.m_labelOpaqueRate.Text = "OpaqueRate:";
			// 
			// m_labelForeColor
			// 
			this.m_labelForeColor.AutoSize = true;
			this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelForeColor.Location = new System.Drawing.Point(2, 22);
			this.m_labelForeColor.Name = "m_labelForeColor";
			this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
			this.m_labelForeColor.TabIndex = 0;
			this.m_labelForeColor.Text = "ForeColor:";
			// 
			// m_buttonLineSet
			// 
			this.m_buttonLineSet.Location = new System.Drawing.Point(73, 77);
			this.m_buttonLineSet.Name = "m_buttonLineSet";
			this.m_buttonLineSet.Size = new System.Drawing.Size(55, 20);
			this.m_buttonLineSet.TabIndex = 9;
			this.m_buttonLineSet.UseVisualStyleBackColor = true;
			this.m_buttonLineSet.Click += new System.EventHandler(this.m_buttonLineSet_Click);
			// 
			// m_labelBackColor
			// 
			this.m_labelBackColor.AutoSize = true;
			this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBackColor.Location = new System.Drawing.Point(2, 51);
			this.m_labelBackColor.Name = "m_labelBackColor";
			this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
			this.m_labelBackColor.TabIndex = 3;
			this.m_labelBackColor.Text = "BackColor:";
			// 
			// m_labelLineSet
			// 
			this.m_labelLineSet.AutoSize = true;
			this.m_labelLineSet.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLineSet.Location = new System.Drawing.Point(2, 81);
			this.m_labelLineSet.Name = "m_labelLineSet";
			this.m_labelLineSet.Size = new System.Drawing.Size(53, 12);
			this.m_labelLineSet.TabIndex = 8;
			this.m_labelLineSet.Text = "LineSet:";
			// 
			// m_checkBoxBackOpaque
			// 
			this.m_checkBoxBackOpaque.AutoSize = true;
			this.m_checkBoxBackOpaque.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxBackOpaque.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_checkBoxBackOpaque.Location = new System.Drawing.Point(136, 21);
			this.m_checkBoxBackOpaque.Name = "m_checkBoxBackOpaque";
			this.m_checkBoxBackOpaque.Size = new System.Drawing.Size(84, 16);
			this.m_checkBoxBackOpaque.TabIndex = 2;
			this.m_checkBoxBackOpaque.Text = "BackOpaque";
			this.m_checkBoxBackOpaque.UseVisualStyleBackColor = false;
			this.m_checkBoxBackOpaque.CheckedChanged += new System.EventHandler(this.m_checkBoxBackOpaque_CheckedChanged);
			// 
			// m_buttonForeColor
			// 
			this.m_buttonForeColor.Color = System.Drawing.Color.Transparent;
			this.m_buttonForeColor.Location = new System.Drawing.Point(73, 18);
			this.m_buttonForeColor.Name = "m_buttonForeColor";
			this.m_buttonForeColor.Size = new System.Drawing.Size(55, 20);
			this.m_buttonForeColor.TabIndex = 1;
			this.m_buttonForeColor.UseVisualStyleBackColor = true;
			this.m_buttonForeColor.ColorChanged += new System.EventHandler(this.m_buttonForeColor_ColorChanged);
			// 
			// m_checkBoxFillGradient
			// 
			this.m_checkBoxFillGradient.AutoSize = true;
			this.m_checkBoxFillGradient.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxFillGradient.Location = new System.Drawing.Point(285, 20);
			this.m_checkBoxFillGradient.Name = "m_checkBoxFillGradient";
			this.m_checkBoxFillGradient.Size = new System.Drawing.Size(96, 16);
			this.m_checkBoxFillGradient.TabIndex = 0;
			this.m_checkBoxFillGradient.Text = "FillGradient";
			this.m_checkBoxFillGradient.UseVisualStyleBackColor = false;
			this.m_checkBoxFillGradient.CheckedChanged += new System.EventHandler(this.m_checkBoxFillGradient_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(261, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(11, 12);
			this.label1.TabIndex = 7;
			this.label1.Text = "%";
			// 
			// m_labelYOffset
			// 
			this.m_labelYOffset.AutoSize = true;
			this.m_labelYOffset.Location = new System.Drawing.Point(135, 58);
			this.m_labelYOffset.Name = "m_labelYOffset";
			this.m_labelYOffset.Size = new System.Drawing.Size(53, 12);
			this.m_labelYOffset.TabIndex = 8;
			this.m_labelYOffset.Text = "YOffset:";
			// 
			// m_labelXOffset
			// 
			this.m_labelXOffset.AutoSize = true;
			this.m_labelXOffset.Location = new System.Drawing.Point(135, 27);
			this.m_labelXOffset.Name = "m_labelXOffset";
			this.m_labelXOffset.Size = new System.Drawing.Size(53, 12);
			this.m_labelXOffset.TabIndex = 3;
			this.m_labelXOffset.Text = "XOffset:";
			// 
			// m_labelOffsetAngle
			// 
			this.m_labelOffsetAngle.AutoSize = true;
			this.m_labelOffsetAngle.Location = new System.Drawing.Point(6, 58);
			this.m_labelOffsetAngle.Name = "m_labelOffsetAngle";
			this.m_labelOffsetAngle.Size = new System.Drawing.Size(77, 12);
			this.m_labelOffsetAngle.TabIndex = 6;
			this.m_labelOffsetAngle.Text = "OffsetAngle:";
			// 
			// m_comboBoxGradientMode
			// 
			this.m_comboBoxGradientMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxGradientMode.FormattingEnabled = true;
			this.m_comboBoxGradientMode.Location = new System.Drawing.Point(64, 24);
			this.m_comboBoxGradientMode.Name = "m_comboBoxGradientMode";
			this.m_comboBoxGradientMode.Size = new System.Drawing.Size(62, 20);
			this.m_comboBoxGradientMode.TabIndex = 2;
			this.m_comboBoxGradientMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGradientMode_SelectedIndexChanged);
			// 
			// m_labelGradientMode
			// 
			this.m_labelGradientMode.AutoSize = true;
			this.m_labelGradientMode.Location = new System.Drawing.Point(4, 27);
			this.m_labelGradientMode.Name = "m_labelGradientMode";
			this.m_labelGradientMode.Size = new System.Drawing.Size(83, 12);
			this.m_labelGradientMode.TabIndex = 1;
			this.m_labelGradientMode.Text = "GradientMode:";
			// 
			// m_gradientgroupBox
			// 
			this.m_gradientgroupBox.Controls.Add(this.label3);
			this.m_gradientgroupBox.Controls.Add(this.label2);
			this.m_gradientgroupBox.Controls.Add(this.m_YOffsetControl);
			this.m_gradientgroupBox.Controls.Add(this.m_labelYOffset);
			this.m_gradientgroupBox.Controls.Add(this.m_XOffsetControl);
			this.m_gradientgroupBox.Controls.Add(this.m_labelXOffset);
			this.m_gradientgroupBox.Controls.Add(this.m_labelOffsetAngle);
			this.m_gradientgroupBox.Controls.Add(this.m_OffsetAngleControl);
			this.m_gradientgroupBox.Controls.Add(this.m_comboBoxGradientMode);
			this.m_gradientgroupBox.Controls.Add(this.m_labelGradientMode);
			this.m_gradientgroupBox.Location = new System.Drawing.Point(278, 20);
			this.m_gradientgroupBox.Name = "m_gradientgroupBox";
			this.m_gradientgroupBox.Size = new System.Drawing.Size(314, 83);
			this.m_gradientgroupBox.TabIndex = 10;
			this.m_gradientgroupBox.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(293, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(11, 12);
			this.label3.TabIndex = 10;
			this.label3.Text = "%";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(293, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(11, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "%";
			// 
			// m_YOffsetControl
			// 
			this.m_YOffsetControl.Location = new System.Drawing.Point(227, 55);
			this.m_YOffsetControl.Margin = new System.Windows.Forms.Padding(0);
			this.m_YOffsetControl.Maximum = 100;
			this.m_YOffsetControl.Minimum = 0;
			this.m_YOffsetControl.Name = "m_YOffsetControl";
			this.m_YOffsetControl.Size = new System.Drawing.Size(62, 18);
			this.m_YOffsetControl.TabIndex = 9;
			this.m_YOffsetControl.UseFormStyle = false;
			this.m_YOffsetControl.Value = 0;
			this.m_YOffsetControl.ValueChanged += new System.EventHandler(this.m_YOffsetControl_ValueChanged);
			// 
			// m_XOffsetControl
			// 
			this.m_XOffsetControl.Location = new System.Drawing.Point(227, 24);
			this.m_XOffsetControl.Margin = new System.Windows.Forms.Padding(0);
			this.m_XOffsetControl.Maximum = 100;
			this.m_XOffsetControl.Minimum = 0;
			this.m_XOffsetControl.Name = "m_XOffsetControl";
			this.m_XOffsetControl.Size = new System.Drawing.Size(62, 18);
			this.m_XOffsetControl.TabIndex = 4;
			this.m_XOffsetControl.UseFormStyle = false;
			this.m_XOffsetControl.Value = 0;
			this.m_XOffsetControl.ValueChanged += new System.EventHandler(this.m_XOffsetControl_ValueChanged);
			// 
			// m_OffsetAngleControl
			// 
			this.m_OffsetAngleControl.Location = new System.Drawing.Point(64, 55);
			this.m_OffsetAngleControl.Margin = new System.Windows.Forms.Padding(0);
			this.m_OffsetAngleControl.Maximum = 360;
			this.m_OffsetAngleControl.Minimum = 0;
			this.m_OffsetAngleControl.Name = "m_OffsetAngleControl";
			this.m_OffsetAngleControl.Size = new System.Drawing.Size(62, 18);
			this.m_OffsetAngleControl.TabIndex = 7;
			this.m_OffsetAngleControl.UseFormStyle = false;
			this.m_OffsetAngleControl.Value = 0;
			// 
			// m_OpaqueRateControl
			// 
			this.m_OpaqueRateControl.Location = new System.Drawing.Point(211, 47);
			this.m_OpaqueRateControl.Margin = new System.Windows.Forms.Padding(0);
			this.m_OpaqueRateControl.Maximum = 100;
			this.m_OpaqueRateControl.Minimum = 0;
			this.m_OpaqueRateControl.Name = "m_OpaqueRateControl";
			this.m_OpaqueRateControl.Size = new System.Drawing.Size(47, 18);
			this.m_OpaqueRateControl.TabIndex = 6;
			this.m_OpaqueRateControl.UseFormStyle = false;
			this.m_OpaqueRateControl.Value = 0;
			// 
			// _ControlFillSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_OpaqueRateControl);
			this.Controls.Add(this.m_buttonBackColor);
			this.Controls.Add(this.m_labelOpaqueRate);
			this.Controls.Add(this.m_labelForeColor);
			this.Controls.Add(this.m_buttonLineSet);
			this.Controls.Add(this.m_labelBackColor);
			this.Controls.Add(this.m_labelLineSet);
			this.Controls.Add(this.m_checkBoxBackOpaque);
			this.Controls.Add(this.m_buttonForeColor);
			this.Controls.Add(this.m_checkBoxFillGradient);
			this.Controls.Add(this.m_gradientgroupBox);
			this.Name = "_ControlFillSetting";
			this.Size = new System.Drawing.Size(599, 119);
			this.m_gradientgroupBox.ResumeLayout(false);
			this.m_gradientgroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
