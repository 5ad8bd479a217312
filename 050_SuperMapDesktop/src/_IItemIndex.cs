/*
 * Exposes a single integer index that implementers let callers both read and set.
 */
using System;

namespace SuperMap.Desktop
{
    internal interface _IItemIndex
    {
        int Index { get; set; }
    }
}
