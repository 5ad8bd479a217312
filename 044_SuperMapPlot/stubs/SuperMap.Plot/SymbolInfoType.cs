// Stand-in for the engine's SuperMap.Plot.SymbolInfoType: the kind of a symbol library entry, numbered as the native symbol information keeps it; the part names no member, it only converts the numbers.
namespace SuperMap.Plot
{
    public enum SymbolInfoType
    {
    }
}
