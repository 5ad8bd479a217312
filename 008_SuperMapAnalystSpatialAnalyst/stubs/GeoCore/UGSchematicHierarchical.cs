// Stand-in for the native engine core's GeoCore.UGSchematicHierarchical (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGSchematicHierarchical
    {
        internal unsafe struct UGHiConnectNode
        {
        }
        internal unsafe struct UGHiEdge
        {
        }
        internal unsafe struct UGHiNode
        {
        }
        internal unsafe struct UGHiRank
        {
        }
    }
}
