// Stand-in for the engine's SuperMap.Plot.RotateDirection: the turning direction of a rotate animation, numbered as the native animation keeps it; the part names no member, it only converts the numbers.
namespace SuperMap.Plot
{
    public enum RotateDirection
    {
    }
}
