// Stand-in for the engine's SuperMap.UI.SelectionChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
