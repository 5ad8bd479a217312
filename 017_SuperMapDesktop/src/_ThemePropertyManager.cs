/*
 * Tab container that hosts the property pages of a thematic map layer and keeps them in step with
 * theme changes. Each manager holds its own registry, m_dicThemeControlType, which maps a
 * ThemeUserControlType to the one page control created for it. Subclasses fill that registry, list
 * their pages with captions in the parallel m_controls and m_controlNames lists, and pass those
 * lists to AddUserControlRange. Every manager subscribes in its constructor to the static
 * _ThemePropertyContainer.RefreshTheme event, and on each event it refreshes the registered pages
 * that match the refreshed layer's theme type.
 */
using System;
using System.Collections.Generic;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题图属性窗口管理器，用于切换专题图类型
    /// </summary>
    internal partial class _ThemePropertyManager : _DockBarTabControl
    {        
        private Dictionary<ThemeType, ShowProperty> m_showProperty;
        /// <summary>
        /// Registry of page controls for this manager. A type can appear only once because
        /// Dictionary.Add throws on a duplicate key, so callers look the type up with
        /// GetControlByType before adding.
        /// </summary>
        protected Dictionary<ThemeUserControlType, Control> m_dicThemeControlType;//标识类型和userControl
        /// <summary>
        /// Keys for m_dicThemeControlType, one per kind of property page; the Label entries cover
        /// the property and advanced pages shared by label themes and the style page of each label
        /// variant.
        /// </summary>
        public enum ThemeUserControlType
        {
            DotDensityProperty,
            GraduatedSymbolProperty,
            GraphProperty,
            GraphAdvance,
            GridRangeProperty,
            GridUniqueProperty,
            RangeProperty,
            RangeAdvanced,
            UniqueProperty,
            UniqueAdvanced,

            LabelProperty,
            LabelAdvanced,
            LabelMatrixProperty,
            LabelUniformStyle,
            LabelMixedStyle,
            LabelRangeStyle,

            CustomProperty
        }

        /// <summary>
        /// Pages and their tab captions, kept index for index; an insert into one list must be
        /// matched by an insert at the same position in the other.
        /// </summary>
        protected List<UserControl> m_controls = new List<UserControl>();
        protected List<string> m_controlNames = new List<string>();

        /// <summary>
        /// Managers keyed by theme type, exposed through ThemePropertyManagers; the constructor
        /// starts it empty.
        /// </summary>
        private Dictionary<ThemeType, _ThemePropertyManager> m_themePropertyManagers;

        public Dictionary<ThemeType, _ThemePropertyManager> ThemePropertyManagers
        {
            get { return m_themePropertyManagers; }
            set { m_themePropertyManagers = value; }
        }

        /// <summary>
        /// 得到当前的地图窗口
        /// </summary>
        public IFormMap FormMap
        {
            // Reads Application.ActiveForm on every access and caches it in m_formMap, so the
            // value follows whichever window is active now and is null when that window is not a
            // map window.
            get
            {
                this.m_formMap = Application.ActiveForm as IFormMap;
                return this.m_formMap;
            }
        }

        #region 私有变量
        private IFormMap m_formMap;
        private ThemeType m_themeType;
        #endregion

        #region 公共属性
        /// <summary>
        /// 专题图类型
        /// </summary>
        public ThemeType ThemeType
        {
            // The label managers set this to ThemeType.Label in their constructors.
            get
            {
                return this.m_themeType;
            }
            set
            {
                this.m_themeType = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 专题图属性设置窗口管理
        /// </summary>
        public _ThemePropertyManager()
        {
            // The registry and dictionaries must exist before derived constructors run, because
            // those constructors look up and add pages as soon as this constructor returns.
            InitializeComponent();
            this.AutoChangeSize = false;
            this.m_showProperty = new Dictionary<ThemeType, ShowProperty>();
            this.m_themePropertyManagers = new Dictionary<ThemeType, _ThemePropertyManager>();
            m_dicThemeControlType = new Dictionary<ThemeUserControlType, Control>();
            // The static RefreshTheme event reaches every manager instance. Each reacts only
            // through pages found in its own registry, so a manager that never built a page for a
            // theme type ignores refreshes for it.
            this.SelectedIndexChanged += new EventHandler(_ThemePropertyManager_SelectedIndexChanged);
            _ThemePropertyContainer.RefreshTheme += new RefreshThemeEventHandler(_ThemePropertyContainer_RefreshTheme);
        }



        #endregion

        #region 虚函数
        /// <summary>
        /// Empty in the base; the managers for particular theme types override it to rebind their
        /// pages to the layer and show themselves.
        /// </summary>
        public virtual void ShowThemePropery(Layer layer)
        {
        }
        #endregion

        #region 非虚函数
        /// <summary>
        /// 隐藏专题图属性窗口
        /// </summary>
        public void HideThemePropery()
        {
            this.Visible = false;
        }

        private delegate void ChangeExpressionListFunc(Layer layer);
        public virtual void ChangeExpressionList(Layer layer)
        {
        }

        /// <summary>
        /// Returns the registered page for the type, or null when none is registered or the lookup
        /// throws; callers cast the result to the page class they expect.
        /// </summary>
        protected Control GetControlByType(ThemeUserControlType type)
        {
            Control control = null;
            try
            {
                if (m_dicThemeControlType.Count > 0 && m_dicThemeControlType.ContainsKey(type))
                {
                    control = m_dicThemeControlType[type];
                }
            }
            catch
            {
            }
            return control;
        }

        /// <summary>
        /// Calls the overridable ShowThemePropery and discards any exception it throws.
        /// </summary>
        internal void UpdateThemeControl(Layer layer)
        {
            try
            {
                this.ShowThemePropery(layer);
            }
            catch
            {
            }
        }

        private delegate void ShowProperty(Layer layer, string themeName);
        #endregion

        #region 事件
        /// <summary>
        /// Refreshes the pages that belong to the refreshed layer's theme type. Most theme types
        /// refresh their single property page, while the graph type refreshes both its property and
        /// advanced pages. Any exception, including one caused by a null layer or theme, ends the
        /// handler silently.
        /// </summary>
        void _ThemePropertyContainer_RefreshTheme(object sender, RefreshEventArgs e)
        {
            try
            {
                Control control = null;
                switch (e.ThemeLayer.Theme.Type)
                {
                    case ThemeType.Unique:
                        control = GetControlByType(ThemeUserControlType.UniqueProperty);
                        if (control != null)
                        {
                            _ThemeUniqueProperty uniqueProperty = control as _ThemeUniqueProperty;
                            uniqueProperty.RefreshTheme();
                        }
                        break;
                    case ThemeType.Range:
                        control = GetControlByType(ThemeUserControlType.RangeProperty);
                        if (control != null)
                        {
                            _ThemeRangeProperty rangeProperty = control as _ThemeRangeProperty;
                            rangeProperty.RefreshTheme();
                        }
                        break;
                    case ThemeType.Graph:
                        {
                            _ThemeGraphProperty GraphProperty = null;
                            control = GetControlByType(ThemeUserControlType.GraphProperty);
                            if (control != null)
                            {
                                GraphProperty = control as _ThemeGraphProperty;
                                GraphProperty.RefreshTheme();
                            }
                            _ThemeGraphAdvance GraphAdvanceProperty = null;
                            Control controlGraphAdvance = GetControlByType(ThemeUserControlType.GraphAdvance);
                            if (controlGraphAdvance != null)
                            {
                                GraphAdvanceProperty = controlGraphAdvance as _ThemeGraphAdvance;
                                GraphAdvanceProperty.RefreshTheme();
                            }
                        }
                        break;
                    case ThemeType.GraduatedSymbol:

                        control = GetControlByType(ThemeUserControlType.GraduatedSymbolProperty);
                        if (control != null)
                        {
                            _ThemeGraduatedSymbolProperty symboljProperty = control as _ThemeGraduatedSymbolProperty;
                            symboljProperty.RefreshTheme();
                        }
                        break;
                    case ThemeType.DotDensity:
                        control = GetControlByType(ThemeUserControlType.DotDensityProperty);
                        if (control != null)
                        {
                            _ThemeDotDensityProperty dot = control as _ThemeDotDensityProperty;
                            dot.RefreshTheme();
                        }
                        break;
                    case ThemeType.Custom:
                        control = GetControlByType(ThemeUserControlType.CustomProperty);
                        if (control != null)
                        {
                            _ThemeCustomProperty custom = control as _ThemeCustomProperty;
                            custom.RefreshTheme();
                        }
                        break;
                    case ThemeType.Label:
                        {
                            ThemeLabel themeLabel = e.ThemeLayer.Theme as ThemeLabel;
                            // Label variants are told apart by checking Labels, then
                            // UniformMixedStyle, then Count, in that order. For example, a theme
                            // with no Labels, no mixed style and a Count of 3 is handled as a
                            // range label theme, while a Count of 0 falls through to the uniform
                            // case.
                            if (themeLabel.Labels != null)   // 矩阵标签专题图
                            {
                                // The matrix branch refreshes only the matrix page, since the
                                // matrix manager registers no property or advanced page.
                                control = GetControlByType(ThemeUserControlType.LabelMatrixProperty);
                                if (control != null)
                                {
                                    _ThemeLabelMatrixProperty labelStyle = control as _ThemeLabelMatrixProperty;
                                    labelStyle.RefreshTheme();
                                }
                            }
                            else if (themeLabel.UniformMixedStyle != null)   // 多重统一标签专题图
                            {
                                Control controlMixedStyle = GetControlByType(ThemeUserControlType.LabelMixedStyle);
                                if (controlMixedStyle != null)
                                {
                                    _ThemeLabelMixedStyle labelMixedStyle = controlMixedStyle as _ThemeLabelMixedStyle;
                                    if (labelMixedStyle != null)
                                    {
                                        // The property and advanced pages are given the style
                                        // page's ThemeLabel first and the style page refreshes
                                        // afterwards, so the sibling pages already hold the same
                                        // label.
                                        UpdateLabelThemeSiblingPages(labelMixedStyle.ThemeLabel);
                                        labelMixedStyle.RefreshTheme();
                                    }

                                }
                            }
                            else if (themeLabel.Count > 0)   // 分段标签专题图
                            {
                                Control controlRangeStyle = GetControlByType(ThemeUserControlType.LabelRangeStyle);
                                if (controlRangeStyle != null)
                                {
                                    _ThemeLabelRangeStyle labelRangeStyle = controlRangeStyle as _ThemeLabelRangeStyle;
                                    if (labelRangeStyle != null)
                                    {
                                        UpdateLabelThemeSiblingPages(labelRangeStyle.ThemeLabel);
                                        labelRangeStyle.RefreshTheme();
                                    }
                                }
                            }
                            else     // 统一标签专题图
                            {
                                Control controlUniformStyle = GetControlByType(ThemeUserControlType.LabelUniformStyle);
                                if (controlUniformStyle != null)
                                {
                                    _ThemeLabelUniformStyle labelUniformStyle = controlUniformStyle as _ThemeLabelUniformStyle;
                                    if (labelUniformStyle != null)
                                    {
                                        UpdateLabelThemeSiblingPages(labelUniformStyle.ThemeLabel);
                                        labelUniformStyle.RefreshTheme();
                                    }
                                }
                            }
                        }
                        break;
                    case ThemeType.UniqueGrid:
                        {
                            // Each grid theme type refreshes its one property page.
                            Control controlUniqueGrid = GetControlByType(ThemeUserControlType.GridUniqueProperty);
                            if (controlUniqueGrid != null)
                            {
                                _ThemeGridUniqueProperty uniqueGridProperty = controlUniqueGrid as
                                    _ThemeGridUniqueProperty;
                                uniqueGridProperty.RefreshTheme();
                            }
                        }
                        break;
                    case ThemeType.RangeGrid:
                        {
                            Control controlRangeGrid = GetControlByType(ThemeUserControlType.GridRangeProperty);
                            if (controlRangeGrid != null)
                            {
                                _ThemeGridRangeProperty rangeGridProperty = controlRangeGrid as
                                    _ThemeGridRangeProperty;
                                rangeGridProperty.RefreshTheme();
                            }
                        }
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Whenever the selected tab becomes the graph advanced page, OnGraphTypeChanged is called
        /// on it; other pages need no action here.
        /// </summary>
        void _ThemePropertyManager_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedControl is _ThemeGraphAdvance)
                {
                    _ThemeGraphAdvance advanceTheme = this.SelectedControl as _ThemeGraphAdvance;
                    advanceTheme.OnGraphTypeChanged();
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Passes themeLabel to the registered label property and advanced pages through
        /// UpdateThemeLabel; a missing page is skipped, and any exception is swallowed.
        /// </summary>
        private void UpdateLabelThemeSiblingPages(ThemeLabel themeLabel)
        {
            try
            {
                Control control = GetControlByType(ThemeUserControlType.LabelProperty);
                if (control != null)
                {
                    _ThemeLabelProperty property = control as _ThemeLabelProperty;
                    property.UpdateThemeLabel(themeLabel);
                }

                control = GetControlByType(ThemeUserControlType.LabelAdvanced);
                if (control != null)
                {
                    _ThemeLabelAdvanced advanced = control as _ThemeLabelAdvanced;
                    advanced.UpdateThemeLabel(themeLabel);
                }
            }
            catch
            {
            }
        }


    }
}
