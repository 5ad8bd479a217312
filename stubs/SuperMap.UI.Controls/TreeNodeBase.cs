// Stand-in for the engine's SuperMap.UI.TreeNodeBase: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// The common base of the engine trees' nodes: each node carries the object it shows.
    /// </summary>
    public class TreeNodeBase : TreeNode
    {
        private object m_data;

        public TreeNodeBase(string text, object data)
            : base(text)
        {
            m_data = data;
        }

        public virtual object GetData()
        {
            return m_data;
        }

        /// <summary>
        /// The key under which the tree looks up this node's context menu.
        /// </summary>
        internal virtual Enum ContextMenuKey
        {
            get { return null; }
        }
    }
}
