// Stands in for SourceGrid.AutoSizeMode (grid library not available): how a row or column may be sized.
using System;

namespace SourceGrid
{
    [Flags]
    internal enum AutoSizeMode
    {
        None = 0,
        EnableStretch = 1,
        EnableAutoSize = 2,
        Default = EnableStretch | EnableAutoSize
    }
}
