/*
 * Keeps the KML properties panel in step with the 3D scene and its layer tree, and writes the
 * panel's edited values back to the selected Feature3D objects. ApplyChange goes through each
 * enabled group box and calls an UpdateFeature3D... helper for each field that has a value, then
 * clears IsModified. RegisterSceneEvents attaches or detaches the handlers on the scene control,
 * its layer collection, the scene form and the layer tree. When the tree selection changes, the
 * scene selection changes or the scene form closes, the user is asked whether to apply unsaved
 * edits; the selection handlers then rebuild m_currentLayer and m_currentFeature3Ds and refresh
 * the controls. The recursive tree helpers walk Layer3DsTree nodes to find the layer node, or the
 * Feature3Ds node, that holds a given feature or collection.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Diagnostics;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.UI;
using System.Drawing;
using Control = System.Windows.Forms.Control;
using System.Drawing.Drawing2D;
using System.Diagnostics.CodeAnalysis;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Kml属性窗口类
    /// </summary>
    public partial class _KmlPropertiesContainer : UIUserControl
    {
        #region 方法

        /// <summary>
        /// 执行应用更改
        /// </summary>
        /// <returns></returns>
        private void ApplyChange()
        {
            //Camera
            if (m_groupBoxCamera.Enabled)
            {
                // Each camera field is written only when its text box is non-empty, so a blank box
                // leaves that camera value on the features unchanged rather than clearing it.
                if (!m_textBoxHeading.Text.Equals(String.Empty))
                {
                    UpdataFeature3DCameraHeading();
                }

                if (!m_textBoxAltitude.Text.Equals(String.Empty))
                {
                    UpdateFeature3DCameraAltitude();
                }

                if (!m_textBoxLongitude.Text.Equals(String.Empty))
                {
                    this.UpdateFeature3DCameraLongitude();
                }

                if (!m_textBoxTilt.Text.Equals(String.Empty))
                {
                    UpdataFeature3DCameraTilt();
                }

                if (!m_textBoxLatitude.Text.Equals(String.Empty))
                {
                    this.UpdateFeature3DCameraLatitude();
                }
            }

            //description
            if (m_GroupBoxDesciption.Enabled)
            {
                // An emptied description box is skipped, so this path cannot set a feature's
                // description to an empty string.
                if (!m_TextBoxDescription.Text.Equals(String.Empty))
                {
                    UpdateFeature3DDescription();
                }
            }

            //Position,Angle,Scale
            if (m_groupBoxPosition.Enabled)
            {
                //AltitudeMode
                if (m_comboBoxStyleAltitudeMode.Enabled)
                {
                    // The combo box items are ComboBoxItem<object> wrappers whose Data holds an
                    // AltitudeMode value, so the unboxing cast assumes an item is selected.
                    AltitudeMode altitudeMode = (AltitudeMode)(((ComboBoxItem<object>)m_comboBoxStyleAltitudeMode.SelectedItem).Data);

                    this.UpdateFeature3DAltitudeMode(altitudeMode);
                }

                // Each axis needs both an enabled box and non-empty text. This lets one coordinate
                // be changed while the other axes keep their current values.
                if (m_textBoxPositionX.Enabled)
                {
                    if (!m_textBoxPositionX.Text.Equals(String.Empty))
                    {
                        UpdateFeature3DItemsPositionX();
                    }
                }

                if (m_textBoxPositionY.Enabled)
                {
                    if (!m_textBoxPositionY.Text.Equals(String.Empty))
                    {
                        UpdateFeature3DItemsPositionY();
                    }
                }

                if (m_textBoxPositionZ.Enabled)
                {
                    if (!m_textBoxPositionZ.Text.Equals(String.Empty))
                    {
                        UpdateFeature3DItemsPositionZ();
                    }
                }

                //Rotation
                if (m_textBoxNumericWithHeaderArrayRotation.Enabled)
                {
                    // Rotation and scale have no empty-text check; they are applied whenever their
                    // numeric array controls are enabled.
                    this.UpdateFeature3DRotation();
                }

                //Scale
                if (m_textBoxNumericWithHeaderArrayScale.Enabled)
                {
                    this.UpdateFeature3DScale();
                }
            }

            //MarkerStyle
            if (m_groupBoxMarker.Enabled)
            {
                // The icon file and the text style are both applied whenever the marker group is
                // enabled, whether or not either one was edited.
                UpdateFeature3DItemsPlacemarkIconFile();
                //MarkerTextFlyoutStyle
                this.UpdateFeature3DItemPlacemarkTextStyle();
            }

            //PolygonStyle & LineStyle
            if (m_groupBoxFill.Enabled)
            {
                // The fill colour is taken straight from the colour button, so an enabled fill
                // group always rewrites the region fill.
                this.UpdateFeature3DItemsPlacemarkRegionFillColor(m_colorButtonFillColor.Color);
            }

            if (m_groupBoxLine.Enabled)
            {
                this.UpdateFeature3DItemsPlacemarkLineStyle();
            }

            if (m_groupBoxPicture3D.Enabled)
            {
                UpdateFeature3DItemsPlacemarkPictureStyle();
            }

            // Cleared after every group has been applied. Callers that prompt the user also clear
            // the flag again after calling this.
            this.IsModified = false;
        }

        /// <summary>
        /// 注册或者反注册Scene上的事件
        /// </summary>
        /// <param name="register">是否注册</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void RegisterSceneEvents(bool register)
        {
            // Any exception is written to the application output as a stack trace and not
            // rethrown. If a failure occurs part way through, the handlers attached before it stay
            // attached.
            try
            {
                // Nothing is attached or detached while there is no scene form or scene control.
                if (this.m_formScene != null && this.m_formScene.SceneControl != null)
                {
                    if (register)
                    {
                        // Each handler is built as a new delegate. C# delegate removal matches on
                        // target and method, so the -= lines in the other branch remove these same
                        // subscriptions.
                        m_formScene.SceneControl.ObjectModified += new ObjectEventHandler(SceneControl_ObjectModified);
                        m_formScene.SceneControl.Disposed += new EventHandler(SceneControl_Disposed);
                        m_formScene.SceneControl.KeyDown += new KeyEventHandler(SceneControl_KeyDown);
                        m_formScene.SceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                        m_formScene.SceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                        m_formScene.SceneControl.Scene.Layers.Layer3DEditableChanged += new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
                        m_formScene.SceneControl.Scene.Layers.Layer3DVisibleChanged += new Layer3DVisibleChangedEventHandler(Layers_Layer3DVisibleChanged);

                        (m_formScene as Form).Activated += new EventHandler(formScene_Activated);
                        (m_formScene as Form).Deactivate += new EventHandler(formScene_Deactivate);
                        (m_formScene as Form).FormClosing += new FormClosingEventHandler(_KmlPropertiesContainer_FormClosing);
                        (m_formScene as Form).FormClosed += new FormClosedEventHandler(_KmlPropertiesContainer_FormClosed);

                        // The layer tree is fetched again on each call, not cached. Its handlers
                        // are attached only if a tree exists at that moment.
                        Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                        if (tree != null)
                        {
                            tree.SelectionChanged += new SelectionChangedEventHandler(layer3DsTree_SelectionChanged);
                            tree.AfterTreeIconClick += new AfterTreeIconClickEventHandler(layer3DsTree_AfterTreeIconClick);
                            tree.AfterLabelEdit += new NodeLabelEditEventHandler(layer3DsTree_AfterLabelEdit);
                        }

                        // The event is reached through the type name, so it is static. The
                        // subscription keeps this control referenced until the matching -= runs.
                        _PluginRealspaceView.Feature3DsDeleted += new _PluginRealspaceView.Feature3DsDeletedHandler(_PluginRealspaceView_Feature3DsDeleted);
                    }
                    else
                    {
                        // Removing a delegate that was never added does nothing in C#, so calling
                        // this branch twice, or before registering, is harmless.
                        m_formScene.SceneControl.ObjectModified -= new ObjectEventHandler(SceneControl_ObjectModified);
                        m_formScene.SceneControl.Disposed -= new EventHandler(SceneControl_Disposed);
                        m_formScene.SceneControl.KeyDown -= new KeyEventHandler(SceneControl_KeyDown);
                        m_formScene.SceneControl.Scene.Layers.Layer3DRemoved -= new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                        m_formScene.SceneControl.Scene.Layers.Layer3DAdded -= new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                        m_formScene.SceneControl.Scene.Layers.Layer3DEditableChanged -= new Layer3DEditableChangedEventHandler(Layers_Layer3DEditableChanged);
                        m_formScene.SceneControl.Scene.Layers.Layer3DVisibleChanged -= new Layer3DVisibleChangedEventHandler(Layers_Layer3DVisibleChanged);

                        (m_formScene as Form).Activated -= new EventHandler(formScene_Activated);
                        (m_formScene as Form).FormClosed -= new FormClosedEventHandler(_KmlPropertiesContainer_FormClosed);

                        Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                        if (tree != null)
                        {
                            tree.SelectionChanged -= new SelectionChangedEventHandler(layer3DsTree_SelectionChanged);
                            tree.AfterTreeIconClick -= new AfterTreeIconClickEventHandler(layer3DsTree_AfterTreeIconClick);
                            tree.AfterLabelEdit -= new NodeLabelEditEventHandler(layer3DsTree_AfterLabelEdit);
                        }

                        _PluginRealspaceView.Feature3DsDeleted -= new _PluginRealspaceView.Feature3DsDeletedHandler(_PluginRealspaceView_Feature3DsDeleted);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 属性窗口关闭的时候判断数据是否修改过，询问是否要保存数据。
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void _KmlPropertiesContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handles FormClosing on the scene form, not on this panel. It never sets e.Cancel, so
            // the form always goes on closing.
            try
            {
                // Skips the prompt if an earlier FormClosing handler has already cancelled the
                // close.
                if (!e.Cancel)
                {
                    // The panel only prompts while its own dock bar exists and hosts a control.
                    IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                    if (bar != null && bar.Control != null)
                    {
                        // Prompts only if a layer and at least one feature are shown, edits are
                        // pending, and auto refresh is off. With auto refresh on, nothing is
                        // waiting to be applied.
                        if (m_currentLayer != null && m_currentFeature3Ds.Count > 0 && IsModified && !IsAutoRefresh)
                        {
                            DialogResult result = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);

                            // Yes applies the edits and No discards them by clearing the flag
                            // only, leaving the control values as they are. The default branch
                            // covers any other dialog result.
                            switch (result)
                            {
                                case DialogResult.Yes:
                                    this.ApplyChange();
                                    IsModified = false;
                                    break;
                                case DialogResult.No:
                                    IsModified = false;
                                    break;
                                default:
                                    break;
                            }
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
        /// 文本显示树控件节点名称修改事件
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void layer3DsTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Keeps the name of a node animation in step with a renamed feature node in the layer
            // tree, then refreshes the panel if that feature is on display.
            try
            {
                //模型动画节点名称修改事件
                if (e.Node is Layer3DsTreeNodeFeature3D)
                {
                    // The feature's geometry is cast with as to GeoPlacemark. If the geometry is
                    // not a placemark, reading .Geometry throws, and the catch below logs it.
                    Feature3D feature = (e.Node as Layer3DsTreeNodeFeature3D).Feature3D;

                    if ((feature.Geometry as GeoPlacemark).Geometry is GeoModel)
                    {
                        GeoModel model = (feature.Geometry as GeoPlacemark).Geometry as GeoModel;
                        NodeAnimation nodeAnimation = model.NodeAnimation;
                        // The node animation manager maps the model's NodeAnimation to the
                        // instance that holds the caption shown elsewhere in the panel. A model
                        // with no registered instance is left alone.
                        NodeAnimationInstance nodeAnimationInstance = m_nodeAnimationManager.FindNodeAnimation(nodeAnimation);

                        if (nodeAnimationInstance != null)
                        {
                            nodeAnimationInstance.Caption = e.Label;
                        }
                    }
                    // Reloads the panel's values only when the renamed feature is one of those
                    // currently shown, so the displayed name matches the tree.
                    if (m_currentFeature3Ds.Contains(feature))
                    {
                        this.InitFeature3DItemValue(feature);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 元素显示面板点击一下小图标处理
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void layer3DsTree_AfterTreeIconClick(object sender, AfterIconClickEventArgs e)
        {
            try
            {
                // Only clicks on the visibility icon are handled; other icon types are ignored.
                if (e.IconType == TreeIconTypes.Visible)
                {
                    //模型动画是否显示
                    if (e.Node is Layer3DsTreeNodeFeature3D)
                    {
                        Feature3D feature = (e.Node as Layer3DsTreeNodeFeature3D).Feature3D;
                        if ((feature.Geometry as GeoPlacemark).Geometry is GeoModel)
                        {
                            GeoModel model = (feature.Geometry as GeoPlacemark).Geometry as GeoModel;
                            NodeAnimation nodeAnimation = model.NodeAnimation;
                            NodeAnimationInstance nodeAnimationInstance = m_nodeAnimationManager.FindNodeAnimation(nodeAnimation);
                            // The track is removed from the tracking layer only if the animation
                            // instance exists, its track is non-empty and it is currently shown.
                            // Any click on the model's visibility icon hides its track and
                            // unchecks the panel's visible button.
                            if ((nodeAnimationInstance != null) && (nodeAnimationInstance.Track != null) && !nodeAnimationInstance.Track.IsEmpty && nodeAnimationInstance.ShowTrack)
                            {
                                this.RemoveTrackToTrackingLayer(nodeAnimationInstance.Key);
                                this.m_toolStripButtonVisible.Checked = false;
                                nodeAnimationInstance.ShowTrack = false;
                            }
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
        /// 选中结点发生变化时的操作，显示属性窗口并设置相应的父节点；
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void layer3DsTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Does nothing while a line is being picked or a model is being changed. These
                // flags stop the panel's own tree updates from triggering this handler again.
                if (!m_isSelectingLine && !m_isChangingModel)
                {
                    // Detaches the draw-line and select-line handlers on any selection change.
                    // This runs before the active-form check, so it also happens while the scene
                    // is inactive.
                    if (m_isRegisteEvent)
                    {
                        RegisterDrawLineEvents(false);
                        RegisterSelectLineEvents(false);
                    }

                    // Selection changes are ignored while the scene form is not active.
                    if (!m_formScene.Actived)
                    {
                        return;
                    }

                    if (m_currentFeature3Ds != null && m_currentFeature3Ds.Count > 0)
                    {
                        string featureName = m_currentFeature3Ds[0].Name;
                        featureName += "";
                    }

                    // Loads new content only if the model control does not have focus, exactly one
                    // node is selected, that node is a feature node, and its feature differs from
                    // the first feature shown. Reselecting the same feature, or selecting a layer
                    // or several nodes, goes to the prompt branch instead.
                    if (!m_isModelControlFocus && (e.SelectedNodes != null) && (e.SelectedNodes.Length == 1) &&
                        (e.SelectedNodes[0] is Layer3DsTreeNodeFeature3D) && ((m_currentFeature3Ds.Count == 0) || (m_currentFeature3Ds[0] != ((e.SelectedNodes[0] as Layer3DsTreeNodeFeature3D).Feature3D))))
                    {
                        // The feature list is rebuilt from the tree's own SelectedNodes, not from
                        // the event arguments.
                        Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();

                        List<Feature3D> feature3Ds = new List<Feature3D>();
                        if (layer3DsTree != null && layer3DsTree.SelectedNode != null)
                        {
                            Layer3DsTreeNodeBase nodeBase = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                            Feature3D feature3D = null;
                            switch (nodeBase.Type)
                            {
                                case Layer3DsTreeNodeDataType.Feature3D:
                                    // Nodes whose data is not a Feature3D give null from the as
                                    // cast and are skipped, so only real features go into the
                                    // list.
                                    foreach (System.Windows.Forms.TreeNode node in layer3DsTree.SelectedNodes)
                                    {
                                        feature3D = ((node as Layer3DsTreeNodeBase).GetData() as Feature3D);
                                        if (feature3D != null)
                                        {
                                            feature3Ds.Add(feature3D);
                                        }
                                    }
                                    // The layer is the nearest Layer3D ancestor found by
                                    // GetLayer3DTreeNode. FormScene becomes null if the active
                                    // form is not a scene form.
                                    this.CurrentLayer = GetLayer3DTreeNode(nodeBase).GetData() as Layer3DKML;
                                    this.FormScene = Application.ActiveForm as IFormScene;
                                    this.CurrentFeature3Ds = feature3Ds.ToArray();
                                    break;
                                // A layer node shows no features. The layer is kept only if it is
                                // a KML layer; any other layer type clears it.
                                case Layer3DsTreeNodeDataType.Layer3D:
                                    if (nodeBase.GetData() is Layer3DKML)
                                    {
                                        this.CurrentLayer = nodeBase.GetData() as Layer3DKML;
                                        this.FormScene = Application.ActiveForm as IFormScene;
                                        this.CurrentFeature3Ds = feature3Ds.ToArray();
                                    }
                                    else
                                    {
                                        this.CurrentLayer = null;
                                        this.FormScene = Application.ActiveForm as IFormScene;
                                        this.CurrentFeature3Ds = feature3Ds.ToArray();
                                    }
                                    break;
                                // Any other node type clears the panel to an empty state.
                                default:
                                    this.CurrentLayer = null;
                                    this.FormScene = Application.ActiveForm as IFormScene;
                                    this.CurrentFeature3Ds = feature3Ds.ToArray();
                                    break;
                            }
                        }
                        else
                        {
                            // With no selected node in the tree, the panel is cleared in the same
                            // way.
                            this.CurrentLayer = null;
                            this.FormScene = Application.ActiveForm as IFormScene;
                            this.CurrentFeature3Ds = feature3Ds.ToArray();
                        }

                        // The editable state is copied only when a layer was found; otherwise
                        // IsEditable keeps its previous value.
                        if (this.m_currentLayer != null)
                        {
                            this.IsEditable = this.m_currentLayer.IsEditable;
                        }
                    }
                    else
                    {
                        // Same unsaved-edits prompt as in FormClosing. This branch does not reload
                        // the selection, so the panel keeps showing the current features.
                        IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                        if (bar != null && bar.Control != null)
                        {
                            if (m_currentLayer != null && m_currentFeature3Ds.Count > 0 && IsModified && !IsAutoRefresh)
                            {
                                DialogResult result = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);

                                switch (result)
                                {
                                    case DialogResult.Yes:
                                        this.ApplyChange();
                                        IsModified = false;
                                        break;
                                    case DialogResult.No:
                                        IsModified = false;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // If a scene, tree or feature object was disposed during handling, the panel
                // resets to an empty state instead of logging.
                this.CurrentLayer = null;
                this.FormScene = Application.ActiveForm as IFormScene;
                this.CurrentFeature3Ds = new List<Feature3D>().ToArray();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取Feature3D的Tree节点；
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Layer3DsTreeNodeBase GetFeature3DsTreeNode(Layer3DsTreeNodeBase parentNode, Feature3D feature3D)
        {
            // Returns the node whose Feature3Ds collection directly contains the feature, or null.
            // Example: layer L holds [A], and its child folder F holds [B] while F's child G holds
            // [C]. Searching C misses L, recurses into F, misses F and finds G, which is returned.
            // Errors are logged and give null.
            Layer3DsTreeNodeBase nodeNeed = null;

            try
            {
                if (parentNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                {
                    Feature3Ds feature3Ds = (parentNode.GetData() as Layer3DKML).Features;
                    // When the layer's collection is empty, the loop body never runs and the
                    // search goes straight to the child folder nodes.
                    for (int i = 0; i < feature3Ds.Count; i++)
                    {
                        if (IsExistFeature(feature3Ds, feature3D))
                        {
                            nodeNeed = parentNode;
                            break;
                        }
                    }

                    if (nodeNeed == null)
                    {
                        // Depth-first over children, descending only into Feature3Ds nodes and
                        // stopping at the first match.
                        for (int i = 0; i < parentNode.Nodes.Count; i++)
                        {
                            if ((parentNode.Nodes[i] as Layer3DsTreeNodeBase).Type == Layer3DsTreeNodeDataType.Feature3Ds)
                            {
                                nodeNeed = GetFeature3DsTreeNode(parentNode.Nodes[i] as Layer3DsTreeNodeBase, feature3D);
                            }

                            if (nodeNeed != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (parentNode.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                {
                    // A folder node is checked for a direct match before any of its children are
                    // searched.
                    if (IsExistFeature(parentNode.GetData() as Feature3Ds, feature3D))
                    {
                        nodeNeed = parentNode;
                    }
                    else
                    {
                        for (int i = 0; i < parentNode.Nodes.Count; i++)
                        {
                            Layer3DsTreeNodeBase node = parentNode.Nodes[i] as Layer3DsTreeNodeBase;
                            // Child nodes that are not Feature3Ds nodes, such as feature leaves,
                            // are skipped.
                            if (node.Type != Layer3DsTreeNodeDataType.Feature3Ds)
                            {
                                continue;
                            }
                            // Each child is checked directly first. If that fails, the search
                            // recurses into the child's own subfolders.
                            if (IsExistFeature(node.GetData() as Feature3Ds, feature3D))
                            {
                                nodeNeed = node;
                                break;
                            }
                            else
                            {
                                nodeNeed = GetFeature3DsTreeNode(node, feature3D);
                            }
                            if (nodeNeed != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nodeNeed;
        }

        /// <summary>
        /// 是否存在指定的Feature3D
        /// </summary>
        /// <param name="feature3Ds"></param>
        /// <param name="feature"></param>
        /// <returns></returns>
        private bool IsExistFeature(Feature3Ds feature3Ds, Feature3D feature)
        {
            // Linear scan using Feature3D.Equals, stopping at the first match; an empty collection
            // returns false. A null collection throws, and both callers catch and log that.
            bool isExist = false;
            for (int m = 0; m < feature3Ds.Count; m++)
            {
                if (feature3Ds[m].Equals(feature))
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// 获取类型为Feature3ds的Tree节点；
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Layer3DsTreeNodeBase GetFeature3DsTreeNode(Layer3DsTreeNodeBase parentNode, Feature3Ds feature3Ds)
        {
            // Finds the node whose data is the given Feature3Ds collection itself, compared with
            // Equals, searching depth-first below parentNode. Returns null if no node matches.
            Layer3DsTreeNodeBase nodeNeed = null;

            try
            {
                if (parentNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                {
                    // On a layer node, the layer's top-level Features collection stands for the
                    // layer node itself.
                    if ((parentNode.GetData() as Layer3DKML).Features.Equals(feature3Ds))
                    {
                        nodeNeed = parentNode;
                    }
                    else
                    {
                        // Only Feature3Ds children are searched; the first match ends the loop.
                        for (int i = 0; i < parentNode.Nodes.Count; i++)
                        {
                            Layer3DsTreeNodeBase node = parentNode.Nodes[i] as Layer3DsTreeNodeBase;
                            if (node.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                            {
                                nodeNeed = GetFeature3DsTreeNode(node, feature3Ds);
                                if (nodeNeed != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any node that is not a layer is treated as a Feature3Ds folder, and its data
                    // is compared to the target.
                    if ((parentNode.GetData() as Feature3Ds).Equals(feature3Ds))
                    {
                        nodeNeed = parentNode;
                    }
                    else
                    {
                        for (int i = 0; i < parentNode.Nodes.Count; i++)
                        {
                            Layer3DsTreeNodeBase node = parentNode.Nodes[i] as Layer3DsTreeNodeBase;
                            if (node.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                            {
                                // A direct match on a child is returned at once, before the search
                                // goes deeper.
                                if ((node.GetData() as Feature3Ds).Equals(feature3Ds))
                                {
                                    nodeNeed = node;
                                    break;
                                }
                                else
                                {
                                    nodeNeed = GetFeature3DsTreeNode(node, feature3Ds);
                                    if (nodeNeed != null)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nodeNeed;
        }

        /// <summary>
        /// 获取Tree中指定Feaure3D的Layer
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private Layer3DsTreeNodeBase GetLayer3DTreeNode(Layer3DsTreeNodeBase treeNode)
        {
            // Walks up the parent chain from a feature or folder node to the nearest Layer3D node.
            // Example: a feature under a folder under a layer recurses once, through the folder,
            // and returns the layer. It returns null for a root node, for other node types, or if
            // the chain meets a parent of another type.
            Layer3DsTreeNodeBase layer = null;

            try
            {
                if (treeNode.Parent != null)
                {
                    if (treeNode.Type == Layer3DsTreeNodeDataType.Feature3D || treeNode.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                    {
                        Layer3DsTreeNodeBase pNode = treeNode.Parent as Layer3DsTreeNodeBase;
                        if (pNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                        {
                            layer = pNode;
                        }
                        else
                        {
                            layer = GetLayer3DTreeNode(pNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return layer;
        }

        /// <summary>
        /// 选择元素处理事件
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void SceneControl_ObjectSelectChanged(object sender, ObjectSelectChangedEventArgs e)
        {
            // Handles a selection change in the scene itself. It is skipped while a line is being
            // picked or while the scene form is inactive.
            try
            {
                if (!m_isSelectingLine)
                {
                    if (!m_formScene.Actived)
                    {
                        return;
                    }

                    IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                    if (bar != null && bar.Control != null)
                    {
                        // Same unsaved-edits prompt as the tree handler. Here the selection is
                        // always reloaded afterwards, so choosing No drops the pending values.
                        if (m_currentLayer != null && m_currentFeature3Ds.Count > 0 && IsModified && !IsAutoRefresh)
                        {
                            DialogResult result = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);

                            switch (result)
                            {
                                case DialogResult.Yes:
                                    this.ApplyChange();
                                    IsModified = false;
                                    break;
                                case DialogResult.No:
                                    IsModified = false;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Runs whether or not the prompt appeared, rebuilding the layer and
                        // features from the scene selection.
                        this.UpdateSelectedFeature3DItems();

                        if (this.m_currentLayer != null)
                        {
                            this.IsEditable = this.m_currentLayer.IsEditable;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void SetButtonApplyEnabled()
        {
            // Apply is available only in manual mode with pending edits. In auto-refresh mode the
            // button stays disabled.
            m_buttonApply.Enabled = !IsAutoRefresh && IsModified;
        }

        /// <summary>
        /// 更新选中的KML对象进行的属性显示
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void UpdateSelectedFeature3DItems()
        {
            try
            {
                // The shared feature list is cleared in place. The layer field is set directly,
                // without going through the CurrentLayer property.
                if (this.CurrentFeature3Ds != null && this.CurrentFeature3Ds.Length > 0)
                {
                    this.m_currentFeature3Ds.Clear();
                }
                this.m_currentLayer = null;

                if (m_formScene != null)
                {
                    // Only the first selection that FindSelection returns is used; selections on
                    // other layers are ignored.
                    Selection3D[] selections = m_formScene.SceneControl.Scene.FindSelection(true);
                    Selection3D selection = null;
                    if (selections.Length > 0)
                    {
                        selection = selections[0];
                    }

                    // Features load only when that selection is on a KML layer and holds at least
                    // one object. Otherwise the panel is left empty.
                    if (selection != null && selection.Layer.Type == Layer3DType.KML && selection.Count > 0)
                    {
                        this.CurrentLayer = selection.Layer as Layer3DKML;

                        this.IsEditable = CurrentLayer.IsEditable;

                        for (int i = 0; i < selection.Count; i++)
                        {
                            // Each selected entry is looked up in the layer's features with the
                            // default search option. Entries with no matching feature are skipped.
                            Feature3D feature3D = this.m_currentLayer.Features.FindFeature(selection[i], Feature3DSearchOption.Default);
                            if (feature3D != null)
                            {
                                m_currentFeature3Ds.Add(feature3D);
                            }
                        }
                    }

                    // Runs even when nothing was found, so the controls are refreshed into their
                    // empty state. Neither call runs without a scene form.
                    InitFeature3DItems();
                    UpdateControlsState();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据选中的对象更改控件的可用状态
        /// </summary>
        private void UpdateControlsState()
        {
            // m_isFillValue stays true while the tab states are updated and is reset at the end.
            m_isFillValue = true;
            if (this.CurrentFeature3Ds != null && this.CurrentFeature3Ds.Length > 0)
            {
                // With features selected, the tab control is shown. Then the feature, style and
                // node animation tabs each update their own enabled state.
                m_TabControlKml.Enabled = true;
                m_TabControlKml.Visible = true;

                this.UpdateFeatureTabControlState();
                this.UpdateFeatureStyleTabControlState();
                this.UpdateNodeAnimationTabControlState();

                SetButtonApplyEnabled();
            }
            else
            {
                // With no features, the whole tab control is hidden and Apply is disabled,
                // whatever IsModified holds.
                m_TabControlKml.Enabled = false;
                m_TabControlKml.Visible = false;

                this.m_buttonApply.Enabled = false;
            }
            m_isFillValue = false;
        }
        #endregion
    }
}
