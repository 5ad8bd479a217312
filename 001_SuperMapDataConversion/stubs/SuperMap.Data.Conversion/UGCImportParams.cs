// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCImportParams (part 001): plain, no native engine behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCImportParams
    {
        public enum ImportMode
        {
        C,
        V,
        G,
        D,
        }
        public enum IgnoreMode
        {
        IgnoreNone,
        IgnoreSignal,
        IgnoreBorder,
        }
    }
}
