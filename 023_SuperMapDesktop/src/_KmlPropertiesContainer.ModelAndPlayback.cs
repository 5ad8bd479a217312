/*
 * Drives the node-animation part of the KML properties panel: it swaps the model carried by each
 * animated placemark, shows route figures, and plays, pauses and stops the animations. All methods
 * share the list of animation instances and the list of selected Feature3D objects. UpdateModel
 * rewrites both lists in step and then reselects the replaced features in the 3D layers tree. Play
 * enables every animation and, when there is exactly one, attaches
 * nodeAnimation_TimePositionChanged to keep the progress display current; Pause and Stop detach
 * it, and Stop also rewinds to zero and restores the editing controls. Errors are logged to the
 * application output rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// KML相关属性容器
    /// </summary>
    public partial class _KmlPropertiesContainer : UIUserControl
    {
        /// <summary>
        /// 更改模型
        /// </summary>
        /// <param name="modelPath"></param>
        private void UpdateModel(NodeModelType modelType, string modelPath)
        {
            // The flag stays set for the whole replacement, and the finally block clears it on
            // every exit, including the early return and any exception.
            m_isChangingModel = true;
            try
            {
                // There is nothing to do without at least one animation instance and one selected
                // feature.
                if (ReferenceEquals(m_nodeAnimationInstances, null) || m_nodeAnimationInstances.Count <= 0 || m_currentFeature3Ds.Count <= 0)
                {
                    return;
                }

                SuperMap.UI.Layer3DsTree layers3DTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                foreach (NodeAnimationInstance instance in m_nodeAnimationInstances)
                {
                    // Paths are compared in full form, so a relative and an absolute spelling of
                    // the same file count as equal and leave that model untouched. Name holds the
                    // model path, since it is set to modelPath further down.
                    if (!Path.GetFullPath(instance.Name).Equals(Path.GetFullPath(modelPath)))//用不同路径更新模型,为保证前后数据一致
                    {
                        // The playback state is captured before the old feature is removed, so the
                        // new model's animation can continue with the same length, position, play
                        // flag, mode and a copy of the track.
                        double trackLength = instance.TotalTime;
                        double timePosition = instance.NodeAnimation.TimePostition;
                        bool isPlaying = instance.NodeAnimation.IsEnabled;
                        Data.PlayMode playMode = instance.NodeAnimation.PlayMode;
                        GeoLine3D track = instance.Track.Clone() as GeoLine3D;
                        // Walks the selection backwards and stops at the first placemark whose
                        // model uses this very NodeAnimation object, matched by reference.
                        for (int i = m_currentFeature3Ds.Count - 1; i >= 0; i--)
                        {
                            Feature3D currentFeature3D = m_currentFeature3Ds[i];
                            if (currentFeature3D.Geometry is GeoPlacemark)
                            {
                                GeoPlacemark geoPlacemarkOld = currentFeature3D.Geometry as GeoPlacemark;

                                if ((geoPlacemarkOld.Geometry is GeoModel)
                                    && ReferenceEquals((geoPlacemarkOld.Geometry as GeoModel).NodeAnimation, instance.NodeAnimation))
                                {
                                    //替换节点
                                    GeoModel geoModel = new GeoModel();
                                    geoModel.FromFile(modelPath);
                                    geoModel.Position = (geoPlacemarkOld.Geometry as GeoModel).Position;
                                    // Man and Female models get a 180 degree turn about Z; other
                                    // types keep the default orientation.
                                    if (modelType == NodeModelType.Man || modelType == NodeModelType.Female)
                                    {
                                        geoModel.RotationZ = 180;
                                    }

                                    // The replacement feature keeps the old placemark's name and
                                    // the old feature's camera.
                                    GeoPlacemark geoPlacemarkNew = new GeoPlacemark(geoPlacemarkOld.Name, geoModel);

                                    Feature3D feature3D = new Feature3D();
                                    feature3D.Name = geoPlacemarkNew.Name;
                                    feature3D.Geometry = geoPlacemarkNew;

                                    Camera oldCamera = currentFeature3D.Camera;
                                    feature3D.Camera = oldCamera;

                                    // Searches the layer's top-level entries from the end. An
                                    // entry either is the old feature itself, giving the layer
                                    // collection and its index, or is a group that GetFeature3Ds
                                    // searches, after which a linear scan finds the index inside
                                    // that group.
                                    for (int j = m_currentLayer.Features.Count - 1; j >= 0; j--)
                                    {
                                        Feature3Ds feature3Ds = null;
                                        int indexTemp = -1;
                                        if ((m_currentLayer.Features[j] is Feature3D) && m_currentLayer.Features[j].Equals(currentFeature3D))
                                        {
                                            feature3Ds = m_currentLayer.Features;
                                            indexTemp = j;
                                        }
                                        else if (m_currentLayer.Features[j] is Feature3Ds)
                                        {
                                            feature3Ds = GetFeature3Ds(m_currentLayer.Features[j] as Feature3Ds, currentFeature3D);

                                            if (!ReferenceEquals(feature3Ds, null))
                                            {
                                                for (int n = 0; n < feature3Ds.Count; n++)
                                                {
                                                    if (feature3Ds[n].Equals(currentFeature3D))
                                                    {
                                                        indexTemp = n;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // The old feature is swapped out at the same index only
                                        // when a containing collection was found, so its place in
                                        // the layer order is kept.
                                        if (!ReferenceEquals(feature3Ds, null))
                                        {
                                            feature3Ds.RemoveAt(indexTemp);
                                            Feature3D tempFeature3D = feature3Ds.Insert(indexTemp, feature3D);
                                            m_currentLayer.UpdateData();
                                            // The animation is read back from the feature now
                                            // stored in the collection, and the saved state is
                                            // applied to it after UpdateData.
                                            GeoModel animationModel = ((feature3Ds[indexTemp] as Feature3D).Geometry as GeoPlacemark).Geometry as GeoModel;
                                            animationModel.NodeAnimation.IsEnabled = isPlaying;
                                            if (!ReferenceEquals(track, null))
                                            {
                                                animationModel.NodeAnimation.SetTrack(track);
                                            }

                                            animationModel.NodeAnimation.Length = trackLength;
                                            animationModel.NodeAnimation.TimePostition = timePosition;
                                            animationModel.NodeAnimation.PlayMode = playMode;

                                            // The instance and the selection list are repointed at
                                            // the new animation and feature, so later calls and
                                            // the tree selection below refer to the replacement.
                                            instance.NodeAnimation = animationModel.NodeAnimation;
                                            instance.Name = modelPath;

                                            m_currentFeature3Ds.RemoveAt(i);
                                            m_currentFeature3Ds.Insert(i, tempFeature3D);

                                            // The layer's node is searched for among the children
                                            // of the layers tree's second root node, and only the
                                            // node of the changed group is refreshed.
                                            Layer3DsTreeNodeBase node = null;
                                            foreach (TreeNode treeNode in layers3DTree.Nodes[1].Nodes)
                                            {
                                                if ((treeNode as Layer3DsTreeNodeBase).GetData().Equals(m_currentLayer))
                                                {
                                                    node = treeNode as Layer3DsTreeNodeBase;
                                                    break;
                                                }
                                            }

                                            if (!ReferenceEquals(node, null))
                                            {
                                                Layer3DsTreeNodeBase tempNode = GetFeature3DsTreeNode(node, feature3Ds);
                                                layers3DTree.RefreshNode(tempNode);
                                            }
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }

                // After all replacements, the tree selection is rebuilt. Under the group node
                // found for the first selected feature, each node whose Feature3D equals a
                // selected feature is collected, and the collected nodes become the tree's
                // selection.
                TreeNode currentLayerNode = null;
                foreach (TreeNode treeNode in layers3DTree.Nodes[1].Nodes)
                {
                    if ((treeNode as Layer3DsTreeNodeBase).GetData().Equals(m_currentLayer))
                    {
                        currentLayerNode = treeNode;
                        break;
                    }
                }

                if (currentLayerNode != null)
                {
                    List<TreeNode> nodeList = new List<TreeNode>();
                    Layer3DsTreeNodeBase rootFeature3DsNode = GetFeature3DsTreeNode(currentLayerNode as Layer3DsTreeNodeBase, m_currentFeature3Ds[0]);
                    foreach (Feature3D feature in m_currentFeature3Ds)
                    {
                        foreach (TreeNode treeNode in rootFeature3DsNode.Nodes)
                        {
                            if (treeNode is Layer3DsTreeNodeFeature3D && (treeNode as Layer3DsTreeNodeFeature3D).Feature3D.Equals(feature))
                            {
                                nodeList.Add(treeNode);
                                break;
                            }
                        }
                    }
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        layers3DTree.SelectedNodes = nodeList.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isChangingModel = false;
            }
        }


        /// <summary>
        /// 刷新路线
        /// </summary>
        /// <param name="track"></param>
        private void RefreshRouteInfo(GeoLine3D track)
        {
            try
            {
                // Distance comes from the track geometry, while total time and speed are read from
                // the first animation instance only; if the instance list is empty, the exception
                // thrown here is logged.
                m_textBoxTotalDistance.Value = GetTrackLength(track);
                m_textBoxTotalTime.Value = m_nodeAnimationInstances[0].TotalTime;
                m_textBoxSpeed.Value = m_nodeAnimationInstances[0].Speed;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新播放时间与进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nodeAnimation_TimePositionChanged(object sender, TimePositionChangedEventArgs e)
        {
            try
            {
                NodeAnimation nodeAnimation = sender as NodeAnimation;
                RefreshPlayInfo(nodeAnimation, e.TimePosition);

                // In OnceOnly mode, reaching a time position exactly equal to the animation length
                // calls Stop, which rewinds to zero and restores the controls.
                if (nodeAnimation.PlayMode == PlayMode.OnceOnly && e.TimePosition == nodeAnimation.Length)
                {
                    Stop();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示属性窗口
        /// </summary>
        public void ShowGeometryProperty()
        {
            try
            {
                // m_formScene becomes null when the active form is not a 3D scene window.
                m_formScene = Application.ActiveForm as IFormScene;

                // RegisterSceneEvents is called with false and then with true on every call,
                // against the scene now held in m_formScene.
                RegisterSceneEvents(false);
                RegisterSceneEvents(true);

                UpdateSelectedFeature3DItems();

                ShowGeometryProperty(this.CurrentFeature3Ds);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示属性窗口
        /// </summary>
        internal void ShowGeometryProperty(Feature3D[] features)
        {
            try
            {
                // The panel that gets updated is the one hosted by the dock bar, which need not be
                // this instance; editability is taken from this instance's current layer.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];

                if (dockBar != null)
                {
                    _KmlPropertiesContainer kmlContainer = dockBar.Control as _KmlPropertiesContainer;

                    // The dock bar is shown and activated only for a non-empty feature array and
                    // an existing current layer; otherwise nothing changes.
                    if (features != null && features.Length > 0 && !ReferenceEquals(m_currentLayer, null))
                    {
                        kmlContainer.IsEditable = m_currentLayer.IsEditable;
                        kmlContainer.CurrentFeature3Ds = features;

                        if (!dockBar.Visible)
                        {
                            dockBar.Visible = true;
                        }

                        dockBar.Active();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示节点动画选项卡
        /// </summary>
        public void ShowNodeAnimationTab()
        {
            m_TabControlKml.SelectedTab = m_tabPageNodeAnimation;
        }

        /// <summary>
        /// 开始画点集路线
        /// </summary>
        public void DrawNodeTrack()
        {
            try
            {
                // Reuses the draw-line button's click handler, passing null for both the sender
                // and the arguments.
                m_toolStripButtonDrawLine_Click(null, null);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 播放
        /// </summary>
        public void Play()
        {
            // The play button switches to its pause look, and Stop becomes available.
            m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Pause;
            m_toolStripButtonPlay.ToolTipText = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPause;
            m_toolStripButtonStop.Enabled = true;

            // Editing controls are locked while playing. Pause leaves them locked, and only Stop
            // unlocks the model, time and speed fields.
            m_trackBarPlay.Enabled = false;
            m_groupBoxModel.Enabled = false;
            m_textBoxTotalTime.Enabled = false;
            m_textBoxSpeed.Enabled = false;
            m_toolStripButtonDrawLine.Enabled = false;
            m_toolStripButtonSelectLine.Enabled = false;
            m_toolStripButtonDelete.Enabled = false;

            if (!ReferenceEquals(m_nodeAnimationInstances, null))
            {
                foreach (NodeAnimationInstance instance in m_nodeAnimationInstances)
                {
                    instance.NodeAnimation.IsEnabled = true;
                }

                // The progress handler is attached only when there is a single animation, so the
                // trackbar and time display follow that one animation alone.
                if (m_nodeAnimationInstances.Count == 1)
                {
                    NodeAnimationInstance instance = m_nodeAnimationInstances[0];
                    instance.NodeAnimation.TimePositionChanged += new TimePositionChangedEventHandler(nodeAnimation_TimePositionChanged);
                }
            }
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            try
            {
                m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Play;
                m_toolStripButtonPlay.ToolTipText = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
                m_toolStripButtonStop.Enabled = true;

                if (!ReferenceEquals(m_nodeAnimationInstances, null))
                {
                    foreach (NodeAnimationInstance instance in m_nodeAnimationInstances)
                    {
                        instance.NodeAnimation.IsEnabled = false;
                    }

                    if (m_nodeAnimationInstances.Count == 1)
                    {
                        NodeAnimationInstance instance = m_nodeAnimationInstances[0];
                        // A new delegate for the same method and target compares equal, so this
                        // removes the handler that Play added.
                        instance.NodeAnimation.TimePositionChanged -= new TimePositionChangedEventHandler(nodeAnimation_TimePositionChanged);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            try
            {
                m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Play;
                m_toolStripButtonPlay.ToolTipText = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
                m_toolStripButtonStop.Enabled = false;

                m_trackBarPlay.Enabled = true;
                // Model choice, total time and speed are unlocked only for an editable layer; the
                // draw, select and delete buttons are left to CheckToolStripEnabled.
                m_groupBoxModel.Enabled = IsEditable;
                m_textBoxTotalTime.Enabled = IsEditable;
                m_textBoxSpeed.Enabled = IsEditable;

                if (!ReferenceEquals(m_nodeAnimationInstances, null))
                {
                    foreach (NodeAnimationInstance instance in m_nodeAnimationInstances)
                    {
                        instance.NodeAnimation.IsEnabled = false;
                        // Every animation is disabled and rewound to position zero. For a single
                        // animation, the display is refreshed to that position before the handler
                        // is detached.
                        instance.NodeAnimation.TimePostition = 0;
                    }

                    if (m_nodeAnimationInstances.Count == 1)
                    {
                        NodeAnimationInstance instance = m_nodeAnimationInstances[0];
                        this.RefreshPlayInfo(instance.NodeAnimation, instance.NodeAnimation.TimePostition);
                        instance.NodeAnimation.TimePositionChanged -= new TimePositionChangedEventHandler(nodeAnimation_TimePositionChanged);
                    }
                }

                CheckToolStripEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
