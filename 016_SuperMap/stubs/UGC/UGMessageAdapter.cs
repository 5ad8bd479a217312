// Stand-in for the native engine core's UGC.UGMessageAdapter (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGMessageAdapter
    {
        internal enum UGMessageAdapterType
        {
        CSV,
        Json,
        GeoJson,
        UserDefine,
        }
    }
}
