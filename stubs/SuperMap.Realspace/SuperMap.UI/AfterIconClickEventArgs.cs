// Stand-in for the engine's SuperMap.UI.AfterIconClickEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class AfterIconClickEventArgs : EventArgs
    {
        public AfterIconClickEventArgs(global::System.Windows.Forms.TreeNode node, TreeIconTypes iconType) { Node = node; IconType = iconType; }
        public global::System.Windows.Forms.TreeNode Node { get; private set; }
        public TreeIconTypes IconType { get; private set; }
    }
}
