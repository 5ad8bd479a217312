// Stand-in for the engine's SuperMap.Plot.DotShowMode: the way plot symbols show their points, numbered as the native default style keeps it; the part names no member, it only converts the numbers.
namespace SuperMap.Plot
{
    public enum DotShowMode
    {
    }
}
