// Stand-in for the engine's SuperMap.Mapping.MixedTextStyle: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class MixedTextStyle
    {
        internal void ClearHandle() { }
        public TextStyle[] Styles { get; set; }
        public int[] SplitIndexes { get; set; }
        public bool IsSeparatorEnabled { get; set; }
        public global::SuperMap.Data.TextStyle DefaultStyle { get; set; }
        public string Separator { get; set; }
    }
}
