// Stands in for DevAge.Drawing.VisualElements.DropDownButtonBase (DevAge library not available): base of the drop-down arrow button.
using System;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal abstract class DropDownButtonBase : ButtonBase
    {
        protected DropDownButtonBase()
        {
        }

        protected DropDownButtonBase(DropDownButtonBase other)
            : base(other)
        {
        }
    }
}
