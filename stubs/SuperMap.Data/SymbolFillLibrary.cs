// Stand-in for the engine's SuperMap.Data.SymbolFillLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolFillLibrary : SymbolLibrary
    {
    }
}
