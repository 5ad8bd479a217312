/*
 * Holds the vector display settings of one or more map layers as editable values, each paired with
 * an enabled flag. The settings are antialiasing, overlap, complete line symbols, crossroad
 * optimization, symbol scaling, minimum visible geometry size, attribute filter, join items and
 * object draw order. The parameterless InitializePropertyEnabled turns every flag on, and the
 * per-layer overload can only turn flags off, based on the layer's dataset type, its theme and
 * whether several layers are edited. Values are read from a layer only for enabled settings.
 * Setters either call RefreshLayerSetting under IsAutoRefresh, or raise a change and reset enabled
 * states. OnRefreshLayerSetting writes non-null enabled values to a layer, and
 * OnResetPropertyState nulls values that differ from a layer.
 */
using System;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Extends LayerPropertyController by overriding its value, enabled-state, refresh and reset
    /// hooks, and calls each base hook before its own work.
    /// </summary>
    internal class LayerVectorPropertyController : LayerPropertyController
    {
        /// <summary>
        /// Each setting pairs a nullable value with an enabled flag. OnResetPropertyState writes
        /// null when a value differs from a layer. OnRefreshLayerSetting skips null values and
        /// disabled settings, so neither is written to any layer.
        /// </summary>
        private bool? m_isAntialias;
        private bool m_isAntialiasEnabled;
        private bool? m_isOverlapDisplayed;
        private bool m_isOverlapDisplayedEnabled;
        private bool? m_isCompleteLineSymbolDisplayed;
        private bool m_isCompleteLineSymbolDisplayedEnabled;
        private bool? m_isCrossroadOptimized;
        private bool m_isCrossroadOptimizedEnabled;
        private bool? m_isSymbolScalable;
        private bool m_isSymbolScalableEnabled;
        private double? m_symbolScale;
        private bool m_symbolScaleEnabled;
        private double? m_minVisibleGeometrySize;
        private bool m_minVisibleGeometrySizeEnabled;
        private string m_displayAttributeFilter;
        private bool m_displayAttributeFilterEnabled;
        /// <summary>
        /// Join items have no null marker: on a difference, OnResetPropertyState adopts the layer's
        /// items instead of clearing them.
        /// </summary>
        private SuperMap.Data.JoinItems m_joinItems;
        private bool m_joinItemsEnabled;
        /// <summary>
        /// Holds "TableName.FieldName" built by InitializePropertyValue, or empty when no order is
        /// set. GetObjectDisplayOrder combines it with m_isObjectDisplayDesc.
        /// </summary>
        private string m_objectDisplayOrderField;
        private bool? m_isObjectDisplayDesc;
        private bool m_objectDisplayOrderEnabled;

        #region 属性

        public bool? IsAntialias
        {
            get
            {
                return this.m_isAntialias;
            }
            // Every setter below follows this pattern. Nothing happens when the value is
            // unchanged. Otherwise, under IsAutoRefresh the new value goes out through
            // RefreshLayerSetting; without it, only OnPropertyChanged(false) and
            // ResetPropertyEnabled run.
            set
            {
                // Nullable comparison treats null and false as different, so setting a mixed
                // (null) value to false, or back to null, counts as a change.
                if (this.m_isAntialias != value)
                {
                    this.m_isAntialias = value;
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
        /// Enabled flags have no setter. They change only through the two InitializePropertyEnabled
        /// overloads.
        /// </summary>
        public bool IsAntialiasEnabled
        {
            get
            {
                return this.m_isAntialiasEnabled;
            }
        }

        public bool? IsOverlapDisplayed
        {
            get
            {
                return this.m_isOverlapDisplayed;
            }
            set
            {
                if (this.m_isOverlapDisplayed != value)
                {
                    this.m_isOverlapDisplayed = value;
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

        public bool IsOverlapDisplayedEnabled
        {
            get
            {
                return this.m_isOverlapDisplayedEnabled;
            }
        }

        public bool? IsCompleteLineSymbolDisplayed
        {
            get
            {
                return this.m_isCompleteLineSymbolDisplayed;
            }
            set
            {
                if (this.m_isCompleteLineSymbolDisplayed != value)
                {
                    this.m_isCompleteLineSymbolDisplayed = value;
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

        public bool IsCompleteLineSymbolDisplayedEnabled
        {
            get
            {
                return this.m_isCompleteLineSymbolDisplayedEnabled;
            }
        }

        public bool? IsCrossroadOptimized
        {
            get
            {
                return this.m_isCrossroadOptimized;
            }
            set
            {
                if (this.m_isCrossroadOptimized != value)
                {
                    this.m_isCrossroadOptimized = value;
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

        public bool IsCrossroadOptimizedEnabled
        {
            get
            {
                return this.m_isCrossroadOptimizedEnabled;
            }
        }

        public bool? IsSymbolScalable
        {
            get
            {
                return this.m_isSymbolScalable;
            }
            set
            {
                if (this.m_isSymbolScalable != value)
                {
                    this.m_isSymbolScalable = value;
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

        public bool IsSymbolScalableEnabled
        {
            get
            {
                return this.m_isSymbolScalableEnabled;
            }
        }

        /// <summary>
        /// Only written to a layer while SymbolScaleEnabled is true. That flag requires
        /// IsSymbolScalable to hold true when the per-layer enabled check runs.
        /// </summary>
        public double? SymbolScale
        {
            get
            {
                return this.m_symbolScale;
            }
            set
            {
                if (this.m_symbolScale != value)
                {
                    this.m_symbolScale = value;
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

        public bool SymbolScaleEnabled
        {
            get
            {
                return this.m_symbolScaleEnabled;
            }
        }

        /// <summary>
        /// Not applied to point or 3D point datasets, whose enabled flag is cleared in
        /// InitializePropertyEnabled(layer).
        /// </summary>
        public double? MinVisibleGeometrySize
        {
            get
            {
                return this.m_minVisibleGeometrySize;
            }
            set
            {
                if (this.m_minVisibleGeometrySize != value)
                {
                    this.m_minVisibleGeometrySize = value;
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

        public bool MinVisibleGeometrySizeEnabled
        {
            get
            {
                return this.m_minVisibleGeometrySizeEnabled;
            }
        }

        public string DisplayAttributeFilter
        {
            get
            {
                return this.m_displayAttributeFilter;
            }
            set
            {
                // The comparison ignores case in the current culture. A change from "Name = 'a'"
                // to "NAME = 'A'" is therefore ignored and triggers no refresh.
                if (!string.Equals(this.m_displayAttributeFilter, value, StringComparison.CurrentCultureIgnoreCase))
                {
                    this.m_displayAttributeFilter = value;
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

        public bool DisplayAttributeFilterEnabled
        {
            get
            {
                return this.m_displayAttributeFilterEnabled;
            }
        }

        /// <summary>
        /// Only written to a layer when non-null. Applying join items also marks the active map as
        /// modified and can update the theme property panel.
        /// </summary>
        public SuperMap.Data.JoinItems JoinItems
        {
            get
            {
                return this.m_joinItems;
            }
            set
            {
                // Compared with the != operator against the stored value. An equal result skips
                // both the refresh and the notifications.
                if (this.m_joinItems != value)
                {
                    this.m_joinItems = value;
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

        public bool JoinItemsEnabled
        {
            get
            {
                return this.m_joinItemsEnabled;
            }
        }

        public string ObjectDisplayOrderField
        {
            get
            {
                return this.m_objectDisplayOrderField;
            }
            set
            {
                // Case-insensitive like the attribute filter, so "roads.width" replacing
                // "Roads.Width" is not a change.
                if (!string.Equals(this.m_objectDisplayOrderField, value, StringComparison.CurrentCultureIgnoreCase))
                {
                    this.m_objectDisplayOrderField = value;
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

        public bool? IsObjectDisplayDesc
        {
            get
            {
                return this.m_isObjectDisplayDesc;
            }
            // The direction only matters together with ObjectDisplayOrderField.
            // GetObjectDisplayOrder returns an empty order when the field is empty.
            set
            {
                if (this.m_isObjectDisplayDesc != value)
                {
                    this.m_isObjectDisplayDesc = value;
                    // Auto refresh is skipped while no order field is chosen, because the
                    // direction alone yields no order string to apply. The change is still raised
                    // through the else branch.
                    if (this.IsAutoRefresh && !string.IsNullOrEmpty(this.m_objectDisplayOrderField))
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

        public bool ObjectDisplayOrderEnabled
        {
            get
            {
                return this.m_objectDisplayOrderEnabled;
            }
        }

        #endregion

        public LayerVectorPropertyController()
        {
        }

        /// <summary>
        /// Reads current layer values into the fields, but only for settings whose enabled flag is
        /// already true. Enabled states must therefore be computed before this runs, or settings
        /// keep their previous values.
        /// </summary>
        protected override void InitializePropertyValue(Layer layer)
        {
            base.InitializePropertyValue(layer);

            if (this.m_isAntialiasEnabled)
            {
                this.m_isAntialias = layer.IsAntialias;
            }

            if (this.m_isOverlapDisplayedEnabled)
            {
                this.m_isOverlapDisplayed = layer.IsOverlapDisplayed;
            }

            if (this.m_isCompleteLineSymbolDisplayedEnabled)
            {
                this.m_isCompleteLineSymbolDisplayed = layer.IsCompleteLineSymbolDisplayed;
            }

            if (this.m_isCrossroadOptimizedEnabled)
            {
                this.m_isCrossroadOptimized = layer.IsCrossroadOptimized;
            }

            if (this.m_isSymbolScalableEnabled)
            {
                this.m_isSymbolScalable = layer.IsSymbolScalable;
            }

            if (this.m_symbolScaleEnabled)
            {
                this.m_symbolScale = layer.SymbolScale;
            }

            if (this.m_minVisibleGeometrySizeEnabled)
            {
                this.m_minVisibleGeometrySize = layer.MinVisibleGeometrySize;
            }

            if (this.m_displayAttributeFilterEnabled)
            {
                // Creates an empty QueryParameter on the layer itself when none exists. Reading
                // the filter can therefore modify the layer, and later code can assume
                // DisplayFilter is non-null.
                if (layer.DisplayFilter == null)
                {
                    layer.DisplayFilter = new SuperMap.Data.QueryParameter();
                }
                this.m_displayAttributeFilter = layer.DisplayFilter.AttributeFilter;
            }

            if (this.m_objectDisplayOrderEnabled)
            {
                // Defaults are an empty field and ascending order. They remain when the layer has
                // no order, or when no dataset field can be matched.
                this.m_objectDisplayOrderField = string.Empty;
                this.m_isObjectDisplayDesc = false;
                if (layer.DisplayFilter == null)
                {
                    layer.DisplayFilter = new SuperMap.Data.QueryParameter();
                }
                // Only the first OrderBy entry is examined; any further entries are ignored.
                string[] orders = layer.DisplayFilter.OrderBy;
                if (orders != null && orders.Length > 0)
                {
                    string order = orders[0];
                    if (!string.IsNullOrEmpty(order))
                    {
                        // Any occurrence of "desc" in the lower-cased entry selects descending
                        // order, regardless of where it appears.
                        if (order.ToLower().Contains("desc"))
                        {
                            this.m_isObjectDisplayDesc = true;
                        }
                        // Picks the first field, in FieldInfos order, whose lower-cased name
                        // occurs anywhere in the entry. For entry "Roads.Width DESC" with a field
                        // named Width in a table named Roads, the result is field "Roads.Width"
                        // with descending true.
                        SuperMap.Data.FieldInfos fieldInfos = (layer.Dataset as SuperMap.Data.DatasetVector).FieldInfos;
                        for (int i = 0; i < fieldInfos.Count; i++)
                        {
                            SuperMap.Data.FieldInfo fieldInfo = fieldInfos[i];
                            if (order.ToLower().Contains(fieldInfo.Name.ToLower()))
                            {
                                this.m_objectDisplayOrderField = (layer.Dataset as SuperMap.Data.DatasetVector).TableName + "." + fieldInfo.Name;
                                break;
                            }
                        }
                    }
                }
            }

            if (this.m_joinItemsEnabled)
            {
                if (layer.DisplayFilter == null)
                {
                    layer.DisplayFilter = new SuperMap.Data.QueryParameter();
                }
                this.m_joinItems = layer.DisplayFilter.JoinItems;
            }
        }

        /// <summary>
        /// Narrows the enabled flags for one layer. Each check uses the pattern "flag = flag ?
        /// enabled : false", which equals flag &amp;&amp; enabled. Starting from the all-true state
        /// of the parameterless overload, running this once per layer leaves a flag true only if
        /// every layer allowed it.
        /// </summary>
        protected override void InitializePropertyEnabled(Layer layer)
        {
            base.InitializePropertyEnabled(layer);

            // Filter, join and order settings apply to a single layer only, so they are disabled
            // when more than one layer is being edited.
            bool hasMultiLayer = this.PropertyLayers.Length > 1;
            bool enabled = false;

            // Symbol scaling is disallowed for label themes and text datasets.
            enabled = !((layer.Theme != null && layer.Theme.Type == SuperMap.Mapping.ThemeType.Label) ||
                        (layer.Dataset.Type == SuperMap.Data.DatasetType.Text));
            if (this.m_isSymbolScalableEnabled != enabled)
            {
                // Example: a flag true with enabled false becomes false. A flag false with enabled
                // true stays false, because the test only runs when they differ and the ternary
                // yields false.
                this.m_isSymbolScalableEnabled = this.m_isSymbolScalableEnabled ? enabled : false;
            }

            // Label, dot density and graduated symbol themes block complete line symbol display,
            // as do text, point and 3D point datasets.
            bool hasUniformThemeLayer = false;
            if (layer.Theme != null)
            {
                if (layer.Theme.Type == SuperMap.Mapping.ThemeType.Label
                    || layer.Theme.Type == SuperMap.Mapping.ThemeType.DotDensity
                    || layer.Theme.Type == SuperMap.Mapping.ThemeType.GraduatedSymbol)
                {
                    hasUniformThemeLayer = true;
                }
            }
            enabled = !hasUniformThemeLayer && (layer.Dataset.Type != SuperMap.Data.DatasetType.Text &&
                                                layer.Dataset.Type != SuperMap.Data.DatasetType.Point &&
                                                layer.Dataset.Type != SuperMap.Data.DatasetType.Point3D);
            if (this.m_isCompleteLineSymbolDisplayedEnabled != enabled)
            {
                this.m_isCompleteLineSymbolDisplayedEnabled = this.m_isCompleteLineSymbolDisplayedEnabled ? enabled : false;
            }

            // Crossroad optimization stays enabled only for dataset types missing from this
            // exclusion list. For example, Line passes, while Region, Network and CAD do not.
            enabled = (layer.Dataset.Type != SuperMap.Data.DatasetType.Text &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.Network &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.Point &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.Point3D &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.Region &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.Region3D &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.Line3D &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.CAD &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.ParametricLine &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.ParametricRegion);
            if (this.m_isCrossroadOptimizedEnabled != enabled)
            {
                this.m_isCrossroadOptimizedEnabled = this.m_isCrossroadOptimizedEnabled ? enabled : false;
            }

            // Antialiasing and overlap display share one rule: the dataset type must be one of the
            // listed vector types. Any other type clears both flags.
            enabled = (layer.Dataset.Type == SuperMap.Data.DatasetType.Text ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.Point ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.Point3D ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.Line ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.Region ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.Line3D ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.Region3D ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.Network ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.CAD ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.ParametricLine ||
                       layer.Dataset.Type == SuperMap.Data.DatasetType.ParametricRegion);
            if (this.m_isAntialiasEnabled != enabled)
            {
                this.m_isAntialiasEnabled = this.m_isAntialiasEnabled ? enabled : false;
            }
            if (this.m_isOverlapDisplayedEnabled != enabled)
            {
                this.m_isOverlapDisplayedEnabled = this.m_isOverlapDisplayedEnabled ? enabled : false;
            }

            // Depends on the current m_isSymbolScalable value rather than on its enabled flag.
            // Null counts as not scalable, so mixed values across layers disable the symbol scale.
            enabled = (layer.Dataset.Type != SuperMap.Data.DatasetType.Text) &&
                       (this.m_isSymbolScalable != null && this.m_isSymbolScalable.Value);
            if (this.m_symbolScaleEnabled != enabled)
            {
                this.m_symbolScaleEnabled = this.m_symbolScaleEnabled ? enabled : false;
            }

            // Minimum visible geometry size is disabled only for point and 3D point datasets.
            enabled = (layer.Dataset.Type != SuperMap.Data.DatasetType.Point &&
                       layer.Dataset.Type != SuperMap.Data.DatasetType.Point3D);
            if (this.m_minVisibleGeometrySizeEnabled != enabled)
            {
                this.m_minVisibleGeometrySizeEnabled = this.m_minVisibleGeometrySizeEnabled ? enabled : false;
            }

            // These three flags use a direct AND, so a second layer clears them regardless of
            // dataset type.
            this.m_displayAttributeFilterEnabled = this.m_displayAttributeFilterEnabled && !hasMultiLayer;
            this.m_joinItemsEnabled = this.m_joinItemsEnabled && !hasMultiLayer;
            this.m_objectDisplayOrderEnabled = this.m_objectDisplayOrderEnabled && !hasMultiLayer;
        }

        /// <summary>
        /// Resets every enabled flag to true before the per-layer narrowing, which can only lower
        /// them.
        /// </summary>
        protected override void InitializePropertyEnabled()
        {
            base.InitializePropertyEnabled();

            this.m_isAntialiasEnabled = true;
            this.m_isOverlapDisplayedEnabled = true;
            this.m_isCompleteLineSymbolDisplayedEnabled = true;
            this.m_isCrossroadOptimizedEnabled = true;
            this.m_isSymbolScalableEnabled = true;
            this.m_symbolScaleEnabled = true;
            this.m_minVisibleGeometrySizeEnabled = true;
            this.m_displayAttributeFilterEnabled = true;
            this.m_joinItemsEnabled = true;
            this.m_objectDisplayOrderEnabled = true;
        }

        /// <summary>
        /// Pushes the stored settings onto one layer. A setting is written only when its flag is
        /// enabled, its value is non-null, and the layer's value differs. NeedRefreshMap is raised
        /// only when something actually changed.
        /// </summary>
        protected override void OnRefreshLayerSetting(Layer layer)
        {
            base.OnRefreshLayerSetting(layer);

            // An exception anywhere stops the remaining settings for this layer. Its stack trace
            // is written to the application output as an exception entry.
            try
            {
                if (this.m_isAntialiasEnabled && this.m_isAntialias != null && layer.IsAntialias != this.m_isAntialias.Value)
                {
                    layer.IsAntialias = this.m_isAntialias.Value;
                    this.NeedRefreshMap = true;
                }

                if (this.m_isOverlapDisplayedEnabled && this.m_isOverlapDisplayed != null && layer.IsOverlapDisplayed != this.m_isOverlapDisplayed.Value)
                {
                    layer.IsOverlapDisplayed = this.m_isOverlapDisplayed.Value;
                    this.NeedRefreshMap = true;
                }

                if (this.m_isCompleteLineSymbolDisplayedEnabled && this.m_isCompleteLineSymbolDisplayed != null && layer.IsCompleteLineSymbolDisplayed != this.m_isCompleteLineSymbolDisplayed.Value)
                {
                    layer.IsCompleteLineSymbolDisplayed = this.m_isCompleteLineSymbolDisplayed.Value;
                    this.NeedRefreshMap = true;
                }

                if (this.m_isCrossroadOptimizedEnabled && this.m_isCrossroadOptimized != null && layer.IsCrossroadOptimized != this.m_isCrossroadOptimized.Value)
                {
                    layer.IsCrossroadOptimized = this.m_isCrossroadOptimized.Value;
                    this.NeedRefreshMap = true;
                }

                if (this.m_isSymbolScalableEnabled && this.m_isSymbolScalable != null && layer.IsSymbolScalable != this.m_isSymbolScalable.Value)
                {
                    layer.IsSymbolScalable = this.m_isSymbolScalable.Value;
                    this.NeedRefreshMap = true;
                }

                if (this.m_symbolScaleEnabled && this.m_symbolScale != null && layer.SymbolScale != this.m_symbolScale.Value)
                {
                    layer.SymbolScale = this.m_symbolScale.Value;
                    this.NeedRefreshMap = true;
                }

                if (this.m_minVisibleGeometrySizeEnabled && this.m_minVisibleGeometrySize != null && layer.MinVisibleGeometrySize != this.m_minVisibleGeometrySize.Value)
                {
                    layer.MinVisibleGeometrySize = this.m_minVisibleGeometrySize.Value;
                    this.NeedRefreshMap = true;
                }

                // Creating a missing display filter counts as a change. This also guarantees a
                // non-null DisplayFilter for the filter, join and order steps below.
                if (layer.DisplayFilter == null)
                {
                    layer.DisplayFilter = new SuperMap.Data.QueryParameter();
                    this.NeedRefreshMap = true;
                }

                // A null filter is never written, so a null marker from OnResetPropertyState
                // leaves each layer's own filter in place.
                if (this.m_displayAttributeFilterEnabled && this.m_displayAttributeFilter != null && !string.Equals(layer.DisplayFilter.AttributeFilter, this.m_displayAttributeFilter, StringComparison.CurrentCultureIgnoreCase))
                {
                    layer.DisplayFilter.AttributeFilter = this.m_displayAttributeFilter;
                    this.NeedRefreshMap = true;
                }

                //若有则说明有地图使用了属性连接，若连接条件改变还需要刷新专题图属性窗口
                if (this.m_joinItemsEnabled && this.m_joinItems != null && layer.DisplayFilter.JoinItems != this.m_joinItems)
                {
                    layer.DisplayFilter.JoinItems = this.m_joinItems;
                    // Marks the active map form's map as modified, because the join change is
                    // stored in the layer's display filter.
                    IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                    activeFormMap.MapControl.Map.IsModified = true;
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                    // The theme panel is updated only when it is docked, visible, hosts a control
                    // and the layer has a theme.
                    if (dockBar != null && dockBar.Visible && dockBar.Control != null && layer.Theme != null)
                    {
                        _ControlThemePropertyDockBar controlThemePropertyDockBar = dockBar.Control as _ControlThemePropertyDockBar;
                        _ThemePropertyContainer themePropertyContainer = controlThemePropertyDockBar.UserControl as _ThemePropertyContainer;
                        // If the panel does not hold a theme property container, a new one is
                        // bound to the active map form so ChangeExpressionList can still run for
                        // the layer.
                        if (themePropertyContainer == null)
                        {
                            themePropertyContainer = new _ThemePropertyContainer();
                            themePropertyContainer.FormMap = activeFormMap;
                        }
                        themePropertyContainer.ThemePropertyManager.ChangeExpressionList(layer);
                    }
                    this.NeedRefreshMap = true;
                }

                // Example: field "Roads.Width" with descending true gives "Roads.Width desc". An
                // empty field gives an empty string.
                string objectDisplayOrder = this.GetObjectDisplayOrder();
                if (this.m_objectDisplayOrderEnabled)
                {
                    // An empty order removes any existing ordering from the layer by setting
                    // OrderBy to null.
                    if (string.IsNullOrEmpty(objectDisplayOrder))
                    {
                        if (layer.DisplayFilter != null && layer.DisplayFilter.OrderBy != null && layer.DisplayFilter.OrderBy.Length > 0)
                        {
                            layer.DisplayFilter.OrderBy = null;
                            this.NeedRefreshMap = true;
                        }
                    }
                    else if (layer.DisplayFilter != null)
                    {
                        // The order is replaced with a single-entry array when the layer has none
                        // or its first entry differs, ignoring case. Any other entries are
                        // dropped.
                        if (layer.DisplayFilter.OrderBy == null || layer.DisplayFilter.OrderBy.Length == 0 || !string.Equals(objectDisplayOrder, layer.DisplayFilter.OrderBy[0], StringComparison.CurrentCultureIgnoreCase))
                        {
                            layer.DisplayFilter.OrderBy = new string[] { objectDisplayOrder };
                            this.NeedRefreshMap = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Compares the stored values with one layer and discards those that differ. For scalar
        /// settings the field becomes null, the mixed marker that OnRefreshLayerSetting skips. The
        /// display filter steps assume DisplayFilter already exists on the layer.
        /// </summary>
        protected override void OnResetPropertyState(Layer layer)
        {
            base.OnResetPropertyState(layer);
            // Nullable comparison: a stored null against a layer value also counts as a
            // difference, so null stays null.
            if (this.m_isAntialiasEnabled && this.m_isAntialias != layer.IsAntialias)
            {
                this.m_isAntialias = null;
            }

            if (this.m_isOverlapDisplayedEnabled && this.m_isOverlapDisplayed != layer.IsOverlapDisplayed)
            {
                this.m_isOverlapDisplayed = null;
            }

            if (this.m_isCompleteLineSymbolDisplayedEnabled && this.m_isCompleteLineSymbolDisplayed != layer.IsCompleteLineSymbolDisplayed)
            {
                this.m_isCompleteLineSymbolDisplayed = null;
            }

            if (this.m_isCrossroadOptimizedEnabled && this.m_isCrossroadOptimized != layer.IsCrossroadOptimized)
            {
                this.m_isCrossroadOptimized = null;
            }

            if (this.m_isSymbolScalableEnabled && this.m_isSymbolScalable != layer.IsSymbolScalable)
            {
                this.m_isSymbolScalable = null;
            }

            if (this.m_symbolScaleEnabled && this.m_symbolScale != layer.SymbolScale)
            {
                this.m_symbolScale = null;
            }

            if (this.m_minVisibleGeometrySizeEnabled && this.m_minVisibleGeometrySize != layer.MinVisibleGeometrySize)
            {
                this.m_minVisibleGeometrySize = null;
            }

            if (this.m_displayAttributeFilterEnabled && !string.Equals(layer.DisplayFilter.AttributeFilter, this.m_displayAttributeFilter, StringComparison.CurrentCultureIgnoreCase))
            {
                this.m_displayAttributeFilter = null;
            }

            // Unlike the other settings, a differing join configuration is replaced by the layer's
            // own items rather than cleared.
            if (this.m_joinItemsEnabled && layer.DisplayFilter.JoinItems != this.m_joinItems)
            {
                this.m_joinItems = layer.DisplayFilter.JoinItems;
            }

            string objectDisplayOrder;
            if (this.m_objectDisplayOrderEnabled)
            {
                objectDisplayOrder = this.GetObjectDisplayOrder();
                // With no stored order, an ordered layer disagrees with it, so the direction
                // becomes null and the field empty.
                if (string.IsNullOrEmpty(objectDisplayOrder))
                {
                    if (layer.DisplayFilter.OrderBy != null && layer.DisplayFilter.OrderBy.Length > 0)
                    {
                        this.m_objectDisplayOrderField = string.Empty;
                        this.m_isObjectDisplayDesc = null;
                    }
                }
                else if (layer.DisplayFilter.OrderBy == null || layer.DisplayFilter.OrderBy.Length == 0 || !string.Equals(objectDisplayOrder, layer.DisplayFilter.OrderBy[0], StringComparison.CurrentCultureIgnoreCase))
                {
                    this.m_objectDisplayOrderField = string.Empty;
                    this.m_isObjectDisplayDesc = null;
                }
            }
        }

        /// <summary>
        /// Builds the order clause from the field and direction. A null or false direction yields
        /// "asc", and an empty field yields an empty string whatever the direction.
        /// </summary>
        private string GetObjectDisplayOrder()
        {
            string displayOrder = string.Empty;
            if (!string.IsNullOrEmpty(this.m_objectDisplayOrderField))
            {
                string orderDesc = (this.m_isObjectDisplayDesc != null && this.m_isObjectDisplayDesc.Value) ? "desc" : "asc";
                displayOrder = string.Format("{0} {1}", this.m_objectDisplayOrderField, orderDesc);
            }
            return displayOrder;
        }
    }
}
