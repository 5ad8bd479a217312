// Stand-in for the engine's SuperMap.Data.FillMode3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum FillMode3D
    {
        Fill,
        Line,
        LineAndFill,
        FILL = Fill,
        LINE = Line,
        FILLANDLINE = LineAndFill,
        SOLIDANDFRAME = LineAndFill,
        SolidWireframe = LineAndFill,
        Spike,
        POINT,
        Solid
    }
}
