/*
 * Gathers the shared 3D display settings of one or more selected vector layers (model vector
 * files, other vector files and dataset layers) into single held values, each paired with a
 * PropertyControlState, and writes edited values back to the layers. OnInitializeByLayer3Ds seeds
 * every value from the first layer, then walks the remaining layers. In that walk a Normal state
 * becomes MultiValue when a layer's value differs, and becomes NotEnable when a layer cannot carry
 * the setting; the walk never raises a state again. Setters store a value, reset its state to
 * Normal and call RefreshSetting. OnRefreshLayer3DSetting writes only Normal-state values, and
 * only to layers whose value differs, setting NeedRefreshScene. The two BestLOD levels also follow
 * sketch mode, through IsSketchMode's setter, GetIsLODAndBestLOD and UpdateStateBestLOD.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Every value/state pair below obeys the same rule: Normal means one value held here that
    /// refresh writes to all layers, MultiValue means the layers disagree and refresh leaves them
    /// alone, and NotEnable means the setting does not apply to the selection.
    /// </summary>
    class Layer3DVectorPropertyController:Layer3DPropertyController
    {
        #region Field

        PropertyControlState m_propertyStateSketchMode;
        bool? m_isSketchMode = null;
        /// <summary>
        /// Whether the selected model layers all have IsLOD on. GetIsLODAndBestLOD fills it, and
        /// UpdateStateBestLOD reads it; nothing else in this class sets it.
        /// </summary>
        bool? m_preIsLOD = null;

        PropertyControlState m_propertyStatePreloadRange;
        double? m_preloadRange = null;

        PropertyControlState m_propertyStateMinObjectVisibleDistance;
        double? m_minObjectVisibleDistance = null;

        PropertyControlState m_propertyStateMaxObjectVisibleDistance;
        double? m_maxObjectVisibleDistance = null;

        PropertyControlState m_propertyStateFilterPixelSize;
        int? m_filterPixelSize = null;

        /// <summary>
        /// BestLOD1 tracks dictionary key 0 and BestLOD2 tracks key 1; SetBestLOD keeps the key 0
        /// distance below the key 1 distance.
        /// </summary>
        PropertyControlState m_propertyStateBestLOD1;
        PropertyControlState m_propertyStateBestLOD2;
        /// <summary>
        /// Taken from the first layer's BestLOD during initialisation, and only when that layer is
        /// a model vector file; otherwise it stays null.
        /// </summary>
        Dictionary<int, double> m_bestLOD = null;

        PropertyControlState m_propertyStateGeoStyle;
        GeoStyle3D m_geoStyle = null;
        /// <summary>
        /// Filled together with m_geoStyle for the first layer; every later layer must report the
        /// same symbol type, or the style state becomes NotEnable.
        /// </summary>
        UI._SymbolType m_symbolType;

        /// <summary>
        /// 更新大小字段。(对应图层属性的"U更新大小(万字节)")
        /// </summary>
        uint m_upDateSize;
        PropertyControlState m_propertyStateUpDateSize;

        double? m_TileWidth = null;

        PropertyControlState m_propertyStateTileWidth;

        /// <summary>
        /// Starts true for a non-model first layer; for a model layer it takes that layer's IsLOD,
        /// and it drops to false once any later model layer has IsLOD off.
        /// </summary>
        bool? m_isLOD = null;
        #endregion


        #region Properties

        public double? TileWidth
        {
            get { return m_TileWidth; }
            // Assigning forces the state to Normal, so a value that was MultiValue is written to
            // every dataset layer on the next refresh; the other value setters below follow the
            // same pattern.
            set
            {
                m_TileWidth = value;
                m_propertyStateTileWidth = PropertyControlState.Normal;
                this.RefreshSetting();
            }
        }
        internal PropertyControlState PropertyStateTileWidth
        {
            get { return m_propertyStateTileWidth; }
        }

        /// <summary>
        /// 更新大小字段状态。
        /// </summary>
        public PropertyControlState PropertyStateUpDateSize
        {
            get { return m_propertyStateUpDateSize; }
        }
        /// <summary>
        /// 更新大小
        /// </summary>
        public uint UpDateSize
        {
            get { return m_upDateSize; }
            set
            {
                m_upDateSize = value;
                m_propertyStateUpDateSize = PropertyControlState.Normal;
                this.RefreshSetting();
            }
        }


        public PropertyControlState PropertyStateBestLOD1
        {
            get { return m_propertyStateBestLOD1; }
        }
        public PropertyControlState PropertyStateBestLOD2
        {
            get { return m_propertyStateBestLOD2; }
        }
        public PropertyControlState PropertyStatePreloadRange
        {
            get { return m_propertyStatePreloadRange; }
        }
        public PropertyControlState PropertyStateSketchMode
        {
            get { return m_propertyStateSketchMode; }
        }
        public PropertyControlState PropertyStateMinObjectVisibleDistance
        {
            get { return m_propertyStateMinObjectVisibleDistance; }
        }
        public PropertyControlState PropertyStateMaxObjectVisibleDistance
        {
            get { return m_propertyStateMaxObjectVisibleDistance; }
        }
        public PropertyControlState PropertyStateFilterPixelSize
        {
            get { return m_propertyStateFilterPixelSize; }
        }
        public PropertyControlState PropertyStateGeoStyle
        {
            get { return m_propertyStateGeoStyle; }
        }

        /// <summary>
        /// 是否为SucMv的状态字段
        /// </summary>
        public bool? IsLOD
        {
            get { return this.m_isLOD; }
        }

        public bool? IsSketchMode
        {
            get
            {
                return m_isSketchMode;
            }
            set
            {
                // 只有SML切换到非SML才需要做出像矢量图层的BestLOD的处理。
                if (value == false)
                {
                    GetIsLODAndBestLOD(Layer3Ds);
                }

                m_isSketchMode = value;
                m_propertyStateSketchMode = PropertyControlState.Normal;

                // UpdateStateBestLOD reads m_preIsLOD and the new m_isSketchMode, so it has to run
                // after both GetIsLODAndBestLOD and the assignment above.
                UpdateStateBestLOD();

                this.RefreshSetting();
            }
        }

        public Dictionary<int, double> BestLOD
        {
            get
            {
                return m_bestLOD;
            }
            // Unlike the other setters, this leaves both BestLOD states unchanged, so a replaced
            // dictionary is written back only for levels whose state is already Normal.
            set
            {
                m_bestLOD = value;
                this.RefreshSetting();
            }
        }

        /// <summary>
        /// 根据bestlod中的key值获取对应的value值（可以达到可见最小级别和最大级别）
        /// </summary>
        /// <param name="level">bestlod中的key值</param>
        /// <returns>对应的value值</returns>
        public double GetBestLOD(int level)
        {
            // When the level is missing, TryGetValue overwrites the -1 with 0. So -1 comes back
            // only when m_bestLOD is null, the call throws and the exception is logged.
            double minLOD = -1;
            try
            {
                this.m_bestLOD.TryGetValue(level, out minLOD);

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return minLOD;
        }
        /// <summary>
        /// 设置数据集是否可见的最大与最小距离，原理和LayerSettingVector中的SetBestLOD（）类似
        /// </summary>
        /// <param name="level">对应bestlod的key值</param>
        /// <param name="value">数据集可见距离</param>
        /// <returns>是否满足距离要求（与SetBestLOD（）中的限制类似）</returns>
        public bool SetBestLOD(int level, double value)
        {
            // Example with {0: 100, 1: 500}: SetBestLOD(1, 300) passes because 100 < 300 and
            // stores 300; SetBestLOD(0, 600) fails because 500 is not greater than 600. Any level
            // other than 0 or 1 always returns false.
            bool result = false;
            try
            {
                double otherDistance = 0;
                if (level == 1)
                {
                    // A missing key 0 leaves otherDistance at 0, so any positive level-1 value passes.
                    this.m_bestLOD.TryGetValue(0, out otherDistance);
                    if (otherDistance < value)
                    {
                        result = true;
                    }
                }
                else if (level == 0)
                {
                    if (this.m_bestLOD.ContainsKey(1))
                    {
                        this.m_bestLOD.TryGetValue(1, out otherDistance);
                        if (otherDistance > value)
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                if (result)
                {
                    // Remove followed by Add replaces the entry, and Remove does nothing when the
                    // key is missing. Level 0 re-enables the BestLOD1 state and level 1 re-enables
                    // BestLOD2.
                    this.m_bestLOD.Remove(level);
                    this.m_bestLOD.Add(level, value);
                    if (level == 0)
                    {
                        m_propertyStateBestLOD1 = PropertyControlState.Normal;
                    }
                    else if (level == 1)
                    {
                        m_propertyStateBestLOD2 = PropertyControlState.Normal;
                    }
                }
                // Runs even when the value was rejected and the dictionary is unchanged.
                this.RefreshSetting();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }

            return result;
        }

        public double? PreloadRange
        {
            get
            {
                return m_preloadRange;
            }
            set
            {
                m_preloadRange = value;
                m_propertyStatePreloadRange = PropertyControlState.Normal;
                this.RefreshSetting();
            }
        }

        public double? MinObjectVisibleDistance
        {
            get
            {
                return m_minObjectVisibleDistance;
            }
            set
            {
                m_minObjectVisibleDistance = value;
                m_propertyStateMinObjectVisibleDistance = PropertyControlState.Normal;
                this.RefreshSetting();
            }
        }

        public double? MaxObjectVisibleDistance
        {
            get
            {
                return m_maxObjectVisibleDistance;
            }
            set
            {
                m_maxObjectVisibleDistance = value;
                m_propertyStateMaxObjectVisibleDistance = PropertyControlState.Normal;
                this.RefreshSetting();
            }
        }

        public int? FilterPixelSize
        {
            get
            {
                return m_filterPixelSize;
            }
            set
            {
                m_filterPixelSize = value;
                m_propertyStateFilterPixelSize = PropertyControlState.Normal;
                this.RefreshSetting();
            }
        }

        public GeoStyle3D GeometryStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                m_geoStyle = value;
                m_propertyStateGeoStyle = PropertyControlState.Normal;
                this.RefreshSetting();
            }
        }

        public UI._SymbolType SymbolType
        {
            get { return m_symbolType; }
        }

        #endregion


        #region Contructor

        public Layer3DVectorPropertyController()
            : base()
        { }

        #endregion


        #region Private Method
        protected override void OnInitializeByLayer3Ds(Layer3D[] layer3Ds)
        {
            base.OnInitializeByLayer3Ds(layer3Ds);

            // Every state starts at Normal and can only be lowered afterwards. Index 0 is read
            // unconditionally, so layer3Ds must hold at least one layer.
            m_propertyStateBestLOD1 = PropertyControlState.Normal;
            m_propertyStateBestLOD2 = PropertyControlState.Normal;

            m_propertyStateFilterPixelSize = PropertyControlState.Normal;

            m_propertyStateMaxObjectVisibleDistance = PropertyControlState.Normal;
            m_propertyStateMinObjectVisibleDistance = PropertyControlState.Normal;
            m_propertyStatePreloadRange = PropertyControlState.Normal;
            m_propertyStateSketchMode = PropertyControlState.Normal;
            m_propertyStateGeoStyle = PropertyControlState.Normal;
            m_propertyStateUpDateSize = PropertyControlState.Normal;
            this.m_propertyStateTileWidth = PropertyControlState.Normal;

            // Only the first layer supplies the starting values and the kind tests used before the
            // loop.
            Layer3D layer3d0 = layer3Ds[0];
            bool isMv = (layer3d0 is Layer3DVectorFile
                && (layer3d0 as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.Model);
            bool isVectorFile = layer3d0 is Layer3DVectorFile;
            bool isDaset = layer3d0 is Layer3DDataset;

            m_isLOD = !isMv;
            // BestLOD and preload range require a model vector file, tile width requires a dataset
            // layer, and update size requires a dataset or vector file layer.
            m_propertyStateBestLOD1 = isMv ? m_propertyStateBestLOD1 : PropertyControlState.NotEnable;
            m_propertyStateBestLOD2 = isMv ? m_propertyStateBestLOD2 : PropertyControlState.NotEnable;
            m_propertyStatePreloadRange = isMv ? m_propertyStatePreloadRange : PropertyControlState.NotEnable;
            this.m_propertyStateTileWidth = isDaset ? this.m_propertyStateTileWidth : PropertyControlState.NotEnable;
            m_propertyStateUpDateSize = isDaset || isVectorFile ? PropertyControlState.Normal : PropertyControlState.NotEnable;

            // 不同图层显示属性的初始情况。
            bool isSketchMode = _RealspaceToolkit.SuportSketchMode(layer3d0);
            m_propertyStateSketchMode = isSketchMode ? m_propertyStateSketchMode : PropertyControlState.NotEnable;
            m_isSketchMode = layer3d0.IsSketchMode;

            // For a model first layer, sketch mode disables both BestLOD levels, and IsLOD off
            // disables only the second level.
            if (isMv)
            {
                Layer3DVectorFile layer3dvf = layer3d0 as Layer3DVectorFile;

                m_isLOD = layer3dvf.IsLOD;
                m_preloadRange = layer3dvf.PreloadRange;
                m_bestLOD = layer3dvf.BestLOD;

                if (m_isSketchMode.Value )
                {
                    m_propertyStateBestLOD1 = PropertyControlState.NotEnable;
                    m_propertyStateBestLOD2 = PropertyControlState.NotEnable;
                }
                else if (m_isSketchMode.Value)
                {
                    m_propertyStateBestLOD1 = PropertyControlState.Normal;
                    m_propertyStateBestLOD2 = PropertyControlState.Normal;
                }
                // 设定geoBestLOD2是否可用。
                if (!m_isLOD.Value)
                {
                    m_propertyStateBestLOD2 = PropertyControlState.NotEnable;
                }
            }
            if (isVectorFile)
            {
                Layer3DVectorFile layer3dvf = layer3d0 as Layer3DVectorFile;
                uint updateSize = (layer3dvf.AdditionalSetting as Layer3DSettingVector).UpdateSize;
                m_upDateSize = updateSize;

                // m_TileWidth is seeded for a vector file as well, although the tile width state
                // above stays Normal only for a dataset layer.
                this.m_TileWidth = layer3dvf.TileWidth;
            }
            if (isDaset)
            {
                Layer3DDataset layer3dds = layer3d0 as Layer3DDataset;
                uint updateSize = (layer3dds.AdditionalSetting as Layer3DSettingVector).UpdateSize;
                m_upDateSize = updateSize;

                this.m_TileWidth = layer3dds.TileWidth;
            }

            m_minObjectVisibleDistance = layer3d0.MinObjectVisibleDistance;
            m_maxObjectVisibleDistance = layer3d0.MaxObjectVisibleDistance;
            m_filterPixelSize = layer3d0.FilterPixelSize;

            // Fills m_symbolType and m_geoStyle by ref and reports whether the style button
            // applies to this layer.
            bool isStyleButtonValid = _RealspaceToolkit.IsLayer3DSurpportStyleButton(layer3d0, ref m_symbolType, ref m_geoStyle);
            this.m_propertyStateGeoStyle = isStyleButtonValid ? this.m_propertyStateGeoStyle : PropertyControlState.NotEnable;

            // Compares each further layer with the seeded values. For example,
            // MinObjectVisibleDistance values of 0, 0 and 50 leave the state Normal after the
            // second layer and MultiValue after the third, and no later layer turns it back to
            // Normal.
            for (int i = 1; i < layer3Ds.Length; i++)
            {
                layer3d0 = layer3Ds[i];

                isMv = (layer3d0 is Layer3DVectorFile
                    && (layer3d0 as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.Model);
                isVectorFile = layer3d0 is Layer3DVectorFile;
                isDaset = layer3d0 is Layer3DDataset;

                isSketchMode = _RealspaceToolkit.SuportSketchMode(layer3d0);

                // Only a model layer with IsLOD off can lower m_isLOD, and once it is false it
                // stays false.
                if (m_isLOD != null && m_isLOD.Value)
                {
                    if (isMv && !(layer3d0 as Layer3DVectorFile).IsLOD)
                    {
                        m_isLOD = false;
                        m_propertyStateBestLOD2 = PropertyControlState.NotEnable;
                    }

                }

                if (m_propertyStateBestLOD1 != PropertyControlState.NotEnable)
                {
                    // Level 0 becomes NotEnable for a non-model layer, or when the first layer is
                    // in sketch mode. Otherwise a layer whose key 0 distance differs from the seed
                    // marks it MultiValue, and a missing key reads as 0 on either side.
                    this.m_propertyStateBestLOD1 = isMv && !m_isSketchMode.Value ? m_propertyStateBestLOD1 : PropertyControlState.NotEnable;
                    if (isMv)
                    {
                        double bestLod1 = -1;
                        double bestLod2 = -1;
                        this.BestLOD.TryGetValue(0, out bestLod1);
                        (layer3d0 as Layer3DVectorFile).BestLOD.TryGetValue(0, out bestLod2);
                        if (this.m_propertyStateBestLOD1 == PropertyControlState.Normal && bestLod1 != bestLod2)
                        {
                            this.m_propertyStateBestLOD1 = PropertyControlState.MultiValue;
                        }
                    }
                }
                if (m_propertyStateBestLOD2 != PropertyControlState.NotEnable)
                {
                    this.m_propertyStateBestLOD2 = isMv && !m_isSketchMode.Value ? m_propertyStateBestLOD2 : PropertyControlState.NotEnable;
                    if (isMv)
                    {
                        double bestLod1 = -1;
                        double bestLod2 = -1;
                        this.BestLOD.TryGetValue(1, out bestLod1);
                        (layer3d0 as Layer3DVectorFile).BestLOD.TryGetValue(1, out bestLod2);
                        if (this.m_propertyStateBestLOD2 == PropertyControlState.Normal && bestLod1 != bestLod2)
                        {
                            this.m_propertyStateBestLOD2 = PropertyControlState.MultiValue;
                        }
                    }
                }

                if (m_propertyStatePreloadRange != PropertyControlState.NotEnable)
                {
                    this.m_propertyStatePreloadRange = isMv ? this.m_propertyStatePreloadRange : PropertyControlState.NotEnable;
                    if (isMv)
                    {
                        double? currentValue = this.m_preloadRange;
                        double layerValue = (layer3d0 as Layer3DVectorFile).PreloadRange;
                        if (this.m_propertyStatePreloadRange == PropertyControlState.Normal && (currentValue != layerValue || currentValue == null))
                        {
                            this.m_propertyStatePreloadRange = PropertyControlState.MultiValue;
                        }
                    }
                }

                if (m_propertyStateSketchMode != PropertyControlState.NotEnable)
                {
                    // A layer that cannot use sketch mode disables the setting for the whole
                    // selection.
                    this.m_propertyStateSketchMode = isSketchMode ? this.m_propertyStateSketchMode : PropertyControlState.NotEnable;
                    bool? currentValue = this.m_isSketchMode;
                    bool layerValue = layer3d0.IsSketchMode;
                    if (this.m_propertyStateSketchMode == PropertyControlState.Normal && (currentValue != layerValue || currentValue == null))
                    {
                        this.m_propertyStateSketchMode = PropertyControlState.MultiValue;
                    }
                }

                // The min and max visible distances and the filter pixel size apply to every layer
                // kind, so they only ever move between Normal and MultiValue.
                if (m_propertyStateMinObjectVisibleDistance != PropertyControlState.NotEnable)
                {
                    double? currentValue = this.m_minObjectVisibleDistance;
                    double layerValue = layer3d0.MinObjectVisibleDistance;
                    if (this.m_propertyStateMinObjectVisibleDistance == PropertyControlState.Normal && (currentValue != layerValue || currentValue == null))
                    {
                        this.m_propertyStateMinObjectVisibleDistance = PropertyControlState.MultiValue;
                    }
                }

                if (m_propertyStateMaxObjectVisibleDistance != PropertyControlState.NotEnable)
                {
                    double? currentValue = this.m_maxObjectVisibleDistance;
                    double layerValue = layer3d0.MaxObjectVisibleDistance;
                    if (this.m_propertyStateMaxObjectVisibleDistance == PropertyControlState.Normal && (currentValue != layerValue || currentValue == null))
                    {
                        this.m_propertyStateMaxObjectVisibleDistance = PropertyControlState.MultiValue;
                    }
                }

                if (m_propertyStateFilterPixelSize != PropertyControlState.NotEnable)
                {
                    int? currentValue = this.m_filterPixelSize;
                    int layerValue = layer3d0.FilterPixelSize;
                    if (this.m_propertyStateFilterPixelSize == PropertyControlState.Normal && (currentValue != layerValue || currentValue == null))
                    {
                        this.m_propertyStateFilterPixelSize = PropertyControlState.MultiValue;
                    }
                }

                if (this.m_propertyStateGeoStyle != PropertyControlState.NotEnable)
                {
                    UI._SymbolType symbolType = default(UI._SymbolType);
                    GeoStyle3D layerStyle = null;
                    isStyleButtonValid = _RealspaceToolkit.IsLayer3DSurpportStyleButton(layer3d0, ref symbolType, ref layerStyle);
                    // A differing style with the same symbol type marks the style MultiValue. Only an
                    // unsupported layer or a different symbol type disables the style.
                    if (!isStyleButtonValid || symbolType != m_symbolType)
                    {
                        this.m_propertyStateGeoStyle = PropertyControlState.NotEnable;
                    }
                    else if (this.m_propertyStateGeoStyle == PropertyControlState.Normal && !_RealspaceToolkit.IsStyle3DTheSame(m_geoStyle, layerStyle))
                    {
                        this.m_propertyStateGeoStyle = PropertyControlState.MultiValue;
                    }
                }

                if (this.m_propertyStateUpDateSize != PropertyControlState.NotEnable)
                {
                    // Mixing in a layer that is neither a dataset nor a vector file disables
                    // update size; otherwise its unsigned value is compared exactly.
                    this.m_propertyStateUpDateSize = isDaset || isVectorFile ? this.m_propertyStateUpDateSize : PropertyControlState.NotEnable;
                    if (isDaset || isVectorFile)
                    {
                        uint currentValue = this.m_upDateSize;
                        uint layerValue = 0;
                        if (isVectorFile)
                        {
                            Layer3DVectorFile layer3dvf = layer3d0 as Layer3DVectorFile;
                            layerValue = (layer3dvf.AdditionalSetting as Layer3DSettingVector).UpdateSize;
                        }
                        else
                        {
                            Layer3DDataset layer3dds = layer3d0 as Layer3DDataset;
                            layerValue = (layer3dds.AdditionalSetting as Layer3DSettingVector).UpdateSize;
                        }
                        if (this.m_propertyStateUpDateSize == PropertyControlState.Normal && (currentValue != layerValue))
                        {
                            this.m_propertyStateUpDateSize = PropertyControlState.MultiValue;
                        }
                    }
                }

                if (this.m_propertyStateTileWidth != PropertyControlState.NotEnable)
                {
                    m_propertyStateTileWidth = (isDaset || isVectorFile) ? m_propertyStateTileWidth : PropertyControlState.NotEnable;
                    if (isDaset || isVectorFile)
                    {
                        double? currentValue = m_TileWidth;
                        // layerValue is read only while the state is still Normal, and after the
                        // branch below that means the layer is a dataset, so the Epsilon start
                        // value never takes part in the comparison.
                        double layerValue = Double.Epsilon;
                        if (isDaset)
                        {
                            Layer3DDataset layer3dds = layer3d0 as Layer3DDataset;
                            layerValue = layer3dds.TileWidth;
                        }
                        else
                        {
                            // Any further vector file layer disables tile width, which leaves
                            // dataset layers as the only ones that keep it.
                            m_propertyStateTileWidth = PropertyControlState.NotEnable;
                        }
                        // Toolkit.IsZero on the difference decides equality here instead of ==.
                        if (m_propertyStateTileWidth == PropertyControlState.Normal && !Toolkit.IsZero((double)(currentValue - layerValue)))
                        {
                            m_propertyStateTileWidth = PropertyControlState.MultiValue;
                        }
                    }
                }

            }
        }

        protected override void OnRefreshLayer3DSetting()
        {
            // Any exception is logged with its stack trace and ends the pass, so the remaining
            // layers and settings are not written.
            try
            {
                base.OnRefreshLayer3DSetting();

                // Each Normal-state value is written only to the layers where it differs, and each
                // write sets NeedRefreshScene.
                foreach (Layer3D item in Layer3Ds)
                {
                    if (m_propertyStateBestLOD1 == PropertyControlState.Normal)
                    {
                        double currentValue = -1;
                        double layerValue = -1;
                        // A missing key reads as 0 on both sides. The layer's dictionary is
                        // fetched, changed at key 0 and assigned back through BestLOD.
                        this.m_bestLOD.TryGetValue(0, out currentValue);
                        (item as Layer3DVectorFile).BestLOD.TryGetValue(0, out layerValue);
                        if (currentValue != layerValue)
                        {
                            Dictionary<int, double> layerBestLOD = (item as Layer3DVectorFile).BestLOD;
                            layerBestLOD[0] = currentValue;
                            (item as Layer3DVectorFile).BestLOD = layerBestLOD;
                            this.NeedRefreshScene = true;
                        }
                    }
                    if (m_propertyStateBestLOD2 == PropertyControlState.Normal)
                    {
                        double currentValue = -1;
                        double layerValue = -1;
                        this.m_bestLOD.TryGetValue(1, out currentValue);
                        (item as Layer3DVectorFile).BestLOD.TryGetValue(1, out layerValue);
                        if (currentValue != layerValue)
                        {
                            Dictionary<int, double> layerBestLOD = (item as Layer3DVectorFile).BestLOD;
                            layerBestLOD[1] = currentValue;
                            // The edited key 1 is assigned back through BestLOD only for layers
                            // that have IsLOD on.
                            if (item is Layer3DVectorFile && (item as Layer3DVectorFile).IsLOD)
                            {
                                (item as Layer3DVectorFile).BestLOD = layerBestLOD;
                            }

                            this.NeedRefreshScene = true;
                        }
                    }
                    if (m_propertyStatePreloadRange == PropertyControlState.Normal)
                    {
                        double tempSmv = (item as Layer3DVectorFile).PreloadRange;
                        if (this.m_preloadRange != tempSmv || this.m_preloadRange == null)
                        {
                            (item as Layer3DVectorFile).PreloadRange = this.m_preloadRange.Value;
                            this.NeedRefreshScene = true;
                        }
                    }
                    if (m_propertyStateSketchMode == PropertyControlState.Normal)
                    {
                        if (this.m_isSketchMode != item.IsSketchMode || this.m_isSketchMode == null)
                        {
                            item.IsSketchMode = this.m_isSketchMode.Value;
                            this.NeedRefreshScene = true;
                        }
                    }
                    if (m_propertyStateMinObjectVisibleDistance == PropertyControlState.Normal)
                    {
                        if (this.m_minObjectVisibleDistance != item.MinObjectVisibleDistance || this.m_minObjectVisibleDistance == null)
                        {
                            item.MinObjectVisibleDistance = this.m_minObjectVisibleDistance.Value;
                            this.NeedRefreshScene = true;
                        }
                    }
                    if (m_propertyStateMaxObjectVisibleDistance == PropertyControlState.Normal)
                    {
                        if (this.m_maxObjectVisibleDistance != item.MaxObjectVisibleDistance || this.m_maxObjectVisibleDistance == null)
                        {
                            item.MaxObjectVisibleDistance = this.m_maxObjectVisibleDistance.Value;

                            this.NeedRefreshScene = true;
                        }
                    }
                    if (m_propertyStateFilterPixelSize == PropertyControlState.Normal)
                    {
                        if (this.m_filterPixelSize != item.FilterPixelSize || this.m_filterPixelSize == null)
                        {
                            item.FilterPixelSize = this.m_filterPixelSize.Value;
                            this.NeedRefreshScene = true;
                        }
                    }
                    if (m_propertyStateGeoStyle == PropertyControlState.Normal)
                    {
                        Layer3DSettingVector layerVectorSetting = null;
                        if (item is Layer3DDataset)
                        {
                            layerVectorSetting = (item as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
                        }
                        else if (item is Layer3DVectorFile)
                        {
                            layerVectorSetting = (item as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector;
                        }
                        // Styles are compared with IsStyle3DTheSame, so an equal style is not
                        // assigned again.
                        if (!_RealspaceToolkit.IsStyle3DTheSame(m_geoStyle, layerVectorSetting.Style))
                        {
                            layerVectorSetting.Style = m_geoStyle;
                            this.NeedRefreshScene = true;
                        }

                    }

                    if (m_propertyStateUpDateSize == PropertyControlState.Normal)
                    {
                        // Vector file and dataset layers keep UpdateSize in their
                        // AdditionalSetting, so each kind is checked separately.
                        if (item is Layer3DVectorFile && m_upDateSize != ((item as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector).UpdateSize)
                        {
                            ((item as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector).UpdateSize = this.UpDateSize;
                            this.NeedRefreshScene = true;
                        }
                        if (item is Layer3DDataset && m_upDateSize != ((item as Layer3DDataset).AdditionalSetting as Layer3DSettingVector).UpdateSize)
                        {
                            ((item as Layer3DDataset).AdditionalSetting as Layer3DSettingVector).UpdateSize = this.UpDateSize;
                            this.NeedRefreshScene = true;
                        }
                    }

                    if (m_propertyStateTileWidth == PropertyControlState.Normal)
                    {
                        // Only dataset layers receive the tile width.
                        if (item is Layer3DDataset && !Toolkit.IsZero((double)(this.m_TileWidth.Value - (item as Layer3DDataset).TileWidth)))
                        {
                            (item as Layer3DDataset).TileWidth = (double)this.m_TileWidth.Value;
                            this.NeedRefreshScene = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// Recomputes both BestLOD states from sketch mode and m_preIsLOD, and only when every
        /// layer is a model vector file; otherwise it leaves the states as they are.
        /// </summary>
        internal void UpdateStateBestLOD()
        {
            try
            {
                Layer3D layer3d = Layer3Ds[0];
                bool isMv = layer3d is Layer3DVectorFile
                    && (layer3d as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.Model;
                if (isMv)
                {
                    for (int i = 1; i < Layer3Ds.Length; i++)
                    {
                        layer3d = Layer3Ds[i];
                        isMv = layer3d is Layer3DVectorFile
                          && (layer3d as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.Model;
                        if (!isMv)
                        {
                            break;
                        }
                    }
                }

                if (isMv)
                {
                    if (!m_isSketchMode.Value)
                    {
                        m_propertyStateBestLOD1 = PropertyControlState.Normal;
                        m_propertyStateBestLOD2 = PropertyControlState.Normal;
                    }
                    else
                    {
                        m_propertyStateBestLOD1 = PropertyControlState.NotEnable;
                        m_propertyStateBestLOD2 = PropertyControlState.NotEnable;
                    }
                    // Outside sketch mode BestLOD2 follows m_preIsLOD. For example, with sketch
                    // off and m_preIsLOD false, level 1 ends Normal and level 2 ends NotEnable.
                    if (m_preIsLOD.Value && !m_isSketchMode.Value)
                    {
                        m_propertyStateBestLOD2 = PropertyControlState.Normal;
                    }
                    else if (!m_preIsLOD.Value && !m_isSketchMode.Value)
                    {
                        m_propertyStateBestLOD2 = PropertyControlState.NotEnable;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// Sets m_preIsLOD by the same rule initialisation uses for m_isLOD, but from the layers'
        /// current IsLOD values: true for a non-model first layer, or the first layer's IsLOD for a
        /// model layer, then false once any later model layer has IsLOD off. It does not read or
        /// change BestLOD.
        /// </summary>
        private void GetIsLODAndBestLOD(Layer3D[] layer3Ds)
        {
            try
            {
                Layer3D layer3d = layer3Ds[0];
                bool isMv = layer3d is Layer3DVectorFile
                    && (layer3d as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.Model;

                m_preIsLOD = !isMv;

                if (isMv)
                {
                    Layer3DVectorFile layer3dVector = layer3d as Layer3DVectorFile;
                    m_preIsLOD = layer3dVector.IsLOD;
                }

                for (int i = 1; i < layer3Ds.Length; i++)
                {
                    layer3d = layer3Ds[i];

                    isMv = layer3d is Layer3DVectorFile
                      && (layer3d as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.Model;

                    if (m_preIsLOD != null && m_preIsLOD.Value)
                    {
                        if (isMv && !(layer3d as Layer3DVectorFile).IsLOD)
                        {
                            m_preIsLOD = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }
        #endregion
    }
}
