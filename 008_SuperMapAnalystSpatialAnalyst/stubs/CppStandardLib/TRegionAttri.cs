// Stand-in for the native engine core's CppStandardLib.TRegionAttri (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct TRegionAttri
    {
    }
}
