// Stand-in for the engine's SuperMap.UI.ObjectSelectChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class ObjectSelectChangedEventArgs : EventArgs
    {
    }
}
