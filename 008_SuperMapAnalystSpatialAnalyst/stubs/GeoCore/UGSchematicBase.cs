// Stand-in for the native engine core's GeoCore.UGSchematicBase (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    // Public only because the public TopologicalSchema keeps a protected pointer to it, which C# requires to be as accessible.
    public unsafe struct UGSchematicBase
    {
        internal enum ELayoutDirection
        {
            LAYOUT_DIRECTION_BTT, LAYOUT_DIRECTION_LTR, LAYOUT_DIRECTION_RTL, LAYOUT_DIRECTION_TTB,
        }
        internal unsafe struct ScheElement
        {
        }
        internal unsafe struct UGNetEdge
        {
        }
        internal unsafe struct UGNetEdgeID
        {
        }
        internal unsafe struct UGNetNode
        {
        }
    }
}
