// Stand-in for the engine's SuperMap.UI.LayersTreeNodeBase: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class LayersTreeNodeBase : TreeNodeBase
    {
        private LayersTreeNodeDataType m_type;

        public LayersTreeNodeBase(string text, object data, LayersTreeNodeDataType type)
            : base(text, data)
        {
            m_type = type;
            Name = text;
        }

        public LayersTreeNodeDataType Type
        {
            get { return m_type; }
        }

        internal override Enum ContextMenuKey
        {
            get { return m_type; }
        }
        // Which of the node's icons lies under x: the stand-in's nodes draw no icons.
        public TreeIconTypes HitTest(int x) { return TreeIconTypes.None; }
        public int CalcIconsWidth() { return 0; }
        public global::SuperMap.Mapping.Layer Layer { get { return GetData() as global::SuperMap.Mapping.Layer; } }
        public global::System.Drawing.Image Image { get; set; }
    }
}
