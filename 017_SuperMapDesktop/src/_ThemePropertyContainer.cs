/*
 * Hosts one theme property panel per map window, whose combo box lists the map's layers that have
 * a theme. Assigning FormMap fills that list and hooks the map's layer, active-layer and close
 * events, which keep the list and selection in step. Picking a layer calls ShowThemePropery, which
 * maps the theme to a manager type name, reuses the cached manager for that name or builds one,
 * and docks it in the property panel. The Apply button, or the instant-refresh box, raises the
 * static RefreshTheme event for the selected layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _ThemePropertyContainer : UIUserControl
    {
        /// <summary>
        /// Shared instance behind ThemePropertyContainer; it is replaced whenever it has been
        /// disposed.
        /// </summary>
        private static _ThemePropertyContainer s_themePropertyContainer = null;
        /// <summary>
        /// 专题子属性面板容器
        /// </summary>
        public static _ThemePropertyContainer ThemePropertyContainer
        {
            get
            {
                // A disposed control cannot be shown again, so a closed panel gets a fresh
                // instance instead of returning the dead one.
                if (s_themePropertyContainer == null || s_themePropertyContainer.IsDisposed)
                {
                    s_themePropertyContainer = new _ThemePropertyContainer();
                }
                return s_themePropertyContainer;
            }
        }

        #region Propety

        /// <summary>
        /// 当前选中的图层
        /// </summary>
        public Layer CurrentThemeLayer
        {
            set
            {
                // Errors from setting the selection are swallowed, so a layer missing from the
                // list is silently ignored.
                try
                {
                    m_comboBoxThemeLayer.SelectedLayer = value;
                }
                catch
                {
                }
            }
            get
            {
                Layer layer = null;
                try
                {
                    // Looks the layer up by the combo box's display text in the current map. With
                    // no map assigned, m_formMap is null, the lookup throws, and the getter
                    // returns null.
                    layer = CommonToolkit.MapWrap.FindLayer(m_formMap.MapControl.Map, m_comboBoxThemeLayer.Text);
                }
                catch
                {
                }
                return layer;
            }
        }

        /// <summary>
        /// 当前的MapControl
        /// </summary>
        public IFormMap FormMap
        {
            set
            {
                // Detach every handler from the old map before replacing it, or the old map's
                // events would keep editing this list.
                if (m_formMap != null)
                {
                    m_formMap.MapControl.Map.Layers.LayerAdded -= new LayerAddedEventHandler(Layers_LayerAdded);
                    m_formMap.MapControl.Map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
                    m_formMap.ActiveLayersChanged -= new EventHandler(m_formMap_ActiveLayersChanged);
                    (m_formMap as Form).Closed -= new EventHandler(form_Closed);
                }
                m_formMap = value;

                // The list is rebuilt from scratch for each new map, so no layers from the
                // previous map remain.
                m_comboBoxThemeLayer.Items.Clear();

                if (m_formMap != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // 地图的图层里可能存在空图层
                        if (layer.Theme != null)
                        {
                            m_comboBoxThemeLayer.Add(layer);
                        }
                    }
                    m_formMap.MapControl.Map.Layers.LayerAdded += new LayerAddedEventHandler(Layers_LayerAdded);
                    m_formMap.MapControl.Map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
                    m_formMap.ActiveLayersChanged += new EventHandler(m_formMap_ActiveLayersChanged);
                    (m_formMap as Form).Closed += new EventHandler(form_Closed);

                    // Keeps the check box in line with the global setting, which another panel may
                    // have changed.
                    m_checkBoxRefresh.Checked = GlobalParameters.ThemeInstantRefresh;

                }
                else
                {
                    // With no map left, the visible manager is hidden but stays cached in
                    // m_themePropertyManagers.
                    if (m_themePropertyManager != null)
                    {
                        m_themePropertyManager.HideThemePropery();
                    }
                }

                // An empty list is disabled so no selection can be attempted.
                m_comboBoxThemeLayer.Enabled = m_comboBoxThemeLayer.Items.Count > 0;
            }
            get
            {
                return m_formMap;
            }
        }

        /// <summary>
        /// 专题图属性面板管理器
        /// </summary>
        public _ThemePropertyManager ThemePropertyManager
        {
            get
            {
                return m_themePropertyManager;
            }
        }

        #endregion

        #region Event


        /// <summary>
        /// Static, so handlers see Apply from whichever instance raised it; the sender is null when
        /// raised by the check box.
        /// </summary>
        public static event RefreshThemeEventHandler RefreshTheme;

        #endregion

        #region Field

        /// <summary>
        /// The manager now docked and shown; null until the first layer is displayed.
        /// </summary>
        private _ThemePropertyManager m_themePropertyManager = null;
        /// <summary>
        /// Theme type to display text, read only by GetThemeTypeName for themes other than labels.
        /// </summary>
        private Dictionary<ThemeType, string> m_themeTypeNames = null;
        /// <summary>
        /// Cache of managers keyed by their full type name, so each manager type is built and added
        /// to the panel at most once.
        /// </summary>
        private Dictionary<string, _ThemePropertyManager> m_themePropertyManagers = null;
        private IFormMap m_formMap = null;
        private string m_currentThemeTypeName = string.Empty;
        #endregion

        #region Method
        public _ThemePropertyContainer()
        {
            // InitializeComponent wires CheckedChanged, so the Checked assignment below can
            // already run m_checkBoxRefresh_CheckedChanged; m_formMap is still null then, so only
            // the button state and global flag are written.
            InitializeComponent();
            m_themePropertyManagers = new Dictionary<string, _ThemePropertyManager>();
            m_themeTypeNames = new Dictionary<ThemeType, string>();

            //---------------------专题图类型对照列表开始--------------------
            this.m_themeTypeNames.Add(ThemeType.DotDensity, MapViewResources.String_Theme_DotDensity);
            this.m_themeTypeNames.Add(ThemeType.GraduatedSymbol, MapViewResources.String_Theme_GraduatedSymbol);
            this.m_themeTypeNames.Add(ThemeType.Graph, MapViewResources.String_Theme_Graph);
            this.m_themeTypeNames.Add(ThemeType.GridRange, MapViewResources.String_ThemeGrid_Range);
            this.m_themeTypeNames.Add(ThemeType.GridUnique, MapViewResources.String_ThemeGrid_Unique);
            this.m_themeTypeNames.Add(ThemeType.Label, string.Empty);
            this.m_themeTypeNames.Add(ThemeType.Range, MapViewResources.String_Theme_Range);
            this.m_themeTypeNames.Add(ThemeType.Unique, MapViewResources.String_Theme_Unique);
            this.m_themeTypeNames.Add(ThemeType.Custom, MapViewResources.String_ThemeCustom);
            //---------------------专题图类型对照列表结束--------------------

            // 设置界面上的字符串
            m_checkBoxRefresh.Checked = GlobalParameters.ThemeInstantRefresh;
            m_labelThemeLayer.Text = MapViewResources.String_Themelayers;
            m_RefreshButton.Text = Resources.String_Button_Apply;
            m_checkBoxRefresh.Text = MapViewResources.String_RefreshAtOnce;
        }
        #endregion
        /// <summary>
        /// 刷新专题图属性面板
        /// </summary>
        internal void UpdateThemeProperty()
        {
            // Redisplays the panel for the current selection; a null selection throws inside
            // ShowThemePropery and is only logged.
            try
            {
                Layer layer = m_comboBoxThemeLayer.SelectedLayer;
                ShowThemePropery(layer);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Forwards a layer to the visible manager so it can refresh its controls; errors are
        /// swallowed.
        /// </summary>
        internal void UpdateControl(Layer layer)
        {
            try
            {
                if (m_themePropertyManager != null)
                {
                    m_themePropertyManager.UpdateThemeControl(layer);
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// 清理窗口里的所有东西
        /// </summary>
        public void RemoveAllControls()
        {
            try
            {
                // Hides the visible manager but keeps it in the cache, so showing the same theme
                // type later reuses it.
                if (m_themePropertyManager != null)
                {
                    m_themePropertyManager.HideThemePropery();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Event //

        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        private void form_Closed(object sender, EventArgs e)
        {
            try
            {
                // Only the closing of the map this panel is bound to matters; setting FormMap to
                // null unhooks its events and hides the manager.
                if (sender as IFormMap == m_formMap)
                {
                    FormMap = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图层移除事件
        /// </summary>
        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs e)
        {
            try
            {
                // Items are removed by layer name, the only identifier the removal event carries.
                string currentText = e.Name;
                m_comboBoxThemeLayer.Remove(currentText);
                // When the last themed layer goes, the panel for it is hidden too.
                if (m_comboBoxThemeLayer.Items.Count == 0 && m_themePropertyManager != null)
                {
                    m_themePropertyManager.HideThemePropery();
                }
                m_comboBoxThemeLayer.Enabled = m_comboBoxThemeLayer.Items.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图层添加事件
        /// </summary>
        private void Layers_LayerAdded(object sender, LayerAddedEventArgs e)
        {
            try
            {
                // Layers without a theme are skipped, the same filter the FormMap setter uses.
                if (e.Layer.Theme != null)
                {
                    m_comboBoxThemeLayer.Add(e.Layer);
                }
                m_comboBoxThemeLayer.Enabled = m_comboBoxThemeLayer.Items.Count > 0;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Follows the map's active layers: exactly one active layer with a theme selects its item,
        /// and anything else clears the selection.
        /// </summary>
        private void m_formMap_ActiveLayersChanged(object sender, EventArgs e)
        {
            try
            {
                // 更新当前选中的图层专题图
                if (m_formMap != null && m_formMap.ActiveLayers != null && m_formMap.ActiveLayers.Length == 1)
                {
                    Layer activeLayer = m_formMap.ActiveLayers[0];

                    if (activeLayer != null && activeLayer.Theme != null)
                    {
                        // GetLayerIndex returns -1 for a layer not in the list, so an unlisted
                        // themed layer also clears the selection.
                        m_comboBoxThemeLayer.SelectedIndex = GetLayerIndex(activeLayer);
                    }
                    else
                    {
                        // A cleared selection reaches m_comboBoxThemeLayer_SelectedIndexChanged
                        // when the index changes, and that handler hides the manager.
                        m_comboBoxThemeLayer.SelectedIndex = -1;
                    }
                }
                else
                {
                    m_comboBoxThemeLayer.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 专题图层选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxThemeLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the property panel for the selected layer, then selects the matching node in
            // the layers tree.
            try
            {
                // 根据currentlayerItem动态替换currentUserControl
                if (m_comboBoxThemeLayer.SelectedLayer != null && !m_comboBoxThemeLayer.SelectedLayer.IsDisposed)
                {
                    Layer layer = m_comboBoxThemeLayer.SelectedLayer;
                    // A layer without a dataset keeps whatever panel is currently shown, but its
                    // tree node is still selected.
                    if (layer != null && layer.Dataset != null)
                    {
                        ShowThemePropery(layer);
                    }

                    // 选中图层树中对应的图层
                    LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (layersTree != null)
                    {
                        // Only top-level nodes are searched, matched by caption text; the first
                        // match wins.
                        foreach (TreeNode treeNode in layersTree.Nodes)
                        {
                            if (treeNode.Text.Equals(layer.Caption))
                            {
                                layersTree.SelectedNode = treeNode;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (m_themePropertyManager != null)
                    {
                        m_themePropertyManager.HideThemePropery();
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否实时更新
        /// </summary>
        private void m_checkBoxRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // The Apply button is usable only when instant refresh is off, since with it on
            // changes apply immediately.
            try
            {
                m_RefreshButton.Enabled = !this.m_checkBoxRefresh.Checked;
                GlobalParameters.ThemeInstantRefresh = this.m_checkBoxRefresh.Checked;

                // Turning instant refresh on applies pending changes once, as if Apply were
                // pressed, then redraws the map.
                if (m_formMap != null && this.m_checkBoxRefresh.Checked)
                {
                    m_RefreshButton_Click(null, null);
                    m_formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
        }

        /// <summary>
        /// Raises RefreshTheme for the selected layer; with no subscribers or no selection nothing
        /// happens.
        /// </summary>
        private void m_RefreshButton_Click(object sender, EventArgs e)
        {
            try
            {
                Layer layer = m_comboBoxThemeLayer.SelectedLayer;
                if (RefreshTheme != null && layer != null)
                {
                    RefreshTheme.Invoke(sender, new RefreshEventArgs(layer));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion //Event

        #region Method //

        /// <summary>
        /// Returns the full type name of the manager a theme needs, used as the cache key in
        /// ShowThemePropery. Each name here must equal GetType().ToString() of the manager
        /// ShowThemePropery builds for the same theme, or the cached manager is hidden and looked
        /// up again on every call. Other theme types, or an error such as a null theme, yield an
        /// empty name.
        /// </summary>
        private string GetNeededManagerNameByTheme(Theme theme)
        {
            string name = string.Empty;

            try
            {
                ThemeType type = theme.Type;

                // 自定义类型
                if (type == ThemeType.Custom)
                {
                    name = typeof(_ThemeCustomPropertyManager).ToString();
                }
                    // 点密度类型
                else if (type == ThemeType.DotDensity)
                {
                    name = typeof(_ThemeDotDensityPropertyManager).ToString();
                }
                    // 等级符号类型
                else if (type == ThemeType.GraduatedSymbol)
                {
                    name = typeof(_ThemeGraduatedSymbolPropertyManager).ToString();
                }
                    // 统计专题图
                else if (type == ThemeType.Graph)
                {
                    name = typeof(_ThemeGraphPropertyManager).ToString();
                }
                    // 栅格分段专题图
                else if (type == ThemeType.GridRange)
                {
                    name = typeof(_ThemeGridRangePropertyManager).ToString();
                }
                    // 栅格单值专题图
                else if (type == ThemeType.GridUnique)
                {
                    name = typeof(_ThemeGridUniquePropertyManager).ToString();
                }
                    // 标签专题图 Label
                else if (type == ThemeType.Label)
                {
                    // Label themes are split into four kinds, checked in this order: Labels set
                    // wins over a mixed style, which wins over item count. For example, no Labels,
                    // no mixed style and Count 3 gives the range manager.
                    ThemeLabel themeLabel = theme as ThemeLabel;
                    if (themeLabel.Labels != null)
                    {
                        name = typeof(_ThemeLabelMaxtrixPropertyManager).ToString();
                    }
                    else if (themeLabel.UniformMixedStyle != null)
                    {
                        name = typeof(_ThemeLabelMixedPropertyManager).ToString();
                    }
                    else if (themeLabel.Count > 0)
                    {
                        name = typeof(_ThemeLabelRangePropertyManager).ToString();
                    }
                    else
                    {
                        name = typeof(_ThemeLabelUniformPropertyManager).ToString();
                    }
                }
                    // 分段专题图
                else if (type == ThemeType.Range)
                {
                    name = typeof(_ThemeRangePropertyManager).ToString();
                }
                    // 单值专题图
                else if (type == ThemeType.Unique)
                {
                    name = typeof(_ThemeUniquePropertyManager).ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }


            return name;
        }

        private void ShowThemePropery(Layer layer)
        {
            // Reading layer.Theme.Type throws for a null layer or theme; callers catch and log it.
            ThemeType themeType = layer.Theme.Type;
            bool hidePropertyControl = false;
            var name = GetNeededManagerNameByTheme(layer.Theme);
            // 判断是否需要刷新PropertyManager
            if (m_themePropertyManager != null)
            {
                // A manager is replaced only when the theme needs a different manager type; the
                // same type is reused and just shown with the new layer.
                if (!name.Equals(m_themePropertyManager.GetType().ToString()))
                {
                    hidePropertyControl = true;
                    m_themePropertyManager.HideThemePropery();
                }
            }
            else
            {
                hidePropertyControl = true;
            }

            // On a cache miss TryGetValue sets m_themePropertyManager to null, and the branches
            // below build the new one. Example: going from a Range layer to a Unique layer hides
            // the Range manager; the first time, a Unique manager is built, cached, docked and
            // added. Going back to Range finds the cached one.
            if (hidePropertyControl && !m_themePropertyManagers.TryGetValue(name, out m_themePropertyManager))
            {
                // 设置UserControl
                // 自定义类型
                if (themeType == ThemeType.Custom)
                {
                    m_themePropertyManager = new _ThemeCustomPropertyManager(layer);
                }
                    // 点密度类型
                else if (themeType == ThemeType.DotDensity)
                {
                    m_themePropertyManager = new _ThemeDotDensityPropertyManager(layer);
                }
                    // 等级符号类型
                else if (themeType == ThemeType.GraduatedSymbol)
                {
                    m_themePropertyManager = new _ThemeGraduatedSymbolPropertyManager(layer);
                }
                    // 统计专题图
                else if (themeType == ThemeType.Graph)
                {
                    m_themePropertyManager = new _ThemeGraphPropertyManager(layer);
                }
                    // 栅格分段专题图
                else if (themeType == ThemeType.GridRange)
                {
                    m_themePropertyManager = new _ThemeGridRangePropertyManager(layer);
                }
                    // 栅格单值专题图
                else if (themeType == ThemeType.GridUnique)
                {
                    m_themePropertyManager = new _ThemeGridUniquePropertyManager(layer);
                }
                    // 标签专题图 Label
                else if (themeType == ThemeType.Label)
                {
                    // Same label order as in GetNeededManagerNameByTheme; both chains must stay in
                    // step.
                    ThemeLabel themeLabel = layer.Theme as ThemeLabel;
                    if (themeLabel.Labels != null)
                    {
                        m_themePropertyManager = new _ThemeLabelMaxtrixPropertyManager(layer);
                    }
                    else if (themeLabel.UniformMixedStyle != null)
                    {
                        m_themePropertyManager = new _ThemeLabelMixedPropertyManager(layer);
                    }
                    else if (themeLabel.Count > 0)
                    {
                        m_themePropertyManager = new _ThemeLabelRangePropertyManager(layer);
                    }
                    else
                    {
                        m_themePropertyManager = new _ThemeLabelUniformPropertyManager(layer);
                    }
                }
                    // 分段专题图
                else if (themeType == ThemeType.Range)
                {
                    m_themePropertyManager = new _ThemeRangePropertyManager(layer);
                }
                    // 单值专题图
                else if (themeType == ThemeType.Unique)
                {
                    m_themePropertyManager = new _ThemeUniquePropertyManager(layer);
                }

                // Adding to both the cache and the panel happens only here, so each manager is
                // added to the panel at most once.
                m_themePropertyManagers.Add(name, m_themePropertyManager);
                m_themePropertyManager.Dock = DockStyle.Fill;
                m_panelProperty.Controls.Add(m_themePropertyManager);
            }
            // Runs for both a reused and a newly built manager, passing the layer whose theme it
            // edits.
            m_themePropertyManager.ShowThemePropery(layer);
        }

        /// <summary>
        /// 获取thememeaning字符串
        /// </summary>
        /// <param name="theme"></param>
        /// <returns></returns>
        private string GetThemeTypeName(Theme theme)
        {
            string themTypeName = string.Empty;
            try
            {
                // Label themes get a name built from their label kind plus the theme suffix; other
                // types come from m_themeTypeNames.
                if (theme is ThemeLabel)
                {
                    ThemeLabel themeLabel = theme as ThemeLabel;
                    if (themeLabel.Labels != null)
                    {
                        themTypeName = MapViewResources.String_MatrixLabel + MapViewResources.String_Theme;
                    }
                    else if (themeLabel.UniformMixedStyle != null)
                    {
                        themTypeName = MapViewResources.String_ThemeLabelMixedItem + MapViewResources.String_Theme;
                    }
                    else if (themeLabel.Count > 0)
                    {
                        themTypeName = MapViewResources.String_ThemeLabelRangeItem + MapViewResources.String_Theme;
                    }
                    else
                    {
                        themTypeName = MapViewResources.String_UniformLabel + MapViewResources.String_Theme;
                    }
                }
                else
                {
                    // A type missing from the table throws KeyNotFoundException, which is logged,
                    // and an empty string is returned.
                    themTypeName = m_themeTypeNames[theme.Type];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return themTypeName;
        }

        /// <summary>
        /// 从ComboBoxThemeLayer.Items中寻找指定图层，并且返回找到的位置
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private int GetLayerIndex(Layer layer)
        {
            int index = -1;
            try
            {
                // Linear scan of the combo box items, comparing each item's Data layer with ==
                // against the given layer.
                for (int i = 0; i < m_comboBoxThemeLayer.Items.Count; i++)
                {
                    ComboBoxItem currentItem = m_comboBoxThemeLayer.Items[i] as ComboBoxItem;
                    Layer currentLayer = currentItem.Data as Layer;

                    if (currentLayer == layer)
                    {
                        index = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // -1 when the layer is not listed or an item is not a ComboBoxItem, which also suits
            // SelectedIndex for clearing the selection.
            return index;
        }

        #endregion //Method
    }

    // RefreshEventArgs stands in ThemeLabelEventArgs.cs (with the ThemeLayer its handlers read); built from there.

    /// <summary>
    /// 刷新专题图的事件
    /// </summary>
    public delegate void RefreshThemeEventHandler(object sender, RefreshEventArgs e);
}
