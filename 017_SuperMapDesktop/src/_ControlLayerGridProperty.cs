/*
 * Binds a grid layer's display settings to the controls of a property page: brightness, contrast,
 * colour table, special value, the colour drawn for it and whether it is transparent. Each change
 * handler, unless m_isInitial is set, records the function run and writes the new value to
 * GridController, which is the base Controller property cast to LayerGridPropertyController.
 * OnSetControls works the other way, copying the controller's values into the controls and
 * assigning each one only when it differs. The colour-table button opens a dialog whose edits are
 * applied to the layer as they happen and rolled back if the dialog is not confirmed. Exceptions
 * in the handlers are written to the application output instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格图层属性页
    /// </summary>
    internal partial class _ControlLayerGridProperty : _ControlLayerImageAndGridProperty
    {
        public _ControlLayerGridProperty()
        {
            // Must run first, because InitializeResources and RegisterEvents both use the controls
            // it creates.
            this.InitializeComponent();
            InitializeResources();
            RegisterEvents();
        }

        /// <summary>
        /// Handlers are attached here in code; the colour-table button's Click is wired in the
        /// designer instead.
        /// </summary>
        private void RegisterEvents()
        {
            m_trackBarTextBoxBrightness.TextChanged += new EventHandler(m_trackBarTextBoxBrightness_TextChanged);
            m_trackBarTextBoxContrast.TextChanged += new EventHandler(m_trackBarTextBoxContrast_TextChanged);
            m_textBoxRasterValue.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxRasterValue_ValueChanged);
            m_colorButtonSetRasterColor.ColorChanged += new EventHandler(m_colorButtonSetRasterColor_ColorChanged);
            m_colorButtonSetRasterColor.ColorChangeContinuing += new EventHandler(m_colorButtonSetRasterColor_ColorChangeContinuing);
            this.m_checkBoxIsSpecialValueTransparent.CheckedChanged += new EventHandler(m_checkBoxIsSpecialValueTransparent_CheckedChanged);
        }

        /// <summary>
        /// 初始化语言资源
        /// </summary>
        private void InitializeResources()
        {
            // If any resource string fails to load, the stack trace is written to the output
            // window and the controls not yet assigned keep their designer text.
            try
            {
                this.m_GroupBoxRaster.Text = MapViewResources.String_LayerProperty_Grid;
                this.m_labelBrightness.Text = MapViewResources.String_LayerControl_Raster_LightRate;
                this.m_labelContrast.Text = MapViewResources.String_Contrast;
                this.m_labelColorTable.Text = MapViewResources.String_LayerControl_Raster_ColorTable;
                this.m_buttonSetColorTable.Text = Resources.String_Button_Setting;
                this.m_labelRasterValue.Text = MapViewResources.String_LayerControl_Raster_SpacialValue;
                this.m_checkBoxIsSpecialValueTransparent.Text = MapViewResources.String_LayerControl_Raster_SpecialValueTransparency;
                this.m_labelSetRasterColor.Text = MapViewResources.String_LayerControl_Raster_SetSpecialRasterColor;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public LayerGridPropertyController GridController
        {
            get
            {
                // Controller lazily creates a LayerGridPropertyController, but if m_controller
                // already holds another controller type, this cast yields null.
                return Controller as LayerGridPropertyController;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override LayerPropertyController Controller
        {
            get
            {
                // The controller is created on first access, so every later call returns the same
                // instance.
                if (this.m_controller == null)
                {
                    this.m_controller = new LayerGridPropertyController();
                }
                return this.m_controller;
            }
        }

        /// <summary>
        /// 当前控件是否聚焦，有编辑时返回 true
        /// </summary>
        public override bool Focused
        {
            get
            {
                // Also reports focus while a brightness or contrast slider bar is visible, or
                // while the colour button or checkbox is focused, so the page counts as being
                // edited during those interactions.
                return base.Focused || this.m_trackBarTextBoxBrightness.IsBarVisible || this.m_trackBarTextBoxContrast.IsBarVisible || this.m_colorButtonSetRasterColor.Focused || this.m_checkBoxIsSpecialValueTransparent.Focused;
            }
        }

        protected override void OnSetControls(Layer[] layers)
        {
            // The base fills the shared brightness and contrast controls first; this override then
            // adds the grid-only special-value settings.
            base.OnSetControls(layers);

            // A null SpecialValue clears the text box; otherwise Value is assigned only when it
            // differs, which skips a redundant assignment.
            if (GridController.SpecialValue == null)
            {
                this.m_textBoxRasterValue.Text = string.Empty;
            }
            else
            {
                if (this.m_textBoxRasterValue.Value != (double)GridController.SpecialValue.Value)
                {
                    this.m_textBoxRasterValue.Value = (double)GridController.SpecialValue.Value;
                }
            }
            // With no colour set on the controller, the button shows Color.White.
            var specialValueColor = GridController.SpecialValueColor != null ? GridController.SpecialValueColor.Value : Color.White;
            if (this.m_colorButtonSetRasterColor.Color != specialValueColor)
            {
                this.m_colorButtonSetRasterColor.Color = specialValueColor;
            }

            CheckState specialValue = ConvertCheckState(GridController.IsSpecialValueTransparent);
            if (this.m_checkBoxIsSpecialValueTransparent.CheckState != specialValue)
            {
                this.m_checkBoxIsSpecialValueTransparent.CheckState = specialValue;
            }

        }

        #region 亮度、对比度

        private void m_trackBarTextBoxContrast_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every text change of the slider box, so each intermediate contrast value
                // reaches the controller; while m_isInitial is set, nothing is logged or written.
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerProperty_Grid_Contrast);
                    GridController.Contrast = m_trackBarTextBoxContrast.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerProperty_Grid_Contrast);
            }
        }

        private void m_trackBarTextBoxBrightness_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as contrast: the function run is logged, then the value is written,
                // only when m_isInitial is not set.
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerProperty_Grid_Bright);
                    GridController.Brightness = m_trackBarTextBoxBrightness.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerProperty_Grid_Bright);
            }
        }

        #endregion

        /// <summary>
        /// 设置颜色表
        /// </summary>
        private void m_buttonSetColorTable_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first of the PropertyLayers is used. If its dataset is not a
                // DatasetGrid, grid is null, and the resulting exception is caught and logged
                // below.
                Layer layer = GridController.PropertyLayers[0];
                DatasetGrid grid = layer.Dataset as DatasetGrid;
                m_formColorTable = new FormColorTable();
                // The dataset's minimum and maximum cell values become the value range the dialog
                // edits over.
                m_formColorTable.Initialize(grid.MinValue, grid.MaxValue);

                ColorDictionary colorDictinary = GridController.ColorDictionary;
                m_formColorTable.ColorTable.Add(colorDictinary);

                this.m_formColorTable.ColorTableChanged += m_formColorTable_ColorTableChanged;
                // The table is captured before the dialog opens because ColorTableChanged applies
                // every edit to the layer while the dialog is shown; this copy is what gets
                // restored on cancel.
                ColorDictionary originalColorDictionary = m_formColorTable.ColorTable.ToColorDictionary();
                if (this.m_formColorTable.ShowDialog() == DialogResult.OK)
                {
                    // On OK, the dialog's final table is written once more, which matches what the
                    // live edits already applied.
                    GridController.ColorDictionary = m_formColorTable.ColorTable.ToColorDictionary();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayerProperty_Grid_SetColorTable);
                }
                else if (GridController.ColorDictionary != originalColorDictionary)
                {
                    // Undoes the preview edits that m_formColorTable_ColorTableChanged pushed to
                    // the layer while the dialog was open.
                    GridController.ColorDictionary = originalColorDictionary;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The handler is detached whether the dialog was confirmed, cancelled or failed,
                // so the closed form no longer writes to the controller.
                this.m_formColorTable.ColorTableChanged -= m_formColorTable_ColorTableChanged;
            }
        }

        private void m_formColorTable_ColorTableChanged(object sender, EventArgs e)
        {
            try
            {
                // Live preview: each change in the dialog is converted to a ColorDictionary and
                // applied to the layer straight away.
                GridController.ColorDictionary = m_formColorTable.ColorTable.ToColorDictionary();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxRasterValue_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerProperty_Grid_SpecialValue);
                    // The designer limits the box to the 32-bit integer range, -2147483648 to
                    // 2147483647, even though the box's ValueType is Float.
                    GridController.SpecialValue = m_textBoxRasterValue.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerProperty_Grid_SpecialValue);
            }
        }

        private void m_colorButtonSetRasterColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerProperty_Grid_SpecialColor);
                    // The chosen colour is written directly, without checking whether it equals
                    // the current one.
                    GridController.SpecialValueColor = this.m_colorButtonSetRasterColor.Color;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerProperty_Grid_SpecialColor);
            }
        }

        private void m_colorButtonSetRasterColor_ColorChangeContinuing(object sender, EventArgs e)
        {
            // Fires repeatedly while a colour is still being picked, so the layer previews each
            // intermediate colour through the same path as a final change; the null arguments are
            // harmless because ColorChanged does not read them.
            this.m_colorButtonSetRasterColor_ColorChanged(null, null);
        }

        private void m_checkBoxIsSpecialValueTransparent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerProperty_Grid_SpecialIsTran);
                    // Checked is a plain bool, so the controller receives only true or false from
                    // this box. Unlike the other handlers, failures here log only the stack trace,
                    // without a function ID.
                    GridController.IsSpecialValueTransparent = this.m_checkBoxIsSpecialValueTransparent.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
