/*
 * A dialog that edits a working copy of a map control's vectorization settings. Assigning FormMap
 * calls InitializeControls, which copies the map control's settings (or builds defaults), fills
 * the raster layer list and loads the numeric boxes, check box and color button. LocalizeResources
 * runs InitializeControls again after setting the texts. OK writes the control values back into
 * the copy and hands the map control a further copy, so the map's settings change only on OK.
 * Failures in these steps are swallowed by empty catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop.MapEditor
{
    public class FormVectorlizeSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Map window that supplies and receives the settings; while it is null the dialog shows
        /// fixed defaults and OK updates no map.
        /// </summary>
        private IFormMap m_formMap;
        /// <summary>
        /// Working copy edited by the dialog; the map control never holds this instance itself.
        /// </summary>
        private VectorizationSetting m_setting;
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_uiLabelBackgroundLayer;
        private SuperMap.Desktop.UI.ComboBoxLayer m_comboBoxLayerRaster;
        private SuperMap.Desktop.UI.UILabel m_uiLabelBackgroundColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonBackgound;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericColorTolerance;
        private SuperMap.Desktop.UI.UILabel m_uiLabelColorTolerance;
        private SuperMap.Desktop.UI.UILabel m_uiLabelFilter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericFilter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericSmoothness;
        private SuperMap.Desktop.UI.UILabel m_uiLabelSmoothness;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxAutoPan;
        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;

        public IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
            set
            {
                // Every new map reloads all controls from that map's settings.
                this.m_formMap = value;
                this.OnFormMapChanged();
            }
        }

        public FormVectorlizeSetting()
        {
            this.InitializeComponent();
        }
        private void OnFormMapChanged()
        {
            this.InitializeControls();
        }
        /// <summary>
        /// Picks a preferred layer and fills the list with the map's visible image or grid layers.
        /// The preferred layer is the first active raster layer, unless the saved setting names a
        /// RasterLayer, which then wins. Example: active layers [vector A, grid B], RasterLayer
        /// null, visible rasters [image C, grid B] gives preferred B, so index 1 is selected.
        /// </summary>
        private void InitializeComboBoxLayer()
        {
            try
            {
                this.m_comboBoxLayerRaster.Items.Clear();
                SuperMap.Mapping.Layer layer = null;
                foreach (SuperMap.Mapping.Layer current in this.m_formMap.ActiveLayers)
                {
                    if (current.Dataset is DatasetImage || current.Dataset is DatasetGrid)
                    {
                        layer = current;
                        break;
                    }
                }
                // A saved layer overrides the active one, even when that saved layer is hidden and
                // so never listed.
                if (this.m_setting.RasterLayer != null)
                {
                    layer = this.m_setting.RasterLayer;
                }
                int preferredIndex = -1;
                List<SuperMap.Mapping.Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(this.m_formMap.MapControl.Map);
                foreach (SuperMap.Mapping.Layer current in layers)
                {
                    if (current.Dataset is DatasetImage || current.Dataset is DatasetGrid)
                    {
                        if (current.IsVisible)
                        {
                            int itemIndex = this.m_comboBoxLayerRaster.Add(current);
                            // Matched by reference. If the preferred layer is not listed, preferredIndex
                            // stays -1.
                            if (layer == current)
                            {
                                preferredIndex = itemIndex;
                            }
                        }
                    }
                }
                // Falls back to the first item when the preferred layer was not listed, and
                // selects nothing when the list is empty.
                if (this.m_comboBoxLayerRaster.Items.Count > 0)
                {
                    this.m_comboBoxLayerRaster.SelectedIndex = ((preferredIndex >= 0) ? preferredIndex : 0);
                }
            }
            catch
            {
            }
        }
        private void InitializeControls()
        {
            try
            {
                // Without a map: filter 0.7, color tolerance 32, smoothness 2 and auto pan on; the
                // background color keeps its current value.
                if (this.m_formMap == null)
                {
                    this.m_setting = new VectorizationSetting();
                    this.m_comboBoxLayerRaster.Items.Clear();
                    this.m_textBoxNumericFilter.Value = 0.7;
                    this.m_textBoxNumericColorTolerance.Value = 32.0;
                    this.m_textBoxNumericSmoothness.Value = 2.0;
                    this.m_uiCheckBoxAutoPan.Checked = true;
                }
                else
                {
                    if (this.m_formMap.MapControl.VectorizationSetting != null)
                    {
                        // Copying means edits stay in the dialog until OK; Cancel leaves the map's
                        // object untouched.
                        this.m_setting = new VectorizationSetting(this.m_formMap.MapControl.VectorizationSetting);
                    }
                    else
                    {
                        this.m_setting = new VectorizationSetting();
                    }
                    // m_setting must be assigned first, because the layer list reads its
                    // RasterLayer.
                    this.InitializeComboBoxLayer();
                    this.m_textBoxNumericFilter.Value = this.m_setting.Filter;
                    // The stored values are converted to double for the numeric boxes and cast
                    // back on OK.
                    this.m_textBoxNumericColorTolerance.Value = (double)this.m_setting.ColorTolerance;
                    this.m_textBoxNumericSmoothness.Value = (double)this.m_setting.Smoothness;
                    this.m_uiCheckBoxAutoPan.Checked = this.m_setting.AutoPan;
                    this.m_colorButtonBackgound.Color = this.m_setting.BackgroundColor;
                }
            }
            catch
            {
            }
        }
        protected override void LocalizeResources()
        {
            base.LocalizeResources();
            this.m_uiLabelBackgroundLayer.Text = SuperMap.Desktop.Properties.MapEditorResources.String_Label_BackgroudLayer;
            this.m_uiLabelBackgroundColor.Text = SuperMap.Desktop.Properties.MapEditorResources.String_Label_ColorBackground;
            this.m_uiLabelColorTolerance.Text = SuperMap.Desktop.Properties.MapEditorResources.String_Label_ColorTolerance;
            this.m_uiLabelFilter.Text = SuperMap.Desktop.Properties.MapEditorResources.String_Label_VectorlizeFilter;
            this.m_uiLabelSmoothness.Text = SuperMap.Desktop.Properties.MapEditorResources.String_Label_Smoothness;
            this.m_uiCheckBoxAutoPan.Text = SuperMap.Desktop.Properties.MapEditorResources.String_CheckBox_AutoPan;
            this.m_uiButtonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_uiButtonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.Text = SuperMap.Desktop.Properties.MapEditorResources.String_FormText_VectorlizeSetting;
            // Runs after the texts are set, so the controls reflect the current map each time
            // resources are applied.
            this.InitializeControls();
        }
        /// <summary>
        /// The designer gives this button DialogResult.OK, so the dialog closes after the handler,
        /// even when it fails part way.
        /// </summary>
        private void m_uiButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_setting.Filter = this.m_textBoxNumericFilter.Value;
                // The cast drops any fraction. The tolerance box is an integer box limited to
                // 0–255, and the smoothness box to 1–10. For example, 32.0 becomes 32.
                this.m_setting.ColorTolerance = (int)this.m_textBoxNumericColorTolerance.Value;
                this.m_setting.Smoothness = (int)this.m_textBoxNumericSmoothness.Value;
                this.m_setting.AutoPan = this.m_uiCheckBoxAutoPan.Checked;
                this.m_setting.BackgroundColor = this.m_colorButtonBackgound.Color;
                // Takes the current selection, which replaces any earlier saved layer.
                this.m_setting.RasterLayer = this.m_comboBoxLayerRaster.SelectedLayer;
                if (this.m_formMap != null)
                {
                    // A fresh copy is passed, so reopening the dialog and editing m_setting never
                    // alters what the map holds.
                    this.m_formMap.MapControl.VectorizationSetting = new VectorizationSetting(this.m_setting);
                }
            }
            catch
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both buttons carry a DialogResult and are the form's Accept and Cancel buttons, so Enter
        /// and Esc close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiLabelBackgroundLayer = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLayerRaster = new SuperMap.Desktop.UI.ComboBoxLayer();
            this.m_uiLabelBackgroundColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonBackgound = new SuperMap.Desktop.UI.ColorButton();
            this.m_textBoxNumericColorTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiLabelColorTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelFilter = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNumericFilter = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxNumericSmoothness = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiLabelSmoothness = new SuperMap.Desktop.UI.UILabel();
            this.m_uiCheckBoxAutoPan = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_uiLabelBackgroundLayer
            // 
            this.m_uiLabelBackgroundLayer.AutoSize = true;
            this.m_uiLabelBackgroundLayer.BackColor = Color.Transparent;
            this.m_uiLabelBackgroundLayer.Location = new Point(12, 15);
            this.m_uiLabelBackgroundLayer.Name = "m_uiLabelBackgroundLayer";
            this.m_uiLabelBackgroundLayer.Size = new Size(149, 12);
            this.m_uiLabelBackgroundLayer.TabIndex = 0;
            this.m_uiLabelBackgroundLayer.Text = "Background Raster Layer:";
            // 
            // m_comboBoxLayerRaster
            // 
            this.m_comboBoxLayerRaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLayerRaster.BackColor = SystemColors.Window;
            this.m_comboBoxLayerRaster.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxLayerRaster.FormattingEnabled = true;
            this.m_comboBoxLayerRaster.Information = "";
            this.m_comboBoxLayerRaster.Location = new Point(167, 12);
            this.m_comboBoxLayerRaster.Name = "m_comboBoxLayerRaster";
            this.m_comboBoxLayerRaster.SelectedLayer = null;
            this.m_comboBoxLayerRaster.Size = new Size(210, 22);
            this.m_comboBoxLayerRaster.TabIndex = 1;
            // 
            // m_uiLabelBackgroundColor
            // 
            this.m_uiLabelBackgroundColor.AutoSize = true;
            this.m_uiLabelBackgroundColor.BackColor = Color.Transparent;
            this.m_uiLabelBackgroundColor.Location = new Point(12, 45);
            this.m_uiLabelBackgroundColor.Name = "m_uiLabelBackgroundColor";
            this.m_uiLabelBackgroundColor.Size = new Size(107, 12);
            this.m_uiLabelBackgroundColor.TabIndex = 2;
            this.m_uiLabelBackgroundColor.Text = "Background Color:";
            // 
            // m_colorButtonBackgound
            // 
            this.m_colorButtonBackgound.AlphaEnabled = false;
            this.m_colorButtonBackgound.Color = Color.Empty;
            this.m_colorButtonBackgound.Location = new Point(167, 40);
            this.m_colorButtonBackgound.Name = "m_colorButtonBackgound";
            this.m_colorButtonBackgound.ShowOtherColor = false;
            this.m_colorButtonBackgound.Size = new Size(210, 23);
            this.m_colorButtonBackgound.TabIndex = 3;
            this.m_colorButtonBackgound.Text = "colorButton1";
            this.m_colorButtonBackgound.UseVisualStyleBackColor = true;
            // 
            // m_textBoxNumericColorTolerance
            // 
            this.m_textBoxNumericColorTolerance.DecimalDigits = 22;
            this.m_textBoxNumericColorTolerance.Information = "";
            this.m_textBoxNumericColorTolerance.Location = new Point(167, 69);
            this.m_textBoxNumericColorTolerance.MaxValue = 255.0;
            this.m_textBoxNumericColorTolerance.MinValue = 0.0;
            this.m_textBoxNumericColorTolerance.Name = "m_textBoxNumericColorTolerance";
            this.m_textBoxNumericColorTolerance.Size = new Size(210, 21);
            this.m_textBoxNumericColorTolerance.TabIndex = 4;
            this.m_textBoxNumericColorTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericColorTolerance.Value = 0.0;
            this.m_textBoxNumericColorTolerance.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            // 
            // m_uiLabelColorTolerance
            // 
            this.m_uiLabelColorTolerance.AutoSize = true;
            this.m_uiLabelColorTolerance.BackColor = Color.Transparent;
            this.m_uiLabelColorTolerance.Location = new Point(12, 72);
            this.m_uiLabelColorTolerance.Name = "m_uiLabelColorTolerance";
            this.m_uiLabelColorTolerance.Size = new Size(101, 12);
            this.m_uiLabelColorTolerance.TabIndex = 5;
            this.m_uiLabelColorTolerance.Text = "Color Tolerance:";
            // 
            // m_uiLabelFilter
            // 
            this.m_uiLabelFilter.AutoSize = true;
            this.m_uiLabelFilter.BackColor = Color.Transparent;
            this.m_uiLabelFilter.Location = new Point(14, 99);
            this.m_uiLabelFilter.Name = "m_uiLabelFilter";
            this.m_uiLabelFilter.Size = new Size(47, 12);
            this.m_uiLabelFilter.TabIndex = 6;
            this.m_uiLabelFilter.Text = "Filter:";
            // 
            // m_textBoxNumericFilter
            // 
            this.m_textBoxNumericFilter.DecimalDigits = 22;
            this.m_textBoxNumericFilter.Information = "";
            this.m_textBoxNumericFilter.Location = new Point(167, 96);
            this.m_textBoxNumericFilter.MinValue = 0.0;
            this.m_textBoxNumericFilter.Name = "m_textBoxNumericFilter";
            this.m_textBoxNumericFilter.Size = new Size(210, 21);
            this.m_textBoxNumericFilter.TabIndex = 7;
            this.m_textBoxNumericFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericFilter.Value = 0.0;
            // 
            // m_textBoxNumericSmoothness
            // 
            this.m_textBoxNumericSmoothness.DecimalDigits = 22;
            this.m_textBoxNumericSmoothness.Information = "";
            this.m_textBoxNumericSmoothness.Location = new Point(167, 124);
            this.m_textBoxNumericSmoothness.MaxValue = 10.0;
            this.m_textBoxNumericSmoothness.MinValue = 1.0;
            this.m_textBoxNumericSmoothness.Name = "m_textBoxNumericSmoothness";
            this.m_textBoxNumericSmoothness.Size = new Size(210, 21);
            this.m_textBoxNumericSmoothness.TabIndex = 8;
            this.m_textBoxNumericSmoothness.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericSmoothness.Value = 0.0;
            this.m_textBoxNumericSmoothness.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            // 
            // m_uiLabelSmoothness
            // 
            this.m_uiLabelSmoothness.AutoSize = true;
            this.m_uiLabelSmoothness.BackColor = Color.Transparent;
            this.m_uiLabelSmoothness.Location = new Point(12, 127);
            this.m_uiLabelSmoothness.Name = "m_uiLabelSmoothness";
            this.m_uiLabelSmoothness.Size = new Size(71, 12);
            this.m_uiLabelSmoothness.TabIndex = 9;
            this.m_uiLabelSmoothness.Text = "Smoothness:";
            // 
            // m_uiCheckBoxAutoPan
            // 
            this.m_uiCheckBoxAutoPan.AutoSize = true;
            this.m_uiCheckBoxAutoPan.BackColor = Color.Transparent;
            this.m_uiCheckBoxAutoPan.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_uiCheckBoxAutoPan.InformationText = "";
            this.m_uiCheckBoxAutoPan.Location = new Point(12, 161);
            this.m_uiCheckBoxAutoPan.Name = "m_uiCheckBoxAutoPan";
            this.m_uiCheckBoxAutoPan.Size = new Size(96, 16);
            this.m_uiCheckBoxAutoPan.TabIndex = 10;
            this.m_uiCheckBoxAutoPan.Text = "Auto Pan Map";
            this.m_uiCheckBoxAutoPan.UseVisualStyleBackColor = false;
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_uiButtonOK.Location = new Point(221, 157);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new Size(75, 23);
            this.m_uiButtonOK.TabIndex = 11;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new Point(302, 157);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 12;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // FormVectorlizeSetting
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new Size(389, 194);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonOK);
            this.Controls.Add(this.m_uiCheckBoxAutoPan);
            this.Controls.Add(this.m_uiLabelSmoothness);
            this.Controls.Add(this.m_textBoxNumericSmoothness);
            this.Controls.Add(this.m_textBoxNumericFilter);
            this.Controls.Add(this.m_uiLabelFilter);
            this.Controls.Add(this.m_uiLabelColorTolerance);
            this.Controls.Add(this.m_textBoxNumericColorTolerance);
            this.Controls.Add(this.m_colorButtonBackgound);
            this.Controls.Add(this.m_uiLabelBackgroundColor);
            this.Controls.Add(this.m_comboBoxLayerRaster);
            this.Controls.Add(this.m_uiLabelBackgroundLayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVectorlizeSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vectorlize Setting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
