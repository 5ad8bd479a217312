// Stand-in for the native engine core's UGC.UGErdasImagineImportParams (part 001): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGErdasImagineImportParams
    {
    }
}
