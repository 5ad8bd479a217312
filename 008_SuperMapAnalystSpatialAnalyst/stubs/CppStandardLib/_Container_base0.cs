// Stand-in for the native engine core's CppStandardLib._Container_base0 (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct _Container_base0
    {
    }
}
