// Stand-in for the engine's SuperMap.UI.BeforeIconClickEventArgs: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class BeforeIconClickEventArgs : System.ComponentModel.CancelEventArgs
    {
        private TreeNodeBase m_node;
        private TreeIconTypes m_iconType;

        public BeforeIconClickEventArgs(TreeNodeBase node, TreeIconTypes iconType)
        {
            m_node = node;
            m_iconType = iconType;
        }

        public TreeNodeBase Node
        {
            get { return m_node; }
        }

        public TreeIconTypes IconType
        {
            get { return m_iconType; }
        }
    }
}
