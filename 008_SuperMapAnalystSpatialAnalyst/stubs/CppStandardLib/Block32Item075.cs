// Stand-in for the native engine core's CppStandardLib.Block32Item075 (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct Block32Item075
    {
    }
}
