// Stand-in for the engine's SuperMap.Data.SymbolLineBase: one item of a line symbol; marker items keep the marker ID in Code.
namespace SuperMap.Data
{
    public class SymbolLineBase
    {
        public SymbolLineBaseType Type { get; set; }
        public int Code { get; set; }
    }
}
