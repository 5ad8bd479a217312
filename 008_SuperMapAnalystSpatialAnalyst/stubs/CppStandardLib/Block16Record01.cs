// Stand-in for the native engine core's CppStandardLib.Block16Record01 (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct Block16Record01
    {
    }
}
