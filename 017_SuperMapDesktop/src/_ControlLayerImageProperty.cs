/*
 * Provides the property panel for image layers. It extends the shared image-and-grid panel with a
 * transparent-color row and a color-mode list inside the inherited raster group, plus a separate
 * stretch-settings group. Values flow in through OnSetControls, which copies each
 * LayerImagePropertyController property into its control and then refreshes enabled states through
 * SetControlEnabled. Values flow out through the change handlers, which write the edited control
 * value back to the same controller only while the inherited m_isInitial flag is false, so syncing
 * from the controller does not echo writes back. The two combo boxes translate between list
 * positions or texts and enum values, so their item order and texts must stay aligned with the
 * mapping methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Layout comes from InitializeComponent and texts from InitializeResources. Every getter and
    /// handler here goes through the one lazily created controller.
    /// </summary>
    internal class _ControlLayerImageProperty : _ControlLayerImageAndGridProperty
    {
        private IContainer components;
        protected UIPanel m_PanelImage;
        protected UILabel m_labelStretchRatio;
        protected UIComboBox m_comboBoxStretchMode;
        protected UILabel m_labelStretchMode;
        protected UIComboBox m_comboBoxColorMode;
        protected UILabel m_labelColorMode;
        /// <summary>
        /// Tolerance for the transparent color, limited to 0–255 in steps of 1. OnSetControls
        /// clears its text when the controller's tolerance is null.
        /// </summary>
        protected UITrackBarTextBox m_trackBarTextBoxTransColorTolerance;
        protected UILabel m_labelTransColorTolerance;
        /// <summary>
        /// Picks the transparent color with alpha editing off. Both its ColorChanged and
        /// ColorChangeContinuing events write the color to the controller.
        /// </summary>
        protected ColorButton m_colorButtonTransparent;
        protected UICheckBox m_checkBoxIsTransparent;
        protected TextBoxNumeric m_textBoxStretchFactor;
        /// <summary>
        /// Wired in InitializeComponent rather than RegisterEvents, so its handler is attached as
        /// soon as the layout is built.
        /// </summary>
        protected UICheckBox m_uiCheckBoxIsGuassStretchMiddleFactor;
        protected TextBoxNumeric m_textBoxGuassStretchRatioFactor;
        protected UILabel m_labelGuassRatio;
        /// <summary>
        /// Sits below the inherited groups near the bottom of the control and holds the stretch
        /// mode, stretch ratio and Gaussian controls.
        /// </summary>
        protected UIGroupBox m_GroupBoxStretchSettings;

        /// <summary>
        /// Releases the designer container before the base class disposes the inherited and child
        /// controls.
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
        /// Builds the child controls and inserts them into the inherited layout. The transparency
        /// and color-mode panel goes into the base raster group at (6, 70), and that group is
        /// resized to 275×154 to hold it. The stretch group goes to (3, 446) in a control 281×592
        /// tall. Inherited groups are suspended and resumed around the edits so their layout is
        /// recomputed once, and SetChildIndex(…, 0) moves each named control to the front of its
        /// parent's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelImage = new SuperMap.Desktop.UI.UIPanel();
            this.m_comboBoxColorMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelColorMode = new SuperMap.Desktop.UI.UILabel();
            this.m_trackBarTextBoxTransColorTolerance = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelTransColorTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonTransparent = new SuperMap.Desktop.UI.ColorButton();
            this.m_checkBoxIsTransparent = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxIsGuassStretchMiddleFactor = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxGuassStretchRatioFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelGuassRatio = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxStretchFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelStretchRatio = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStretchMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelStretchMode = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxStretchSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxRaster.SuspendLayout();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.m_PanelImage.SuspendLayout();
            this.m_GroupBoxStretchSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxRaster
            // 
            this.m_GroupBoxRaster.Controls.Add(this.m_PanelImage);
            this.m_GroupBoxRaster.Size = new System.Drawing.Size(275, 154);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_labelBrightness, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_trackBarTextBoxBrightness, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_labelContrast, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_trackBarTextBoxContrast, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_PanelImage, 0);
            // 
            // m_PanelImage
            // 
            this.m_PanelImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelImage.BackColor = System.Drawing.Color.Transparent;
            this.m_PanelImage.Controls.Add(this.m_comboBoxColorMode);
            this.m_PanelImage.Controls.Add(this.m_labelColorMode);
            this.m_PanelImage.Controls.Add(this.m_trackBarTextBoxTransColorTolerance);
            this.m_PanelImage.Controls.Add(this.m_labelTransColorTolerance);
            this.m_PanelImage.Controls.Add(this.m_colorButtonTransparent);
            this.m_PanelImage.Controls.Add(this.m_checkBoxIsTransparent);
            this.m_PanelImage.Location = new System.Drawing.Point(6, 70);
            this.m_PanelImage.Name = "m_PanelImage";
            this.m_PanelImage.Size = new System.Drawing.Size(262, 84);
            this.m_PanelImage.TabIndex = 3;
            // 
            // m_comboBoxColorMode
            // 
            this.m_comboBoxColorMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxColorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorMode.FormattingEnabled = true;
            this.m_comboBoxColorMode.Location = new System.Drawing.Point(99, 56);
            this.m_comboBoxColorMode.Name = "m_comboBoxColorMode";
            this.m_comboBoxColorMode.Size = new System.Drawing.Size(163, 20);
            this.m_comboBoxColorMode.TabIndex = 5;
            // 
            // m_labelColorMode
            // 
            this.m_labelColorMode.AutoSize = true;
            this.m_labelColorMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorMode.Location = new System.Drawing.Point(-2, 59);
            this.m_labelColorMode.Name = "m_labelColorMode";
            this.m_labelColorMode.Size = new System.Drawing.Size(65, 12);
            this.m_labelColorMode.TabIndex = 4;
            this.m_labelColorMode.Text = "ColorMode:";
            // 
            // m_trackBarTextBoxTransColorTolerance
            // 
            this.m_trackBarTextBoxTransColorTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarTextBoxTransColorTolerance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarTextBoxTransColorTolerance.Increment = 1;
            this.m_trackBarTextBoxTransColorTolerance.Location = new System.Drawing.Point(99, 29);
            this.m_trackBarTextBoxTransColorTolerance.MaxValue = 255;
            this.m_trackBarTextBoxTransColorTolerance.MinValue = 0;
            this.m_trackBarTextBoxTransColorTolerance.Name = "m_trackBarTextBoxTransColorTolerance";
            this.m_trackBarTextBoxTransColorTolerance.ReadOnly = false;
            this.m_trackBarTextBoxTransColorTolerance.Size = new System.Drawing.Size(163, 21);
            this.m_trackBarTextBoxTransColorTolerance.TabIndex = 3;
            this.m_trackBarTextBoxTransColorTolerance.Value = 0;
            // 
            // m_labelTransColorTolerance
            // 
            this.m_labelTransColorTolerance.AutoSize = true;
            this.m_labelTransColorTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTransColorTolerance.Location = new System.Drawing.Point(-2, 32);
            this.m_labelTransColorTolerance.Name = "m_labelTransColorTolerance";
            this.m_labelTransColorTolerance.Size = new System.Drawing.Size(125, 12);
            this.m_labelTransColorTolerance.TabIndex = 2;
            this.m_labelTransColorTolerance.Text = "TransColorTolerance:";
            // 
            // m_colorButtonTransparent
            // 
            this.m_colorButtonTransparent.AlphaEnabled = false;
            this.m_colorButtonTransparent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonTransparent.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonTransparent.Location = new System.Drawing.Point(100, 0);
            this.m_colorButtonTransparent.Name = "m_colorButtonTransparent";
            this.m_colorButtonTransparent.ShowOtherColor = false;
            this.m_colorButtonTransparent.Size = new System.Drawing.Size(162, 23);
            this.m_colorButtonTransparent.TabIndex = 1;
            this.m_colorButtonTransparent.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxIsTransparent
            // 
            this.m_checkBoxIsTransparent.AutoSize = true;
            this.m_checkBoxIsTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsTransparent.Location = new System.Drawing.Point(0, 4);
            this.m_checkBoxIsTransparent.Name = "m_checkBoxIsTransparent";
            this.m_checkBoxIsTransparent.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIsTransparent.TabIndex = 0;
            this.m_checkBoxIsTransparent.Text = "Transparent:";
            this.m_checkBoxIsTransparent.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxIsGuassStretchMiddleFactor
            // 
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.AutoSize = true;
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.Location = new System.Drawing.Point(6, 100);
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.Name = "m_uiCheckBoxIsGuassStretchMiddleFactor";
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.Size = new System.Drawing.Size(138, 16);
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.TabIndex = 6;
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.Text = "IsGuassMiddleFactor";
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.UseVisualStyleBackColor = false;
            this.m_uiCheckBoxIsGuassStretchMiddleFactor.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxIsGuassStretchMiddleFactor_CheckedChanged);
            // 
            // m_textBoxGuassStretchRatioFactor
            // 
            this.m_textBoxGuassStretchRatioFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxGuassStretchRatioFactor.DecimalDigits = 22;
            this.m_textBoxGuassStretchRatioFactor.Location = new System.Drawing.Point(108, 73);
            this.m_textBoxGuassStretchRatioFactor.Name = "m_textBoxGuassStretchRatioFactor";
            this.m_textBoxGuassStretchRatioFactor.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxGuassStretchRatioFactor.TabIndex = 5;
            this.m_textBoxGuassStretchRatioFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxGuassStretchRatioFactor.Value = 0;
            this.m_textBoxGuassStretchRatioFactor.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxGuassStretchRatioFactor_ValueChanged);
            // 
            // m_labelGuassRatio
            // 
            this.m_labelGuassRatio.AutoSize = true;
            this.m_labelGuassRatio.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGuassRatio.Location = new System.Drawing.Point(6, 76);
            this.m_labelGuassRatio.Name = "m_labelGuassRatio";
            this.m_labelGuassRatio.Size = new System.Drawing.Size(71, 12);
            this.m_labelGuassRatio.TabIndex = 4;
            this.m_labelGuassRatio.Text = "GuassRatio:";
            // 
            // m_textBoxStretchFactor
            // 
            this.m_textBoxStretchFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxStretchFactor.DecimalDigits = 22;
            this.m_textBoxStretchFactor.Location = new System.Drawing.Point(108, 46);
            this.m_textBoxStretchFactor.Name = "m_textBoxStretchFactor";
            this.m_textBoxStretchFactor.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxStretchFactor.TabIndex = 3;
            this.m_textBoxStretchFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStretchFactor.Value = 0;
            // 
            // m_labelStretchRatio
            // 
            this.m_labelStretchRatio.AutoSize = true;
            this.m_labelStretchRatio.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStretchRatio.Location = new System.Drawing.Point(6, 49);
            this.m_labelStretchRatio.Name = "m_labelStretchRatio";
            this.m_labelStretchRatio.Size = new System.Drawing.Size(89, 12);
            this.m_labelStretchRatio.TabIndex = 2;
            this.m_labelStretchRatio.Text = "StandardRatio:";
            // 
            // m_comboBoxStretchMode
            // 
            this.m_comboBoxStretchMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStretchMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStretchMode.FormattingEnabled = true;
            this.m_comboBoxStretchMode.Location = new System.Drawing.Point(108, 20);
            this.m_comboBoxStretchMode.Name = "m_comboBoxStretchMode";
            this.m_comboBoxStretchMode.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxStretchMode.TabIndex = 1;
            // 
            // m_labelStretchMode
            // 
            this.m_labelStretchMode.AutoSize = true;
            this.m_labelStretchMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStretchMode.Location = new System.Drawing.Point(6, 23);
            this.m_labelStretchMode.Name = "m_labelStretchMode";
            this.m_labelStretchMode.Size = new System.Drawing.Size(77, 12);
            this.m_labelStretchMode.TabIndex = 0;
            this.m_labelStretchMode.Text = "StretchMode:";
            // 
            // m_GroupBoxStretchSettings
            // 
            this.m_GroupBoxStretchSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxStretchSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxStretchSettings.Controls.Add(this.m_uiCheckBoxIsGuassStretchMiddleFactor);
            this.m_GroupBoxStretchSettings.Controls.Add(this.m_comboBoxStretchMode);
            this.m_GroupBoxStretchSettings.Controls.Add(this.m_textBoxGuassStretchRatioFactor);
            this.m_GroupBoxStretchSettings.Controls.Add(this.m_labelStretchMode);
            this.m_GroupBoxStretchSettings.Controls.Add(this.m_labelGuassRatio);
            this.m_GroupBoxStretchSettings.Controls.Add(this.m_labelStretchRatio);
            this.m_GroupBoxStretchSettings.Controls.Add(this.m_textBoxStretchFactor);
            this.m_GroupBoxStretchSettings.Location = new System.Drawing.Point(3, 446);
            this.m_GroupBoxStretchSettings.Name = "m_GroupBoxStretchSettings";
            this.m_GroupBoxStretchSettings.Size = new System.Drawing.Size(275, 123);
            this.m_GroupBoxStretchSettings.TabIndex = 3;
            this.m_GroupBoxStretchSettings.TabStop = false;
            this.m_GroupBoxStretchSettings.Text = "StretchSettings";
            // 
            // _ControlLayerImageProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxStretchSettings);
            this.Name = "_ControlLayerImageProperty";
            this.Size = new System.Drawing.Size(281, 592);
            this.Controls.SetChildIndex(this.m_groupBoxVisualControl, 0);
            this.Controls.SetChildIndex(this.m_groupBoxRelateDataset, 0);
            this.Controls.SetChildIndex(this.m_GroupBoxRaster, 0);
            this.Controls.SetChildIndex(this.m_GroupBoxStretchSettings, 0);
            this.m_GroupBoxRaster.ResumeLayout(false);
            this.m_GroupBoxRaster.PerformLayout();
            this.m_groupBoxRelateDataset.ResumeLayout(false);
            this.m_groupBoxRelateDataset.PerformLayout();
            this.m_groupBoxVisualControl.ResumeLayout(false);
            this.m_groupBoxVisualControl.PerformLayout();
            this.m_PanelImage.ResumeLayout(false);
            this.m_PanelImage.PerformLayout();
            this.m_GroupBoxStretchSettings.ResumeLayout(false);
            this.m_GroupBoxStretchSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Typed view of Controller. The as-cast yields null if Controller holds another controller
        /// type, so every member below that reads ImageController relies on Controller returning a
        /// LayerImagePropertyController.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public LayerImagePropertyController ImageController
        {
            get
            {
                return Controller as LayerImagePropertyController;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override LayerPropertyController Controller
        {
            get
            {
                // Creates the image controller on first access and keeps it in the inherited
                // m_controller, so later reads and ImageController all see one instance.
                if (m_controller == null)
                {
                    m_controller = new LayerImagePropertyController();
                }
                return m_controller;
            }
        }

        public override bool Focused
        {
            get
            {
                // Also counts as focused while a brightness or contrast slider bar is shown, or
                // while the transparent-color button or the tolerance box has focus, so an open
                // editor keeps the panel reported as focused.
                return base.Focused || m_trackBarTextBoxBrightness.IsBarVisible || m_trackBarTextBoxContrast.IsBarVisible || m_colorButtonTransparent.Focused || m_trackBarTextBoxTransColorTolerance.Focused;
            }
        }

        #region 构造函数

        public _ControlLayerImageProperty()
        {
            InitializeComponent();
            this.InitializeResources();
            // Filling the lists sets each SelectedIndex to 0. Because their handlers are attached
            // only afterward in RegisterEvents, these first selections write nothing to the
            // controller.
            FillComboBoxColorSpaceType();
            FillComboBoxStretchType();
            // Must run after the lists are filled, for the reason above.
            RegisterEvents();
        }

        /// <summary>
        /// Hooks the inherited brightness and contrast boxes plus the transparency, color-mode and
        /// stretch controls. The Gaussian check box and ratio box are wired in InitializeComponent
        /// instead.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_trackBarTextBoxBrightness.TextChanged += m_trackBarTextBoxBrightness_TextChanged;
            this.m_trackBarTextBoxContrast.TextChanged += m_trackBarTextBoxContrast_TextChanged;
            this.m_checkBoxIsTransparent.CheckedChanged += m_checkBoxIsTransparent_CheckedChanged;
            this.m_colorButtonTransparent.ColorChanged += m_colorButtonTransparent_ColorChanged;
            this.m_colorButtonTransparent.ColorChangeContinuing += m_colorButtonTransparent_ColorChangeContinuing;
            this.m_trackBarTextBoxTransColorTolerance.TextChanged += m_trackBarTextBoxTransColorTolerance_TextChanged;
            this.m_comboBoxColorMode.SelectedIndexChanged += m_comboBoxColorMode_SelectedIndexChanged;
            this.m_comboBoxStretchMode.SelectedIndexChanged += m_comboBoxStretchMode_SelectedIndexChanged;
            this.m_textBoxStretchFactor.ValueChanged += m_textBoxStretchFactor_ValueChanged;
        }

        #endregion 构造函数

        #region 初始化资源

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings, including the texts of
        /// the inherited raster group and its labels.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                m_GroupBoxRaster.Text = MapViewResources.String_LayerProperty_Image;
                m_labelBrightness.Text = MapViewResources.String_LayerControl_Raster_LightRate;
                m_labelContrast.Text = MapViewResources.String_Contrast;
                m_checkBoxIsTransparent.Text = MapViewResources.String_LayerControl_Raster_TransparentColor;
                m_labelTransColorTolerance.Text = MapViewResources.String_LayerControl_Raster_TransparentColorTolerance;
                this.m_labelColorMode.Text = MapViewResources.String_Label_ColorMode;
                this.m_GroupBoxStretchSettings.Text = MapViewResources.String_LayerControl_Raster_GroupStretchSettings;
                this.m_labelStretchMode.Text = MapViewResources.String_LayerControl_Raster_StretchMode;
                this.m_labelStretchRatio.Text = MapViewResources.String_LayerControl_Raster_StretchRatio;
                this.m_labelGuassRatio.Text = MapViewResources.String_LayerControl_Raster_StretchGuassRatio;
                this.m_uiCheckBoxIsGuassStretchMiddleFactor.Text = MapViewResources.String_LayerControl_Raster_StretchGuassIsStretchMiddle;
            }
            catch (Exception ex)
            {
                // If a lookup throws, the remaining assignments are skipped and keep their
                // designer texts, and the stack trace goes to the application output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 初始化资源

        #region 实现父类的方法

        /// <summary>
        /// Pulls the controller's current values for the given layers into the controls. A null
        /// value leaves a numeric box with empty text instead of a number. Each assignment is
        /// guarded by an inequality check so unchanged controls raise no change events.
        /// </summary>
        protected override void OnSetControls(SuperMap.Mapping.Layer[] layers)
        {
            // The base runs first, so the inherited brightness, contrast and dataset controls are
            // filled before the image-specific ones.
            base.OnSetControls(layers);

            CheckState state = ConvertCheckState(ImageController.IsTransparent);
            if (this.m_checkBoxIsTransparent.CheckState != state)
            {
                this.m_checkBoxIsTransparent.CheckState = state;
            }

            // A null transparent color is shown as white.
            Color transparentColor = (ImageController.TransparentColor == null) ? Color.White : (Color)ImageController.TransparentColor;
            if (this.m_colorButtonTransparent.Color != transparentColor)
            {
                this.m_colorButtonTransparent.Color = transparentColor;
            }

            // Empty text marks a null tolerance instead of showing 0.
            if (ImageController.TransColorTolerance == null)
            {
                m_trackBarTextBoxTransColorTolerance.Text = string.Empty;
            }
            else
            {
                if (m_trackBarTextBoxTransColorTolerance.Value != (int)ImageController.TransColorTolerance)
                {
                    m_trackBarTextBoxTransColorTolerance.Value = (int)ImageController.TransColorTolerance;
                }
            }

            // The color-mode list is only touched when the controller reports the display color
            // space as enabled. Catching here lets the stretch and Gaussian controls below still
            // be synchronized if that step throws.
            try
            {
                if (ImageController.DisplayColorSpaceEnabled)
                {
                    SetComboBoxColorSpaceTypeSelectedIndex(ImageController.DisplayColorSpace);
                }
            }
            catch (Exception)
            {
            }


            // Selection is matched by display text; see SetComboBoxStretchTypeSelectedIndex.
            SetComboBoxStretchTypeSelectedIndex(ImageController.StretchType);

            if (ImageController.StretchParams == null)
            {
                this.m_textBoxStretchFactor.Text = string.Empty;
            }
            else
            {
                if (this.m_textBoxStretchFactor.Value != (double)ImageController.StretchParams)
                {
                    this.m_textBoxStretchFactor.Value = (double)ImageController.StretchParams;
                }
            }

            if (ImageController.GuassStretchRatioFactor == null)
            {
                this.m_textBoxGuassStretchRatioFactor.Text = string.Empty;
            }
            else
            {
                if (this.m_textBoxGuassStretchRatioFactor.Value != (double)ImageController.GuassStretchRatioFactor)
                {
                    this.m_textBoxGuassStretchRatioFactor.Value = (double)ImageController.GuassStretchRatioFactor;
                }
            }

            state = ConvertCheckState(ImageController.IsGuassStretchMiddleFactor);
            if (this.m_uiCheckBoxIsGuassStretchMiddleFactor.CheckState != state)
            {
                this.m_uiCheckBoxIsGuassStretchMiddleFactor.CheckState = state;
            }


            // Enabled states are refreshed last, after all values are in place.
            SetControlEnabled();
        }

        /// <summary>
        /// 添加颜色空间类型
        /// </summary>
        private void FillComboBoxColorSpaceType()
        {
            try
            {
                // Item order defines the index mapping used by
                // SetComboBoxColorSpaceTypeSelectedIndex and GetColorSpaceTypeBySelectedIndex: RGB
                // 0, CMYK 1, RGBA 2, CMY 3, YIQ 4, YUV 5, YCC 6. Reordering these adds means
                // updating both methods.
                this.m_comboBoxColorMode.Items.Clear();
                this.m_comboBoxColorMode.Items.Add(MapViewResources.String_LayerProperty_ColorSpaceType_RGB);
                this.m_comboBoxColorMode.Items.Add(MapViewResources.String_LayerProperty_ColorSpaceType_CMYK);
                this.m_comboBoxColorMode.Items.Add(MapViewResources.String_LayerProperty_ColorSpaceType_RGBA);
                this.m_comboBoxColorMode.Items.Add(MapViewResources.String_LayerProperty_ColorSpaceType_CMY);
                this.m_comboBoxColorMode.Items.Add(MapViewResources.String_LayerProperty_ColorSpaceType_YIQ);
                this.m_comboBoxColorMode.Items.Add(MapViewResources.String_LayerProperty_ColorSpaceType_YUV);
                this.m_comboBoxColorMode.Items.Add(MapViewResources.String_LayerProperty_ColorSpaceType_YCC);
                this.m_comboBoxColorMode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据类型设置
        /// </summary>
        private void SetComboBoxColorSpaceTypeSelectedIndex(SuperMap.Data.ColorSpaceType? type)
        {
            // Maps the enum to the list position fixed by FillComboBoxColorSpaceType; for example,
            // YUV gives 5. Null or any other value gives -1, which clears the selection.
            int selectedIndex = -1;
            if (type == SuperMap.Data.ColorSpaceType.RGB)
            {
                selectedIndex = 0;
            }
            else if (type == SuperMap.Data.ColorSpaceType.CMYK)
            {
                selectedIndex = 1;
            }
            else if (type == SuperMap.Data.ColorSpaceType.RGBA)
            {
                selectedIndex = 2;
            }
            else if (type == SuperMap.Data.ColorSpaceType.CMY)
            {
                selectedIndex = 3;
            }
            else if (type == SuperMap.Data.ColorSpaceType.YIQ)
            {
                selectedIndex = 4;
            }
            else if (type == SuperMap.Data.ColorSpaceType.YUV)
            {
                selectedIndex = 5;
            }
            else if (type == SuperMap.Data.ColorSpaceType.YCC)
            {
                selectedIndex = 6;
            }
            else
            {
                selectedIndex = -1;
            }

            // Assigning only on a change avoids raising SelectedIndexChanged, which would write
            // the value back to the controller whenever m_isInitial is false.
            if (this.m_comboBoxColorMode.SelectedIndex != selectedIndex)
            {
                this.m_comboBoxColorMode.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// 获取颜色空间类型
        /// </summary>
        private SuperMap.Data.ColorSpaceType GetColorSpaceTypeBySelectedIndex(int selectedIndex)
        {
            // Inverse of the mapping above; for example, index 3 gives CMY.
            SuperMap.Data.ColorSpaceType colorSpaceType;
            if (selectedIndex == 0)
            {
                colorSpaceType = SuperMap.Data.ColorSpaceType.RGB;
            }
            else if (selectedIndex == 1)
            {
                colorSpaceType = SuperMap.Data.ColorSpaceType.CMYK;
            }
            else if (selectedIndex == 2)
            {
                colorSpaceType = SuperMap.Data.ColorSpaceType.RGBA;
            }
            else if (selectedIndex == 3)
            {
                colorSpaceType = SuperMap.Data.ColorSpaceType.CMY;
            }
            else if (selectedIndex == 4)
            {
                colorSpaceType = SuperMap.Data.ColorSpaceType.YIQ;
            }
            else if (selectedIndex == 5)
            {
                colorSpaceType = SuperMap.Data.ColorSpaceType.YUV;
            }
            else if (selectedIndex == 6)
            {
                colorSpaceType = SuperMap.Data.ColorSpaceType.YCC;
            }
            else
            {
                // A cleared selection (-1) or any out-of-range index falls back to RGB, so the
                // caller always gets a concrete color space.
                colorSpaceType = SuperMap.Data.ColorSpaceType.RGB;
            }

            return colorSpaceType;
        }

        /// <summary>
        /// 添加拉伸类型
        /// </summary>
        private void FillComboBoxStretchType()
        {
            try
            {
                // Item texts must equal what CommonToolkit.LayerWrap.GetStretchTypeText returns
                // and what GetStretchType accepts, since selection is matched by display text in
                // both directions.
                this.m_comboBoxStretchMode.Items.Clear();
                this.m_comboBoxStretchMode.Items.Add(Resources.String_LayerProperty_ImageStretchType_None);
                this.m_comboBoxStretchMode.Items.Add(Resources.String_LayerProperty_ImageStretchType_StandardDeviation);
                this.m_comboBoxStretchMode.Items.Add(Resources.String_LayerProperty_ImageStretchType_MinimumMaximum);
                this.m_comboBoxStretchMode.Items.Add(Resources.String_LayerProperty_ImageStretchType_Gaussian);
                this.m_comboBoxStretchMode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetComboBoxStretchTypeSelectedIndex(SuperMap.Mapping.ImageStretchType? type)
        {
            int selectedIndex = -1;
            // The list is scanned for the first item whose text equals the type's display text. If
            // none matches, selectedIndex stays -1 and the selection is cleared.
            string typeText = CommonToolkit.LayerWrap.GetStretchTypeText(type);
            for (int i = 0; i < this.m_comboBoxStretchMode.Items.Count; i++)
            {
                string itemText = this.m_comboBoxStretchMode.Items[i].ToString();
                if (itemText == typeText)
                {
                    selectedIndex = i;
                    break;
                }
            }

            // The guard keeps an unchanged selection from raising SelectedIndexChanged and writing
            // back to the controller.
            if (this.m_comboBoxStretchMode.SelectedIndex != selectedIndex)
            {
                this.m_comboBoxStretchMode.SelectedIndex = selectedIndex;
            }
        }


        /// <summary>
        /// 设置控件的状态
        /// </summary>
        private void SetControlEnabled()
        {
            // Each control's Enabled follows the matching Enabled flag of the controller, set only
            // when it differs. The transparency check box and the stretch mode list are left as
            // they are.
            if (this.m_comboBoxColorMode.Enabled != ImageController.DisplayColorSpaceEnabled)
            {
                m_comboBoxColorMode.Enabled = ImageController.DisplayColorSpaceEnabled;
            }
            if (this.m_colorButtonTransparent.Enabled != ImageController.IsTransparentEnabled)
            {
                m_colorButtonTransparent.Enabled = ImageController.IsTransparentEnabled;
            }
            if (this.m_trackBarTextBoxTransColorTolerance.Enabled != ImageController.TransColorToleranceEnabled)
            {
                m_trackBarTextBoxTransColorTolerance.Enabled = ImageController.TransColorToleranceEnabled;
            }
            if (this.m_textBoxStretchFactor.Enabled != ImageController.StretchParamsEnabled)
            {
                m_textBoxStretchFactor.Enabled = ImageController.StretchParamsEnabled;
            }
            if (this.m_textBoxGuassStretchRatioFactor.Enabled != ImageController.GuassStretchRatioFactorEnabled)
            {
                m_textBoxGuassStretchRatioFactor.Enabled = ImageController.GuassStretchRatioFactorEnabled;
            }
            if (this.m_uiCheckBoxIsGuassStretchMiddleFactor.Enabled != ImageController.IsGuassStretchMiddleFactorEnabled)
            {
                m_uiCheckBoxIsGuassStretchMiddleFactor.Enabled = ImageController.IsGuassStretchMiddleFactorEnabled;
            }
        }

        /// <summary>
        /// Records the function run, then writes the stretch parameter to the controller.
        /// Exceptions are logged under the same function ID and do not leave the event handler.
        /// </summary>
        private void m_textBoxStretchFactor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetStretchParamsTextBox);
                    ImageController.StretchParams = this.m_textBoxStretchFactor.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetStretchParamsTextBox);
            }
        }

        /// <summary>
        /// Converts the selected item text back to a stretch type. SetControlEnabled sits outside
        /// the m_isInitial check, so enabled states are refreshed even when the selection changes
        /// during synchronization.
        /// </summary>
        private void m_comboBoxStretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetStretchTypeComboBox);
                    ImageController.StretchType = CommonToolkit.LayerWrap.GetStretchType(this.m_comboBoxStretchMode.Text);
                }
                SetControlEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetStretchTypeComboBox);
            }
        }

        /// <summary>
        /// Writes the color space chosen by position. A cleared selection (-1) is written as RGB
        /// through GetColorSpaceTypeBySelectedIndex.
        /// </summary>
        private void m_comboBoxColorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetDisplayColorSpaceComboBox);
                    this.ImageController.DisplayColorSpace = GetColorSpaceTypeBySelectedIndex(this.m_comboBoxColorMode.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetDisplayColorSpaceComboBox);
            }
        }

        /// <summary>
        /// Runs on every text change of the tolerance box and writes its integer Value, which the
        /// control keeps within 0–255.
        /// </summary>
        private void m_trackBarTextBoxTransColorTolerance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetTransparentColorToleranceTextBox);
                    ImageController.TransColorTolerance = m_trackBarTextBoxTransColorTolerance.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetTransparentColorToleranceTextBox);
            }
        }

        /// <summary>
        /// Writes the button's current color as the layer's transparent color.
        /// </summary>
        private void m_colorButtonTransparent_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetTransparentColorButton);
                    ImageController.TransparentColor = m_colorButtonTransparent.Color;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetTransparentColorButton);
            }
        }

        /// <summary>
        /// Forwards live color changes to the ColorChanged handler, so the layer updates while a
        /// color is still being chosen. Both arguments are passed as null, and that handler does
        /// not read them.
        /// </summary>
        private void m_colorButtonTransparent_ColorChangeContinuing(object sender, EventArgs e)
        {
            m_colorButtonTransparent_ColorChanged(null, null);
        }

        /// <summary>
        /// After writing the flag, enabled states are refreshed so the color button and tolerance
        /// box follow the controller's enabled flags. Both steps are skipped while m_isInitial is
        /// true.
        /// </summary>
        private void m_checkBoxIsTransparent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetTransparentColorButton);
                    ImageController.IsTransparent = m_checkBoxIsTransparent.Checked;
                    SetControlEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetTransparentColorButton);
            }
        }

        /// <summary>
        /// Writes the inherited contrast box's value to the controller on each text change.
        /// </summary>
        private void m_trackBarTextBoxContrast_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetContrastTextBox);
                    ImageController.Contrast = m_trackBarTextBoxContrast.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetContrastTextBox);
            }
        }

        /// <summary>
        /// Writes the inherited brightness box's value to the controller on each text change.
        /// </summary>
        private void m_trackBarTextBoxBrightness_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerImageSetBrightnessTextBox);
                    ImageController.Brightness = m_trackBarTextBoxBrightness.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerImageSetBrightnessTextBox);
            }
        }

        /// <summary>
        /// Writes the Gaussian middle-factor flag. This handler records no function run and logs
        /// only the stack trace on failure.
        /// </summary>
        private void m_uiCheckBoxIsGuassStretchMiddleFactor_CheckedChanged(object sender,EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    ImageController.IsGuassStretchMiddleFactor = m_uiCheckBoxIsGuassStretchMiddleFactor.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the Gaussian ratio to the controller. Like the check box handler above, it
        /// records no function run and logs only the stack trace.
        /// </summary>
        private void m_textBoxGuassStretchRatioFactor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    ImageController.GuassStretchRatioFactor = m_textBoxGuassStretchRatioFactor.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 实现父类的方法
    }
}
