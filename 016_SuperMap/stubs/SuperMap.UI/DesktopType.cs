// Stand-in for the engine's SuperMap.UI.DesktopType: the desktop editions, as flags; plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    [Flags]
    public enum DesktopType
    {
        None = 0,
        SuperMapDesktop = 1 << 0,
        SuperMapDeveloper = 1 << 1,
        SuperMapDesktopFree = 1 << 2,
    }
}
