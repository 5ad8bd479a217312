// Stand-in for the native engine core's GeoCore.UGLinearReference (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGLinearReference
    {
        internal unsafe struct _EventsTableInfo
        {
            internal int m_nCount;
        }
    }
}
