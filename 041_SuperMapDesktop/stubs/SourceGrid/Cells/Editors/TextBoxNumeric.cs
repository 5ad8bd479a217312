// Stands in for SourceGrid.Cells.Editors.TextBoxNumeric (grid library not available): a text editor for numbers.
using System;

namespace SourceGrid.Cells.Editors
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class TextBoxNumeric : TextBox
    {
        public TextBoxNumeric(Type type)
            : base(type)
        {
        }

        protected override void OnStartingEdit(CellContext cellContext, System.Windows.Forms.Control editorControl)
        {
            base.OnStartingEdit(cellContext, editorControl);
            Control.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }
    }
}
