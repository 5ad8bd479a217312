// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeBase: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeBase : TreeNodeBase
    {
        private Layer3DsTreeNodeDataType m_type;

        public Layer3DsTreeNodeBase(string text, object data, Layer3DsTreeNodeDataType type)
            : base(text, data)
        {
            m_type = type;
            Name = text;
            // The node also carries its object as its Tag, where callers read a layer node's layer.
            Tag = data;
        }

        public Layer3DsTreeNodeDataType Type
        {
            get { return m_type; }
        }

        internal override Enum ContextMenuKey
        {
            get { return m_type; }
        }

        /// <summary>
        /// Takes the node out of its tree; a layer's (or a terrain layer's) node takes its layer out of the tree's scene too,
        /// and a screen geometry's node its geometry out of the scene's screen layer.
        /// </summary>
        public void Delete(bool isDeleteData)
        {
            Layer3DsTree tree = TreeView as Layer3DsTree;
            SuperMap.Realspace.Layer3D layer = GetData() as SuperMap.Realspace.Layer3D;
            SuperMap.Realspace.TerrainLayer terrain = GetData() as SuperMap.Realspace.TerrainLayer;
            Remove();
            if (tree != null && tree.Scene != null && layer != null)
            {
                tree.Scene.Layers.Remove(tree.Scene.Layers.IndexOf(layer.Name));
            }
            if (tree != null && tree.Scene != null && terrain != null)
            {
                tree.Scene.TerrainLayers.Remove(tree.Scene.TerrainLayers.IndexOf(terrain.Name));
            }
            if (tree != null && tree.Scene != null && this is Layer3DsTreeNodeGeometry)
            {
                tree.Scene.ScreenLayer.Remove(((Layer3DsTreeNodeGeometry)this).Index);
            }
        }

        /// <summary>
        /// The 3D layer that the node shows, or that of the nearest parent that shows one.
        /// </summary>
        public SuperMap.Realspace.Layer3D GetLayer3D()
        {
            SuperMap.Realspace.Layer3D layer = GetData() as SuperMap.Realspace.Layer3D;
            Layer3DsTreeNodeBase parent = Parent as Layer3DsTreeNodeBase;
            return layer != null || parent == null ? layer : parent.GetLayer3D();
        }
    }
}
