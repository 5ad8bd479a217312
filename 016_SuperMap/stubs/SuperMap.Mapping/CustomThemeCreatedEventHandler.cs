// Stand-in for the engine's SuperMap.Mapping.CustomThemeCreatedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void CustomThemeCreatedEventHandler(object sender, CustomThemeCreatedEventArgs e);
}
