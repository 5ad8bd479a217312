// Stand-in for the engine's SuperMap.Data.SymbolLineDecoration: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class SymbolLineDecoration
    {
        public DecorationType Type { get; set; }
        public int MarkerID { get; set; }
    }
}
