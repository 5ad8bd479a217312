/*
 * Keeps a registry of node-animation instances per scene window, grouped by KML layer: each scene
 * maps to a list of NodeAnimationInstances, one group per layer. AddNodeAnimation creates the
 * scene entry and the layer group when needed. The Remove methods drop an instance, a layer group
 * or a whole scene. CompactNodeAnimations prunes instances whose animation no longer appears among
 * the layer's features and removes their tracking-layer geometry by key. Every public method
 * catches exceptions and writes the stack trace to the application output instead of throwing.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 全局NodeAnimation对象管理类，包含对象添加删除和简单管理功能，
    /// </summary>
    internal class NodeAnimationManager
    {
        /// <summary>
        /// Maps each scene window to its layer groups. A layer is expected in at most one group per
        /// scene, since every lookup stops at the first match.
        /// </summary>
        private Dictionary<IFormScene, List<NodeAnimationInstances>> m_dicNodeAnimations;

        public NodeAnimationManager()
        {
            m_dicNodeAnimations = new Dictionary<IFormScene, List<NodeAnimationInstances>>();
        }

        /// <summary>
        /// Finds the tracking-layer geometry tagged with the instance key and removes it,
        /// refreshing the scene only when something was removed. IndexOf returns -1 when no
        /// geometry carries that tag.
        /// </summary>
        private void RemoveTrackinglayerGeometry(IFormScene formScene, string tag)
        {
            try
            {
                int nIndex = formScene.SceneControl.Scene.TrackingLayer.IndexOf(tag);
                if (nIndex != -1)
                {
                    formScene.SceneControl.Scene.TrackingLayer.Remove(nIndex);
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加对象控制
        /// </summary>
        public void AddNodeAnimation(IFormScene formScene, Layer3DKML layer, NodeAnimationInstance instance)
        {
            // Scans the keys with Equals rather than a dictionary lookup. The first equal scene
            // gets the instance appended to its matching layer group, or to a new group for that
            // layer.
            try
            {
                bool bFind = false;
                foreach (var scene in m_dicNodeAnimations.Keys)
                {
                    if (scene.Equals(formScene))
                    {
                        List<NodeAnimationInstances> nodeAnimations = m_dicNodeAnimations[scene];
                        bool bAdd = false;
                        if (nodeAnimations != null && nodeAnimations.Count > 0)
                        {
                            foreach (var item in nodeAnimations)
                            {
                                if (item.CurrentLayer.Equals(layer))
                                {
                                    item.Add(instance);
                                    bAdd = true;
                                    break;
                                }
                            }
                        }
                        // No group for this layer exists yet in this scene, so a new one is
                        // started holding just this instance.
                        if (!bAdd)
                        {
                            NodeAnimationInstances animationInstances = new NodeAnimationInstances(layer);
                            animationInstances.Add(instance);
                            if (nodeAnimations == null)
                            {
                                nodeAnimations = new List<NodeAnimationInstances>();
                            }
                            nodeAnimations.Add(animationInstances);
                        }
                        bFind = true;
                        break;
                    }
                }
                // The scene is not registered yet, so its list is created with a single group. A
                // second call for the same scene never adds a second key, because the loop above
                // finds it first.
                if (!bFind)
                {
                    List<NodeAnimationInstances> nodeAnimations = new List<NodeAnimationInstances>();
                    NodeAnimationInstances animationInstances = new NodeAnimationInstances(layer);
                    animationInstances.Add(instance);
                    nodeAnimations.Add(animationInstances);
                    m_dicNodeAnimations.Add(formScene, nodeAnimations);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the first instance, across all scenes and groups, whose NodeAnimation equals the
        /// argument. It then prunes upward: an emptied group leaves the scene list, and an emptied
        /// list leaves the dictionary.
        /// </summary>
        public void RemoveNodeAnimation(NodeAnimation nodeAnimation)
        {
            try
            {
                bool bFind = false;
                foreach (var formScene in m_dicNodeAnimations.Keys)
                {
                    List<NodeAnimationInstances> nodeAnimations = m_dicNodeAnimations[formScene];
                    if (nodeAnimations != null && nodeAnimations.Count > 0)
                    {
                        foreach (var item in nodeAnimations)
                        {
                            foreach (var animation in item.AnimationInstances)
                            {
                                if (animation.NodeAnimation.Equals(nodeAnimation))
                                {
                                    item.Remove(animation);
                                    if (item.AnimationInstances.Count == 0)
                                    {
                                        nodeAnimations.Remove(item);
                                        if (nodeAnimations.Count == 0)
                                        {
                                            m_dicNodeAnimations.Remove(formScene);
                                        }
                                    }
                                    // The breaks that follow leave every loop right after the
                                    // collections above change, so at most one instance is removed
                                    // per call.
                                    bFind = true;
                                    break;
                                }
                            }
                            if (bFind)
                            {
                                break;
                            }
                        }
                    }
                    if (bFind)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Drops the first group for this layer found in any scene. Unlike RemoveFormScene it does
        /// not dispose the group, and a scene list emptied this way stays in the dictionary.
        /// </summary>
        public void RemoveKMLLayer(Layer3DKML layer)
        {
            try
            {
                bool bFind = false;
                foreach (var formScene in m_dicNodeAnimations.Keys)
                {
                    List<NodeAnimationInstances> nodeAnimations = m_dicNodeAnimations[formScene];
                    if (nodeAnimations != null && nodeAnimations.Count > 0)
                    {
                        foreach (var item in nodeAnimations)
                        {
                            if (item.CurrentLayer.Equals(layer))
                            {
                                nodeAnimations.Remove(item);
                                bFind = true;
                                break;
                            }
                        }
                    }
                    if (bFind)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Disposes every group of the scene, then clears and unregisters the scene; an unknown
        /// scene is ignored.
        /// </summary>
        public void RemoveFormScene(IFormScene formScene)
        {
            try
            {
                if (m_dicNodeAnimations.Keys.Contains(formScene))
                {
                    List<NodeAnimationInstances> nodeAnimations = m_dicNodeAnimations[formScene];
                    foreach (var item in nodeAnimations)
                    {
                        item.Dispose();
                    }
                    nodeAnimations.Clear();
                    m_dicNodeAnimations.Remove(formScene);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// 压缩节点对象列表里面的信息，判断该layer对象中是否存在item里面信息,如果没有，从列表里面删除
        public void CompactNodeAnimations(IFormScene formScene, Layer3DKML layer)
        {
            try
            {
                // Only the first group whose layer is the same reference as the argument is
                // pruned; the break after its loop ends the search.
                if (m_dicNodeAnimations != null && m_dicNodeAnimations.Count > 0 && m_dicNodeAnimations.Keys.Contains(formScene))
                {
                    List<NodeAnimationInstances> nodeAnimations = m_dicNodeAnimations[formScene];
                    foreach (var item in nodeAnimations)
                    {
                        if (item.CurrentLayer == layer)
                        {
                            // Walks backwards so that RemoveAt(i) does not shift the indices still
                            // to be visited.
                            for (int i = item.AnimationInstances.Count - 1; i >= 0; i--)
                            {
                                // An instance is kept only once a match is found. Starting at true
                                // means that a disposed layer, or a layer with no matching
                                // feature, drops the instance.
                                bool bFilter = true;
                                if (!layer.IsDisposed)
                                {
                                    for (int j = 0; j < layer.Features.Count; j++)
                                    {

                                        // Feature collections are searched recursively by
                                        // IsExistFeature. A single feature matches only when it is
                                        // a placemark wrapping a model whose NodeAnimation is
                                        // equal.
                                        if (layer.Features[j] is Feature3Ds)
                                        {
                                            bFilter = !IsExistFeature(layer.Features[j] as Feature3Ds, item.AnimationInstances[i].NodeAnimation);
                                            if (!bFilter)
                                            {
                                                break;
                                            }
                                        }
                                        else if (layer.Features[j] is Feature3D && (layer.Features[j] as Feature3D).Geometry is GeoPlacemark)
                                        {
                                            GeoPlacemark geoPlacemark = (layer.Features[j] as Feature3D).Geometry as GeoPlacemark;
                                            if (geoPlacemark.Geometry is GeoModel && (geoPlacemark.Geometry as GeoModel).NodeAnimation.Equals(item.AnimationInstances[i].NodeAnimation))
                                            {
                                                bFilter = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    bFilter = true;
                                }
                                if (bFilter)
                                {
                                    // The key is read before RemoveAt, then used to find and
                                    // remove the instance's geometry in the scene's tracking
                                    // layer.
                                    string tag = item.AnimationInstances[i].Key;
                                    item.AnimationInstances.RemoveAt(i);
                                    RemoveTrackinglayerGeometry(formScene, tag);
                                }
                            }
                            break;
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
        /// Depth-first search through nested feature collections for a placemark model whose
        /// NodeAnimation equals the argument. If an exception occurs it is logged, and the result
        /// found so far is returned.
        /// </summary>
        private bool IsExistFeature(Feature3Ds features, NodeAnimation nodeAnimation)
        {
            bool bFind = false;
            try
            {
                for (int i = 0; i < features.Count; i++)
                {
                    if (features[i] is Feature3D)
                    {
                        // A single feature whose geometry is not a placemark gives null here and
                        // is skipped.
                        GeoPlacemark geoPlacemark = (features[i] as Feature3D).Geometry as GeoPlacemark;
                        if (!bFind && geoPlacemark != null && geoPlacemark.Geometry is GeoModel && (geoPlacemark.Geometry as GeoModel).NodeAnimation.Equals(nodeAnimation))
                        {
                            bFind = true;
                            break;
                        }
                    }
                    else if (features[i] is Feature3Ds)
                    {
                        // The nested collection's result becomes the answer; false keeps the scan
                        // going through the remaining siblings.
                        bFind = IsExistFeature(features[i] as Feature3Ds, nodeAnimation);
                        if (bFind)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bFind;
        }

        /// <summary>
        /// Returns the first instance in any scene or group with an equal NodeAnimation, or null
        /// when none matches.
        /// </summary>
        public NodeAnimationInstance FindNodeAnimation(NodeAnimation nodeAnimation)
        {
            NodeAnimationInstance instance = null;
            try
            {
                bool bFind = false;
                foreach (var item in m_dicNodeAnimations.Keys)
                {
                    List<NodeAnimationInstances> nodeAnimations = m_dicNodeAnimations[item];
                    foreach (var nodeAnimationsItem in nodeAnimations)
                    {
                        foreach (var instanceAnimation in nodeAnimationsItem.AnimationInstances)
                        {
                            if (instanceAnimation.NodeAnimation.Equals(nodeAnimation))
                            {
                                instance = instanceAnimation;
                                bFind = true;
                                break;
                            }
                        }
                        if (bFind)
                        {
                            break;
                        }
                    }
                    if (bFind)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return instance;
        }

        /// <summary>
        /// Returns the group for this layer in this scene, or null when the scene is unregistered
        /// or has no such group.
        /// </summary>
        public NodeAnimationInstances GetNodeAnimations(IFormScene formScene, Layer3DKML layer)
        {
            NodeAnimationInstances result = null;
            try
            {
                if (m_dicNodeAnimations.Keys.Contains(formScene))
                {
                    List<NodeAnimationInstances> nodeAnimations = m_dicNodeAnimations[formScene];
                    if (nodeAnimations != null && nodeAnimations.Count > 0)
                    {
                        for (int i = 0; i < nodeAnimations.Count; i++)
                        {
                            if (nodeAnimations[i].CurrentLayer.Equals(layer))
                            {
                                result = nodeAnimations[i];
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

            return result;
        }
    }
}
