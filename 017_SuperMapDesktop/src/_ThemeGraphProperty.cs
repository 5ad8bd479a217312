/*
 * Edits a graph (chart) theme for one map layer, using a color scheme combo, a graph type combo, a
 * graduated mode combo and an item container for the theme's sub-items. Callers set DatasetVector,
 * Layer and FormMap first, then ThemeGraph, whose setter runs UpdateControl to load the theme into
 * the combos and the item container. Edits made by the user are written into m_themeGraph, and the
 * m_bNeedSave flag is set. UpdateTheme then copies m_themeGraph into the layer's own theme through
 * XML and redraws the map. Edits are applied at once when GlobalParameters.ThemeInstantRefresh is
 * on; otherwise they wait for RefreshTheme.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CommonToolkit = SuperMap.Desktop.UI.CommonToolkit;
using Data = SuperMap.Data;
using Mapping = SuperMap.Mapping;
using MapViewResources = SuperMap.Desktop.Properties.MapViewResources;

namespace SuperMap.Desktop
{
	internal partial class _ThemeGraphProperty : SuperMap.Desktop.UI.UIUserControl
	{
        /// <summary>
        /// 部分整型数值
        /// </summary>
        private int m_defaultColorSchemeIndex = 21;

        private Data.DatasetVector m_datasetVector;
        private Mapping.Layer m_layer;
        /// <summary>
        /// 不会new一个出来
        /// </summary>
        private Mapping.ThemeGraph m_themeGraph;
        private bool m_rangeThemeGraph;
        private IFormMap m_formMap;
        private string m_themeGraphName;
        /// <summary>
        /// Set to true by every user edit and reset to false only after UpdateTheme finishes
        /// without an exception, so it stays true if applying the theme fails.
        /// </summary>
        public bool m_bNeedSave;

        /// <summary>
        /// Filled lazily by UpdateControl and kept once it is non-null, so it reflects the graph
        /// type of the first successful lookup.
        /// </summary>
        private Data.SymbolLibrary m_symbolLibrary; // 图片符号库        
   
        
		public _ThemeGraphProperty()
		{
            m_datasetVector = null;
            m_themeGraph = null;
            m_rangeThemeGraph = false;
            m_formMap = null;
            m_symbolLibrary = null;
            m_bNeedSave = false;
			// The designer controls must exist before the handlers below are attached and before
			// InitializeControls fills their lists.
			InitializeComponent();

            // Localized label texts are applied on Load and replace the English placeholder texts
            // set by the designer.
            this.Load += new EventHandler(_ThemeGraphProperty_Load);
           
            m_themeGraphItemContainer.ThemeGraphItemFieldChanged += new _ThemeGraphItemContainer.ThemeGraphFieldItemChangedEvent(m_themeGraphItemContainer_ThemeGraphItemFieldChanged);

            InitializeControls();

            // Attached only after InitializeControls, so selecting the default color scheme there
            // does not run the handler.
            m_comboBoxColorGradient.SelectedIndexChanged += new EventHandler(m_comboBoxColorGradient_SelectedIndexChanged);
		}

        void _ThemeGraphProperty_Load(object sender, EventArgs e)
        {
            ProcessUIString();
        }

        /// <summary>
        /// 设置界面文字资源
        /// </summary>
        private void ProcessUIString()
        {
            // A failure is written to the application output as a stack trace, and the designer
            // texts stay in place.
            try
            {
                this.m_labelColorScheme.Text = MapViewResources.String_Label_ColorScheme;
                this.m_labelGraphType.Text = MapViewResources.String_ThemeGraphProperty_LabelGraphType;
                this.m_labelStatisticMode.Text = MapViewResources.String_ThemeGraphProperty_LabelStatisticMode;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置统计专题图类型
        /// </summary>
        private bool RangeThemeGraph
        {
            get
            {
                return m_rangeThemeGraph;
            }
            set
            {
                m_rangeThemeGraph = value;
            }
        }

        /// <summary>
        /// 初始化UI组件
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                // The scheme list is loaded first; m_defaultColorSchemeIndex is applied only when
                // the list has at least 22 entries, so a shorter list keeps its initial selection.
                m_comboBoxColorGradient.InitializeColorScheme();
                if (m_comboBoxColorGradient.Items.Count > m_defaultColorSchemeIndex)
                    m_comboBoxColorGradient.SelectedIndex = m_defaultColorSchemeIndex;

                // 专题图类型
                UI.ComboBoxItem item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Area, MapViewResources.String_GraphType_Area);
                // The order of these entries matters: index 0 (Area) is the fallback that
                // UpdateControl uses when the theme's graph type matches no entry.
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Step, MapViewResources.String_GraphType_Step);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Line, MapViewResources.String_GraphType_Line);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Point, MapViewResources.String_GraphType_Point);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Bar, MapViewResources.String_GraphType_Bar);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Bar3D, MapViewResources.String_GraphType_Bar3D);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Pie, MapViewResources.String_GraphType_Pie);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Pie3D, MapViewResources.String_GraphType_Pie3D);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Rose, MapViewResources.String_GraphType_Rose);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Rose3D, MapViewResources.String_GraphType_Rose3D);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.StackedBar, MapViewResources.String_GraphType_StackedBar);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.StackedBar3D, MapViewResources.String_GraphType_StackedBar3D);
                this.m_comboBoxGraphType.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.ThemeGraphType.Ring, MapViewResources.String_GraphType_Ring);
                this.m_comboBoxGraphType.Items.Add(item);

                // 统计方式
                item = new UI.ComboBoxItem(Mapping.GraduatedMode.Constant, MapViewResources.String_GraduatedMode_Constant);
                // Constant is index 0 and serves as the fallback when the theme's graduated mode
                // is not one of these three modes.
                this.m_comboBoxStatisticMode.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.GraduatedMode.Logarithm, MapViewResources.String_GraduatedMode_Logarithm);
                this.m_comboBoxStatisticMode.Items.Add(item);
                item = new UI.ComboBoxItem(Mapping.GraduatedMode.SquareRoot, MapViewResources.String_GraduatedMode_SquareRoot);
                this.m_comboBoxStatisticMode.Items.Add(item);
            }
            catch
            { }
        }

        /// <summary>
        /// 数据集
        /// </summary>
        public Data.DatasetVector DatasetVector
        {
            get
            {
                return m_datasetVector;
            }
            set
            {
                m_datasetVector = value;
            }
        }

        /// <summary>
        /// 专题图图层
        /// </summary>
        public Mapping.Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }

        /// <summary>
        /// 专题图
        /// </summary>
        public Mapping.ThemeGraph ThemeGraph
        {
            get
            {
                return m_themeGraph;
            }
            set
            {
                // A null value is ignored and the previous theme is kept; a non-null value
                // immediately refreshes every control, so DatasetVector, Layer and FormMap must
                // already be set.
                if (value != null)
                {
                    m_themeGraph = value;
                    UpdateControl();
                }
            }
        }

        /// <summary>
        /// 利用临时专题图的Xml文件刷新专题图。
        /// </summary>
        private void UpdateTheme()
        {
            try
            {
                // If the layer's theme is not a ThemeGraph, theme is null, FromXML throws, the
                // outer catch swallows the exception and nothing is applied.
                Mapping.ThemeGraph theme = m_layer.Theme as Mapping.ThemeGraph;

                try
                {
                    // The layer theme is emptied before the copy, so the XML load replaces its
                    // items instead of adding to them; a failure to clear is ignored.
                    theme.Clear();
                }
                catch
                {
                }
                // A round trip through XML copies m_themeGraph's settings into the layer's theme,
                // so the two objects stay separate.
                theme.FromXML(m_themeGraph.ToXML());

                Data.JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(m_layer);
                // Extremes are recomputed over the dataset, including its joined tables, because
                // the graph type, the mode or the item fields may have changed.
                theme.CalculateExtremum(m_datasetVector, joinItems);
                RefreshLayersTreeNode();
                m_formMap.MapControl.Map.Refresh();
                m_bNeedSave = false;
            }
            catch
            { }
        }

        /// <summary>
        /// 刷新专题图界面
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                // Reads the current selections of both combos into m_themeGraph and applies them;
                // if either combo has no selection, the null item throws, the exception is
                // swallowed, and nothing is applied.
                UI.ComboBoxItem comboItem = this.m_comboBoxGraphType.SelectedItem as UI.ComboBoxItem;
                m_themeGraph.GraphType = (Mapping.ThemeGraphType)comboItem.Data;
                comboItem = this.m_comboBoxStatisticMode.SelectedItem as UI.ComboBoxItem;
                m_themeGraph.GraduatedMode = (Mapping.GraduatedMode)comboItem.Data;
                UpdateTheme();
            }
            catch
            { }
        }

        public IFormMap FormMap
        {
            get
            {
                return m_formMap;
            }
            set
            {
                m_formMap = value;
            }
        }

        /// <summary>
        /// 专题图的名字
        /// </summary>
        internal string ThemeGraphName
        {
            get
            {
                return this.m_themeGraphName;
            }
            set
            {
                m_themeGraphName = value;
            }
        }
        
        private Data.SymbolLibrary GetSymbolLibrary()
        {
            Data.SymbolLibrary aSymbolLibrary = null;
            try
            {
                // Symbols come from the map's resources when it has any, otherwise from the
                // workspace: Point uses the marker library, Line uses the line library, and every
                // other type uses the fill library. If m_formMap or m_themeGraph is null, the
                // exception is caught and null is returned.
                if (m_formMap.MapControl.Map.Resources != null)
                {
                    if (m_themeGraph.GraphType == Mapping.ThemeGraphType.Point)
                    {
                        aSymbolLibrary = m_formMap.MapControl.Map.Resources.MarkerLibrary;
                    }
                    else if (m_themeGraph.GraphType == Mapping.ThemeGraphType.Line)
                    {
                        aSymbolLibrary = m_formMap.MapControl.Map.Resources.LineLibrary;
                    }
                    else
                    {
                        aSymbolLibrary = m_formMap.MapControl.Map.Resources.FillLibrary;
                    }
                }
                else
                {
                    if (m_themeGraph.GraphType == Mapping.ThemeGraphType.Point)
                    {
                        aSymbolLibrary = Application.ActiveApplication.Workspace.Resources.MarkerLibrary;
                    }
                    else if (m_themeGraph.GraphType == Mapping.ThemeGraphType.Line)
                    {
                        aSymbolLibrary = Application.ActiveApplication.Workspace.Resources.LineLibrary;
                    }
                    else
                    {
                        aSymbolLibrary = Application.ActiveApplication.Workspace.Resources.FillLibrary;
                    }
                }
            }
            catch
            { }
            return aSymbolLibrary;
        }

        /// <summary>
        /// 更新专题图属性界面
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // 更新图表类型界面
                if (m_symbolLibrary == null)
                    m_symbolLibrary = GetSymbolLibrary();

                // Selects the entry whose stored enum equals the theme's graph type. These
                // programmatic selections do not write back, because the change handlers act only
                // while the combo has focus.
                foreach (UI.ComboBoxItem item in m_comboBoxGraphType.Items)
                {
                    if ((Mapping.ThemeGraphType)item.Data == m_themeGraph.GraphType)
                    {
                        m_comboBoxGraphType.SelectedItem = item;
                        break;
                    }
                }
                // With no match the selection stays at -1, so the first entry is selected instead.
                if (m_comboBoxGraphType.SelectedIndex < 0)
                    m_comboBoxGraphType.SelectedIndex = 0;

                // 统计方式
                foreach (UI.ComboBoxItem item in m_comboBoxStatisticMode.Items)
                {
                    if ((Mapping.GraduatedMode)item.Data == m_themeGraph.GraduatedMode)
                    {
                        m_comboBoxStatisticMode.SelectedItem = item;
                        break;
                    }
                }
                if (m_comboBoxStatisticMode.SelectedIndex < 0)
                    m_comboBoxStatisticMode.SelectedIndex = 0;

                // 色彩渐变
                if (m_comboBoxColorGradient.Items.Count > 0)
                {
                    // Runs only when the scheme list is non-empty, because GetColorScheme may set
                    // index 0.
                    GetColorScheme();
                }

                // 子项属性
                m_themeGraphItemContainer.FormMap = this.FormMap;
                // The item manager gets the dataset, layer and theme before RefreshManager
                // rebuilds the item list from them.
                m_themeGraphItemContainer.ItemManager.DatasetVector = m_datasetVector;
                m_themeGraphItemContainer.ItemManager.ThemeLayer = Layer;
                m_themeGraphItemContainer.ItemManager.ThemeGraph = m_themeGraph;
                m_themeGraphItemContainer.ItemManager.RefreshManager();
            }
            catch
            { }
        }

        /// <summary>
        /// 修改连接后的字段列表值
        /// </summary>
        /// <param name="fieldInfoExCollection">字段列表</param>
        public void ChangeJoinFields(FieldInfoExCollection fieldInfoExCollection)
        {
            try
            {
                // A failure is logged to the output as a stack trace and is not rethrown.
                m_themeGraphItemContainer.ItemManager.ChangeJoinFields(fieldInfoExCollection);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
       
        /// <summary>
        /// 通过颜色渐变方案得到色表
        /// </summary>
        private void GetColorScheme()
        {
            try
            {
                // Math.Max turns a negative lookup result into 0, so a missing "DefaultGrid"
                // scheme selects the first entry. For example, a result of -1 gives index 0.
                m_comboBoxColorGradient.SelectedIndex = Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_themeGraphItemContainer_ThemeGraphItemFieldChanged(object sender, ThemeGraphItemChangedEventArgs e)
        {
            try
            {
                m_bNeedSave = true;
                // Item field edits always mark the theme as unsaved, but they are applied to the
                // layer only when instant refresh is on.
                if (GlobalParameters.ThemeInstantRefresh)
                    UpdateTheme();
            }
            catch
            {
            }
        }

        private void RefreshLayersTreeNode()
        {
            try
            {
                // Refreshes the layers tree node of m_layer so that the tree shows the updated
                // theme; any failure is ignored.
                SuperMap.UI.LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                SuperMap.UI.LayersTreeNodeBase curNode = layersTree.FindNode(m_layer);
                layersTree.RefreshNode(curNode);
            }
            catch
            { }
        }

        private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only on user selections made while the combo has focus, and it ignores the
                // last entry in the list. The chosen scheme recolors the items through the
                // container and then marks the theme as unsaved.
                if (m_comboBoxColorGradient.Focused &&
                   m_comboBoxColorGradient.SelectedIndex != m_comboBoxColorGradient.Items.Count - 1)
                {
                    m_themeGraphItemContainer.ColorScheme = this.m_comboBoxColorGradient.SelectedColorScheme;
                    m_themeGraphItemContainer.ItemManager.Refresh();

                    m_bNeedSave = true;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch
            { }
        }

        private void m_comboBoxGraphType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus check keeps selections made by UpdateControl from being written back
                // into m_themeGraph or from setting m_bNeedSave.
                if (this.m_comboBoxGraphType.Focused)
                {
                    UI.ComboBoxItem item = this.m_comboBoxGraphType.SelectedItem as UI.ComboBoxItem;
                    m_themeGraph.GraphType = (Mapping.ThemeGraphType)item.Data;
                    m_bNeedSave = true;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch
            { }
        }

        private void m_comboBoxStatisticMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // As with the graph type handler, only a focused change updates GraduatedMode and
                // marks the theme as unsaved.
                if (this.m_comboBoxStatisticMode.Focused)
                {
                    UI.ComboBoxItem item = this.m_comboBoxStatisticMode.SelectedItem as UI.ComboBoxItem;
                    m_themeGraph.GraduatedMode = (Mapping.GraduatedMode)item.Data;
                    m_bNeedSave = true;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch
            { }
        }
    }
}
