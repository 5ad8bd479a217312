// Stand-in for the engine's SuperMap.Realspace.RangeMode3D: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum RangeMode3D
    {
        EqualInterval,
        SquareRoot,
        StdDeviation,
        Logarithm,
        Quantile,
        CustomInterval,
        Equalinterval = EqualInterval,
        EqualDistance = EqualInterval
    }
}
