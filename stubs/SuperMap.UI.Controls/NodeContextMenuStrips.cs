// Stand-in for the engine's SuperMap.UI.NodeContextMenuStrips: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// The context menus of a tree, one for each node type; a type with no menu reads null.
    /// </summary>
    public class NodeContextMenuStrips : System.Collections.Generic.Dictionary<Enum, ContextMenuStrip>
    {
        public new ContextMenuStrip this[Enum nodeType]
        {
            get
            {
                ContextMenuStrip menu = null;
                TryGetValue(nodeType, out menu);
                return menu;
            }
            set { base[nodeType] = value; }
        }
    }
}
