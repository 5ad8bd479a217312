// Stand-in for the engine's SuperMap.Data.FillGradientMode: plain, only the members that callers use.

namespace SuperMap.Data
{
    public enum FillGradientMode
    {
        None,
        Linear,
        Radial,
        Conical,
        Square,
        CONICAL = Conical,
        LINEAR = Linear,
        NONE = None,
        RADIAL = Radial,
        SQUARE = Square
    }
}
