// Stand-in for the engine's SuperMap.UI.SelectionChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public System.Windows.Forms.TreeNode[] SelectedNodes { get; set; }
    }
}
