/*
 * A Windows Forms control that shows and edits the display settings of one map layer. Assigning
 * Layer reads the layer's AdditionalSetting into the controls. An image setting enables the image
 * group and the "other" group, which hold opacity, brightness, contrast and background
 * transparency. Any other setting is handled as a grid setting, and only its special value color
 * is shown. Each numeric box is kept in step with a track bar, and any edit enables Apply, which
 * writes the values back into the same setting object; errors in either direction go to the
 * application output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using TrackBar = System.Windows.Forms.TrackBar;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 影像对话框
	/// </summary>
	internal class RasterLayerPropertyTabPageControl : UIUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private SuperMap.Desktop.UI.UIGroupBox ImageParamGroupBox;
		private SuperMap.Desktop.UI.UIGroupBox GridParaGroupBox;
		private NumericUpDown numericUpDown4;
		private ColorButton BackColorButton;
		private UITextBox textBox3;
		private UILabel ColorPanelLab;
		private UILabel ColorLimitLab;
		private UILabel BackColorLab;
		private UILabel EmptyValuelab;
		private UIGroupBox OtherGroupBox;
		private UILabel ContrastRateLab;
		private UILabel LightRateLab;
		private UILabel TransparentRateLab;
		private NumericUpDown ContrastNumericUpDown;
		private NumericUpDown LightNumericUpDown;
		private NumericUpDown TransparentRateNumeric;
		private UICheckBox BackTransparencyCheckBox;
		private ColorButton EmptyValueColorButton;
		private UIButton ApplyButton;
		private UITextBox EmptyValueTextBox;
		private TrackBar TransparentRateTrackBar;
		private TrackBar ContrastRateTrackBar;
		private TrackBar LightRateTrackBar;

		/// <summary>
		/// The layer being edited; SetInfo and ApplyButton_Click both read its AdditionalSetting
		/// each time they run.
		/// </summary>
		private Layer m_layer;

		public RasterLayerPropertyTabPageControl()
		{
			InitializeComponent();

			this.BackColorLab.Text = MapViewResources.String_BackColor;
			this.ColorLimitLab.Text = MapViewResources.String_ColorLimit;
			this.ColorPanelLab.Text = MapViewResources.String_ColoorPanel;
			this.EmptyValuelab.Text = MapViewResources.String_GridEmptyValue;

			this.TransparentRateLab.Text = MapViewResources.String_transparentRate;
			this.LightRateLab.Text = MapViewResources.String_Light;
			this.ContrastRateLab.Text = MapViewResources.String_Contrast;
			this.BackTransparencyCheckBox.Text = MapViewResources.String_BackTransparency;

			this.ApplyButton.Text = Resources.String_Button_Apply;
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
				// Assigning null stores null but leaves the controls showing the previous layer's
				// values.
				if (this.m_layer != null)
				{
					SetInfo();
				}
			}
		}

		private void SetInfo()
		{
			try
			{
				if (this.m_layer.AdditionalSetting is LayerSettingImage)
				{
					this.ImageParamGroupBox.Enabled = true;
					this.GridParaGroupBox.Enabled = false;
					this.OtherGroupBox.Enabled = true;
					LayerSettingImage layerSettingImage = this.m_layer.AdditionalSetting as LayerSettingImage;
					// Transparency is shown as the complement of OpaqueRate: OpaqueRate 70 shows
					// 30. Setting Value raises ValueChanged, which moves the track bar and enables
					// Apply.
					this.TransparentRateNumeric.Value = 100 - layerSettingImage.OpaqueRate;
					this.LightNumericUpDown.Value = layerSettingImage.Brightness;
					this.ContrastNumericUpDown.Value = layerSettingImage.Contrast;
					this.BackTransparencyCheckBox.Checked = layerSettingImage.IsTransparent;
				}
				else
				{
					this.ImageParamGroupBox.Enabled = false;
					this.GridParaGroupBox.Enabled = true;
					this.OtherGroupBox.Enabled = false;
					// Any non-image setting is cast to the grid type; if the cast yields null, the
					// next line throws and the catch below logs it.
					LayerSettingGrid layerSettingGrid = this.m_layer.AdditionalSetting as LayerSettingGrid;
					this.EmptyValueColorButton.Color = layerSettingGrid.SpecialValueColor;
				}
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
			finally
			{
				// This runs in finally so that Apply starts disabled even after an exception,
				// undoing the enabling done by the ValueChanged handlers fired above.
				this.ApplyButton.Enabled = false;
			}
		}

		/// <summary>
		/// Scroll is raised only by user moves. Setting the numeric value sends it back to the
		/// track bar through TransparentRateNumeric_ValueChanged, and that programmatic set does
		/// not raise Scroll again, so there is no loop.
		/// </summary>
		private void TransparentRateTrackBar_Scroll(object sender, EventArgs e)
		{
			this.TransparentRateNumeric.Value = this.TransparentRateTrackBar.Value;
		}

		private void TransparentRateNumeric_ValueChanged(object sender, EventArgs e)
		{
			this.TransparentRateTrackBar.Value = Convert.ToInt16(this.TransparentRateNumeric.Value);
			this.ApplyButton.Enabled = true;
		}

		private void LightNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// The track bar accepts -100 to 100, and assigning a value outside its range throws.
			this.LightRateTrackBar.Value = Convert.ToInt16(this.LightNumericUpDown.Value);
			this.ApplyButton.Enabled = true;
		}

		private void LightRateTrackBar_Scroll(object sender, EventArgs e)
		{
			this.LightNumericUpDown.Value = this.LightRateTrackBar.Value;
		}

		private void ContrastNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			this.ContrastRateTrackBar.Value = Convert.ToInt16(this.ContrastNumericUpDown.Value);
			this.ApplyButton.Enabled = true;
		}

		private void ContrastRateTrackBar_Scroll(object sender, EventArgs e)
		{
			this.ContrastNumericUpDown.Value = this.ContrastRateTrackBar.Value;
		}

		/// <summary>
		/// Only enables Apply; nothing here touches the layer.
		/// </summary>
		private void BackColorButton_Click(object sender, EventArgs e)
		{
			this.ApplyButton.Enabled = true;
		}

		private void EmptyValueTextBox_TextChanged(object sender, EventArgs e)
		{
			this.ApplyButton.Enabled = true;
		}

		private void BackTransparencyCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.ApplyButton.Enabled = true;
		}

		private void EmptyValueColorButton_Click(object sender, EventArgs e)
		{
			this.ApplyButton.Enabled = true;
		}

		/// <summary>
		/// Both ColorChanged and Click enable Apply, so a click that leaves the color unchanged
		/// still enables it.
		/// </summary>
		private void EmptyValueColorButton_ColorChanged(object sender, EventArgs e)
		{
			this.ApplyButton.Enabled = true;
		}

		private void numericUpDown4_ValueChanged(object sender, EventArgs e)
		{
			this.ApplyButton.Enabled = true;
		}

		private void ApplyButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_layer.AdditionalSetting is LayerSettingImage)
				{
					LayerSettingImage layerSettingImage = this.m_layer.AdditionalSetting as LayerSettingImage;
					// This reverses the conversion in SetInfo: a track bar value of 30 gives
					// OpaqueRate 70. The track bars are read instead of the numeric boxes, which
					// relies on the two being kept in sync.
					layerSettingImage.OpaqueRate = 100 - this.TransparentRateTrackBar.Value;
					layerSettingImage.Brightness = this.LightRateTrackBar.Value;
					layerSettingImage.Contrast = this.ContrastRateTrackBar.Value;
					layerSettingImage.IsTransparent = this.BackTransparencyCheckBox.Checked;
				}
				else
				{
					LayerSettingGrid layerSettingGrid = this.m_layer.AdditionalSetting as LayerSettingGrid;
					// For a grid setting, only the special value color is written back.
					layerSettingGrid.SpecialValueColor = this.EmptyValueColorButton.Color;
				}
			}
			catch (Exception error)
			{
				// Only the stack trace is logged, not the exception message, and Apply stays
				// enabled after a failure.
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// The base call runs whether or not disposing is true; only the designer container is
			// released here.
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ImageParamGroupBox = new SuperMap.Desktop.UI.UIGroupBox();
			this.numericUpDown4 = new NumericUpDown();
			this.BackColorButton = new ColorButton();
			this.textBox3 = new UITextBox();
			this.ColorPanelLab = new UILabel();
			this.ColorLimitLab = new UILabel();
			this.BackColorLab = new UILabel();
			this.GridParaGroupBox = new SuperMap.Desktop.UI.UIGroupBox();
			this.EmptyValueColorButton = new ColorButton();
			this.EmptyValueTextBox = new UITextBox();
			this.EmptyValuelab = new UILabel();
			this.OtherGroupBox = new SuperMap.Desktop.UI.UIGroupBox();
			this.ContrastNumericUpDown = new NumericUpDown();
			this.LightNumericUpDown = new NumericUpDown();
			this.TransparentRateNumeric = new NumericUpDown();
			this.BackTransparencyCheckBox = new UICheckBox();
			this.ContrastRateTrackBar = new TrackBar();
			this.LightRateTrackBar = new TrackBar();
			this.TransparentRateTrackBar = new TrackBar();
			this.ContrastRateLab = new UILabel();
			this.LightRateLab = new UILabel();
			this.TransparentRateLab = new UILabel();
			this.ApplyButton = new UIButton();
			this.ImageParamGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
			this.GridParaGroupBox.SuspendLayout();
			this.OtherGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ContrastNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LightNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TransparentRateNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ContrastRateTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LightRateTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TransparentRateTrackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// ImageParamGroupBox
			// 
			this.ImageParamGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.ImageParamGroupBox.Controls.Add(this.numericUpDown4);
			this.ImageParamGroupBox.Controls.Add(this.BackColorButton);
			this.ImageParamGroupBox.Controls.Add(this.textBox3);
			this.ImageParamGroupBox.Controls.Add(this.ColorPanelLab);
			this.ImageParamGroupBox.Controls.Add(this.ColorLimitLab);
			this.ImageParamGroupBox.Controls.Add(this.BackColorLab);
			this.ImageParamGroupBox.Location = new System.Drawing.Point(13, 3);
			this.ImageParamGroupBox.Name = "ImageParamGroupBox";
			this.ImageParamGroupBox.Size = new System.Drawing.Size(406, 106);
			this.ImageParamGroupBox.TabIndex = 0;
			this.ImageParamGroupBox.TabStop = false;
			this.ImageParamGroupBox.Text = "ImageParamGroupBox";
			// 
			// numericUpDown4
			// 
			this.numericUpDown4.Location = new System.Drawing.Point(119, 47);
			this.numericUpDown4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(147, 21);
			this.numericUpDown4.TabIndex = 6;
			this.numericUpDown4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			// 
			// BackColorButton
			// 
			this.BackColorButton.Color = System.Drawing.Color.Transparent;
			this.BackColorButton.Location = new System.Drawing.Point(119, 18);
			this.BackColorButton.Name = "BackColorButton";
			this.BackColorButton.Size = new System.Drawing.Size(147, 23);
			this.BackColorButton.TabIndex = 1;
			this.BackColorButton.UseVisualStyleBackColor = true;
			this.BackColorButton.Click += new System.EventHandler(this.BackColorButton_Click);
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(119, 74);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(147, 21);
			this.textBox3.TabIndex = 5;
			// 
			// ColorPanelLab
			// 
			this.ColorPanelLab.AutoSize = true;
			this.ColorPanelLab.BackColor = System.Drawing.Color.Transparent;
			this.ColorPanelLab.Location = new System.Drawing.Point(22, 77);
			this.ColorPanelLab.Name = "ColorPanelLab";
			this.ColorPanelLab.Size = new System.Drawing.Size(83, 12);
			this.ColorPanelLab.TabIndex = 4;
			this.ColorPanelLab.Text = "ColorPanelLab";
			// 
			// ColorLimitLab
			// 
			this.ColorLimitLab.AutoSize = true;
			this.ColorLimitLab.BackColor = System.Drawing.Color.Transparent;
			this.ColorLimitLab.Location = new System.Drawing.Point(22, 50);
			this.ColorLimitLab.Name = "ColorLimitLab";
			this.ColorLimitLab.Size = new System.Drawing.Size(83, 12);
			this.ColorLimitLab.TabIndex = 2;
			this.ColorLimitLab.Text = "ColorLimitLab";
			// 
			// BackColorLab
			// 
			this.BackColorLab.AutoSize = true;
			this.BackColorLab.BackColor = System.Drawing.Color.Transparent;
			this.BackColorLab.Location = new System.Drawing.Point(22, 23);
			this.BackColorLab.Name = "BackColorLab";
			this.BackColorLab.Size = new System.Drawing.Size(77, 12);
			this.BackColorLab.TabIndex = 0;
			this.BackColorLab.Text = "BackColorLab";
			// 
			// GridParaGroupBox
			// 
			this.GridParaGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.GridParaGroupBox.Controls.Add(this.EmptyValueColorButton);
			this.GridParaGroupBox.Controls.Add(this.EmptyValueTextBox);
			this.GridParaGroupBox.Controls.Add(this.EmptyValuelab);
			this.GridParaGroupBox.Location = new System.Drawing.Point(13, 115);
			this.GridParaGroupBox.Name = "GridParaGroupBox";
			this.GridParaGroupBox.Size = new System.Drawing.Size(406, 56);
			this.GridParaGroupBox.TabIndex = 1;
			this.GridParaGroupBox.TabStop = false;
			this.GridParaGroupBox.Text = "GridParaGroupBox";
			// 
			// EmptyValueColorButton
			// 
			this.EmptyValueColorButton.Color = System.Drawing.Color.Transparent;
			this.EmptyValueColorButton.Location = new System.Drawing.Point(272, 20);
			this.EmptyValueColorButton.Name = "EmptyValueColorButton";
			this.EmptyValueColorButton.Size = new System.Drawing.Size(128, 23);
			this.EmptyValueColorButton.TabIndex = 8;
			this.EmptyValueColorButton.UseVisualStyleBackColor = true;
			this.EmptyValueColorButton.ColorChanged += new System.EventHandler(this.EmptyValueColorButton_ColorChanged);
			this.EmptyValueColorButton.Click += new System.EventHandler(this.EmptyValueColorButton_Click);
			// 
			// EmptyValueTextBox
			// 
			this.EmptyValueTextBox.Location = new System.Drawing.Point(119, 23);
			this.EmptyValueTextBox.Name = "EmptyValueTextBox";
			this.EmptyValueTextBox.Size = new System.Drawing.Size(147, 21);
			this.EmptyValueTextBox.TabIndex = 7;
			this.EmptyValueTextBox.TextChanged += new System.EventHandler(this.EmptyValueTextBox_TextChanged);
			// 
			// EmptyValuelab
			// 
			this.EmptyValuelab.AutoSize = true;
			this.EmptyValuelab.BackColor = System.Drawing.Color.Transparent;
			this.EmptyValuelab.Location = new System.Drawing.Point(22, 26);
			this.EmptyValuelab.Name = "EmptyValuelab";
			this.EmptyValuelab.Size = new System.Drawing.Size(83, 12);
			this.EmptyValuelab.TabIndex = 6;
			this.EmptyValuelab.Text = "EmptyValuelab";
			// 
			// OtherGroupBox
			// 
			this.OtherGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.OtherGroupBox.Controls.Add(this.ContrastNumericUpDown);
			this.OtherGroupBox.Controls.Add(this.LightNumericUpDown);
			this.OtherGroupBox.Controls.Add(this.TransparentRateNumeric);
			this.OtherGroupBox.Controls.Add(this.BackTransparencyCheckBox);
			this.OtherGroupBox.Controls.Add(this.ContrastRateTrackBar);
			this.OtherGroupBox.Controls.Add(this.LightRateTrackBar);
			this.OtherGroupBox.Controls.Add(this.TransparentRateTrackBar);
			this.OtherGroupBox.Controls.Add(this.ContrastRateLab);
			this.OtherGroupBox.Controls.Add(this.LightRateLab);
			this.OtherGroupBox.Controls.Add(this.TransparentRateLab);
			this.OtherGroupBox.Location = new System.Drawing.Point(13, 177);
			this.OtherGroupBox.Name = "OtherGroupBox";
			this.OtherGroupBox.Size = new System.Drawing.Size(406, 139);
			this.OtherGroupBox.TabIndex = 2;
			this.OtherGroupBox.TabStop = false;
			this.OtherGroupBox.Text = "OtherGroupBox";
			// 
			// ContrastNumericUpDown
			// 
			this.ContrastNumericUpDown.Location = new System.Drawing.Point(119, 77);
			this.ContrastNumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.ContrastNumericUpDown.Name = "ContrastNumericUpDown";
			this.ContrastNumericUpDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ContrastNumericUpDown.Size = new System.Drawing.Size(147, 21);
			this.ContrastNumericUpDown.TabIndex = 16;
			this.ContrastNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ContrastNumericUpDown.ValueChanged += new System.EventHandler(this.ContrastNumericUpDown_ValueChanged);
			// 
			// LightNumericUpDown
			// 
			this.LightNumericUpDown.Location = new System.Drawing.Point(119, 47);
			this.LightNumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.LightNumericUpDown.Name = "LightNumericUpDown";
			this.LightNumericUpDown.Size = new System.Drawing.Size(147, 21);
			this.LightNumericUpDown.TabIndex = 13;
			this.LightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LightNumericUpDown.ValueChanged += new System.EventHandler(this.LightNumericUpDown_ValueChanged);
			// 
			// TransparentRateNumeric
			// 
			this.TransparentRateNumeric.Location = new System.Drawing.Point(119, 20);
			this.TransparentRateNumeric.Name = "TransparentRateNumeric";
			this.TransparentRateNumeric.Size = new System.Drawing.Size(147, 21);
			this.TransparentRateNumeric.TabIndex = 10;
			this.TransparentRateNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TransparentRateNumeric.ValueChanged += new System.EventHandler(this.TransparentRateNumeric_ValueChanged);
			// 
			// BackTransparencyCheckBox
			// 
			this.BackTransparencyCheckBox.AutoSize = true;
			this.BackTransparencyCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.BackTransparencyCheckBox.Location = new System.Drawing.Point(24, 108);
			this.BackTransparencyCheckBox.Name = "BackTransparencyCheckBox";
			this.BackTransparencyCheckBox.Size = new System.Drawing.Size(168, 16);
			this.BackTransparencyCheckBox.TabIndex = 18;
			this.BackTransparencyCheckBox.Text = "BackTransparencyCheckBox";
			this.BackTransparencyCheckBox.UseVisualStyleBackColor = true;
			this.BackTransparencyCheckBox.CheckedChanged += new System.EventHandler(this.BackTransparencyCheckBox_CheckedChanged);
			// 
			// ContrastRateTrackBar
			// 
			this.ContrastRateTrackBar.AutoSize = false;
			this.ContrastRateTrackBar.Location = new System.Drawing.Point(272, 74);
			this.ContrastRateTrackBar.Maximum = 100;
			this.ContrastRateTrackBar.Minimum = -100;
			this.ContrastRateTrackBar.Name = "ContrastRateTrackBar";
			this.ContrastRateTrackBar.Size = new System.Drawing.Size(128, 21);
			this.ContrastRateTrackBar.TabIndex = 17;
			this.ContrastRateTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.ContrastRateTrackBar.Scroll += new System.EventHandler(this.ContrastRateTrackBar_Scroll);
			// 
			// LightRateTrackBar
			// 
			this.LightRateTrackBar.AutoSize = false;
			this.LightRateTrackBar.Location = new System.Drawing.Point(272, 47);
			this.LightRateTrackBar.Maximum = 100;
			this.LightRateTrackBar.Minimum = -100;
			this.LightRateTrackBar.Name = "LightRateTrackBar";
			this.LightRateTrackBar.Size = new System.Drawing.Size(128, 21);
			this.LightRateTrackBar.TabIndex = 14;
			this.LightRateTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.LightRateTrackBar.Scroll += new System.EventHandler(this.LightRateTrackBar_Scroll);
			// 
			// TransparentRateTrackBar
			// 
			this.TransparentRateTrackBar.AutoSize = false;
			this.TransparentRateTrackBar.Location = new System.Drawing.Point(272, 20);
			this.TransparentRateTrackBar.Maximum = 100;
			this.TransparentRateTrackBar.Name = "TransparentRateTrackBar";
			this.TransparentRateTrackBar.Size = new System.Drawing.Size(128, 21);
			this.TransparentRateTrackBar.TabIndex = 11;
			this.TransparentRateTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TransparentRateTrackBar.Scroll += new System.EventHandler(this.TransparentRateTrackBar_Scroll);
			// 
			// ContrastRateLab
			// 
			this.ContrastRateLab.AutoSize = true;
			this.ContrastRateLab.BackColor = System.Drawing.Color.Transparent;
			this.ContrastRateLab.Location = new System.Drawing.Point(22, 77);
			this.ContrastRateLab.Name = "ContrastRateLab";
			this.ContrastRateLab.Size = new System.Drawing.Size(95, 12);
			this.ContrastRateLab.TabIndex = 15;
			this.ContrastRateLab.Text = "ContrastRateLab";
			// 
			// LightRateLab
			// 
			this.LightRateLab.AutoSize = true;
			this.LightRateLab.BackColor = System.Drawing.Color.Transparent;
			this.LightRateLab.Location = new System.Drawing.Point(22, 50);
			this.LightRateLab.Name = "LightRateLab";
			this.LightRateLab.Size = new System.Drawing.Size(77, 12);
			this.LightRateLab.TabIndex = 12;
			this.LightRateLab.Text = "LightRateLab";
			// 
			// TransparentRateLab
			// 
			this.TransparentRateLab.AutoSize = true;
			this.TransparentRateLab.BackColor = System.Drawing.Color.Transparent;
			this.TransparentRateLab.Location = new System.Drawing.Point(22, 23);
			this.TransparentRateLab.Name = "TransparentRateLab";
			this.TransparentRateLab.Size = new System.Drawing.Size(113, 12);
			this.TransparentRateLab.TabIndex = 9;
			this.TransparentRateLab.Text = "TransparentRateLab";
			// 
			// ApplyButton
			// 
			this.ApplyButton.Location = new System.Drawing.Point(338, 346);
			this.ApplyButton.Name = "ApplyButton";
			this.ApplyButton.Size = new System.Drawing.Size(75, 23);
			this.ApplyButton.TabIndex = 12;
			this.ApplyButton.Text = "Apply";
			this.ApplyButton.UseVisualStyleBackColor = true;
			this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
			// 
			// RasterLayerPropertyTabPageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ApplyButton);
			this.Controls.Add(this.OtherGroupBox);
			this.Controls.Add(this.GridParaGroupBox);
			this.Controls.Add(this.ImageParamGroupBox);
			this.Name = "RasterLayerPropertyTabPageControl";
			this.Size = new System.Drawing.Size(432, 399);
			this.ImageParamGroupBox.ResumeLayout(false);
			this.ImageParamGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
			this.GridParaGroupBox.ResumeLayout(false);
			this.GridParaGroupBox.PerformLayout();
			this.OtherGroupBox.ResumeLayout(false);
			this.OtherGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ContrastNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LightNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TransparentRateNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ContrastRateTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LightRateTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TransparentRateTrackBar)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
