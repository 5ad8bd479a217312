// Stands in for SourceGrid.Cells.Editors.TextBox (grid library not available): edits a cell's value as text.
using System;

namespace SourceGrid.Cells.Editors
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class TextBox : EditorControlBase
    {
        public TextBox(Type type)
            : base(type)
        {
        }

        protected override System.Windows.Forms.Control CreateControl()
        {
            DevAge.Windows.Forms.DevAgeTextBox textBox = new DevAge.Windows.Forms.DevAgeTextBox();
            textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox.Validator = this;
            return textBox;
        }

        public new DevAge.Windows.Forms.DevAgeTextBox Control
        {
            get { return (DevAge.Windows.Forms.DevAgeTextBox)base.Control; }
        }

        protected override void OnStartingEdit(CellContext cellContext, System.Windows.Forms.Control editorControl)
        {
            base.OnStartingEdit(cellContext, editorControl);
            Control.TextAlign = DevAge.Windows.Forms.Utilities.ContentToHorizontalAlignment(cellContext.Cell.View.TextAlignment);
        }

        public override void SetEditValue(object editValue)
        {
            Control.Value = editValue;
            Control.SelectAll();
        }

        public override object GetEditedValue()
        {
            return Control.Value;
        }

        protected override void OnSendCharToEditor(char key)
        {
            Control.Text = key.ToString();
            Control.SelectionStart = Control.Text.Length;
        }
    }
}
