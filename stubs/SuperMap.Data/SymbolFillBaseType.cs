// Stand-in for the engine's SuperMap.Data.SymbolFillBaseType: the kind of an item of a fill symbol.
namespace SuperMap.Data
{
    public enum SymbolFillBaseType
    {
        Marker
    }
}
