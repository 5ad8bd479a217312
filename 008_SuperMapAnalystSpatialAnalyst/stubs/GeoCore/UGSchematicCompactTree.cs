// Stand-in for the native engine core's GeoCore.UGSchematicCompactTree (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGSchematicCompactTree
    {
        internal unsafe struct _Polygon
        {
        }
        internal unsafe struct _Polyline
        {
        }
        internal unsafe struct UGCTConnectNode
        {
        }
    }
}
