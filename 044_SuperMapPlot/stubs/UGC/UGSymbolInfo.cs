// Stand-in for the native engine core's UGC.UGSymbolInfo (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGSymbolInfo
    {
        internal unsafe int GetChildSymbolCount() { return default; }
        internal unsafe int GetCode() { return default; }
        internal unsafe int GetLibID() { return default; }
        internal unsafe UGC.UGGraphicObject.GraphicType GetSymbolCategory() { return default; }
        internal unsafe void SetLibID(int p0) { }
        internal unsafe void SetSymbolCategory(UGC.UGGraphicObject.GraphicType p0) { }
        internal unsafe void SetType(UGC.UGSymbolInfoType p0) { }
        internal new UGC.UGSymbolInfoType GetType() { return default; }
    }
}
