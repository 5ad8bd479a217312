// Stand-in for the native engine core's CppStandardLib.Block16Item127 (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct Block16Item127
    {
    }
}
