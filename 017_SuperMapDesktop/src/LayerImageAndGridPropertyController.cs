/*
 * Holds brightness and contrast for a layer whose AdditionalSetting is a LayerSettingGrid or a
 * LayerSettingImage, and handles both types with the same steps. InitializePropertyEnabled turns
 * both edit flags on. InitializePropertyValue then copies the layer's values into the nullable
 * fields, OnRefreshLayerSetting writes changed non-null fields back and raises NeedRefreshMap, and
 * OnResetPropertyState nulls any field that no longer matches a layer. Each setter either
 * refreshes at once when IsAutoRefresh is true, or reports the change and recomputes the edit
 * flags. A layer whose setting is neither type is left untouched by all three overrides.
 */
using System;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 格网影像图层属性管理器
    /// </summary>
    internal class LayerImageAndGridPropertyController : LayerPropertyController
    {
        #region Members
        /// <summary>
        /// Null means there is no value to write back: OnRefreshLayerSetting skips it, and
        /// OnResetPropertyState sets it to null when it differs from a layer's brightness.
        /// </summary>
        private Nullable<Int32> m_brightness;
        /// <summary>
        /// Set true by InitializePropertyEnabled; while it is false, the brightness is not read
        /// from, written to, or compared with any layer.
        /// </summary>
        private Boolean m_brightnessEnabled;
        private Nullable<Int32> m_contrast;
        private Boolean m_contrastEnabled;
        #endregion

        #region Properties

        /// <summary>
        /// 亮度
        /// </summary>
        public Nullable<Int32> Brightness
        {
            get { return m_brightness; }
            set
            {
                // Assigning the current value, including null over null, does nothing. A real
                // change is pushed to the layer through RefreshLayerSetting when IsAutoRefresh is
                // true; otherwise it is only reported with OnPropertyChanged(false) and the edit
                // flags are recomputed.
                if (m_brightness != value)
                {
                    m_brightness = value;
                    if (this.IsAutoRefresh)
                    {
                        this.RefreshLayerSetting();
                    }
                    else
                    {
                        this.OnPropertyChanged(false);
                        this.ResetPropertyEnabled();
                    }
                }
            }
        }

        /// <summary>
        /// 亮度的可编辑状态
        /// </summary>
        public Boolean BrightnessEnabled
        {
            get { return m_brightnessEnabled; }
        }

        /// <summary>
        /// 对比度
        /// </summary>
        public Nullable<Int32> Contrast
        {
            get { return m_contrast; }
            set
            {
                if (m_contrast != value)
                {
                    m_contrast = value;
                    if (this.IsAutoRefresh)
                    {
                        this.RefreshLayerSetting();
                    }
                    else
                    {
                        this.OnPropertyChanged(false);
                        this.ResetPropertyEnabled();
                    }
                }
            }
        }

        /// <summary>
        /// 对比度的可编辑状态
        /// </summary>
        public Boolean ContrastEnabled
        {
            get { return m_contrastEnabled; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// 格网影像图层属性管理器构造函数
        /// </summary>
        public LayerImageAndGridPropertyController()
        {
        }

        #endregion

        #region Members Method

        /// <summary>
        /// 通过 Layer 设置属性值
        /// </summary>
        /// <param name="layer"></param>
        protected override void InitializePropertyValue(Layer layer)
        {
            base.InitializePropertyValue(layer);

            // Grid is tested before image, and both branches copy the same two values. Each copy
            // happens only if its edit flag is already true, so while a flag is still false its
            // field keeps whatever it held before.
            if (layer.AdditionalSetting is LayerSettingGrid)
            {
                LayerSettingGrid layerAdditionalSetting = layer.AdditionalSetting as LayerSettingGrid;
                if (m_brightnessEnabled)
                {
                    m_brightness = layerAdditionalSetting.Brightness;
                }

                if (m_contrastEnabled)
                {
                    m_contrast = layerAdditionalSetting.Contrast;
                }

            }
            else if (layer.AdditionalSetting is LayerSettingImage)
            {
                LayerSettingImage layerAdditionalSetting = layer.AdditionalSetting as LayerSettingImage;
                if (m_brightnessEnabled)
                {
                    m_brightness = layerAdditionalSetting.Brightness;
                }

                if (m_contrastEnabled)
                {
                    m_contrast = layerAdditionalSetting.Contrast;
                }
            }
        }

        /// <summary>
        /// 设置属性的可编辑状态
        /// </summary>
        protected override void InitializePropertyEnabled()
        {
            base.InitializePropertyEnabled();
            m_brightnessEnabled = true;
            m_contrastEnabled = true;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="layer"></param>
        protected override void OnRefreshLayerSetting(Layer layer)
        {
            base.OnRefreshLayerSetting(layer);
            // Any exception from the layer setting is caught and its stack trace is sent to the
            // application output, so a failed write does not reach the caller; values written
            // before the failure stay written.
            try
            {
                if (layer.AdditionalSetting is LayerSettingGrid)
                {
                    LayerSettingGrid layerAdditionalSetting = layer.AdditionalSetting as LayerSettingGrid;

                    // Writes only when the flag is on, the field is non-null and the value differs
                    // from the layer, so NeedRefreshMap is raised only for a real change: field 20
                    // against layer 20 writes nothing, while field 20 against layer 10 writes 20.
                    if (m_brightnessEnabled && m_brightness.HasValue && m_brightness.Value != layerAdditionalSetting.Brightness)
                    {
                        layerAdditionalSetting.Brightness = m_brightness.Value;
                        this.NeedRefreshMap = true;
                    }

                    if (m_contrastEnabled && m_contrast.HasValue && m_contrast.Value != layerAdditionalSetting.Contrast)
                    {
                        layerAdditionalSetting.Contrast = m_contrast.Value;
                        this.NeedRefreshMap = true;
                    }
                }
                else if (layer.AdditionalSetting is LayerSettingImage)
                {
                    LayerSettingImage layerAdditionalSetting = layer.AdditionalSetting as LayerSettingImage;

                    if (m_brightnessEnabled && m_brightness.HasValue && m_brightness.Value != layerAdditionalSetting.Brightness)
                    {
                        layerAdditionalSetting.Brightness = m_brightness.Value;
                        this.NeedRefreshMap = true;
                    }

                    if (m_contrastEnabled && m_contrast.HasValue && m_contrast.Value != layerAdditionalSetting.Contrast)
                    {
                        layerAdditionalSetting.Contrast = m_contrast.Value;
                        this.NeedRefreshMap = true;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图层属性重置
        /// </summary>
        /// <param name="layer"></param>
        protected override void OnResetPropertyState(Layer layer)
        {
            base.OnResetPropertyState(layer);
            if (layer.AdditionalSetting is LayerSettingGrid)
            {
                // A field equal to this layer's value is kept and a differing one becomes null:
                // brightness 30 against a layer at 30 stays 30, but against 40 it becomes null. A
                // null field compares unequal to any int and stays null.
                LayerSettingGrid layerAdditionalSetting = layer.AdditionalSetting as LayerSettingGrid;

                //亮度
                if (m_brightnessEnabled && m_brightness != layerAdditionalSetting.Brightness)
                {
                    m_brightness = null;
                }

                if (m_contrastEnabled && m_contrast != layerAdditionalSetting.Contrast)
                {
                    m_contrast = null;
                }
            }
            else if (layer.AdditionalSetting is LayerSettingImage)
            {
                LayerSettingImage layerAdditionalSetting = layer.AdditionalSetting as LayerSettingImage;

                //亮度
                if (m_brightnessEnabled && m_brightness != layerAdditionalSetting.Brightness)
                {
                    m_brightness = null;
                }

                if (m_contrastEnabled && m_contrast != layerAdditionalSetting.Contrast)
                {
                    m_contrast = null;
                }
            }
        }
        #endregion
    }
}
