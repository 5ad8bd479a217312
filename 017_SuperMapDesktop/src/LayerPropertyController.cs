using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层属性管理器：the settings shared by every layer kind (caption, visibility, selection,
    /// editing, snapping, visible scales, opacity, dataset) for the layers being edited. A null
    /// value means the layers disagree; each Enabled flag says whether the value may be read from
    /// or written to the layers. Derived controllers add the settings of their layer kind.
    /// </summary>
    internal class LayerPropertyController
    {
        public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

        public event PropertyChangedEventHandler PropertyChanged;

        private Layer[] m_propertyLayers = new Layer[0];
        private bool m_isAutoRefresh;
        private bool m_needRefreshMap;

        private string m_layerCaption;
        private bool m_layerCaptionEnabled;
        private bool? m_isVisible;
        private bool m_isVisibleEnabled;
        private bool? m_isSelectable;
        private bool m_isSelectableEnabled;
        private bool? m_isEditable;
        private bool m_isEditableEnabled;
        private bool? m_isSnapable;
        private bool m_isSnapableEnabled;
        private double? m_minVisibleScale;
        private bool m_minVisibleScaleEnabled;
        private double? m_maxVisibleScale;
        private bool m_maxVisibleScaleEnabled;
        private int? m_opaqueRate;
        private bool m_opaqueRateEnabled;
        private Dataset m_dataset;
        private bool m_datasetEnabled;

        public Layer[] PropertyLayers
        {
            get { return m_propertyLayers; }
        }

        /// <summary>
        /// 是否自动应用：a changed value goes to the layers at once.
        /// </summary>
        public bool IsAutoRefresh
        {
            get { return m_isAutoRefresh; }
            set { m_isAutoRefresh = value; }
        }

        protected bool NeedRefreshMap
        {
            get { return m_needRefreshMap; }
            set { m_needRefreshMap = value; }
        }

        public string LayerCaption
        {
            get { return m_layerCaption; }
            set { if (m_layerCaption != value) { m_layerCaption = value; OnValueChanged(); } }
        }

        public bool LayerCaptionEnabled
        {
            get { return m_layerCaptionEnabled; }
        }

        public bool? IsVisible
        {
            get { return m_isVisible; }
            set { if (m_isVisible != value) { m_isVisible = value; OnValueChanged(); } }
        }

        public bool IsVisibleEnabled
        {
            get { return m_isVisibleEnabled; }
        }

        public bool? IsSelectable
        {
            get { return m_isSelectable; }
            set { if (m_isSelectable != value) { m_isSelectable = value; OnValueChanged(); } }
        }

        public bool IsSelectableEnabled
        {
            get { return m_isSelectableEnabled; }
        }

        public bool? IsEditable
        {
            get { return m_isEditable; }
            set { if (m_isEditable != value) { m_isEditable = value; OnValueChanged(); } }
        }

        public bool IsEditableEnabled
        {
            get { return m_isEditableEnabled; }
        }

        public bool? IsSnapable
        {
            get { return m_isSnapable; }
            set { if (m_isSnapable != value) { m_isSnapable = value; OnValueChanged(); } }
        }

        public bool IsSnapableEnabled
        {
            get { return m_isSnapableEnabled; }
        }

        public double? MinVisibleScale
        {
            get { return m_minVisibleScale; }
            set { if (m_minVisibleScale != value) { m_minVisibleScale = value; OnValueChanged(); } }
        }

        public bool MinVisibleScaleEnabled
        {
            get { return m_minVisibleScaleEnabled; }
        }

        public double? MaxVisibleScale
        {
            get { return m_maxVisibleScale; }
            set { if (m_maxVisibleScale != value) { m_maxVisibleScale = value; OnValueChanged(); } }
        }

        public bool MaxVisibleScaleEnabled
        {
            get { return m_maxVisibleScaleEnabled; }
        }

        public int? OpaqueRate
        {
            get { return m_opaqueRate; }
            set { if (m_opaqueRate != value) { m_opaqueRate = value; OnValueChanged(); } }
        }

        public bool OpaqueRateEnabled
        {
            get { return m_opaqueRateEnabled; }
        }

        public Dataset Dataset
        {
            get { return m_dataset; }
            set { if (m_dataset != value) { m_dataset = value; OnValueChanged(); } }
        }

        public bool DatasetEnabled
        {
            get { return m_datasetEnabled; }
        }

        /// <summary>
        /// 用图层初始化：values come from the first layer; a value another layer does not share
        /// becomes null.
        /// </summary>
        public void InitializeController(Layer[] layers)
        {
            m_propertyLayers = layers ?? new Layer[0];
            ResetPropertyEnabled();
            if (m_propertyLayers.Length > 0)
            {
                InitializePropertyValue(m_propertyLayers[0]);
                for (int i = 1; i < m_propertyLayers.Length; i++)
                {
                    OnResetPropertyState(m_propertyLayers[i]);
                }
            }
            // Some settings are editable only for certain values (symbol scale needs scaling on).
            ResetPropertyEnabled();
        }

        /// <summary>
        /// 应用：writes the values to every layer and redraws the maps of the layers that changed.
        /// </summary>
        public void RefreshLayerSetting()
        {
            m_needRefreshMap = false;
            foreach (Layer layer in m_propertyLayers)
            {
                OnRefreshLayerSetting(layer);
            }
            if (m_needRefreshMap)
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.MapControl != null)
                {
                    formMap.MapControl.Map.Refresh();
                }
            }
            OnPropertyChanged(true);
            ResetPropertyEnabled();
        }

        protected void ResetPropertyEnabled()
        {
            InitializePropertyEnabled();
            foreach (Layer layer in m_propertyLayers)
            {
                InitializePropertyEnabled(layer);
            }
        }

        protected void OnPropertyChanged(bool isApplied)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(isApplied));
            }
        }

        private void OnValueChanged()
        {
            if (m_isAutoRefresh)
            {
                RefreshLayerSetting();
            }
            else
            {
                OnPropertyChanged(false);
                ResetPropertyEnabled();
            }
        }

        protected virtual void InitializePropertyValue(Layer layer)
        {
            if (m_layerCaptionEnabled) m_layerCaption = layer.Caption;
            if (m_isVisibleEnabled) m_isVisible = layer.IsVisible;
            if (m_isSelectableEnabled) m_isSelectable = layer.IsSelectable;
            if (m_isEditableEnabled) m_isEditable = layer.IsEditable;
            if (m_isSnapableEnabled) m_isSnapable = layer.IsSnapable;
            if (m_minVisibleScaleEnabled) m_minVisibleScale = layer.MinVisibleScale;
            if (m_maxVisibleScaleEnabled) m_maxVisibleScale = layer.MaxVisibleScale;
            if (m_opaqueRateEnabled) m_opaqueRate = layer.OpaqueRate;
            if (m_datasetEnabled) m_dataset = layer.Dataset;
        }

        /// <summary>
        /// Makes every shared setting editable before the per-layer pass narrows them down.
        /// </summary>
        protected virtual void InitializePropertyEnabled()
        {
            m_layerCaptionEnabled = true;
            m_isVisibleEnabled = true;
            m_isSelectableEnabled = true;
            m_isEditableEnabled = true;
            m_isSnapableEnabled = true;
            m_minVisibleScaleEnabled = true;
            m_maxVisibleScaleEnabled = true;
            m_opaqueRateEnabled = true;
            m_datasetEnabled = true;
        }

        /// <summary>
        /// A layer group has no dataset, and one dataset is set for one layer only.
        /// </summary>
        protected virtual void InitializePropertyEnabled(Layer layer)
        {
            m_datasetEnabled = m_datasetEnabled && m_propertyLayers.Length == 1 && !(layer is LayerGroup);
        }

        protected virtual void OnRefreshLayerSetting(Layer layer)
        {
            if (m_layerCaptionEnabled && m_layerCaption != null && layer.Caption != m_layerCaption)
            {
                layer.Caption = m_layerCaption;
            }
            if (m_isVisibleEnabled && m_isVisible.HasValue && layer.IsVisible != m_isVisible.Value)
            {
                layer.IsVisible = m_isVisible.Value;
                m_needRefreshMap = true;
            }
            if (m_isSelectableEnabled && m_isSelectable.HasValue && layer.IsSelectable != m_isSelectable.Value)
            {
                layer.IsSelectable = m_isSelectable.Value;
            }
            if (m_isEditableEnabled && m_isEditable.HasValue && layer.IsEditable != m_isEditable.Value)
            {
                layer.IsEditable = m_isEditable.Value;
            }
            if (m_isSnapableEnabled && m_isSnapable.HasValue && layer.IsSnapable != m_isSnapable.Value)
            {
                layer.IsSnapable = m_isSnapable.Value;
            }
            if (m_minVisibleScaleEnabled && m_minVisibleScale.HasValue && layer.MinVisibleScale != m_minVisibleScale.Value)
            {
                layer.MinVisibleScale = m_minVisibleScale.Value;
                m_needRefreshMap = true;
            }
            if (m_maxVisibleScaleEnabled && m_maxVisibleScale.HasValue && layer.MaxVisibleScale != m_maxVisibleScale.Value)
            {
                layer.MaxVisibleScale = m_maxVisibleScale.Value;
                m_needRefreshMap = true;
            }
            if (m_opaqueRateEnabled && m_opaqueRate.HasValue && layer.OpaqueRate != m_opaqueRate.Value)
            {
                layer.OpaqueRate = m_opaqueRate.Value;
                m_needRefreshMap = true;
            }
            if (m_datasetEnabled && m_dataset != null && layer.Dataset != m_dataset)
            {
                layer.Dataset = m_dataset;
                m_needRefreshMap = true;
            }
        }

        protected virtual void OnResetPropertyState(Layer layer)
        {
            if (m_layerCaptionEnabled && m_layerCaption != layer.Caption) m_layerCaption = null;
            if (m_isVisibleEnabled && m_isVisible != layer.IsVisible) m_isVisible = null;
            if (m_isSelectableEnabled && m_isSelectable != layer.IsSelectable) m_isSelectable = null;
            if (m_isEditableEnabled && m_isEditable != layer.IsEditable) m_isEditable = null;
            if (m_isSnapableEnabled && m_isSnapable != layer.IsSnapable) m_isSnapable = null;
            if (m_minVisibleScaleEnabled && m_minVisibleScale != layer.MinVisibleScale) m_minVisibleScale = null;
            if (m_maxVisibleScaleEnabled && m_maxVisibleScale != layer.MaxVisibleScale) m_maxVisibleScale = null;
            if (m_opaqueRateEnabled && m_opaqueRate != layer.OpaqueRate) m_opaqueRate = null;
            if (m_datasetEnabled && m_dataset != layer.Dataset) m_dataset = null;
        }
    }
}
