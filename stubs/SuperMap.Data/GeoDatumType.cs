// Stand-in for the engine's SuperMap.Data.GeoDatumType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum GeoDatumType
    {
        UserDefined,
        DATUM_USER_DEFINED,
        Datum_WGS1984,
    }
}
