// Stand-in for the engine's SuperMap.Plot.PathType: the kind of path of a way animation, numbered as the native animation keeps it; the part names no member, it only converts the numbers.
namespace SuperMap.Plot
{
    public enum PathType
    {
    }
}
