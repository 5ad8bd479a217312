// Stand-in for the members of UGC.UGAcadExportParams that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace UGC
{
    unsafe partial struct UGAcadExportParams
    {
        internal enum EmVersion
        {
        Version12,
        Version13,
        Version14,
        Version2000,
        Version2004,
        Version2007,
        }
    }
}
