// Stand-in for the native engine core's CppStandardLib.random_access_iterator_tag (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct random_access_iterator_tag
    {
    }
}
