// Stand-in for the engine's SuperMap.UI.BeforeNodeContextMenuStripShowEventArgs: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class BeforeNodeContextMenuStripShowEventArgs : EventArgs
    {
        private TreeNodeBase m_node;

        public BeforeNodeContextMenuStripShowEventArgs(TreeNodeBase node, ContextMenuStrip contextMenuStrip)
        {
            m_node = node;
            ContextMenuStrip = contextMenuStrip;
        }

        public TreeNodeBase Node
        {
            get { return m_node; }
        }

        public ContextMenuStrip ContextMenuStrip { get; set; }
    }
}
