// Stands in for SourceGrid.FocusStyle (grid library not available): what the grid does with the focus after a selection.
using System;

namespace SourceGrid
{
    [Flags]
    internal enum FocusStyle
    {
        None = 0,
        RemoveFocusCellOnLeave = 1,
        RemoveSelectionOnLeave = 2,
        FocusFirstCellOnEnter = 4,
        Default = RemoveFocusCellOnLeave | RemoveSelectionOnLeave | FocusFirstCellOnEnter
    }
}
