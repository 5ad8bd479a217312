/*
 * Keeps the image display settings of one or more 3D layers: the transparency flag, transparent
 * color, color tolerance, transparency rate, multi-resolution rendering, and the color table and
 * value table of grid layers. OnInitializeByLayer3Ds seeds each value from the first layer, then
 * checks the remaining layers and gives each property a state. A state is Normal when all layers
 * agree, MultiValue when they differ, and NotEnable when some layer does not report the property.
 * Each public setter stores the new value, forces that property's state to Normal and calls
 * RefreshSetting. OnRefreshLayer3DSetting writes every Normal-state value to each layer that
 * reports a different value, and sets NeedRefreshScene when anything changed.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using SuperMap.Realspace;
    using SuperMap.Data;
    using SuperMap.Data.Processing;
    using System.Xml.Serialization;
    using System.Windows.Forms;


    /// <summary>
    ///三维图层影像类控制类
    /// </summary>
    internal class Layer3DImagePropertyController : Layer3DPropertyController
    {
        #region 属性

        /// <summary>
        /// The state fields below pair with the value fields that follow them. A state tells the UI
        /// and OnRefreshLayer3DSetting whether its value may be shown and written back (Normal), is
        /// mixed across layers (MultiValue), or is not available (NotEnable).
        /// </summary>
        PropertyControlState m_propertyStateIsTransparent;
        bool? m_isSetTransparentColor;
        PropertyControlState m_propertyStateTransparentColor;
        System.Drawing.Color? m_transparentColor;
        PropertyControlState m_propertyStateTransparentTolerance;
        /// <summary>
        /// Nullable values stay null when the first layer reports no such property, which matches a
        /// NotEnable state.
        /// </summary>
        int? m_transparentTolerance;
        PropertyControlState m_propertyStateTransparentRate;
        /// <summary>
        /// Stores transparency, not opacity. It is kept as 100 minus the layer's OpaqueRate, so an
        /// OpaqueRate of 70 is held here as 30.
        /// </summary>
        int? m_transparentRate;
        PropertyControlState m_propertyStateRenderingWithMultiResolution;
        bool? m_isRenderingWithMultiResolution;
        /// <summary>
        /// One state covers both m_colorTable and m_gridValueTable, because a grid layer's color
        /// table and its value table are read, compared and written as a pair.
        /// </summary>
        PropertyControlState m_propertyStateColorTable;
        Colors m_colorTable;
        List<double> m_gridValueTable;

        public PropertyControlState PropertyStateRenderingWithMultiResolution
        {
            get
            {
                return this.m_propertyStateRenderingWithMultiResolution;
            }
        }

        public PropertyControlState PropertyStateIsTransparent
        {
            get
            {
                return this.m_propertyStateIsTransparent;
            }
        }

        public PropertyControlState PropertyStateTransparentColor
        {
            get
            {
                return this.m_propertyStateTransparentColor;
            }
        }

        public PropertyControlState PropertyStateTransparentTolerance
        {
            get
            {
                return this.m_propertyStateTransparentTolerance;
            }
        }

        public PropertyControlState PropertyStateTransparentRate
        {
            get
            {
                return this.m_propertyStateTransparentRate;
            }
        }

        public PropertyControlState PropertyStateColorTable
        {
            get
            {
                return this.m_propertyStateColorTable;
            }
        }

        /// <summary>
        /// 获取或设置是否多分辨率显示
        /// </summary>
        public bool? IsRenderingWithMultiResolution
        {
            get
            {
                return this.m_isRenderingWithMultiResolution;
            }
            set
            {
                this.m_isRenderingWithMultiResolution = value;
                // Forcing Normal makes OnRefreshLayer3DSetting write this value to every layer
                // that supports it, even where the layers had differing values (MultiValue) before
                // the edit.
                this.m_propertyStateRenderingWithMultiResolution = PropertyControlState.Normal;

                this.RefreshSetting();
            }
        }

        /// <summary>
        /// 获取或设置是否透明
        /// </summary>
        public bool? IsSetTransparentColor
        {
            get
            {
                return this.m_isSetTransparentColor;
            }
            set
            {
                this.m_isSetTransparentColor = value;
                this.m_propertyStateIsTransparent = PropertyControlState.Normal;

                this.RefreshSetting();
                // Unlike the other setters, this one also redraws the scene of the active form's
                // scene control when IsAutoRefresh is set, so a transparency toggle shows at once.
                if (this.IsAutoRefresh)
                {
                    ((SuperMap.UI.SceneControl)(Application.ActiveForm as IFormScene).SceneControl).Scene.Refresh();
                    
                }
            }
        }

        /// <summary>
        /// 获取或设置透明颜色
        /// </summary>
        public System.Drawing.Color? TransparentColor
        {
            get
            {
                return this.m_transparentColor;
            }
            set
            {
                this.m_transparentColor = value;
                this.m_propertyStateTransparentColor = PropertyControlState.Normal;

                this.RefreshSetting();
            }
        }

        /// <summary>
        /// 获取或设置透明值
        /// </summary>
        public int? TransparentTolerance
        {
            get
            {
                return this.m_transparentTolerance;
            }
            set
            {
                this.m_transparentTolerance = value;
                this.m_propertyStateTransparentTolerance = PropertyControlState.Normal;

                this.RefreshSetting();
            }
        }

        /// <summary>
        /// 获取或设置透明度
        /// </summary>
        public int? TransparentRate
        {
            get
            {
                return this.m_transparentRate;
            }
            set
            {
                this.m_transparentRate = value;
                this.m_propertyStateTransparentRate = PropertyControlState.Normal;

                this.RefreshSetting();
            }
        }

        public Colors ColorTable
        {
            get
            {
                return this.m_colorTable;
            }
            set
            {
                this.m_colorTable = value;
                this.m_propertyStateColorTable = PropertyControlState.Normal;

                this.RefreshSetting();
            }
        }

        public List<double> GridValueTable
        {
            get
            {
                return this.m_gridValueTable;
            }
            set
            {
                this.m_gridValueTable = value;
                // Uses the color table state, not a separate one, so editing the value table alone
                // still marks the whole color table pair as Normal and due for writing.
                this.m_propertyStateColorTable = PropertyControlState.Normal;

                this.RefreshSetting();
            }
        }
        #endregion  属性

        #region 构造函数
        public Layer3DImagePropertyController()
            : base()
        {

        }
        #endregion 构造函数

        #region 虚方法重构
        /// <summary>
        /// 重写初始化方法。
        /// </summary>
        /// <param name="layer3Ds">初始化的属性值所通过的三维图层对象数组。</param>
        protected override void OnInitializeByLayer3Ds(Layer3D[] layer3Ds)
        {
            // The base initialization runs first so that the inherited layer handling is set up
            // before the image-specific properties are read.
            base.OnInitializeByLayer3Ds(layer3Ds);

            // Every state is reset to Normal before merging. This stops a MultiValue or NotEnable
            // left over from an earlier layer set from hiding values of the new set.
            this.m_propertyStateIsTransparent = PropertyControlState.Normal;
            this.m_propertyStateTransparentColor = PropertyControlState.Normal;
            this.m_propertyStateTransparentTolerance = PropertyControlState.Normal;
            this.m_propertyStateTransparentRate = PropertyControlState.Normal;
            this.m_propertyStateRenderingWithMultiResolution = PropertyControlState.Normal;
            this.m_propertyStateColorTable = PropertyControlState.Normal;

            // The first layer supplies the reference values that all later layers are compared
            // against. The array must hold at least one layer, or the indexing here throws.
            Layer3D firstLayer = layer3Ds[0];

            this.m_isSetTransparentColor = (bool?)_RealspaceToolkit.GetLayerImageProperty(firstLayer, "IsTransparent");
            // A null transparent color or tolerance leaves the value empty and marks it not
            // applicable.
            this.m_transparentColor = (System.Drawing.Color?)_RealspaceToolkit.GetLayerImageProperty(firstLayer, "TransparentColor");
            this.m_propertyStateTransparentColor = this.m_transparentColor == null ? PropertyControlState.NotEnable : this.m_propertyStateTransparentColor;
            this.m_transparentTolerance = (int?)_RealspaceToolkit.GetLayerImageProperty(firstLayer, "TransparentColorTolerance");
            this.m_propertyStateTransparentTolerance = this.m_transparentTolerance == null ? PropertyControlState.NotEnable : this.m_propertyStateTransparentTolerance;
            // Kept as an untyped object so that null, meaning the property is absent, can be told
            // apart before the unboxing cast to int.
            var transparentRate = _RealspaceToolkit.GetLayerImageProperty(firstLayer, "OpaqueRate");
            // Converts opacity to transparency. For example, an OpaqueRate of 80 gives
            // m_transparentRate = 100 - 80 = 20.
            this.m_transparentRate = transparentRate == null ? default(int?) : (100 - (int)transparentRate);
            this.m_propertyStateTransparentRate = transparentRate == null ? PropertyControlState.NotEnable : this.m_propertyStateTransparentRate;
            var isRenderingWithMultiResolution = _RealspaceToolkit.GetLayerImageProperty(firstLayer, "RenderingWithMultiResolution");
            this.m_isRenderingWithMultiResolution = isRenderingWithMultiResolution == null ? default(bool?) : (bool?)isRenderingWithMultiResolution;
            this.m_propertyStateRenderingWithMultiResolution = isRenderingWithMultiResolution == null ? PropertyControlState.NotEnable : this.m_propertyStateRenderingWithMultiResolution;
            // Only a dataset layer whose additional setting is of Grid type has a color table.
            // Every other kind of first layer disables the color table for the whole selection.
            bool isGridLayer = firstLayer is Layer3DDataset && (firstLayer as Layer3DDataset).AdditionalSetting.Type == Layer3DSettingType.Grid;
            this.m_propertyStateColorTable = isGridLayer ? this.m_propertyStateColorTable : PropertyControlState.NotEnable;
            if (isGridLayer)
            {
                Layer3DSettingGrid setting = (firstLayer as Layer3DDataset).AdditionalSetting as Layer3DSettingGrid;
                // The tables are kept as references taken from the first layer's grid setting, not
                // as copies.
                this.m_colorTable = setting.ColorTable;
                this.m_gridValueTable = setting.GridValueTable;
            }

            // Starts at index 1 because index 0 already supplied the reference values. A property
            // is checked only while its state is not NotEnable, and disagreement is recorded only
            // while it is still Normal. So NotEnable is final, and MultiValue can still fall to
            // NotEnable if a later layer lacks the property.
            for (int i = 1; i < layer3Ds.Length; i++)
            {
                Layer3D layer = layer3Ds[i];

                if (m_propertyStateIsTransparent != PropertyControlState.NotEnable)
                {
                    bool? isTransparentColor = (bool?)_RealspaceToolkit.GetLayerImageProperty(layer, "IsTransparent");

                    // A layer without IsTransparent disables the transparency flag together with
                    // the transparent color and tolerance, since those two only matter when
                    // transparency can be set.
                    if (isTransparentColor == null)
                    {
                        this.m_propertyStateIsTransparent = PropertyControlState.NotEnable;
                        this.m_propertyStateTransparentColor = PropertyControlState.NotEnable;
                        this.m_propertyStateTransparentTolerance = PropertyControlState.NotEnable;
                    }
                    else if (this.m_propertyStateIsTransparent == PropertyControlState.Normal && isTransparentColor != this.m_isSetTransparentColor)
                    {
                        this.m_propertyStateIsTransparent = PropertyControlState.MultiValue;
                    }
                }

                if (m_propertyStateTransparentColor != PropertyControlState.NotEnable)
                {
                    System.Drawing.Color? color = (System.Drawing.Color?)_RealspaceToolkit.GetLayerImageProperty(layer, "TransparentColor");

                    if (color == null)
                    {
                        this.m_propertyStateTransparentColor = PropertyControlState.NotEnable;
                    }
                    else if (this.m_propertyStateTransparentColor == PropertyControlState.Normal && color != this.m_transparentColor)
                    {
                        this.m_propertyStateTransparentColor = PropertyControlState.MultiValue;
                    }
                }

                if (this.m_propertyStateTransparentTolerance != PropertyControlState.NotEnable)
                {
                    int? tolerance = (int?)_RealspaceToolkit.GetLayerImageProperty(layer, "TransparentColorTolerance");

                    if (tolerance == null)
                    {
                        this.m_propertyStateTransparentTolerance = PropertyControlState.NotEnable;
                    }
                    else if (this.m_propertyStateTransparentTolerance == PropertyControlState.Normal && tolerance != this.m_transparentTolerance)
                    {
                        this.m_propertyStateTransparentTolerance = PropertyControlState.MultiValue;
                    }
                }

                if (this.m_propertyStateTransparentRate != PropertyControlState.NotEnable)
                {
                    int? rate = (int?)_RealspaceToolkit.GetLayerImageProperty(layer, "OpaqueRate");
                    if (rate == null)
                    {
                        this.m_propertyStateTransparentRate = PropertyControlState.NotEnable;
                    }
                    else if (this.m_propertyStateTransparentRate == PropertyControlState.Normal && rate != (100 - this.m_transparentRate))
                    {
                        this.m_propertyStateTransparentRate = PropertyControlState.MultiValue;
                    }
                }

                if (this.m_propertyStateRenderingWithMultiResolution != PropertyControlState.NotEnable)
                {
                    bool? renderingWithMultiResolution = (bool?)_RealspaceToolkit.GetLayerImageProperty(layer, "RenderingWithMultiResolution");
                    if (renderingWithMultiResolution == null)
                    {
                        this.m_propertyStateRenderingWithMultiResolution = PropertyControlState.NotEnable;
                    }
                    else if (m_propertyStateRenderingWithMultiResolution == PropertyControlState.Normal && renderingWithMultiResolution != this.m_isRenderingWithMultiResolution)
                    {
                        m_propertyStateRenderingWithMultiResolution = PropertyControlState.MultiValue;
                    }
                }

                if (this.m_propertyStateColorTable != PropertyControlState.NotEnable)
                {
                    // The same grid test as for the first layer. A single non-grid layer anywhere
                    // in the set disables the color table for all layers.
                    isGridLayer = layer is Layer3DDataset && (layer as Layer3DDataset).AdditionalSetting.Type == Layer3DSettingType.Grid;
                    if (!isGridLayer)
                    {
                        this.m_propertyStateColorTable = PropertyControlState.NotEnable;
                    }
                    else if (m_propertyStateColorTable == PropertyControlState.Normal)
                    {
                        Layer3DSettingGrid setting = (layer as Layer3DDataset).AdditionalSetting as Layer3DSettingGrid;
                        // The value table is a List<double>, so != compares references. A separate
                        // list holding the same numbers still counts as a different table and
                        // makes the state MultiValue.
                        if (setting.ColorTable != this.m_colorTable || setting.GridValueTable != this.m_gridValueTable)
                        {
                            this.m_propertyStateColorTable = PropertyControlState.MultiValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重写刷新方法。
        /// </summary>
        protected override void OnRefreshLayer3DSetting()
        {
            // The base refresh runs before the image properties so the inherited settings are
            // applied first.
            base.OnRefreshLayer3DSetting();

            // Each layer is handled on its own, so one call updates every selected layer. Only
            // properties whose state is Normal are written, so mixed (MultiValue) or unavailable
            // (NotEnable) properties are left as each layer has them.
            for (int i = 0; i < this.Layer3Ds.Length; i++)
            {
                Layer3D layer = this.Layer3Ds[i];

                if (this.m_propertyStateIsTransparent == PropertyControlState.Normal)
                {
                    bool? isTransparentColor = this.m_isSetTransparentColor;
                    bool? layerIsTransparentColor = (bool?)_RealspaceToolkit.GetLayerImageProperty(layer, "IsTransparent");
                    // A layer that reports null does not support the property and is skipped. A
                    // layer that already holds the value is skipped too, so NeedRefreshScene is
                    // set only when a layer really changes.
                    if (layerIsTransparentColor != null && layerIsTransparentColor != isTransparentColor)
                    {
                        _RealspaceToolkit.SetLayerImageProperty(layer, "IsTransparent", isTransparentColor);
                        this.NeedRefreshScene = true;
                    }
                }
                if (this.m_propertyStateTransparentColor == PropertyControlState.Normal)
                {
                    System.Drawing.Color? color = this.m_transparentColor;
                    // The current layer value is read first so that a write, and the scene refresh
                    // it triggers, happens only when the color actually differs.
                    System.Drawing.Color? layerColor = (System.Drawing.Color?)_RealspaceToolkit.GetLayerImageProperty(layer, "TransparentColor");
                    if (layerColor != null && color != layerColor)
                    {
                        _RealspaceToolkit.SetLayerImageProperty(layer, "TransparentColor", color);
                        this.NeedRefreshScene = true;
                    }
                }

                if (this.m_propertyStateTransparentTolerance == PropertyControlState.Normal)
                {
                    int? tolerance = this.m_transparentTolerance;
                    int? layerTolerance = (int?)_RealspaceToolkit.GetLayerImageProperty(layer, "TransparentColorTolerance");
                    // Same rule as the other properties: write the tolerance only to layers that
                    // support it and hold a different value.
                    if (layerTolerance != null && layerTolerance != tolerance)
                    {
                        _RealspaceToolkit.SetLayerImageProperty(layer, "TransparentColorTolerance", tolerance);
                        this.NeedRefreshScene = true;
                    }
                }

                if (this.m_propertyStateTransparentRate == PropertyControlState.Normal)
                {
                    int? rate = this.m_transparentRate;
                    int? layerRate = (int?)_RealspaceToolkit.GetLayerImageProperty(layer, "OpaqueRate");
                    // The transparency is turned back into the opacity the layer stores. For
                    // example, m_transparentRate 25 is compared with, and if needed written as,
                    // OpaqueRate 75.
                    if (layerRate != null && layerRate != 100 - rate)
                    {
                        _RealspaceToolkit.SetLayerImageProperty(layer, "OpaqueRate", 100 - rate);
                        this.NeedRefreshScene = true;
                    }
                }

                if (this.m_propertyStateRenderingWithMultiResolution == PropertyControlState.Normal)
                {
                    bool? renderingWithMultiResolution = this.m_isRenderingWithMultiResolution;
                    bool? layerRenderingWithMultiResolution = (bool?)_RealspaceToolkit.GetLayerImageProperty(layer, "RenderingWithMultiResolution");
                    // Multi-resolution rendering is written only to layers that report the
                    // property and whose current setting differs.
                    if (layerRenderingWithMultiResolution != null && layerRenderingWithMultiResolution != renderingWithMultiResolution)
                    {
                        _RealspaceToolkit.SetLayerImageProperty(layer, "RenderingWithMultiResolution", renderingWithMultiResolution);
                        this.NeedRefreshScene = true;
                    }
                }

                if (m_propertyStateColorTable == PropertyControlState.Normal)
                {
                    // A Normal color table state means every layer passed the grid test at
                    // initialization. The as-cast and the null check still skip any layer whose
                    // setting is not a grid setting.
                    Layer3DSettingGrid setting = (layer as Layer3DDataset).AdditionalSetting as Layer3DSettingGrid;
                    if (setting != null)
                    {
                        // Same reference comparison as in initialization. Assigning a new list
                        // through GridValueTable therefore always counts as a change here.
                        if (setting.ColorTable != m_colorTable || setting.GridValueTable != this.m_gridValueTable)
                        {
                            setting.ColorTable = this.m_colorTable;
                            // Both tables are written together. UpdateData is then called on the
                            // dataset layer after the setting is changed, before the scene is
                            // flagged for refresh.
                            setting.GridValueTable = this.GridValueTable;
                            (layer as Layer3DDataset).UpdateData();
                            this.NeedRefreshScene = true;
                        }
                    }
                }
            }
        }
        #endregion  虚方法重构
    }
}
