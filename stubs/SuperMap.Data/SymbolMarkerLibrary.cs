// Stand-in for the engine's SuperMap.Data.SymbolMarkerLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolMarkerLibrary : SymbolLibrary
    {
    }
}
