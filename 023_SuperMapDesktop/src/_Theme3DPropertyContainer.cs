/*
 * Shows the 3D theme properties for one scene window. It keeps a combo box of that scene's theme
 * layers in step with scene events and shows, in a panel, an editor manager that matches the
 * selected layer's theme type. SetFormScene is the entry point: it detaches the previous scene,
 * refills the combo, subscribes to layer, active-layer and window-close events, and selects the
 * first active theme layer. Every selection change passes through
 * m_comboBoxTheme3DLayer_SelectedIndexChanged, which shows the right manager and selects the
 * matching node in the layer tree. The instant-refresh checkbox and the Apply button share
 * GlobalParameters.ThemeInstantRefresh, and applying refreshes the visible manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维专题图属性管理器容器
    /// </summary>
    internal partial class _Theme3DPropertyContainer : UIUserControl
    {
        #region 成员变量
        /// <summary>
        /// Backing field for the shared instance; the property getter replaces it once the control
        /// has been disposed.
        /// </summary>
        private static _Theme3DPropertyContainer s_theme3DPropertyContainer;
        /// <summary>
        /// Managers already created, keyed by the full type name that GetNeededManagerNameByTheme
        /// returns. Each one is added to the panel once and later reused by toggling Visible.
        /// </summary>
        private Dictionary<string, _ControlTheme3DManager> m_theme3DManagers;
        /// <summary>
        /// Localized display names for the five theme types, filled once in the constructor.
        /// </summary>
        private Dictionary<Theme3DType, string> m_themeTypeNames;
        /// <summary>
        /// Manager now shown in the panel, or null until the first theme layer is displayed; it is
        /// always one of the cached values in m_theme3DManagers.
        /// </summary>
        private _ControlTheme3DManager m_currentTheme3DManager;
        /// <summary>
        /// Scene whose layer and window events are subscribed. Only SetFormScene and
        /// RemoveAllControls replace it.
        /// </summary>
        private IFormScene m_formScene = null;
        #endregion

        #region 公有接口
        /// <summary>
        /// 三维专题图属性容器单例.
        /// </summary>
        public static _Theme3DPropertyContainer Theme3DPropertyContainer
        {
            get
            {
                // A disposed instance is never handed out; the next access builds a fresh one with
                // an empty manager cache and no scene.
                if ((s_theme3DPropertyContainer == null) || s_theme3DPropertyContainer.IsDisposed)
                {
                    s_theme3DPropertyContainer = new _Theme3DPropertyContainer();
                }

                return s_theme3DPropertyContainer;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public _Theme3DPropertyContainer()
        {
            // InitializeComponent must run first, because InitializeResources writes text into the
            // controls it creates.
            InitializeComponent();
            InitializeResources();

            // The manager cache starts empty; managers are created lazily by
            // ShowThemePropertyManager.
            m_theme3DManagers = new Dictionary<string, _ControlTheme3DManager>();

            m_themeTypeNames = new Dictionary<Theme3DType, string>();
            m_themeTypeNames.Add(Theme3DType.Unique, RealspaceViewResources.String_Theme3DUnique);
            m_themeTypeNames.Add(Theme3DType.Range, RealspaceViewResources.String_Theme3DRange);
            m_themeTypeNames.Add(Theme3DType.LABEL, RealspaceViewResources.String_Theme3DLabel);
            m_themeTypeNames.Add(Theme3DType.GRAPH, RealspaceViewResources.String_Theme3DGraph);
            m_themeTypeNames.Add(Theme3DType.CUSTOM, RealspaceViewResources.String_Theme3DCustom);
            this.m_checkBoxRefresh.Checked = GlobalParameters.ThemeInstantRefresh;
            // At construction the combo has no items, so Apply starts disabled whatever the global
            // setting is.
            this.m_RefreshButton.Enabled = !GlobalParameters.ThemeInstantRefresh && m_comboBoxTheme3DLayer.Items.Count > 0;
        }

        #region 内部方法
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's placeholder texts with localized resource strings.
                this.m_labelTheme3DLayer.Text = RealspaceViewResources.String_Theme3DPropertyContainer_comboBoxTheme3DLayer;
                this.m_checkBoxRefresh.Text = RealspaceViewResources.String_Theme3DPropertyContainer_checkBoxRefresh;
                this.m_RefreshButton.Text = Properties.Resources.String_Button_Apply;
            }
            catch (Exception e)
            {
                // If a resource lookup fails, the stack trace is logged and the designer texts
                // remain for any label not yet set.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 用当前场景三维专题图图层刷新COMBOBOX
        /// </summary>
        private void RefreshComboBoxTheme3DLayer()
        {
            try
            {
                // Clearing first keeps repeated calls from duplicating entries; with no scene the
                // combo is left empty.
                m_comboBoxTheme3DLayer.Items.Clear();
                if (this.m_formScene != null)
                {
                    // Walks every layer of the current scene in layer order.
                    foreach (Layer3D layer in m_formScene.SceneControl.Scene.Layers)
                    {
                        // Only dataset layers that carry a theme are listed. Any exception ends
                        // the scan silently, so the list can be partial.
                        if (layer is Layer3DDataset && (layer as Layer3DDataset).Theme != null)
                        {
                            this.m_comboBoxTheme3DLayer.Add(layer as Layer3DDataset);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 选中的三维专题图层.
        /// </summary>
        public Layer3D CurrentThemeLayer
        {
            // The getter never throws; with no scene or no selection it yields null.
            get
            {
                Layer3D layer = null;
                try
                {
                    // Takes the layer stored in the selected item. With no scene or no
                    // selection, the exception is swallowed and null is returned.
                    layer = (m_comboBoxTheme3DLayer.SelectedItem as ComboBoxItem).Data as Layer3D;
                }
                catch
                {
                }

                return layer;
            }
            set
            {
                try
                {
                    // Layers that are not dataset layers are ignored, leaving the selection
                    // unchanged.
                    if (value is Layer3DDataset)
                    {
                        this.m_comboBoxTheme3DLayer.SelectedLayer = value as Layer3DDataset;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 刷新当前打开专题图
        /// </summary>
        public void RefreshCurrentTheme3D()
        {
            try
            {
                // Calls the selection handler directly, so the current layer's properties are
                // shown again even when the selection itself has not changed.
                this.m_comboBoxTheme3DLayer_SelectedIndexChanged(m_comboBoxTheme3DLayer, new EventArgs());
            }
            catch
            { }
        }

        /// <summary>
        /// 设置当前的三维场景.
        /// </summary>
        public void SetFormScene(IFormScene formScene)
        {
            // The previous scene's handlers are removed before the reference is replaced, so a
            // scene that is no longer shown cannot drive this control.
            if (m_formScene != null)
            {
                UnRegister(m_formScene);
            }

            this.m_formScene = formScene;
            //刷新图层
            RefreshComboBoxTheme3DLayer();
            if (formScene != null)
            {
                // Removing before adding keeps each handler attached once, even when the same
                // scene is passed in again.
                UnRegister(m_formScene);
                Register(m_formScene);

                //显示第一个专题图
                Layer3DDataset layer3d = null;
                try
                {
                    // An empty or null active-layer array throws here; the catch turns that case
                    // into null.
                    layer3d = m_formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                }
                catch (Exception)
                {
                    layer3d = null;
                }

                // A theme layer is selected through CurrentThemeLayer. Otherwise the current
                // manager is hidden, so stale properties from another layer are not left on
                // screen.
                if (layer3d != null && layer3d.Theme != null)
                {
                    this.CurrentThemeLayer = layer3d;
                }
                else
                {
                    if (m_currentTheme3DManager != null)
                    {
                        m_currentTheme3DManager.Visible = false;
                    }
                }

                // Re-syncs the checkbox with the global setting. CheckedChanged fires only if the
                // value actually differs.
                this.m_checkBoxRefresh.Checked = GlobalParameters.ThemeInstantRefresh;
            }
            else
            {
                if (m_currentTheme3DManager != null)
                {
                    m_currentTheme3DManager.Visible = false;
                }
            }

            // Both enable states depend on the item count: the checkbox needs at least one theme
            // layer, and Apply additionally needs instant refresh to be off.
            this.m_checkBoxRefresh.Enabled = m_comboBoxTheme3DLayer.Items.Count > 0;
            this.m_RefreshButton.Enabled = !GlobalParameters.ThemeInstantRefresh && m_comboBoxTheme3DLayer.Items.Count > 0;
        }

        /// <summary>
        /// 关联
        /// </summary>
        private void Register(IFormScene formScene)
        {
            // The casts require the scene object to be a Form and its Scene to be a Scene;
            // otherwise an InvalidCastException escapes, since this method has no catch.
            if (formScene != null)
            {
                ((Scene)formScene.SceneControl.Scene).Layers.Layer3DAdded += new Layer3DAddedEventHandler(this.Layers_Layer3DAdded);
                ((Scene)formScene.SceneControl.Scene).Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(this.Layers_Layer3DRemoved);
                ((Scene)formScene.SceneControl.Scene).Layers.Layer3DCaptionChanged += new Layer3DCaptionChangedEventHandler(this.Layers_Layer3DCaptionChanged);

                // Active-layer changes in the scene window drive the combo selection through
                // m_FormScene_ActiveLayer3DsChanged.
                formScene.ActiveLayer3DsChanged += new EventHandler(this.m_FormScene_ActiveLayer3DsChanged);
                ((Form)formScene).FormClosed += new FormClosedEventHandler(_Theme3DPropertyContainer_FormClosed);
            }
        }

        /// <summary>
        /// 场景窗口关闭时取消关联
        /// </summary>
        private void _Theme3DPropertyContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                Form form = sender as Form;
                // Forms that are already disposed are skipped entirely.
                if (form != null && !form.IsDisposed)
                {
                    // The handler detaches itself, so the closed window keeps no reference back to
                    // this control.
                    form.FormClosed -= new FormClosedEventHandler(_Theme3DPropertyContainer_FormClosed);
                    IFormScene exitedFormScene = form as IFormScene;
                    // Only closing the window currently shown clears the container, through
                    // SetFormScene(null).
                    if (m_formScene == exitedFormScene)
                    {
                        this.SetFormScene(null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged as stack traces instead of reaching the window-closing code.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消关联
        /// </summary>
        private void UnRegister(IFormScene formScene)
        {
            // Null is accepted and does nothing, which lets SetFormScene and RemoveAllControls
            // call this without checking.
            if (formScene != null)
            {
                formScene.ActiveLayer3DsChanged -= new EventHandler(this.m_FormScene_ActiveLayer3DsChanged);
                ((Form)formScene).FormClosed -= new FormClosedEventHandler(_Theme3DPropertyContainer_FormClosed);
                // Layer-collection handlers are removed only while the scene control still exists;
                // after it is disposed, only the window-level handlers are removed.
                if (formScene.SceneControl != null && !formScene.SceneControl.IsDisposed)
                {
                    ((Scene)formScene.SceneControl.Scene).Layers.Layer3DAdded -= new Layer3DAddedEventHandler(this.Layers_Layer3DAdded);
                    ((Scene)formScene.SceneControl.Scene).Layers.Layer3DRemoved -= new Layer3DRemovedEventHandler(this.Layers_Layer3DRemoved);
                    ((Scene)formScene.SceneControl.Scene).Layers.Layer3DCaptionChanged -= new Layer3DCaptionChangedEventHandler(this.Layers_Layer3DCaptionChanged);
                }
            }
        }

        /// <summary>
        /// 图层标题改变
        /// </summary>
        private void Layers_Layer3DCaptionChanged(object sender, Layer3DCaptionChangedEventArgs args)
        {
            try
            {
                // The layer is found by reference. Layers not in the combo, such as layers without
                // a theme, return -1 and are ignored.
                int index = this.GetLayerIndex(args.Layer);
                if (index != -1)
                {
                    // The item is replaced rather than edited, so the combo shows the new caption
                    // stored in the fresh ComboBoxItem.
                    this.m_comboBoxTheme3DLayer.Items[index] = new ComboBoxItem(args.Layer, args.Layer.Caption);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移除所有控件
        /// </summary>
        public void RemoveAllControls()
        {
            try
            {
                // Clears the list without touching the manager panel, then detaches the scene.
                this.m_comboBoxTheme3DLayer.Items.Clear();
                // Unregisters the scene's events, then clears the scene reference.
                UnRegister(this.m_formScene);
                this.m_formScene = null;
                // With the list now empty, this always disables the checkbox.
                this.m_checkBoxRefresh.Enabled = m_comboBoxTheme3DLayer.Items.Count > 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当前中的图层修改
        /// </summary>
        private void m_FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when there is no scene or no active layer; the current selection
                // stays.
                if (m_formScene != null && m_formScene.ActiveLayer3Ds != null && m_formScene.ActiveLayer3Ds.Length > 0)
                {
                    Layer3DDataset layer = m_formScene.ActiveLayer3Ds[0] as Layer3DDataset;
                    if (layer != null && layer.Theme != null)
                    {
                        // A theme layer missing from the combo gives -1, which clears the
                        // selection.
                        m_comboBoxTheme3DLayer.SelectedIndex = this.GetLayerIndex(layer);
                    }
                    else
                    {
                        // A setting of -1 raises SelectedIndexChanged if the index changes; with
                        // no selected item, the handler hides the current manager.
                        m_comboBoxTheme3DLayer.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取对应图层索引
        /// </summary>
        private int GetLayerIndex(Layer3D layer3D)
        {
            // Linear search comparing by reference. The result is -1 when nothing matches, or when
            // an exception, such as an item that is not a ComboBoxItem, stops the loop early.
            int index = -1;
            try
            {
                for (int i = 0; i < this.m_comboBoxTheme3DLayer.Items.Count; i++)
                {
                    ComboBoxItem item = this.m_comboBoxTheme3DLayer.Items[i] as ComboBoxItem;
                    Layer3D layer = item.Data as Layer3D;
                    if (layer == layer3D)
                    {
                        index = i;
                        break;
                    }
                }
            }
            catch
            {
            }

            return index;
        }

        /// <summary>
        /// 获取对应图层索引
        /// </summary>
        private int GetLayerIndex(string layer3DName)
        {
            int index = -1;
            try
            {
                for (int i = 0; i < this.m_comboBoxTheme3DLayer.Items.Count; i++)
                {
                    ComboBoxItem item = this.m_comboBoxTheme3DLayer.Items[i] as ComboBoxItem;
                    Layer3D layer = item.Data as Layer3D;
                    // A disposed layer counts as a match and is tested before its name is read.
                    // For items [A (disposed), B], a search for "B" returns 0.
                    if (layer.IsDisposed || layer.Name == layer3DName)
                    {
                        index = i;
                        break;
                    }
                }
            }
            catch
            {
            }

            return index;
        }

        /// <summary>
        /// 当前场景中的图层被删除
        /// </summary>
        private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                // The first item that matches is removed; an index of -1 leaves the combo
                // unchanged.
                int index = this.GetLayerIndex(args.Name);
                if (index != -1)
                {
                    this.m_comboBoxTheme3DLayer.Items.RemoveAt(index);
                }

                // When the last theme layer is gone, the manager is hidden so its properties no
                // longer show.
                if (m_comboBoxTheme3DLayer.Items.Count == 0 && this.m_currentTheme3DManager != null)
                {
                    this.m_currentTheme3DManager.Visible = false;
                }

                this.m_checkBoxRefresh.Enabled = m_comboBoxTheme3DLayer.Items.Count > 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 往场景中添加了新的图层
        /// </summary>
        private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                // Only dataset layers that carry a theme are added. A new one is also selected,
                // which switches the panel to it.
                if (args.Layer is Layer3DDataset && (args.Layer as Layer3DDataset).Theme != null)
                {
                    m_comboBoxTheme3DLayer.Add(args.Layer as Layer3DDataset);
                    m_comboBoxTheme3DLayer.SelectedLayer = args.Layer as Layer3DDataset;
                    // Adding the first theme layer re-enables the checkbox and, when instant
                    // refresh is off, the Apply button.
                    this.m_checkBoxRefresh.Enabled = m_comboBoxTheme3DLayer.Items.Count > 0;
                    this.m_RefreshButton.Enabled = !GlobalParameters.ThemeInstantRefresh && m_comboBoxTheme3DLayer.Items.Count > 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选中图层改变时显示对应的专题图属性
        /// </summary>
        private void m_comboBoxTheme3DLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when the index is -1, which leads to the branch that hides
                // the manager.
                ComboBoxItem item = this.m_comboBoxTheme3DLayer.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    Layer3DDataset layer = item.Data as Layer3DDataset;

                    //展示LayerTree的特定节点
                    if (layer != null && layer.Dataset != null)
                    {
                        // The property manager is shown before the tree is synced, so a failure in
                        // the tree search cannot prevent the properties from appearing.
                        this.ShowThemePropertyManager(layer);
                        // Looks for the tree node whose Tag equals this layer and selects the
                        // first one that matches. A null Tag throws, and the catch below swallows
                        // it.
                        SuperMap.UI.Layer3DsTree layer3dsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();

                        if (layer3dsTree != null)
                        {
                            foreach (TreeNode child in layer3dsTree.Layer3DsNode.Nodes)
                            {
                                if (child.Tag.Equals(layer))
                                {
                                    layer3dsTree.SelectedNode = child;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (m_currentTheme3DManager != null)
                    {
                        m_currentTheme3DManager.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据专题图种类，返回需要的专题图对象管理类的类名
        /// </summary>
        /// <param name="layer3DDataset">三维数据集图层</param>
        private string GetNeededManagerNameByTheme(Layer3DDataset layer3DDataset)
        {
            // An empty string is returned when the theme type is not one of the five handled or
            // when reading the layer fails.
            string name = string.Empty;
            try
            {
                Theme3DType type = layer3DDataset.Theme.Type;
                // Custom themes depend on the dataset geometry: Point and PointZ use the marker
                // manager; Line, LineZ, LineM, Region, RegionZ and Network use the fill-line
                // manager; every other dataset type uses the generic custom manager.
                if (type == Theme3DType.CUSTOM)
                {
                    if (layer3DDataset.Dataset.Type == DatasetType.Point || layer3DDataset.Dataset.Type == DatasetType.PointZ)
                    {
                        name = typeof(_ControlTheme3DCustomMarkerManager).ToString();
                    }
                    else if (layer3DDataset.Dataset.Type == DatasetType.Line || layer3DDataset.Dataset.Type == DatasetType.LineZ ||
                        layer3DDataset.Dataset.Type == DatasetType.LineM || layer3DDataset.Dataset.Type == DatasetType.Region ||
                        layer3DDataset.Dataset.Type == DatasetType.RegionZ || layer3DDataset.Dataset.Type == DatasetType.Network)
                    {
                        name = typeof(_ControlTheme3DCustomFillLineManager).ToString();
                    }
                    else
                    {
                        name = typeof(_ControlTheme3DCustomOtherManager).ToString();
                    }
                }
                else if (type == Theme3DType.Unique)
                {
                    name = typeof(_ControlTheme3DUniqueManager).ToString();
                }
                else if (type == Theme3DType.Range)
                {
                    name = typeof(_ControlTheme3DRangeManager).ToString();
                }
                else if (type == Theme3DType.GRAPH)
                {
                    name = typeof(_ControlTheme3DGraphManager).ToString();
                }
                else if (type == Theme3DType.LABEL)
                {
                    name = typeof(_ControlTheme3DLabelManager).ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // The returned name is compared with GetType().ToString() of the current manager, so
            // it must be the same full type name.
            return name;
        }

        /// <summary>
        /// 显示专题图属性，如果包含更详细的属性信息，则需要显示子面板
        /// </summary>
        private void ShowThemePropertyManager(Layer3DDataset layer)
        {
            try
            {
                Theme3DType type = layer.Theme.Type;

                // Set when the required manager type differs from the current one. For example,
                // moving from one Unique layer to another keeps the same manager, while moving to
                // a Range layer hides the Unique manager and switches.
                bool changed = false;
                string name = GetNeededManagerNameByTheme(layer);

                if (m_currentTheme3DManager != null)
                {
                    if (!name.Equals(m_currentTheme3DManager.GetType().ToString()))
                    {
                        changed = true;
                        this.m_currentTheme3DManager.Visible = false;
                    }
                }
                else
                {
                    changed = true;
                }

                if (changed)
                {
                    // TryGetValue writes straight into m_currentTheme3DManager; on a cache miss it
                    // becomes null, and one of the branches below creates the manager.
                    if (!m_theme3DManagers.TryGetValue(name, out m_currentTheme3DManager))
                    {
                        // These branches mirror GetNeededManagerNameByTheme, so each new manager's
                        // type matches the cache key it is stored under.
                        if (type == Theme3DType.CUSTOM)
                        {
                            if (layer.Dataset.Type == DatasetType.Point || layer.Dataset.Type == DatasetType.PointZ)
                            {
                                m_currentTheme3DManager = new _ControlTheme3DCustomMarkerManager();
                            }
                            else if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.LineZ ||
                                layer.Dataset.Type == DatasetType.LineM || layer.Dataset.Type == DatasetType.Region ||
                                layer.Dataset.Type == DatasetType.RegionZ || layer.Dataset.Type == DatasetType.Network)
                            {
                                m_currentTheme3DManager = new _ControlTheme3DCustomFillLineManager();
                            }
                            else
                            {
                                m_currentTheme3DManager = new _ControlTheme3DCustomOtherManager();
                            }
                        }
                        else if (type == Theme3DType.Unique)
                        {
                            m_currentTheme3DManager = new _ControlTheme3DUniqueManager();
                        }
                        else if (type == Theme3DType.Range)
                        {
                            m_currentTheme3DManager = new _ControlTheme3DRangeManager();
                        }
                        else if (type == Theme3DType.GRAPH)
                        {
                            m_currentTheme3DManager = new _ControlTheme3DGraphManager();
                        }
                        else if (type == Theme3DType.LABEL)
                        {
                            m_currentTheme3DManager = new _ControlTheme3DLabelManager();
                        }
                        // Each manager is cached, docked to fill the panel and added to it once;
                        // later selections only switch Visible.
                        m_theme3DManagers.Add(name, m_currentTheme3DManager);
                        m_currentTheme3DManager.Dock = DockStyle.Fill;
                        m_panelProperty.Controls.Add(m_currentTheme3DManager);
                    }
                }
               
                if (m_currentTheme3DManager != null)
                {
                    // The scene is assigned before ShowTheme3DPropery, so the manager already has
                    // it while loading the layer.
                    m_currentTheme3DManager.FormScene = this.m_formScene;
                    m_currentTheme3DManager.ShowTheme3DPropery(layer);
                    // The manager becomes visible only after its properties are loaded.
                    m_currentTheme3DManager.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否马上生效
        /// </summary>
        private void m_checkBoxRefresh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes the shared global setting, which also sets the checkbox's initial state
                // in SetFormScene.
                GlobalParameters.ThemeInstantRefresh = m_checkBoxRefresh.Checked;
                // Apply is available only when instant refresh is off and at least one theme layer
                // is listed.
                m_RefreshButton.Enabled = !GlobalParameters.ThemeInstantRefresh && m_comboBoxTheme3DLayer.Items.Count > 0;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    // Turning instant refresh on applies the current edits at once through the
                    // Apply path.
                    this.m_RefreshButton_Click(m_RefreshButton, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the pending edits. A hidden manager, meaning no theme layer is selected, is
        /// skipped.
        /// </summary>
        private void m_RefreshButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_currentTheme3DManager != null && m_currentTheme3DManager.Visible)
                {
                    this.m_currentTheme3DManager.RefreshTheme();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion        
    }
}
