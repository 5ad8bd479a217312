/*
 * Keeps one editable copy of a set of 3D layer properties for one or more layers, with a
 * PropertyControlState per property that decides whether the value is applied.
 * InitializeByLayer3Ds takes the values from the first layer, then checks each further layer and
 * downgrades states to MultiValue or NotEnable. Property setters store a value, reset its state to
 * Normal and, when IsAutoRefresh is on, push all Normal values to every layer through
 * RefreshLayer3DSetting. Each actual write sets NeedRefreshScene, and RefreshScene then redraws
 * the active scene form and clears the flag. Exceptions in the public entry points are caught and
 * their stack trace is written to the application output.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    // PropertyControlState stands once, in _CtrlEnums.cs.

    /// <summary>
    /// 对图层属性进行操作得控制器
    /// </summary>
    internal class Layer3DPropertyController
    {
        /// <summary>
        /// 是否需要场景进行刷新的事件委托
        /// </summary>
        internal delegate void NeedRefreshSceneChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// 是否需要刷新场景的事件委托
        /// </summary>
        internal event NeedRefreshSceneChangedHandler NeedRefreshSceneChanged;

        /// <summary>
        /// Set to true by OnRefreshLayer3DSetting after it writes any layer property, and read and
        /// cleared by RefreshScene.
        /// </summary>
        protected bool m__needRefreshScene;
        /// <summary>
        /// 是否需要场景进行刷新
        /// </summary>
        public bool NeedRefreshScene
        {
            get { return m__needRefreshScene; }
            set
            {
                // The old value is kept so the event fires only on a real change: false to true
                // raises it, and true to true raises nothing.
                bool isOld = m__needRefreshScene;
                m__needRefreshScene = value;
                if (m__needRefreshScene != isOld && NeedRefreshSceneChanged != null)
                {
                    // Handlers receive this controller as sender and a null EventArgs, so they
                    // must not read e.
                    NeedRefreshSceneChanged(this, null);
                }
            }
        }


        #region 内部公开属性
        /// <summary>
        /// Assigned only in OnInitializeByLayer3Ds, and iterated by OnRefreshLayer3DSetting, so
        /// initialization has to come before any refresh.
        /// </summary>
        private Layer3D[] m_layer3Ds;
        /// <summary>
        /// 当前对多个图层进行操作
        /// </summary>
        public Layer3D[] Layer3Ds
        {
            get { return m_layer3Ds; }
        }

        /// <summary>
        /// Defaults to false. In that case setters only store values, and the caller has to call
        /// RefreshLayer3DSetting to apply them.
        /// </summary>
        private bool m_isAutoRefresh;
        /// <summary>
        /// 是否实时对图层属性进行实时刷新。
        /// </summary>
        public bool IsAutoRefresh
        {
            get { return m_isAutoRefresh; }
            set { m_isAutoRefresh = value; }
        }

        #region 目前支持的属性状态
        // 是否可见
        private PropertyControlState m_propertyStateIsVisible;
        /// <summary>
        /// The nullable fields hold the value shown for the selection, taken from the first layer.
        /// The paired state decides whether refresh writes it.
        /// </summary>
        private bool? m_isVisible;
        // 是否可编辑
        private PropertyControlState m_propertyStateIsEditable;
        private bool? m_isEditable;
        // 是否可选择
        private PropertyControlState m_propertyStateIsSelectable;
        private bool? m_isSelectable;
        // 是否支持阴影
        private PropertyControlState m_propertyStateIsShadowEnable;
        private bool? m_isShadowEnable;
        // 图层得标题
        private PropertyControlState m_propertyStateCaption;
        // 图层得标题
        private string m_caption;
        // 图层最小可见高度
        private PropertyControlState m_propertyStateMinVisibleHeight;
        private double? m_minVisibleHeight;
        // 图层最大可见高度
        private PropertyControlState m_propertyStateMaxVisibleHeight;
        private double? m_maxVisibleHeight;
        // 显示过滤条件
        private PropertyControlState m_propertyStateDisplayFilter;
        private string m_displayFilter;
        // 图层支持的阴影类型
        private PropertyControlState m_propertyStateShadowType;
        /// <summary>
        /// Not nullable, so the multi-layer check and the refresh compare it with plain enum
        /// equality.
        /// </summary>
        private ShadowType m_shadowType;
        #endregion

        /// <summary>
        /// 是否可见属性的状态
        /// </summary>
        public PropertyControlState PropertyStateIsVisible
        {
            get { return m_propertyStateIsVisible; }
        }

        /// <summary>
        /// 是否可编辑属性的状态
        /// </summary>
        public PropertyControlState PropertyStateIsEditable
        {
            get { return m_propertyStateIsEditable; }
        }

        /// <summary>
        /// 是否可选择属性的状态
        /// </summary>
        public PropertyControlState PropertyStateIsSelectable
        {
            get { return m_propertyStateIsSelectable; }
        }

        /// <summary>
        /// 是否支持阴影属性的状态
        /// </summary>
        public PropertyControlState PropertyStateIsShadowEnable
        {
            get { return m_propertyStateIsShadowEnable; }
        }

        /// <summary>
        /// ShadowType属性的状态
        /// </summary>
        public PropertyControlState PropertyStateShadowType
        {
            get { return m_propertyStateShadowType; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public PropertyControlState PropertyStateCaption
        {
            get { return m_propertyStateCaption; }
        }

        /// <summary>
        /// 最小可见高度属性的状态
        /// </summary>
        public PropertyControlState PropertyStateMinVisibleHeight
        {
            get { return m_propertyStateMinVisibleHeight; }
        }

        /// <summary>
        /// 最大可见高度属性的状态
        /// </summary>
        public PropertyControlState PropertyStateMaxVisibleHeight
        {
            get { return m_propertyStateMaxVisibleHeight; }
        }

        /// <summary>
        /// 筛选条件属性的状态
        /// </summary>
        public PropertyControlState PropertyStateDisplayFilter
        {
            get { return m_propertyStateDisplayFilter; }
        }

        #region 状态判断
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool? IsVisible
        {
            get { return m_isVisible; }
            // Every setter follows this pattern. It overrides a MultiValue or NotEnable state with
            // Normal, so the next refresh writes this one value to every layer in Layer3Ds,
            // including layers that had different values.
            set { m_isVisible = value; m_propertyStateIsVisible = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool? IsEditable
        {
            get { return m_isEditable; }
            set { m_isEditable = value; m_propertyStateIsEditable = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 是否可选择
        /// </summary>
        public bool? IsSelectable
        {
            get { return m_isSelectable; }
            set { m_isSelectable = value; m_propertyStateIsSelectable = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 是否支持阴影
        /// </summary>
        public bool? IsShadowEnable
        {
            get { return m_isShadowEnable; }
            set { m_isShadowEnable = value; m_propertyStateIsShadowEnable = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 图层支持的阴影类型
        /// </summary>
        public ShadowType ShadowType
        {
            get { return m_shadowType; }
            set { m_shadowType = value; m_propertyStateShadowType = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return m_caption; }
            // The caption may differ in culture-aware terms only. Refresh compares it with
            // StringComparison.CurrentCulture before writing.
            set { m_caption = value; m_propertyStateCaption = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 最小可见高度
        /// </summary>
        public double? MinVisibleHeight
        {
            get { return m_minVisibleHeight; }
            set { m_minVisibleHeight = value; m_propertyStateMinVisibleHeight = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 最大可见高度
        /// </summary>
        public double? MaxVisibleHeight
        {
            get { return m_maxVisibleHeight; }
            set { m_maxVisibleHeight = value; m_propertyStateMaxVisibleHeight = PropertyControlState.Normal; RefreshSetting(); }
        }

        /// <summary>
        /// 显示过滤条件
        /// </summary>
        public string DisplayFilter
        {
            get { return m_displayFilter; }
            set { m_displayFilter = value; m_propertyStateDisplayFilter = PropertyControlState.Normal; RefreshSetting(); }
        }
        #endregion
        #endregion

        /// <summary>
        /// Only the refresh flag is set here. States keep their enum default and Layer3Ds stays
        /// null until InitializeByLayer3Ds runs.
        /// </summary>
        public Layer3DPropertyController()
        {
            m__needRefreshScene = false;
        }

        /// <summary>
        /// Called by every property setter. Nothing reaches the layers unless IsAutoRefresh is
        /// true.
        /// </summary>
        protected void RefreshSetting()
        {
            try
            {
                if (m_isAutoRefresh)
                {
                    RefreshLayer3DSetting();
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown, so the setter returns normally. Layers
                // written before the failure keep their new values.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This casts Application.ActiveForm to IFormScene, so it expects the active form to be a
        /// scene window, which is the only case where the property action is enabled.
        /// </summary>
        protected void RefreshScene()
        {
            if (m__needRefreshScene)
            {
                (Application.ActiveForm as IFormScene).SceneControl.Refresh();
                (Application.ActiveForm as IFormScene).SceneControl.Scene.Refresh();
                // The field is cleared directly instead of through NeedRefreshScene, so
                // NeedRefreshSceneChanged is not raised for the true-to-false change.
                m__needRefreshScene = false;
            }
        }

        /// <summary>
        /// 将管理类的属性刷新到当前图层
        /// </summary>
        public void RefreshLayer3DSetting()
        {
            try
            {
                // Values are written first because those writes set NeedRefreshScene. RefreshScene
                // then reads it, and reversing the order would skip the redraw.
                OnRefreshLayer3DSetting();

                RefreshScene();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据图层更新当前图层的管理类
        /// </summary>
        /// <param name="layer3Ds"></param>
        public void InitializeByLayer3Ds(Layer3D[] layer3Ds)
        {
            try
            {
                // A null array is ignored, so the previous layers and states stay in place. An
                // empty array fails at layers[0] and is logged, but only after the states were
                // reset and the empty array stored.
                if (layer3Ds != null)
                {
                    OnInitializeByLayer3Ds(layer3Ds);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据图层更新当前图层的管理类
        /// </summary>
        /// <param name="layer3Ds"></param>
        protected virtual void OnInitializeByLayer3Ds(Layer3D[] layer3Ds)
        {
            // The array reference itself is stored, so later refreshes write to these same layer
            // objects.
            m_layer3Ds = layer3Ds;

            // All states are reset to Normal first. Every later check can only downgrade a state
            // to NotEnable or MultiValue, never raise it.
            m_propertyStateDisplayFilter = PropertyControlState.Normal;
            m_propertyStateCaption = PropertyControlState.Normal;
            m_propertyStateIsEditable = PropertyControlState.Normal;
            m_propertyStateIsSelectable = PropertyControlState.Normal;
            m_propertyStateIsShadowEnable = PropertyControlState.Normal;
            m_propertyStateShadowType = PropertyControlState.Normal;
            m_propertyStateIsVisible = PropertyControlState.Normal;
            m_propertyStateMaxVisibleHeight = PropertyControlState.Normal;
            m_propertyStateMinVisibleHeight = PropertyControlState.Normal;

            // The first layer supplies every displayed value. Later layers only affect states,
            // never the stored values.
            Layer3D layer3DFirst = layer3Ds[0];

            m_isVisible = layer3DFirst.IsVisible;
            bool isLayerSurpportEdit = IsLayer3DSurpportEdit(layer3DFirst);
            m_isEditable = layer3DFirst.IsEditable;
            // Editing support is judged from the first layer here. See IsLayer3DSurpportEdit for
            // which layers qualify.
            m_propertyStateIsEditable = isLayerSurpportEdit ? m_propertyStateIsEditable : PropertyControlState.NotEnable;

            bool isLayerSurpportSelect = IsLayer3DSurpportSelect(layer3DFirst);
            m_isSelectable = layer3DFirst.IsSelectable;
            m_propertyStateIsSelectable = isLayerSurpportSelect ? m_propertyStateIsSelectable : PropertyControlState.NotEnable;

            bool issupportShadow = _RealspaceToolkit.IsLayer3DSurpportShadow(layer3DFirst);
            m_isShadowEnable = layer3DFirst.IsShadowEnabled;
            m_propertyStateIsShadowEnable = issupportShadow ? m_propertyStateIsShadowEnable : PropertyControlState.NotEnable;
            // ShadowType uses the same shadow-support check as IsShadowEnable, so the two
            // properties are enabled or disabled together.
            bool isSupportShadowType = _RealspaceToolkit.IsLayer3DSurpportShadow(layer3DFirst);
            m_shadowType = layer3DFirst.ShadowType;
            m_propertyStateShadowType = isSupportShadowType ? m_propertyStateShadowType : PropertyControlState.NotEnable;

            m_caption = layer3DFirst.Caption;
            m_minVisibleHeight = layer3DFirst.MinVisibleAltitude;
            m_maxVisibleHeight = layer3DFirst.MaxVisibleAltitude;

            // A display filter exists only for a Layer3DDataset whose AdditionalSetting type is
            // Vector. For any other layer the filter is disabled and set to null.
            bool isSurportDisplayFilter = layer3DFirst is Layer3DDataset && (layer3DFirst as Layer3DDataset).AdditionalSetting.Type == Layer3DSettingType.Vector;
            m_propertyStateDisplayFilter = isSurportDisplayFilter ? m_propertyStateDisplayFilter : PropertyControlState.NotEnable;
            if (isSurportDisplayFilter)
            {
                m_displayFilter = (layer3DFirst as Layer3DDataset).DisplayFilter.AttributeFilter;
            }
            else
            {
                m_displayFilter = null;
            }

            // This starts at index 1 because index 0 already seeded the values. Once a state is
            // NotEnable the property is skipped, and a MultiValue state is never reset inside the
            // loop.
            for (int i = 1; i < layer3Ds.Length; i++)
            {
                Layer3D layer3D = layer3Ds[i];

                if (m_propertyStateIsVisible != PropertyControlState.NotEnable)
                {
                    bool? isVisible = layer3D.IsVisible;
                    if (m_propertyStateIsVisible == PropertyControlState.Normal)
                    {
                        // A difference in value or in nullness marks the property MultiValue. For
                        // example, first layer true and this layer false gives MultiValue, while
                        // true and true keeps Normal.
                        if (isVisible != m_isVisible || isVisible == null != (m_isVisible == null))
                        {
                            m_propertyStateIsVisible = PropertyControlState.MultiValue;
                        }
                    }
                }

                if (m_propertyStateIsEditable != PropertyControlState.NotEnable)
                {
                    // Any second layer disables editing outright, without comparing values. So
                    // IsEditable is only usable with a single layer.
                    m_propertyStateIsEditable = PropertyControlState.NotEnable;
                }

                if (m_propertyStateIsSelectable != PropertyControlState.NotEnable)
                {
                    // Support is checked before values, so one unsupported layer disables
                    // selection for the whole set rather than producing MultiValue.
                    isLayerSurpportSelect = IsLayer3DSurpportSelect(layer3D);
                    m_propertyStateIsSelectable = isLayerSurpportSelect ? m_propertyStateIsSelectable : PropertyControlState.NotEnable;

                    bool? isSelectable = layer3D.IsSelectable;
                    if (m_propertyStateIsSelectable == PropertyControlState.Normal)
                    {
                        if (isSelectable != m_isSelectable || isSelectable == null != (m_isSelectable == null))
                        {
                            m_propertyStateIsSelectable = PropertyControlState.MultiValue;
                        }
                    }
                }

                if (m_propertyStateIsShadowEnable != PropertyControlState.NotEnable)
                {
                    // As with selection, one layer without shadow support makes IsShadowEnable
                    // NotEnable for all layers.
                    issupportShadow = _RealspaceToolkit.IsLayer3DSurpportShadow(layer3D);
                    m_propertyStateIsShadowEnable = issupportShadow ? m_propertyStateIsShadowEnable : PropertyControlState.NotEnable;

                    bool? isShadowEnabled = layer3D.IsShadowEnabled;
                    if (m_propertyStateIsShadowEnable == PropertyControlState.Normal)
                    {
                        if (isShadowEnabled != m_isShadowEnable || isShadowEnabled == null != (m_isShadowEnable == null))
                        {
                            m_propertyStateIsShadowEnable = PropertyControlState.MultiValue;
                        }
                    }
                }

                if (m_propertyStateCaption != PropertyControlState.NotEnable)
                {
                    string caption = layer3D.Caption;
                    // Captions are compared here with string inequality, which is ordinal.
                    // OnRefreshLayer3DSetting compares them by current culture instead.
                    if (m_propertyStateCaption == PropertyControlState.Normal && caption != m_caption)
                    {
                        m_propertyStateCaption = PropertyControlState.MultiValue;
                    }
                }

                if (m_propertyStateMinVisibleHeight != PropertyControlState.NotEnable)
                {
                    double? minVisibleAltitude = layer3D.MinVisibleAltitude;
                    // Altitudes are compared as nullable doubles. Example: 0 and 0 keep Normal,
                    // while 0 and 500 give MultiValue.
                    if (m_propertyStateMinVisibleHeight == PropertyControlState.Normal && (minVisibleAltitude != m_minVisibleHeight || minVisibleAltitude == null != (m_minVisibleHeight == null)))
                    {
                        m_propertyStateMinVisibleHeight = PropertyControlState.MultiValue;
                    }
                }

                if (m_propertyStateMaxVisibleHeight != PropertyControlState.NotEnable)
                {
                    double? maxVisibleAltitude = layer3D.MaxVisibleAltitude;
                    if (m_propertyStateMaxVisibleHeight == PropertyControlState.Normal && (maxVisibleAltitude != m_maxVisibleHeight || maxVisibleAltitude == null != (m_maxVisibleHeight == null)))
                    {
                        m_propertyStateMaxVisibleHeight = PropertyControlState.MultiValue;
                    }
                }

                if (m_propertyStateDisplayFilter != PropertyControlState.NotEnable)
                {
                    // If any later layer is not a vector dataset layer, the display filter becomes
                    // NotEnable for the whole selection, even when the first layer supported it.
                    isSurportDisplayFilter = layer3D is Layer3DDataset && (layer3D as Layer3DDataset).AdditionalSetting.Type == Layer3DSettingType.Vector;
                    m_propertyStateDisplayFilter = isSurportDisplayFilter ? m_propertyStateDisplayFilter : PropertyControlState.NotEnable;
                    if (isSurportDisplayFilter)
                    {
                        string displayFilter = (layer3D as Layer3DDataset).DisplayFilter.AttributeFilter;
                        if (m_propertyStateDisplayFilter == PropertyControlState.Normal && displayFilter != m_displayFilter)
                        {
                            m_propertyStateDisplayFilter = PropertyControlState.MultiValue;
                        }
                    }
                }

                if (m_propertyStateShadowType != PropertyControlState.NotEnable)
                {
                    isSupportShadowType = _RealspaceToolkit.IsLayer3DSurpportShadow(layer3D);
                    m_propertyStateShadowType = isSupportShadowType ? m_propertyStateShadowType : PropertyControlState.NotEnable;
                    // The shadow-support check runs first, so an unsupported layer yields
                    // NotEnable rather than MultiValue.
                    if (m_propertyStateShadowType == PropertyControlState.Normal && layer3D.ShadowType != m_shadowType)
                    {
                        m_propertyStateShadowType = PropertyControlState.MultiValue;
                    }
                }
            }

        }

        /// <summary>
        /// 将管理类的属性刷新到当前图层
        /// </summary>
        protected virtual void OnRefreshLayer3DSetting()
        {
            // Only properties in the Normal state are written. MultiValue and NotEnable leave each
            // layer's own value untouched, and a value equal to the layer's is not rewritten.
            foreach (Layer3D layer3D in m_layer3Ds)
            {
                if (m_propertyStateIsVisible == PropertyControlState.Normal)
                {
                    bool? isVisible = m_isVisible;
                    // A layer is written only when its current value differs from the stored one.
                    // Each write marks the scene for a redraw.
                    if (isVisible != layer3D.IsVisible || isVisible == null)
                    {
                        layer3D.IsVisible = m_isVisible.Value;
                        NeedRefreshScene = true;
                    }
                }

                if (m_propertyStateIsEditable == PropertyControlState.Normal)
                {
                    bool? isEditable = m_isEditable;
                    if (isEditable != layer3D.IsEditable || isEditable == null)
                    {
                        layer3D.IsEditable = m_isEditable.Value;
                        NeedRefreshScene = true;
                    }
                }

                if (m_propertyStateIsSelectable == PropertyControlState.Normal)
                {
                    bool? isSelectable = m_isSelectable;
                    if (isSelectable != layer3D.IsSelectable || isSelectable == null)
                    {
                        layer3D.IsSelectable = m_isSelectable.Value;
                        NeedRefreshScene = true;
                    }
                }

                if (m_propertyStateIsShadowEnable == PropertyControlState.Normal)
                {
                    bool? isShadowEnable = m_isShadowEnable;
                    if (isShadowEnable != layer3D.IsShadowEnabled || isShadowEnable == null)
                    {
                        layer3D.IsShadowEnabled = m_isShadowEnable.Value;
                        NeedRefreshScene = true;
                    }
                }

                if (m_propertyStateShadowType == PropertyControlState.Normal && m_shadowType != layer3D.ShadowType)
                {
                    layer3D.ShadowType = m_shadowType;
                    NeedRefreshScene = true;
                }

                // A culture-aware comparison decides whether the caption changed, so captions
                // equal under the current culture are not rewritten.
                if (m_propertyStateCaption == PropertyControlState.Normal && !String.Equals(m_caption, layer3D.Caption, StringComparison.CurrentCulture))
                {
                    layer3D.Caption = m_caption;
                    NeedRefreshScene = true;
                }

                // Object.Equals boxes both altitudes, so 100.0 against 100.0 counts as equal and
                // skips the write.
                if (m_propertyStateMinVisibleHeight == PropertyControlState.Normal && !Object.Equals(m_minVisibleHeight, layer3D.MinVisibleAltitude))
                {
                    layer3D.MinVisibleAltitude = m_minVisibleHeight.Value;
                    NeedRefreshScene = true;
                }

                if (m_propertyStateMaxVisibleHeight == PropertyControlState.Normal && !Object.Equals(m_maxVisibleHeight, layer3D.MaxVisibleAltitude))
                {
                    layer3D.MaxVisibleAltitude = m_maxVisibleHeight.Value;
                    NeedRefreshScene = true;
                }

                if (m_propertyStateDisplayFilter == PropertyControlState.Normal)
                {
                    Layer3DDataset layer3DDataSet = layer3D as Layer3DDataset;
                    // The filter is applied only to vector dataset layers, even if the state is
                    // Normal. UpdateData runs after the new AttributeFilter so the layer reloads
                    // with it.
                    if (layer3DDataSet != null && layer3DDataSet.AdditionalSetting.Type == Layer3DSettingType.Vector && !String.Equals(m_displayFilter, layer3DDataSet.DisplayFilter.AttributeFilter, StringComparison.CurrentCulture))
                    {
                        layer3DDataSet.DisplayFilter.AttributeFilter = m_displayFilter;
                        layer3DDataSet.UpdateData();
                        NeedRefreshScene = true;
                    }
                }
            }

        }

        /// <summary>
        /// Returns true for a dataset layer over a CAD, Region or Region3D dataset, or for any
        /// layer whose type is MARKERLAYER3D.
        /// </summary>
        private bool IsLayer3DSurpportEdit(Layer3D layer3D)
        {
            bool isSupport = layer3D is Layer3DDataset &&
                ((layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD ||
                (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Region ||
                (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Region3D);
            return isSupport || layer3D.Type == Layer3DType.MARKERLAYER3D;
        }

        private bool IsLayer3DSurpportSelect(Layer3D layer3D)
        {
            // Because && binds tighter than ||, this reads as: a dataset layer whose dataset is
            // not Grid, GridCollection, Image or ImageCollection, or any layer typed MARKER,
            // IMAGE, TERRAIN, VECTOR or OSGBMODEL. So a dataset layer over an Image dataset fails
            // unless its layer type is listed.
            bool isSurportSelect = layer3D is Layer3DDataset && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.Grid && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.GridCollection
                && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.Image && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.ImageCollection
                || (layer3D.Type == Layer3DType.MARKERLAYER3D || layer3D.Type == Layer3DType.IMAGELAYER3D
                || layer3D.Type == Layer3DType.TERRAINLAYER3D || layer3D.Type == Layer3DType.VECTORLAYER3D)
                || layer3D.Type == Layer3DType.OSGBMODELLAYER3D;
            return isSurportSelect;
        }
    }
}
