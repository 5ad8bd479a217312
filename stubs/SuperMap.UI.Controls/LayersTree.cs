// Stand-in for the engine's SuperMap.UI.LayersTree: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// The layers tree of a map: one node for each layer of the map it is given (a group's under its node), following the layers
    /// added and removed.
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

        // A layer added is selected.
        private void Layers_Changed(object sender, EventArgs e)
        {
            if (!IsDisposed)
            {
                FillTree();
                LayerAddedEventArgs added = e as LayerAddedEventArgs;
                LayersTreeNodeBase node = added == null ? null : FindNode(added.Layer);
                if (node != null) { this.SelectedNode = node; }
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
                    this.Nodes.Add(NodeOf(m_layers[i]));
                }
            }
            this.EndUpdate();
            OnNodesRefreshed();
        }

        // A group's node holds the nodes of its layers.
        private static TreeNode NodeOf(Layer layer)
        {
            LayerGroup group = layer as LayerGroup;
            if (group == null)
            {
                return new LayersTreeNodeLayer(layer);
            }
            TreeNode node = new LayersTreeNodeLayerGroup(group);
            foreach (Layer child in group)
            {
                node.Nodes.Add(NodeOf(child));
            }
            return node;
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
        // A layer's node dragged onto a group's node (not its own nor one under it) moves the layer into that group.
        private LayersTreeNodeLayer m_dragged;

        public LayersTree()
        {
            this.AllowDrop = true;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            m_dragged = e.Item as LayersTreeNodeLayer;
            if (m_dragged != null)
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private LayerGroup DropGroup(DragEventArgs e)
        {
            TreeNode over = GetNodeAt(PointToClient(new System.Drawing.Point(e.X, e.Y)));
            for (TreeNode node = over; node != null && m_dragged != null; node = node.Parent)
            {
                if (node == m_dragged) { return null; }
            }
            return m_dragged == null || over == null ? null : ((LayersTreeNodeBase)over).GetData() as LayerGroup;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = DropGroup(e) == null ? DragDropEffects.None : DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            LayerGroup group = DropGroup(e);
            if (group != null)
            {
                group.Add(m_dragged.Layer);
            }
            m_dragged = null;
        }
        public event AfterTreeIconClickEventHandler AfterTreeIconClick;

        // A finished edit of a layer's or group's label names it: a non-empty name becomes its caption, an empty one keeps the old.
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            Layer layer = e.Node is LayersTreeNodeBase ? ((LayersTreeNodeBase)e.Node).GetData() as Layer : null;
            if (e.CancelEdit || e.Label == null || layer == null)
            {
                return;
            }
            e.CancelEdit = e.Label.Length == 0;
            if (!e.CancelEdit) { layer.Caption = e.Label; }
        }
    }
}
