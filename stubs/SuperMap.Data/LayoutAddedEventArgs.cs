// Stand-in for the engine's SuperMap.Data.LayoutAddedEventArgs: the name of the layout that a workspace has just added.
using System;

namespace SuperMap.Data
{
    public delegate void LayoutAddedEventHandler(object sender, LayoutAddedEventArgs e);

    public class LayoutAddedEventArgs : EventArgs
    {
        public LayoutAddedEventArgs(string layoutName) { LayoutName = layoutName; }
        public string LayoutName { get; private set; }
    }
}
