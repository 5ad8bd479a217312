/*
 * Provides the image and grid section of a 3D layer property panel, adding controls for
 * transparent color, color tolerance, transparency rate, multi-resolution rendering and a grid
 * color table to the base layer panel. User edits flow from control event handlers into an
 * image-specific controller, which is created lazily, and each accepted edit sets IsModified.
 * Handlers skip their work while m_isInitial is set. OnSetControlsValue does the reverse: it reads
 * each property's state from the controller and writes values or mixed-value placeholders back
 * into the controls. Both constructors build the designer layout first, then set enabled states
 * and localized texts, and only then attach handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Subclass of the base 3D layer property panel that appends one group box of image and grid
	/// settings below the inherited controls.
	/// </summary>
	internal class _ControlLayer3DImageProperty : _ControlLayer3DProperty
	{
		/// <summary>
		/// Designer component container, disposed with the panel when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected UIGroupBox m_groupBoxImage;
		protected UITrackBarTextBox m_trackBarTextBoxTransRate;
		protected UILabel m_labelTransparentRate;
		protected UITrackBarTextBox m_trackBarTextBoxTransColorTolerance;
		protected UILabel m_labelTransparentColorTolerance;
		protected ColorButton m_colorButtonTransparentColor;
		protected UICheckBox m_checkBoxIsTransparent;
		protected UIButton m_buttonSetColorTable;
		protected UICheckBox m_checkBoxRenderingWithMultiResolution;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the image group box sits at (2,224), below the inherited controls, and
		/// the panel grows to 300x385. Each SetChildIndex call moves a control to index 0, so the
		/// last one moved, m_groupBoxImage, ends up frontmost. The English Text values set here are
		/// replaced later by InitializeResources.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxImage = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_checkBoxRenderingWithMultiResolution = new SuperMap.Desktop.UI.UICheckBox();
			this.m_buttonSetColorTable = new SuperMap.Desktop.UI.UIButton();
			this.m_trackBarTextBoxTransRate = new SuperMap.Desktop.UI.UITrackBarTextBox();
			this.m_labelTransparentRate = new SuperMap.Desktop.UI.UILabel();
			this.m_trackBarTextBoxTransColorTolerance = new SuperMap.Desktop.UI.UITrackBarTextBox();
			this.m_labelTransparentColorTolerance = new SuperMap.Desktop.UI.UILabel();
			this.m_colorButtonTransparentColor = new SuperMap.Desktop.UI.ColorButton();
			this.m_checkBoxIsTransparent = new SuperMap.Desktop.UI.UICheckBox();
			this.m_GroupBoxFilter.SuspendLayout();
			this.m_groupBoxImage.SuspendLayout();
			this.SuspendLayout();
			//
			// m_groupBoxImage
			//
			this.m_groupBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxImage.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxImage.Controls.Add(this.m_checkBoxRenderingWithMultiResolution);
			this.m_groupBoxImage.Controls.Add(this.m_buttonSetColorTable);
			this.m_groupBoxImage.Controls.Add(this.m_trackBarTextBoxTransRate);
			this.m_groupBoxImage.Controls.Add(this.m_labelTransparentRate);
			this.m_groupBoxImage.Controls.Add(this.m_trackBarTextBoxTransColorTolerance);
			this.m_groupBoxImage.Controls.Add(this.m_labelTransparentColorTolerance);
			this.m_groupBoxImage.Controls.Add(this.m_colorButtonTransparentColor);
			this.m_groupBoxImage.Controls.Add(this.m_checkBoxIsTransparent);
			this.m_groupBoxImage.Location = new System.Drawing.Point(2, 224);
			this.m_groupBoxImage.Name = "m_groupBoxImage";
			this.m_groupBoxImage.Size = new System.Drawing.Size(294, 156);
			this.m_groupBoxImage.TabIndex = 7;
			this.m_groupBoxImage.TabStop = false;
			this.m_groupBoxImage.Text = "Image/Grid";
			//
			// m_checkBoxRenderingWithMultiResolution
			//
			this.m_checkBoxRenderingWithMultiResolution.AutoSize = true;
			this.m_checkBoxRenderingWithMultiResolution.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxRenderingWithMultiResolution.Location = new System.Drawing.Point(10, 103);
			this.m_checkBoxRenderingWithMultiResolution.Name = "m_checkBoxRenderingWithMultiResolution";
			this.m_checkBoxRenderingWithMultiResolution.Size = new System.Drawing.Size(192, 16);
			this.m_checkBoxRenderingWithMultiResolution.TabIndex = 7;
			this.m_checkBoxRenderingWithMultiResolution.Text = "RenderingWithMultiResolution";
			this.m_checkBoxRenderingWithMultiResolution.UseVisualStyleBackColor = false;
			//
			// m_buttonSetColorTable
			//
			this.m_buttonSetColorTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonSetColorTable.Location = new System.Drawing.Point(10, 125);
			this.m_buttonSetColorTable.Name = "m_buttonSetColorTable";
			this.m_buttonSetColorTable.Size = new System.Drawing.Size(278, 23);
			this.m_buttonSetColorTable.TabIndex = 8;
			this.m_buttonSetColorTable.Text = "SetColorTable...";
			this.m_buttonSetColorTable.UseVisualStyleBackColor = true;
			//
			// m_trackBarTextBoxTransRate
			//
			this.m_trackBarTextBoxTransRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_trackBarTextBoxTransRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_trackBarTextBoxTransRate.Increment = 1;
			this.m_trackBarTextBoxTransRate.Location = new System.Drawing.Point(133, 76);
			this.m_trackBarTextBoxTransRate.MaxValue = 100;
			this.m_trackBarTextBoxTransRate.MinValue = 0;
			this.m_trackBarTextBoxTransRate.Name = "m_trackBarTextBoxTransRate";
			this.m_trackBarTextBoxTransRate.ReadOnly = false;
			this.m_trackBarTextBoxTransRate.Size = new System.Drawing.Size(155, 21);
			this.m_trackBarTextBoxTransRate.TabIndex = 6;
			this.m_trackBarTextBoxTransRate.Value = 0;
			//
			// m_labelTransparentRate
			//
			this.m_labelTransparentRate.AutoSize = true;
			this.m_labelTransparentRate.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTransparentRate.Location = new System.Drawing.Point(8, 79);
			this.m_labelTransparentRate.Name = "m_labelTransparentRate";
			this.m_labelTransparentRate.Size = new System.Drawing.Size(119, 12);
			this.m_labelTransparentRate.TabIndex = 5;
			this.m_labelTransparentRate.Text = "TransparentRate(%):";
			//
			// m_trackBarTextBoxTransColorTolerance
			//
			this.m_trackBarTextBoxTransColorTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_trackBarTextBoxTransColorTolerance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_trackBarTextBoxTransColorTolerance.Increment = 1;
			this.m_trackBarTextBoxTransColorTolerance.Location = new System.Drawing.Point(133, 49);
			this.m_trackBarTextBoxTransColorTolerance.MaxValue = 255;
			this.m_trackBarTextBoxTransColorTolerance.MinValue = 0;
			this.m_trackBarTextBoxTransColorTolerance.Name = "m_trackBarTextBoxTransColorTolerance";
			this.m_trackBarTextBoxTransColorTolerance.ReadOnly = false;
			this.m_trackBarTextBoxTransColorTolerance.Size = new System.Drawing.Size(155, 21);
			this.m_trackBarTextBoxTransColorTolerance.TabIndex = 4;
			this.m_trackBarTextBoxTransColorTolerance.Value = 0;
			//
			// m_labelTransparentColorTolerance
			//
			this.m_labelTransparentColorTolerance.AutoSize = true;
			this.m_labelTransparentColorTolerance.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTransparentColorTolerance.Location = new System.Drawing.Point(8, 52);
			this.m_labelTransparentColorTolerance.Name = "m_labelTransparentColorTolerance";
			this.m_labelTransparentColorTolerance.Size = new System.Drawing.Size(131, 12);
			this.m_labelTransparentColorTolerance.TabIndex = 3;
			this.m_labelTransparentColorTolerance.Text = "TransparentTolerance:";
			//
			// m_colorButtonTransparentColor
			//
			this.m_colorButtonTransparentColor.AlphaEnabled = false;
			this.m_colorButtonTransparentColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_colorButtonTransparentColor.Color = System.Drawing.Color.Transparent;
			this.m_colorButtonTransparentColor.Location = new System.Drawing.Point(133, 20);
			this.m_colorButtonTransparentColor.Name = "m_colorButtonTransparentColor";
			this.m_colorButtonTransparentColor.ShowOtherColor = false;
			this.m_colorButtonTransparentColor.Size = new System.Drawing.Size(155, 23);
			this.m_colorButtonTransparentColor.TabIndex = 2;
			this.m_colorButtonTransparentColor.UseVisualStyleBackColor = true;
			//
			// m_checkBoxIsTransparent
			//
			this.m_checkBoxIsTransparent.AutoSize = true;
			this.m_checkBoxIsTransparent.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxIsTransparent.Location = new System.Drawing.Point(10, 24);
			this.m_checkBoxIsTransparent.Name = "m_checkBoxIsTransparent";
			this.m_checkBoxIsTransparent.Size = new System.Drawing.Size(102, 16);
			this.m_checkBoxIsTransparent.TabIndex = 1;
			this.m_checkBoxIsTransparent.Text = "IsTransparent";
			this.m_checkBoxIsTransparent.UseVisualStyleBackColor = false;
			//
			// _ControlLayer3DImageProperty
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_groupBoxImage);
			this.Name = "_ControlLayer3DImageProperty";
			this.Size = new System.Drawing.Size(300, 385);
			this.Controls.SetChildIndex(this.m_checkBoxIsVisible, 0);
			this.Controls.SetChildIndex(this.m_checkBoxIsSelectable, 0);
			this.Controls.SetChildIndex(this.m_checkBoxIsShadowEnabled, 0);
			this.Controls.SetChildIndex(this.m_checkBoxIsEditable, 0);
			this.Controls.SetChildIndex(this.m_labelLayer3DCaption, 0);
			this.Controls.SetChildIndex(this.m_labelShadowType, 0);
			this.Controls.SetChildIndex(this.m_textBoxLayer3DCaption, 0);
			this.Controls.SetChildIndex(this.m_GroupBoxFilter, 0);
			this.Controls.SetChildIndex(this.m_groupBoxImage, 0);
			this.m_GroupBoxFilter.ResumeLayout(false);
			this.m_GroupBoxFilter.PerformLayout();
			this.m_groupBoxImage.ResumeLayout(false);
			this.m_groupBoxImage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Layer3DImagePropertyController ImageController
		{
			// Yields null if m_controller holds a controller that is not a
			// Layer3DImagePropertyController, because of the as-cast.
			get { return this.Controller as Layer3DImagePropertyController; }
		}

		public override Layer3DPropertyController Controller
		{
			get
			{
				// Lazily creates the image-specific controller, so the first access from either
				// constructor path gets a Layer3DImagePropertyController.
				if (m_controller == null)
				{
					m_controller = new Layer3DImagePropertyController();
				}
				return m_controller;
			}
		}

		public override bool Focused
		{
			get
			{
				// The panel also reports focus while either track bar's bar is visible or the
				// color button is focused, so open pop-up editors count as the panel being in use.
				return base.Focused || m_colorButtonTransparentColor.Focused || m_trackBarTextBoxTransColorTolerance.IsBarVisible || m_trackBarTextBoxTransRate.IsBarVisible;
			}
		}

		/// <summary>
		/// The call order matters: handlers are attached last, so setting up the controls and their
		/// texts does not run the edit handlers.
		/// </summary>
		public _ControlLayer3DImageProperty()
		{
			InitializeComponent();
			InitializeControls();
			InitializeResources();
			RegisterEvents();
		}

		/// <summary>
		/// Same initialization sequence as the parameterless constructor, after the base has been
		/// given the owning container.
		/// </summary>
		public _ControlLayer3DImageProperty(_ControlLayer3DPropertyContainer container)
			: base(container)
		{
			InitializeComponent();
			InitializeControls();
			InitializeResources();
			RegisterEvents();
		}

		/// <summary>
		/// Applies the initial enabled state, which disables the color button and tolerance because
		/// the checkbox starts unchecked. Any exception is written to the application output rather
		/// than thrown.
		/// </summary>
		void InitializeControls()
		{
			try
			{
				this.SetControlsEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeResources()
		{
			try
			{
				// Overwrites the designer placeholder captions with localized resource strings.
				this.m_groupBoxImage.Text = RealspaceViewResources.String_Layer3DProperty_GroupBoxImage;
				this.m_checkBoxIsTransparent.Text = RealspaceViewResources.String_Layer3DProperty_IsTransparent;
				this.m_labelTransparentColorTolerance.Text = RealspaceViewResources.String_Layer3DProperty_LabelTransparentTolerance;
				this.m_labelTransparentRate.Text = RealspaceViewResources.String_Layer3DProperty_LabelTransparentRate;
				this.m_buttonSetColorTable.Text = RealspaceViewResources.String_Layer3DProperty_SetColorTable;
				this.m_checkBoxRenderingWithMultiResolution.Text = RealspaceViewResources.String_Layer3DProperty_RenderingWithMultiResolution;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Wires every editing control to its handler. The tolerance and rate boxes react to
		/// TextChanged, so typing and dragging both reach the controller.
		/// </summary>
		private void RegisterEvents()
		{
			try
			{
				this.m_checkBoxIsTransparent.CheckedChanged += new System.EventHandler(m_checkBoxIsTransparent_CheckedChanged);
				this.m_colorButtonTransparentColor.ColorChanged += new System.EventHandler(m_colorButtonTransparentColor_ColorChanged);
				this.m_colorButtonTransparentColor.ColorChangeContinuing += new System.EventHandler(m_colorButtonTransparentColor_ColorChangeContinuing);
				this.m_trackBarTextBoxTransColorTolerance.TextChanged += new System.EventHandler(m_trackBarTextBoxTransColorTolerance_TextChanged);
				this.m_trackBarTextBoxTransRate.TextChanged += new System.EventHandler(m_trackBarTextBoxTransRate_TextChanged);
				this.m_buttonSetColorTable.Click += new System.EventHandler(m_buttonSetColorTable_Click);
				this.m_checkBoxRenderingWithMultiResolution.CheckedChanged += new System.EventHandler(m_checkBoxRenderingWithMultiResolution_CheckedChanged);
				this.m_colorButtonTransparentColor.EnabledChanged += new System.EventHandler(m_colorButtonTransparentColor_EnabledChanged);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_colorButtonTransparentColor_EnabledChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The color button and tolerance box are enabled only when the checkbox is fully Checked.
		/// An Indeterminate (mixed) state disables them. The transparency rate box is not affected
		/// here.
		/// </summary>
		private void SetControlsEnabled()
		{
			try
			{
				bool isEnabled = m_checkBoxIsTransparent.CheckState == System.Windows.Forms.CheckState.Checked;
				this.m_colorButtonTransparentColor.Enabled = isEnabled;
				this.m_trackBarTextBoxTransColorTolerance.Enabled = isEnabled;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Edits the color table of the first selected layer only. The layer's dataset range
		/// (MinValue..MaxValue) and its current colors and grid values are converted to a
		/// ColorDictionary to seed the dialog. If the layer is not a grid dataset layer, a null
		/// from one of the as-casts makes a later member access throw, and the exception is only
		/// written to output.
		/// </summary>
		private void m_buttonSetColorTable_Click(object sender, EventArgs e)
		{
			try
			{
				Layer3DDataset layer3DDataset = Controller.Layer3Ds[0] as Layer3DDataset;
				DatasetGrid datasetGrid = layer3DDataset.Dataset as DatasetGrid;
				FormColorTable formColorTable = new UI.FormColorTable();
				formColorTable.Initialize(datasetGrid.MinValue, datasetGrid.MaxValue);
				Layer3DSettingGrid settingGrid = layer3DDataset.AdditionalSetting as Layer3DSettingGrid;
				ColorDictionary cd = _PluginRealspaceView.ToColorDictionary(datasetGrid.MinValue, datasetGrid.MaxValue, settingGrid.ColorTable, settingGrid.GridValueTable);
				formColorTable.ColorTable.Add(cd);
				if (formColorTable.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					Colors colors = null;
					System.Collections.Generic.List<double> gridValues = null;
					// Converts the dialog's edited table back into parallel color and grid-value
					// lists, then stores both on the controller.
					_PluginRealspaceView.ToColorsAndGrids(formColorTable.ColorTable, out colors, out gridValues);
					this.ImageController.ColorTable = colors;
					this.ImageController.GridValueTable = gridValues;
					// The panel is marked modified only when the dialog returns OK. Cancelling
					// leaves the controller untouched.
					this.IsModified = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxRenderingWithMultiResolution_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// While m_isInitial is set, the panel is loading values from the layers, so the
				// change must not be written back or counted as a user edit.
				if (!m_isInitial)
				{
					// Reports this function ID to the user info manager before the setting is
					// applied.
					Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionRealspace_OpenRenderingWithMultiResolution);
					this.ImageController.IsRenderingWithMultiResolution = m_checkBoxRenderingWithMultiResolution.Checked;
					this.IsModified = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionRealspace_OpenRenderingWithMultiResolution);
			}
		}

		private void m_trackBarTextBoxTransRate_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_isInitial)
				{
					int? value = this.ImageController.TransparentRate;
					int currentValue = m_trackBarTextBoxTransRate.Value;
					// The value is written only when it differs from the controller's. For
					// example, controller 30 with bar 30 skips the write, while bar 45 writes 45.
					// A null controller value (mixed layers) also compares unequal, so any entry
					// replaces it.
					if (value != currentValue || !value.HasValue)
					{
						Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionRealspace_SetTransparentRate);
						this.ImageController.TransparentRate = m_trackBarTextBoxTransRate.Value;
						this.IsModified = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionRealspace_SetTransparentRate);
			}
		}

		private void m_trackBarTextBoxTransColorTolerance_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_isInitial)
				{
					int? value = this.ImageController.TransparentTolerance;
					int currentValue = m_trackBarTextBoxTransColorTolerance.Value;
					// Same change test as the rate: a null or different controller tolerance is
					// replaced by the box value, which ranges from 0 to 255.
					if (value != currentValue || !value.HasValue)
					{
						Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionRealspace_SetTransparentColorTolerance);
						this.ImageController.TransparentTolerance = m_trackBarTextBoxTransColorTolerance.Value;
						this.IsModified = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionRealspace_SetTransparentColorTolerance);
			}
		}

		private void m_colorButtonTransparentColor_ColorChangeContinuing(object sender, EventArgs e)
		{
			// Forwards intermediate colors, for example while the picker is being dragged, to the
			// normal handler, so the layer updates before the final ColorChanged.
			m_colorButtonTransparentColor_ColorChanged(null, null);
		}

		private void m_colorButtonTransparentColor_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_isInitial)
				{
					this.ImageController.TransparentColor = m_colorButtonTransparentColor.Color;
					this.IsModified = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxIsTransparent_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_isInitial)
				{
					Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionRealspace_SetIsSetTransparentColor);
					// This pushes Checked, not CheckState, to the controller, so a click on an
					// Indeterminate box sends a definite boolean.
					this.ImageController.IsSetTransparentColor = m_checkBoxIsTransparent.Checked;
					this.IsModified = true;
					// Re-evaluated after the change, so the color button and tolerance box follow
					// the checkbox at once.
					this.SetControlsEnabled();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionRealspace_SetIsSetTransparentColor);
			}
		}

		/// <summary>
		/// Refreshes the controls from the controller after the base panel has filled its own
		/// controls. Each property is mapped by its state: Normal shows the value, MultiValue shows
		/// a mixed placeholder, and NotEnable disables the control. Assignments happen only when
		/// the control differs, so unchanged controls are not reassigned. In the Normal branches
		/// the nullable controller values are read with .Value, so the controller must supply a
		/// value in that state.
		/// </summary>
		protected override void OnSetControlsValue(params Layer3D[] layers)
		{
			base.OnSetControlsValue(layers);
			Layer3DImagePropertyController controller = this.Controller as Layer3DImagePropertyController;
			switch (controller.PropertyStateIsTransparent)
			{
				case PropertyControlState.Normal:
					if (!m_checkBoxIsTransparent.Enabled)
					{
						m_checkBoxIsTransparent.Enabled = true;
					}
					// An Indeterminate box is reset even when Checked already matches, because an
					// Indeterminate box can still report Checked as true. CheckState is then set
					// explicitly so the box leaves the mixed state.
					if (m_checkBoxIsTransparent.CheckState == CheckState.Indeterminate || m_checkBoxIsTransparent.Checked != controller.IsSetTransparentColor.Value)
					{
						m_checkBoxIsTransparent.Checked = controller.IsSetTransparentColor.Value;
						m_checkBoxIsTransparent.CheckState = m_checkBoxIsTransparent.Checked ? CheckState.Checked : CheckState.Unchecked;
					}
					break;
				case PropertyControlState.MultiValue:
					if (!m_checkBoxIsTransparent.Enabled)
					{
						m_checkBoxIsTransparent.Enabled = true;
					}
					if (m_checkBoxIsTransparent.CheckState != CheckState.Indeterminate)
					{
						m_checkBoxIsTransparent.CheckState = CheckState.Indeterminate;
					}
					break;
				case PropertyControlState.NotEnable:
					if (m_checkBoxIsTransparent.Enabled)
					{
						m_checkBoxIsTransparent.Enabled = false;
					}
					break;
				default:
					break;
			}
			switch (controller.PropertyStateTransparentColor)
			{
				case PropertyControlState.Normal:
					if (!m_colorButtonTransparentColor.Enabled)
					{
						// The color button depends on the transparency checkbox, so enabling it
						// follows the checkbox rather than only this property's state.
						m_colorButtonTransparentColor.Enabled = this.m_checkBoxIsTransparent.CheckState == CheckState.Checked;
					}
					this.m_colorButtonTransparentColor.Color = controller.TransparentColor.Value;
					break;
				case PropertyControlState.MultiValue:
					if (!m_colorButtonTransparentColor.Enabled)
					{
						m_colorButtonTransparentColor.Enabled = this.m_checkBoxIsTransparent.CheckState == CheckState.Checked;
					}
					// White stands in as the displayed color when the selected layers' colors
					// differ.
					if (m_colorButtonTransparentColor.Color != Color.White)
					{
						m_colorButtonTransparentColor.Color = Color.White;
					}
					break;
				case PropertyControlState.NotEnable:
					if (m_colorButtonTransparentColor.Enabled)
					{
						m_colorButtonTransparentColor.Enabled = false;
					}
					break;
				default:
					break;
			}

			switch (controller.PropertyStateTransparentTolerance)
			{
				case PropertyControlState.Normal:
					if (!m_trackBarTextBoxTransColorTolerance.Enabled)
					{
						m_trackBarTextBoxTransColorTolerance.Enabled = this.m_checkBoxIsTransparent.CheckState == CheckState.Checked;
					}
					// An empty Text, left behind by an earlier MultiValue refresh, forces a
					// reassignment even if Value already equals the controller's value.
					if (m_trackBarTextBoxTransColorTolerance.Text == string.Empty || m_trackBarTextBoxTransColorTolerance.Value != controller.TransparentTolerance.Value)
					{
						m_trackBarTextBoxTransColorTolerance.Value = controller.TransparentTolerance.Value;
					}
					break;
				case PropertyControlState.MultiValue:
					if (!m_trackBarTextBoxTransColorTolerance.Enabled)
					{
						m_trackBarTextBoxTransColorTolerance.Enabled = this.m_checkBoxIsTransparent.CheckState == CheckState.Checked;
					}
					// Clearing the text is how the box shows mixed tolerance values.
					if (m_trackBarTextBoxTransColorTolerance.Text != string.Empty)
					{
						m_trackBarTextBoxTransColorTolerance.Text = string.Empty;
					}
					break;
				case PropertyControlState.NotEnable:
					if (m_trackBarTextBoxTransColorTolerance.Enabled)
					{
						m_trackBarTextBoxTransColorTolerance.Enabled = false;
					}
					break;
				default:
					break;
			}

			switch (controller.PropertyStateTransparentRate)
			{
				case PropertyControlState.Normal:
					if (!m_trackBarTextBoxTransRate.Enabled)
					{
						// The rate box is enabled independently of the transparency checkbox.
						m_trackBarTextBoxTransRate.Enabled = true;
					}
					if (m_trackBarTextBoxTransRate.Text == "" || m_trackBarTextBoxTransRate.Value != controller.TransparentRate.Value)
					{
						m_trackBarTextBoxTransRate.Value = controller.TransparentRate.Value;
					}
					break;
				case PropertyControlState.MultiValue:
					if (!m_trackBarTextBoxTransRate.Enabled)
					{
						m_trackBarTextBoxTransRate.Enabled = true;
					}
					if (m_trackBarTextBoxTransRate.Text != string.Empty)
					{
						m_trackBarTextBoxTransRate.Text = string.Empty;
					}
					break;
				case PropertyControlState.NotEnable:
					if (m_trackBarTextBoxTransRate.Enabled)
					{
						m_trackBarTextBoxTransRate.Enabled = false;
					}
					break;
				default:
					break;
			}


			switch (controller.PropertyStateRenderingWithMultiResolution)
			{
				case PropertyControlState.Normal:
					if (!m_checkBoxRenderingWithMultiResolution.Enabled)
					{
						m_checkBoxRenderingWithMultiResolution.Enabled = true;
					}
					// Same reset rule as the transparency checkbox: Indeterminate or mismatched
					// states are replaced with a definite checked or unchecked state.
					if (m_checkBoxRenderingWithMultiResolution.CheckState == CheckState.Indeterminate
						|| m_checkBoxRenderingWithMultiResolution.Checked != controller.IsRenderingWithMultiResolution.Value)
					{
						m_checkBoxRenderingWithMultiResolution.Checked = controller.IsRenderingWithMultiResolution.Value;
						m_checkBoxRenderingWithMultiResolution.CheckState = m_checkBoxRenderingWithMultiResolution.Checked ? CheckState.Checked : CheckState.Unchecked;
					}
					break;
				case PropertyControlState.MultiValue:
					if (!m_checkBoxRenderingWithMultiResolution.Enabled)
					{
						m_checkBoxRenderingWithMultiResolution.Enabled = true;
					}
					if (m_checkBoxRenderingWithMultiResolution.CheckState != CheckState.Indeterminate)
					{
						m_checkBoxRenderingWithMultiResolution.CheckState = CheckState.Indeterminate;
					}
					break;
				case PropertyControlState.NotEnable:
					if (m_checkBoxRenderingWithMultiResolution.Enabled)
					{
						m_checkBoxRenderingWithMultiResolution.Enabled = false;
					}
					break;
				default:
					break;
			}

			switch (controller.PropertyStateColorTable)
			{
				case PropertyControlState.Normal:
					if (!m_buttonSetColorTable.Enabled)
					{
						m_buttonSetColorTable.Enabled = true;
					}
					break;
				case PropertyControlState.MultiValue:
					if (!m_buttonSetColorTable.Enabled)
					{
						m_buttonSetColorTable.Enabled = true;
					}
					break;
				case PropertyControlState.NotEnable:
					if (m_buttonSetColorTable.Enabled)
					{
						m_buttonSetColorTable.Enabled = false;
					}
					break;
				// Unlike the other switches, an unrecognized state disables the color table button
				// rather than leaving it as it is.
				default:
					if (m_buttonSetColorTable.Enabled)
					{
						m_buttonSetColorTable.Enabled = false;
					}
					break;
			}
			// Runs last, so its checkbox-driven Enabled values for the color button and tolerance
			// box replace the ones set by the switches above.
			SetControlsEnabled();
		}
	}
}
