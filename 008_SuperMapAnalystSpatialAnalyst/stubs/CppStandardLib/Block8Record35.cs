// Stand-in for the native engine core's CppStandardLib.Block8Record35 (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct Block8Record35
    {
    }
}
