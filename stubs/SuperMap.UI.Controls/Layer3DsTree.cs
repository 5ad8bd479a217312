// Stand-in for the engine's SuperMap.UI.Layer3DsTree: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// The layers tree of a scene: the scene's branches of 3D layers (a node for each layer of the scene, following the
    /// layers added and removed), terrain layers and screen layers (a node for each terrain layer and each screen geometry, following them too); each branch holds the scene's collection it shows.
    /// </summary>
    public class Layer3DsTree : MultiSelectableTree
    {
        private Scene m_scene;
        private Layer3DsTreeNodeBase m_layer3DsNode, m_terrainLayersNode, m_screenLayerNode;

        public Scene Scene
        {
            get { return m_scene; }
            set
            {
                Follow(false);
                m_scene = value;
                Follow(true);
                this.BeginUpdate();
                this.Nodes.Clear();
                m_layer3DsNode = m_terrainLayersNode = m_screenLayerNode = null;
                if (m_scene != null)
                {
                    m_layer3DsNode = new Layer3DsTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_Layer3Ds, m_scene.Layers, Layer3DsTreeNodeDataType.GeneralLayerNode);
                    this.Nodes.Add(m_layer3DsNode);
                    FillLayers();
                    m_terrainLayersNode = new Layer3DsTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_TerrainLayers, m_scene.TerrainLayers, Layer3DsTreeNodeDataType.TerrainLayerNode);
                    this.Nodes.Add(m_terrainLayersNode);
                    m_screenLayerNode = new Layer3DsTreeNodeBase(global::SuperMap.UI.Controls.Properties.Resources.String_ScreenLayer3Ds, m_scene.ScreenLayer, Layer3DsTreeNodeDataType.ScreenLayer3DsNode);
                    this.Nodes.Add(m_screenLayerNode);
                    FillOthers();
                }
                this.EndUpdate();
                OnNodesRefreshed();
            }
        }

        // Hooks the tree to (or unhooks it from) the scene's layers, terrain layers and screen geometries added and removed.
        private void Follow(bool hook)
        {
            if (m_scene == null || m_scene.Layers == null)
            {
                return;
            }
            m_scene.Layers.Layer3DAdded -= Layers_Changed; m_scene.Layers.Layer3DRemoved -= Layers_Changed;
            if (hook) { m_scene.Layers.Layer3DAdded += Layers_Changed; m_scene.Layers.Layer3DRemoved += Layers_Changed; }
            m_scene.TerrainLayers.Added -= Others_Changed; m_scene.TerrainLayers.Removed -= Others_Changed;
            m_scene.ScreenLayer.GeometryChanged -= Others_Changed; m_scene.ScreenLayer.Removed -= Others_Changed; m_scene.ScreenLayer.Cleared -= Others_Changed;
            if (hook)
            {
                m_scene.TerrainLayers.Added += Others_Changed; m_scene.TerrainLayers.Removed += Others_Changed;
                m_scene.ScreenLayer.GeometryChanged += Others_Changed; m_scene.ScreenLayer.Removed += Others_Changed; m_scene.ScreenLayer.Cleared += Others_Changed;
            }
        }

        private void Others_Changed(object sender, EventArgs e)
        {
            if (!IsDisposed && m_terrainLayersNode != null)
            {
                FillOthers();
                OnNodesRefreshed();
            }
        }

        // A node for each terrain layer and each screen geometry (under its tag), in their collections' order, under their branches.
        private void FillOthers()
        {
            m_terrainLayersNode.Nodes.Clear();
            foreach (TerrainLayer layer in m_scene.TerrainLayers)
            {
                m_terrainLayersNode.Nodes.Add(new Layer3DsTreeNodeBase(layer.Name ?? string.Empty, layer, Layer3DsTreeNodeDataType.TerrainLayer));
            }
            m_screenLayerNode.Nodes.Clear();
            for (int i = 0; i < m_scene.ScreenLayer.Count; i++)
            {
                m_screenLayerNode.Nodes.Add(new Layer3DsTreeNodeGeometry(m_scene.ScreenLayer.GetTag(i) ?? string.Empty, i));
            }
        }

        private void Layers_Changed(object sender, EventArgs e)
        {
            if (!IsDisposed && m_layer3DsNode != null)
            {
                FillLayers();
                OnNodesRefreshed();
            }
        }

        // A node for each layer of the scene, in the scene's order, under the 3D layers branch: the nodes of layers gone from the scene
        // go, a new layer gets a new node, and the nodes of the others stay, with the selection among them.
        private void FillLayers()
        {
            System.Collections.Generic.List<Layer3D> layers = new System.Collections.Generic.List<Layer3D>();
            foreach (Layer3D layer in m_scene.Layers)
            {
                layers.Add(layer);
            }
            for (int i = m_layer3DsNode.Nodes.Count - 1; i >= 0; i--)
            {
                if (!layers.Contains(((Layer3DsTreeNodeBase)m_layer3DsNode.Nodes[i]).GetData() as Layer3D))
                {
                    m_layer3DsNode.Nodes.RemoveAt(i);
                }
            }
            for (int i = 0; i < layers.Count; i++)
            {
                Layer3D layer = layers[i];
                TreeNode node = i < m_layer3DsNode.Nodes.Count ? m_layer3DsNode.Nodes[i] : null;
                if (node == null || ((Layer3DsTreeNodeBase)node).GetData() != layer)
                {
                    node = FindNode(m_layer3DsNode.Nodes, layer);
                    if (node != null)
                    {
                        node.Remove();
                    }
                    m_layer3DsNode.Nodes.Insert(i, node ?? (layer is Layer3DMap ? new Layer3DsTreeNodeLayer3DMap(layer) : new Layer3DsTreeNodeLayer3D(layer)));
                }
            }
            m_layer3DsNode.Expand();
        }

        /// <summary>
        /// The branch holding the scene's 3D layers, each under its name.
        /// </summary>
        public Layer3DsTreeNodeBase Layer3DsNode
        {
            get { return m_layer3DsNode; }
        }

        public Layer3DsTreeNodeBase FindNode(Layer3D layer3D)
        {
            return FindNode(this.Nodes, layer3D);
        }

        private static Layer3DsTreeNodeBase FindNode(TreeNodeCollection nodes, object data)
        {
            foreach (TreeNode node in nodes)
            {
                Layer3DsTreeNodeBase nodeBase = node as Layer3DsTreeNodeBase;
                if (nodeBase != null && data != null && nodeBase.GetData() == data)
                {
                    return nodeBase;
                }
                Layer3DsTreeNodeBase child = FindNode(node.Nodes, data);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }
            public event AfterTreeIconClickEventHandler AfterTreeIconClick;
        public Layer3DsTreeNodeBase[] FindNode(string text)
        {
            System.Collections.Generic.List<Layer3DsTreeNodeBase> found = new System.Collections.Generic.List<Layer3DsTreeNodeBase>();
            FindNodes(this.Nodes, text, found);
            return found.ToArray();
        }
        private static void FindNodes(TreeNodeCollection nodes, string text, System.Collections.Generic.List<Layer3DsTreeNodeBase> found)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == text && node is Layer3DsTreeNodeBase) found.Add((Layer3DsTreeNodeBase)node);
                FindNodes(node.Nodes, text, found);
            }
        }

        // A finished edit of a 3D layer's label names it: a non-empty name becomes its caption, an empty one keeps the old.
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            Layer3D layer = e.Node is Layer3DsTreeNodeBase ? ((Layer3DsTreeNodeBase)e.Node).GetData() as Layer3D : null;
            if (e.CancelEdit || e.Label == null || layer == null)
            {
                return;
            }
            e.CancelEdit = e.Label.Length == 0;
            if (!e.CancelEdit) { layer.Caption = e.Label; }
        }
}
}
