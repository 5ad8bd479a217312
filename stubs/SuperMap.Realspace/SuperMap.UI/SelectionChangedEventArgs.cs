// Stand-in for the engine's SuperMap.UI.SelectionChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class SelectionChangedEventArgs : EventArgs
    {
        // The nodes selected in the tree after the change.
        public global::System.Windows.Forms.TreeNode[] SelectedNodes { get; set; } = new global::System.Windows.Forms.TreeNode[0];
    }
}
