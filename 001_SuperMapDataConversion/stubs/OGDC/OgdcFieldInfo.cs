// Stand-in for the members of OGDC.OgdcFieldInfo that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace OGDC
{
    unsafe partial struct OgdcFieldInfo
    {
        internal static unsafe global::OGDC.OgdcFieldInfo* Construct(global::OGDC.OgdcFieldInfo* p0) { return default; }
        internal static unsafe void op_Assign(global::OGDC.OgdcFieldInfo* p0, global::OGDC.OgdcFieldInfo* p1) { NativeBlock.Copy(p0, p1); }
        internal static unsafe void Reset(global::OGDC.OgdcFieldInfo* p0) { }
    }
}
