/*
 * Extends the brightness and contrast handling with transparency, transparent colour and
 * tolerance, display colour space and stretch settings. The value, refresh and reset steps for
 * these extra fields apply only when AdditionalSetting is a LayerSettingImage. The parameterless
 * InitializePropertyEnabled turns every flag on, and InitializePropertyEnabled(Layer) narrows them
 * from the dataset and the current field values. InitializePropertyValue loads the fields,
 * OnRefreshLayerSetting writes changed non-null fields back, and OnResetPropertyState nulls fields
 * that differ from a layer. Stretch values go through the setting's ImageStretchOption, and colour
 * space access swallows its exceptions.
 */
using System;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 影像图层属性管理器
    /// </summary>
    internal class LayerImagePropertyController : LayerImageAndGridPropertyController
    {
        #region Members

        /// <summary>
        /// Null means there is nothing to write back; InitializePropertyEnabled(Layer) leaves the
        /// transparent colour and tolerance editable only while this holds true.
        /// </summary>
        private Nullable<Boolean> m_isTransparent;
        private Boolean m_isTransparentEnabled;
        private Nullable<Color> m_transparentColor;
        private Boolean m_transparentColorEnabled;
        /// <summary>
        /// Read from and written to TransparentColorTolerance; like the colour, it is editable only
        /// while m_isTransparent is true.
        /// </summary>
        private Nullable<int> m_transColorTolerance;
        private Boolean m_transColorToleranceEnabled;

        /// <summary>
        /// Its flag survives InitializePropertyEnabled(Layer) only for a DatasetImage with more
        /// than one band. Reads and writes of the layer's value sit in try blocks that ignore
        /// failures.
        /// </summary>
        private Nullable<ColorSpaceType> m_displayColorSpace;
        private Boolean m_displayColorSpaceEnabled;

        /// <summary>
        /// Decides which stretch parameters stay editable: StandardDeviation keeps m_stretchParams,
        /// Gaussian keeps the two Gaussian fields, and any other type or null disables all three.
        /// </summary>
        private Nullable<ImageStretchType> m_stretchType;
        private Boolean m_stretchTypeEnabled;
        /// <summary>
        /// Holds ImageStretchOption.StandardDeviationStretchFactor, so it only matters under the
        /// StandardDeviation stretch type.
        /// </summary>
        private Nullable<Double> m_stretchParams;
        private Boolean m_stretchParamsEnabled;
        /// <summary>
        /// These two fields map to GaussianStretchRatioFactor and IsGaussianStretchMiddleFactor on
        /// the ImageStretchOption.
        /// </summary>
        private Nullable<Double> m_guassStretchRatioFactor;
        private Boolean m_guassStretchRatioFactorEnabled;
        private Nullable<Boolean> m_isGuassStretchMiddleFactor;
        private Boolean m_isGuassStretchMiddleFactorEnabled;
        #endregion

        #region Properties

        /// <summary>
        /// 是否透明
        /// </summary>
        public Nullable<Boolean> IsTransparent
        {
            get { return m_isTransparent; }
            set
            {
                // InitializePropertyEnabled(Layer) reads this field, so its value decides whether
                // that method leaves the transparent colour and tolerance editable.
                if (m_isTransparent != value)
                {
                    m_isTransparent = value;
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
        /// 是否透明的可编辑状态
        /// </summary>
        public Boolean IsTransparentEnabled
        {
            get { return m_isTransparentEnabled; }
        }

        /// <summary>
        /// 透明色
        /// </summary>
        public Nullable<Color> TransparentColor
        {
            get { return m_transparentColor; }
            set
            {
                if (m_transparentColor != value)
                {
                    m_transparentColor = value;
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
        /// 透明色的可编辑状态
        /// </summary>
        public Boolean TransparentColorEnabled
        {
            get { return m_transparentColorEnabled; }
        }

        /// <summary>
        /// 透明色容限
        /// </summary>
        public Nullable<int> TransColorTolerance
        {
            get { return m_transColorTolerance; }
            set
            {
                if (m_transColorTolerance != value)
                {
                    m_transColorTolerance = value;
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
        /// 透明色容限的可编辑状态
        /// </summary>
        public Boolean TransColorToleranceEnabled
        {
            get { return m_transColorToleranceEnabled; }
        }

        /// <summary>
        /// 显示彩色空间
        /// </summary>
        public Nullable<ColorSpaceType> DisplayColorSpace
        {
            get { return m_displayColorSpace; }
            set
            {
                if (m_displayColorSpace != value)
                {
                    m_displayColorSpace = value;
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
        /// 彩色空间的可编辑状态
        /// </summary>
        public Boolean DisplayColorSpaceEnabled
        {
            get { return m_displayColorSpaceEnabled; }
        }

        /// <summary>
        /// 拉伸方式
        /// </summary>
        public Nullable<ImageStretchType> StretchType
        {
            get { return this.m_stretchType; }
            set
            {
                // InitializePropertyEnabled(Layer) reads this field, so its value decides which of
                // the three stretch-parameter flags that method leaves on.
                if (this.m_stretchType != value)
                {
                    this.m_stretchType = value;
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
        /// 拉伸方式的可编辑状态
        /// </summary>
        public Boolean StretchTypeEnabled
        {
            get { return m_stretchTypeEnabled; }
        }

        /// <summary>
        /// 拉伸参数
        /// </summary>
        public Nullable<Double> StretchParams
        {
            get { return m_stretchParams; }
            set
            {
                if (m_stretchParams != value)
                {
                    m_stretchParams = value;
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
        /// 拉伸参数的可编辑状态
        /// </summary>
        public Boolean StretchParamsEnabled
        {
            get { return m_stretchParamsEnabled; }
        }

        /// <summary>
        /// 高斯拉伸系数
        /// </summary>
        public Nullable<Double> GuassStretchRatioFactor
        {
            get { return m_guassStretchRatioFactor; }
            set
            {
                if (m_guassStretchRatioFactor != value)
                {
                    m_guassStretchRatioFactor = value;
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
        /// 高斯拉伸系数的可编辑状态
        /// </summary>
        public Boolean GuassStretchRatioFactorEnabled
        {
            get { return m_guassStretchRatioFactorEnabled; }
        }

        /// <summary>
        /// 高斯拉伸是否使用中间值
        /// </summary>
        public Nullable<Boolean> IsGuassStretchMiddleFactor
        {
            get { return m_isGuassStretchMiddleFactor; }
            set
            {
                if (m_isGuassStretchMiddleFactor != value)
                {
                    m_isGuassStretchMiddleFactor = value;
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
        /// 高斯拉伸中间值的可编辑状态
        /// </summary>
        public Boolean IsGuassStretchMiddleFactorEnabled
        {
            get { return m_isGuassStretchMiddleFactorEnabled; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// 影像图层属性管理器构造函数
        /// </summary>
        public LayerImagePropertyController()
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
            // The base call loads brightness and contrast first, for grid and image settings
            // alike; the rest applies only to image settings.
            base.InitializePropertyValue(layer);

            LayerSettingImage layerAdditionalSetting = layer.AdditionalSetting as LayerSettingImage;
            // A grid or any other setting returns here and leaves the image-only fields as they
            // were.
            if (layerAdditionalSetting == null)
            {
                return;
            }

            if (m_isTransparentEnabled)
            {
                m_isTransparent = layerAdditionalSetting.IsTransparent;
            }

            if (m_transparentColorEnabled)
            {
                m_transparentColor = layerAdditionalSetting.TransparentColor;
            }

            if (m_transColorToleranceEnabled)
            {
                m_transColorTolerance = layerAdditionalSetting.TransparentColorTolerance;
            }

            if (m_displayColorSpaceEnabled)
            {
                // If reading DisplayColorSpace throws, the exception is ignored and
                // m_displayColorSpace keeps its earlier value, so loading of the stretch settings
                // still continues.
                try
                {
                    m_displayColorSpace = layerAdditionalSetting.DisplayColorSpace;
                }
                catch
                {
                    // ignore
                }
            }

            // The four stretch fields are all read from the same ImageStretchOption, each only
            // when its own flag is already true.
            if (m_stretchTypeEnabled)
            {
                m_stretchType = layerAdditionalSetting.ImageStretchOption.StretchType;
            }

            if (m_stretchParamsEnabled)
            {
                m_stretchParams = layerAdditionalSetting.ImageStretchOption.StandardDeviationStretchFactor;
            }

            if (m_guassStretchRatioFactorEnabled)
            {
                m_guassStretchRatioFactor = layerAdditionalSetting.ImageStretchOption.GaussianStretchRatioFactor;
            }

            if (m_isGuassStretchMiddleFactorEnabled)
            {
                m_isGuassStretchMiddleFactor = layerAdditionalSetting.ImageStretchOption.IsGaussianStretchMiddleFactor;
            }
        }

        /// <summary>
        /// Narrows the flags set by the parameterless overload. Each flag is computed as flag ?
        /// condition : false, so a flag that is already false stays false and a true one takes the
        /// condition. Because every flag field starts false, nothing becomes editable unless the
        /// parameterless overload has run first. The conditions read m_isTransparent and
        /// m_stretchType as they are at call time.
        /// </summary>
        protected override void InitializePropertyEnabled(Layer layer)
        {
            base.InitializePropertyEnabled(layer);

            DatasetImage datasetMono = layer.Dataset as DatasetImage;
            // A DatasetImage with BandCount 3 enables the colour space; BandCount 1, or a dataset
            // that is not a DatasetImage, disables it.
            Boolean enabled = datasetMono != null && datasetMono.BandCount > 1;
            m_displayColorSpaceEnabled = m_displayColorSpaceEnabled ? enabled : false;

            // Null counts as not transparent, so a null m_isTransparent disables both the colour
            // and the tolerance.
            enabled = m_isTransparent != null && m_isTransparent.Value == true;
            m_transparentColorEnabled = m_transparentColorEnabled ? enabled : false;
            m_transColorToleranceEnabled = m_transColorToleranceEnabled ? enabled : false;

            // For example, stretch type Gaussian disables m_stretchParams and keeps both Gaussian
            // flags, StandardDeviation does the reverse, and null disables all three.
            enabled = m_stretchType != null && m_stretchType.Value == ImageStretchType.StandardDeviation;
            m_stretchParamsEnabled = m_stretchParamsEnabled ? enabled : false;

            enabled = m_stretchType != null && m_stretchType.Value == ImageStretchType.Gaussian;
            m_guassStretchRatioFactorEnabled = m_guassStretchRatioFactorEnabled ? enabled : false;
            m_isGuassStretchMiddleFactorEnabled = m_isGuassStretchMiddleFactorEnabled ? enabled : false;
        }
        /// <summary>
        /// 设置属性的可编辑状态
        /// </summary>
        protected override void InitializePropertyEnabled()
        {
            // Turns every image flag on, which InitializePropertyEnabled(Layer) then narrows;
            // without this step that overload would leave each flag false.
            base.InitializePropertyEnabled();
            m_isTransparentEnabled = true;
            m_transparentColorEnabled = true;
            m_transColorToleranceEnabled = true;
            m_displayColorSpaceEnabled = true;
            m_stretchTypeEnabled = true;
            m_stretchParamsEnabled = true;
            m_guassStretchRatioFactorEnabled = true;
            m_isGuassStretchMiddleFactorEnabled = true;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="layer"></param>
        protected override void OnRefreshLayerSetting(Layer layer)
        {
            // The base call writes brightness and contrast first; this method only ever sets
            // NeedRefreshMap to true, so anything the base flagged stays flagged.
            base.OnRefreshLayerSetting(layer);
            try
            {
                LayerSettingImage layerAdditionalSetting = layer.AdditionalSetting as LayerSettingImage;
                // Returning inside the try ends the method for non-image settings without
                // producing any output.
                if (layerAdditionalSetting == null)
                {
                    return;
                }
                // Each check needs the flag on, a non-null field and a difference from the layer,
                // so the layer is written and NeedRefreshMap raised only for real changes:
                // IsTransparent true against a layer already transparent writes nothing.
                if (m_isTransparentEnabled && m_isTransparent.HasValue && m_isTransparent.Value != layerAdditionalSetting.IsTransparent)
                {
                    layerAdditionalSetting.IsTransparent = m_isTransparent.Value;
                    this.NeedRefreshMap = true;
                }

                if (m_transparentColorEnabled && m_transparentColor.HasValue && m_transparentColor.Value != layerAdditionalSetting.TransparentColor)
                {
                    layerAdditionalSetting.TransparentColor = m_transparentColor.Value;
                    this.NeedRefreshMap = true;
                }

                if (m_transColorToleranceEnabled && m_transColorTolerance.HasValue && m_transColorTolerance.Value != layerAdditionalSetting.TransparentColorTolerance)
                {
                    layerAdditionalSetting.TransparentColorTolerance = m_transColorTolerance.Value;
                    this.NeedRefreshMap = true;
                }

                // A failure reading or setting DisplayColorSpace is swallowed here, so the stretch
                // settings after it are still applied. An error elsewhere goes to the outer catch,
                // which sends its stack trace to the output and skips the remaining settings.
                try
                {
                    if (m_displayColorSpaceEnabled && m_displayColorSpace.HasValue && m_displayColorSpace.Value != layerAdditionalSetting.DisplayColorSpace)
                    {
                        layerAdditionalSetting.DisplayColorSpace = m_displayColorSpace.Value;
                        this.NeedRefreshMap = true;
                    }
                }
                catch
                {
                    // ignore
                }

                // Stretch type is written before its parameters. Each parameter is written only if
                // its own flag is still on, and InitializePropertyEnabled(Layer) ties those flags
                // to the stretch type.
                if (m_stretchTypeEnabled && m_stretchType.HasValue && m_stretchType.Value != layerAdditionalSetting.ImageStretchOption.StretchType)
                {
                    layerAdditionalSetting.ImageStretchOption.StretchType = m_stretchType.Value;
                    this.NeedRefreshMap = true;
                }

                // Doubles are compared exactly, so 1.5 against 1.5000001 counts as a change and is
                // written.
                if (m_stretchParamsEnabled && m_stretchParams.HasValue && m_stretchParams.Value != layerAdditionalSetting.ImageStretchOption.StandardDeviationStretchFactor)
                {
                    layerAdditionalSetting.ImageStretchOption.StandardDeviationStretchFactor = m_stretchParams.Value;
                    this.NeedRefreshMap = true;
                }

                if (m_guassStretchRatioFactorEnabled && m_guassStretchRatioFactor.HasValue && m_guassStretchRatioFactor.Value != layerAdditionalSetting.ImageStretchOption.GaussianStretchRatioFactor)
                {
                    layerAdditionalSetting.ImageStretchOption.GaussianStretchRatioFactor = m_guassStretchRatioFactor.Value;
                    this.NeedRefreshMap = true;
                }

                if (m_isGuassStretchMiddleFactorEnabled && m_isGuassStretchMiddleFactor.HasValue && m_isGuassStretchMiddleFactor.Value != layerAdditionalSetting.ImageStretchOption.IsGaussianStretchMiddleFactor)
                {
                    layerAdditionalSetting.ImageStretchOption.IsGaussianStretchMiddleFactor = m_isGuassStretchMiddleFactor.Value;
                    this.NeedRefreshMap = true;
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
            // The base call handles brightness and contrast; the image-only fields are checked
            // only when the setting is a LayerSettingImage.
            base.OnResetPropertyState(layer);
            LayerSettingImage layerAdditionalSetting = layer.AdditionalSetting as LayerSettingImage;
            if (layerAdditionalSetting == null)
            {
                return;
            }

            //是否透明
            if (m_isTransparentEnabled && m_isTransparent != layerAdditionalSetting.IsTransparent)
            {
                // A field that differs from this layer becomes null, so true against a layer that
                // is not transparent clears it. A field that is already null compares unequal to
                // the bool and stays null.
                m_isTransparent = null;
            }

            //透明色
            if (m_transparentColorEnabled && m_transparentColor != layerAdditionalSetting.TransparentColor)
            {
                m_transparentColor = null;
            }

            //透明色容限
            if (m_transColorToleranceEnabled && m_transColorTolerance != layerAdditionalSetting.TransparentColorTolerance)
            {
                m_transColorTolerance = null;
            }

            // If reading DisplayColorSpace throws, the field is left as it was and the remaining
            // checks still run.
            try
            {
                if (m_displayColorSpaceEnabled && m_displayColorSpace != layerAdditionalSetting.DisplayColorSpace)
                {
                    m_displayColorSpace = null;
                }
            }
            catch
            {
                // ignore
            }

            if (m_stretchTypeEnabled && m_stretchType != layerAdditionalSetting.ImageStretchOption.StretchType)
            {
                m_stretchType = null;
            }

            // Here HasValue is tested first, but a null field would stay null either way, so the
            // outcome matches the other checks. With m_stretchParams 2.0 and a layer factor of
            // 2.5, the field becomes null.
            if (m_stretchParamsEnabled && m_stretchParams.HasValue && layerAdditionalSetting.ImageStretchOption.StandardDeviationStretchFactor != m_stretchParams.Value)
            {
                m_stretchParams = null;
            }

            if (m_guassStretchRatioFactorEnabled && m_guassStretchRatioFactor.HasValue && layerAdditionalSetting.ImageStretchOption.GaussianStretchRatioFactor != m_guassStretchRatioFactor.Value)
            {
                m_guassStretchRatioFactor = null;
            }

            if (m_isGuassStretchMiddleFactorEnabled && m_isGuassStretchMiddleFactor != layerAdditionalSetting.ImageStretchOption.IsGaussianStretchMiddleFactor)
            {
                m_isGuassStretchMiddleFactor = null;
            }
        }
        #endregion
    }
}
