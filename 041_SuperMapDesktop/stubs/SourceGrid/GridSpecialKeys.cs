// Stands in for SourceGrid.GridSpecialKeys (grid library not available): the keys the grid lets act specially.
using System;

namespace SourceGrid
{
    [Flags]
    internal enum GridSpecialKeys
    {
        None = 0,
        Control = 1,
        Shift = 2,
        Arrows = 4,
        Tab = 8,
        PageDownUp = 16,
        Enter = 32,
        Escape = 64,
        Delete = 128,
        F2 = 256,
        Default = Control | Shift | Arrows | Tab | PageDownUp | Enter | Escape | Delete | F2
    }
}
