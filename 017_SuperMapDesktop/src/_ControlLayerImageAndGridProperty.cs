/*
 * Adds brightness and contrast sliders for image and grid layers to the base layer property panel.
 * The constructor builds the designer controls, swaps in localized captions, then subscribes to
 * the sliders' text changes. OnSetControls copies the controller's brightness and contrast into
 * the sliders. Slider edits flow back into the controller, but only while m_isInitial is false. A
 * single lazily created controller is exposed through both Controller and ImageAndGridController.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层属性窗口，可以设置图层的外观显示和相关的数据集信息。Grid图层属性页
    /// </summary>
    internal partial class _ControlLayerImageAndGridProperty : _ControlLayerProperty
    {

        public _ControlLayerImageAndGridProperty()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the captions the designer code
            // assigns.
            InitializeResources();
            // Handlers are attached only after InitializeComponent, so the designer's initial
            // Value of 0 is never written to the controller.
            this.RegisterEvents();
        }


        private void RegisterEvents()
        {
            this.m_trackBarTextBoxBrightness.TextChanged += new EventHandler(m_trackBarTextBoxBrightness_TextChanged);
            this.m_trackBarTextBoxContrast.TextChanged += new EventHandler(m_trackBarTextBoxContrast_TextChanged);
        }

        private void InitializeResources()
        {
            try
            {
                this.m_GroupBoxRaster.Text = MapViewResources.String_LayerProperty_ImageAndGrid;
                this.m_labelBrightness.Text = MapViewResources.String_LayerControl_Raster_LightRate;
                this.m_labelContrast.Text = MapViewResources.String_Contrast;
            }
            catch (Exception ex)
            {
                // A failure is logged rather than rethrown, and any caption not yet replaced keeps
                // its designer text.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnSetControls(Layer[] layers)
        {
            base.OnSetControls(layers);

            #region 处理 Raster 的亮度
            // A null brightness leaves the slider text empty instead of showing a number.
            if (this.ImageAndGridController.Brightness == null)
            {
                this.m_trackBarTextBoxBrightness.Text = string.Empty;
            }
            else
            {
                // Reassignment is skipped when the slider already holds the controller's value.
                if (this.m_trackBarTextBoxBrightness.Value != this.ImageAndGridController.Brightness.Value)
                {
                    this.m_trackBarTextBoxBrightness.Value = (int)this.ImageAndGridController.Brightness;
                }
            }
            #endregion

            #region 处理 Raster 的对比度
            // Same handling as brightness: null blanks the text, and a differing value is copied
            // into the slider.
            if (this.ImageAndGridController.Contrast == null)
            {
                this.m_trackBarTextBoxContrast.Text = string.Empty;
            }
            else
            {
                if (this.m_trackBarTextBoxContrast.Value != this.ImageAndGridController.Contrast.Value)
                {
                    this.m_trackBarTextBoxContrast.Value = (int)this.ImageAndGridController.Contrast;
                }
            }
            #endregion
        }


        /// <summary>
        /// 影像或栅格图层属性控制类
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LayerImageAndGridPropertyController ImageAndGridController
        {
            // The as-cast yields null if the stored controller is not a
            // LayerImageAndGridPropertyController.
            get { return this.Controller as LayerImageAndGridPropertyController; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LayerPropertyController Controller
        {
            get
            {
                // The controller is created on first access and reused afterwards, so this
                // property and ImageAndGridController share one instance.
                if (m_controller == null)
                {
                    m_controller = new LayerImageAndGridPropertyController();
                }
                return m_controller;
            }
        }

        public override bool Focused
        {
            get
            {
                // The panel also counts as focused while either slider reports its bar as visible.
                return base.Focused || m_trackBarTextBoxBrightness.IsBarVisible || m_trackBarTextBoxContrast.IsBarVisible;
            }
        }


        void m_trackBarTextBoxContrast_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While m_isInitial is true, text changes neither record a function run nor update
                // the controller.
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapLayerContrast);
                    this.ImageAndGridController.Contrast = this.m_trackBarTextBoxContrast.Value;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the contrast function ID and not rethrown, so the slider
                // keeps its new value.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapLayerContrast);
            }
        }

        /// <summary>
        /// Same as the contrast handler, but for brightness and its own function ID.
        /// </summary>
        void m_trackBarTextBoxBrightness_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapLayerBrightness);
                    this.ImageAndGridController.Brightness = this.m_trackBarTextBoxBrightness.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapLayerBrightness);
            }
        }
    }
}
