// Stand-in for the engine's SuperMap.Data.EngineFamilyType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum EngineFamilyType
    {
        File,
        Database,
        Web,
        WEB = Web,
    }
}
