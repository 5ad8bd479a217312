// Stand-in for the engine's SuperMap.UI.LayersTree: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// The layers tree of a map: one node for each layer of the map it is given.
    /// </summary>
    public class LayersTree : MultiSelectableTree
    {
        private Map m_map;

        public Map Map
        {
            get { return m_map; }
            set
            {
                m_map = value;
                this.BeginUpdate();
                this.Nodes.Clear();
                if (m_map != null && m_map.Layers != null)
                {
                    for (int i = 0; i < m_map.Layers.Count; i++)
                    {
                        Layer layer = m_map.Layers[i];
                        this.Nodes.Add(layer is LayerGroup ? new LayersTreeNodeLayerGroup((LayerGroup)layer) : new LayersTreeNodeLayer(layer));
                    }
                }
                this.EndUpdate();
                OnNodesRefreshed();
            }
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
