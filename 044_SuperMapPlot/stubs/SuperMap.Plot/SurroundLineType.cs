// Stand-in for the engine's SuperMap.Plot.SurroundLineType: the kind of surround line of plot symbols, numbered as the native default style keeps it; the part names no member, it only converts the numbers.
namespace SuperMap.Plot
{
    public enum SurroundLineType
    {
    }
}
