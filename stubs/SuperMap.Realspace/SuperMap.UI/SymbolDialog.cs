// Stand-in for the engine's SuperMap.UI.SymbolDialog: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class SymbolDialog
    {
        public bool UseApplyButton { get; set; }
        public global::SuperMap.Data.Resources Resources { get; set; }
        public global::SuperMap.Data.SymbolType Type { get; set; }
        public global::SuperMap.Data.GeoStyle Style { get; set; }
        public global::SuperMap.Data.GeoStyle3D Style3D { get; set; }
        public void Dispose() { }
    }
}
