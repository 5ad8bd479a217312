using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The kind of value a drawing parameter box takes.
    /// </summary>
    public enum ParamType
    {
        X,
        Y,
        Z,
        Length,
        Angle,
        OffsetX,
        OffsetY,
        // The parameter part 026's offset command asks for.
        DoubleDeltaY,
    }
}
