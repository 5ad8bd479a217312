// Stand-in for the native engine core's UGC.UGEditType (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGEditType
    {
        internal enum EditToolShape
        {
        DrawPoint,
        DrawLine,
        DrawEllipseArc,
        DrawPolyline,
        DrawCurve,
        DrawRectangle,
        DrawRoundRectangle,
        DrawParallelgram,
        DrawCircle,
        DrawEllipse,
        DrawObliqueEllipse,
        DrawPolygon,
        DrawText,
        DrawBSpline,
        DrawAlongLineText,
        DrawArc3PonArc,
        DrawCircle3PonArc,
        DrawPie,
        DrawCircle2P,
        DrawParallel,
        VectorizeLine,
        VectorizeLineBackward,
        VectorizeRegion,
        DrawFreePolyline,
        DrawCardinal,
        PickSnapPoint,
        DrawNorthArrow,
        DrawMapScale,
        DrawGeoLegend,
        DrawGeodesic,
        }
        internal enum EditAccessibilityAction
        {
        VertexEdit,
        VertexAdd,
        }
    }
}
