// Stand-in for the engine's SuperMap.UI.LayersTree: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// The layers tree of a map: one node for each layer of the map it is given, following the layers added and removed.
    /// </summary>
    public class LayersTree : MultiSelectableTree
    {
        private Map m_map;
        // The layers followed, kept so that a disposed map's layers are let go of too.
        private Layers m_layers;

        public Map Map
        {
            get { return m_map; }
            set
            {
                Follow(false);
                m_map = value;
                m_layers = m_map == null ? null : m_map.Layers;
                Follow(true);
                FillTree();
            }
        }

        // Hooks the tree to (or unhooks it from) the map's layers added and removed.
        private void Follow(bool hook)
        {
            if (m_layers == null)
            {
                return;
            }
            m_layers.LayerAdded -= Layers_Changed; m_layers.LayerRemoved -= Layers_Changed;
            if (hook) { m_layers.LayerAdded += Layers_Changed; m_layers.LayerRemoved += Layers_Changed; }
        }

        private void Layers_Changed(object sender, EventArgs e)
        {
            if (!IsDisposed)
            {
                FillTree();
            }
        }

        private void FillTree()
        {
            this.BeginUpdate();
            this.Nodes.Clear();
            if (m_layers != null)
            {
                for (int i = 0; i < m_layers.Count; i++)
                {
                    Layer layer = m_layers[i];
                    this.Nodes.Add(layer is LayerGroup ? new LayersTreeNodeLayerGroup((LayerGroup)layer) : new LayersTreeNodeLayer(layer));
                }
            }
            this.EndUpdate();
            OnNodesRefreshed();
        }

        public LayersTreeNodeBase FindNode(Layer layer)
        {
            return FindNode(this.Nodes, layer);
        }

        private static LayersTreeNodeBase FindNode(TreeNodeCollection nodes, object data)
        {
            foreach (TreeNode node in nodes)
            {
                LayersTreeNodeBase nodeBase = node as LayersTreeNodeBase;
                if (nodeBase != null && nodeBase.GetData() == data)
                {
                    return nodeBase;
                }
                LayersTreeNodeBase child = FindNode(node.Nodes, data);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }
        public event AfterTreeIconClickEventHandler AfterTreeIconClick;
    }
}
