// Stand-in for the native engine core's CppStandardLib.Record8Bytes07 (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct Record8Bytes07
    {
    }
}
