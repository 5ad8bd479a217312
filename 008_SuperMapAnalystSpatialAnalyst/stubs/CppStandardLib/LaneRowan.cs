// Stand-in for the native engine core's CppStandardLib.LaneRowan (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct LaneRowan
    {
    }
}
