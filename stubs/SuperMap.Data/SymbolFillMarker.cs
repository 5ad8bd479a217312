// Stand-in for the engine's SuperMap.Data.SymbolFillMarker: the marker that a fill item repeats.
namespace SuperMap.Data
{
    public class SymbolFillMarker
    {
        public int MarkerID { get; set; }
    }
}
