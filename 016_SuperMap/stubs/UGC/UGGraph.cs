// Stand-in for the native engine core's UGC.UGGraph (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGGraph
    {
        internal enum UGGraphType
        {
        PIECHART,
        RING,
        LINECHART,
        POINTCHART,
        BARCHART,
        BAR3DCHART,
        PIE3DCHART,
        RING3DCHART,
        ROSE,
        ROSE3D,
        POINTLINECHART,
        POINTLINE3DCHART,
        STACKBARCHART,
        STACKBAR3DCHART,
        RINGCHART,
        }
        internal enum UGGraphTextFormat
        {
        Percent,
        Value,
        Caption,
        CaptionPercent,
        CaptionValue,
        }
    }
}
