// Stand-in for the engine's SuperMap.Data.SymbolLineBaseType: the kind of an item of a line symbol.
namespace SuperMap.Data
{
    public enum SymbolLineBaseType
    {
        Legend,
        VectorMarker,
        RasterMarker
    }
}
