/*
 * Holds the grid-specific display settings shown in a layer property panel and writes them back to
 * a layer's LayerSettingGrid, on top of the base controller's image-and-grid behavior. Each
 * setting is a value field paired with an enabled flag. InitializePropertyEnabled turns every flag
 * on, and InitializePropertyValue reads the enabled values from a layer. OnResetPropertyState
 * clears to null any nullable value that disagrees with a layer, and OnRefreshLayerSetting writes
 * enabled, non-null values into a layer. Each setter either applies a change at once through
 * RefreshLayerSetting or reports it and recomputes the flags, depending on IsAutoRefresh.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class LayerGridPropertyController : LayerImageAndGridPropertyController
    {
        /// <summary>
        /// Color table for the grid. Unlike the other three settings it is not nullable and is not
        /// cleared by OnResetPropertyState, so OnRefreshLayerSetting writes it whenever its flag is
        /// on and it differs from the layer's.
        /// </summary>
        private ColorDictionary m_colorDictionary;
        private bool m_colorDictionaryEnabled;

        /// <summary>
        /// Null means no value is to be applied: OnRefreshLayerSetting skips a null special value
        /// and leaves the layer's own one untouched.
        /// </summary>
        private double? m_specialValue;
        private bool m_specialValueEnabled;

        private Color? m_specialValueColor;
        private bool m_specialValueColorEnabled;

        private bool? m_isSpecialValueTransparent;
        private bool m_isSpecialValueTransparentEnabled;

        // 正常的属性信息
        public ColorDictionary ColorDictionary
        {
            get
            {
                return this.m_colorDictionary;
            }
            set
            {
                // Setting an equal value does nothing. Otherwise the change goes to the layers at
                // once when IsAutoRefresh is on; when it is off, the change is only reported and
                // the enabled flags are recomputed. The three nullable setters below follow the
                // same path.
                if (this.m_colorDictionary != value)
                {
                    this.m_colorDictionary = value;
                    if (IsAutoRefresh)
                    {
                        RefreshLayerSetting();
                    }
                    else
                    {
                        this.OnPropertyChanged(false);
                        ResetPropertyEnabled();
                    }
                }
            }
        }

        public bool ColorDictionaryEnabled
        {
            get
            {
                return this.m_colorDictionaryEnabled;
            }
        }

        public double? SpecialValue
        {
            get
            {
                return this.m_specialValue;
            }
            set
            {
                // This is a lifted comparison, so assigning null over a value, or a value over
                // null, counts as a change.
                if (this.m_specialValue != value)
                {
                    this.m_specialValue = value;
                    if (IsAutoRefresh)
                    {
                        RefreshLayerSetting();
                    }
                    else
                    {
                        this.OnPropertyChanged(false);
                        ResetPropertyEnabled();
                    }
                }
            }
        }

        public bool SpecialVualueEnabled
        {
            get
            {
                return this.m_specialValueEnabled;
            }
        }

        public Color? SpecialValueColor
        {
            get
            {
                return this.m_specialValueColor;
            }
            set
            {
                if (this.m_specialValueColor != value)
                {
                    this.m_specialValueColor = value;
                    if (IsAutoRefresh)
                    {
                        RefreshLayerSetting();
                    }
                    else
                    {
                        this.OnPropertyChanged(false);
                        ResetPropertyEnabled();
                    }
                }
            }
        }

        public bool SpecialValueColorEnabled
        {
            get
            {
                return this.m_specialValueColorEnabled;
            }
        }

        public bool? IsSpecialValueTransparent
        {
            get
            {
                return this.m_isSpecialValueTransparent;
            }
            set
            {
                if (this.m_isSpecialValueTransparent != value)
                {
                    this.m_isSpecialValueTransparent = value;
                    if (IsAutoRefresh)
                    {
                        RefreshLayerSetting();
                    }
                    else
                    {
                        this.OnPropertyChanged(false);
                        ResetPropertyEnabled();
                    }
                }
            }
        }

        public bool IsSpecialValueTransparentEnabled
        {
            get
            {
                return this.m_isSpecialValueTransparentEnabled;
            }
        }

        public LayerGridPropertyController()
        {
        }

        protected override void InitializePropertyValue(Layer layer)
        {
            base.InitializePropertyValue(layer);

            // Layers whose AdditionalSetting is not a LayerSettingGrid keep only the base values;
            // nothing grid-specific is read.
            LayerSettingGrid settingGrid = layer.AdditionalSetting as LayerSettingGrid;

            if (settingGrid != null)
            {
                // A setting whose flag is off keeps its previous field value instead of taking the
                // layer's.
                if (m_colorDictionaryEnabled)
                {
                    this.m_colorDictionary = settingGrid.ColorDictionary;
                }

                if (m_specialValueEnabled)
                {
                    this.m_specialValue = settingGrid.SpecialValue;
                }

                if (m_specialValueColorEnabled)
                {
                    this.m_specialValueColor = settingGrid.SpecialValueColor;
                }

                if (m_isSpecialValueTransparentEnabled)
                {
                    this.m_isSpecialValueTransparent = settingGrid.IsSpecialValueTransparent;
                }
            }
        }

        protected override void InitializePropertyEnabled()
        {
            base.InitializePropertyEnabled();

            // Every grid setting is editable by default; the base controller's flags are set first
            // by the call above.
            this.m_colorDictionaryEnabled = true;

            this.m_specialValueEnabled = true;

            this.m_specialValueColorEnabled = true;

            this.m_isSpecialValueTransparentEnabled = true;
        }

        protected override void OnRefreshLayerSetting(Layer layer)
        {
            base.OnRefreshLayerSetting(layer);

            LayerSettingGrid settingGrid = layer.AdditionalSetting as LayerSettingGrid;

            // A non-grid layer gets only the base settings written.
            if (settingGrid == null)
            {
                return;
            }

            if (m_colorDictionaryEnabled)
            {
                // NeedRefreshMap is raised only when a value is actually written, so an unchanged
                // layer does not trigger a map redraw.
                if (settingGrid.ColorDictionary != m_colorDictionary)
                {
                    settingGrid.ColorDictionary = m_colorDictionary;
                    this.NeedRefreshMap = true;
                }
            }

            // A null special value is skipped, leaving this layer's own special value in place.
            if (m_specialValueEnabled && m_specialValue.HasValue)
            {
                // object.Equals boxes both doubles and uses Double.Equals, which treats two NaN
                // values as equal. For example, a stored NaN and a chosen NaN cause no write,
                // where != would report them as different.
                if (!object.Equals(settingGrid.SpecialValue, (double)m_specialValue))
                {
                    settingGrid.SpecialValue = (double)m_specialValue;
                    this.NeedRefreshMap = true;
                }
            }

            if (m_specialValueColorEnabled && m_specialValueColor.HasValue)
            {
                if (settingGrid.SpecialValueColor != m_specialValueColor.Value)
                {
                    settingGrid.SpecialValueColor = m_specialValueColor.Value;
                    this.NeedRefreshMap = true;
                }
            }

            if (m_isSpecialValueTransparentEnabled && m_isSpecialValueTransparent.HasValue)
            {
                if (settingGrid.IsSpecialValueTransparent != m_isSpecialValueTransparent.Value)
                {
                    settingGrid.IsSpecialValueTransparent = (bool)this.m_isSpecialValueTransparent;
                    this.NeedRefreshMap = true;
                }
            }
        }

        protected override void OnResetPropertyState(Layer layer)
        {
            base.OnResetPropertyState(layer);

            LayerSettingGrid settingGrid = layer.AdditionalSetting as LayerSettingGrid;
            if (settingGrid != null)
            {
                // A value that differs from this layer's setting is cleared to null, and once null
                // the !HasValue test keeps it null. For example, a field holding 0 stays 0 for a
                // layer with 0. A following call for a layer with -9999 clears it, and every later
                // call leaves it null.
                if (this.m_specialValueEnabled)
                {
                    if (this.m_specialValue != settingGrid.SpecialValue || !this.m_specialValue.HasValue)
                    {
                        this.m_specialValue = null;
                    }
                }

                if (this.m_specialValueColorEnabled)
                {
                    if (this.m_specialValueColor != settingGrid.SpecialValueColor || !this.m_specialValueColor.HasValue)
                    {
                        this.m_specialValueColor = null;
                    }
                }

                if (this.m_isSpecialValueTransparentEnabled)
                {
                    if (this.m_isSpecialValueTransparent != settingGrid.IsSpecialValueTransparent || !this.m_isSpecialValueTransparent.HasValue)
                    {
                        this.m_isSpecialValueTransparent = null;
                    }
                }
            }
        }
    }
}
