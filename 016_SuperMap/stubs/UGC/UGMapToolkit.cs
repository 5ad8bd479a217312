// Stand-in for the native engine core's UGC.UGMapToolkit (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGMapToolkit
    {
        internal enum UGConvertOption
        {
        ThemeLabelOnly,
        TextLayerOnly,
        All,
        }
    }
}
