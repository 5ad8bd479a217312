// Stand-in for the engine's SuperMap.Data.SuperMapLicenseError: the answer of a licence check that grants it.
using System;

namespace SuperMap.Data
{
    public enum SuperMapLicenseError
    {
        Succeed = 0,
    }
}
