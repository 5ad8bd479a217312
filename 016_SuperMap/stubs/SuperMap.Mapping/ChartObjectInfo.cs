// Stand-in for the engine's SuperMap.Mapping.ChartObjectInfo: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class ChartObjectInfo
    {
        internal void ClearHandle() { }
        public string Acronym { get; set; }
    }
}
