// Stand-in for the engine's SuperMap.Mapping.ItemsCountExceedsThresholdEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ItemsCountExceedsThresholdEventHandler(object sender, ItemsCountExceedsThresholdEventArgs e);
}
