// Stand-in for the engine's SuperMap.Data.SymbolLine: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolLine : Symbol
    {
    }
}
