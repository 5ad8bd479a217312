// Stands in for SourceGrid.Cells.Editors.DateTimePicker (grid library not available): edits a date in a date picker.
using System;

namespace SourceGrid.Cells.Editors
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class DateTimePicker : EditorControlBase
    {
        public DateTimePicker()
            : base(typeof(DateTime))
        {
        }

        protected override System.Windows.Forms.Control CreateControl()
        {
            return new System.Windows.Forms.DateTimePicker();
        }

        public new System.Windows.Forms.DateTimePicker Control
        {
            get { return (System.Windows.Forms.DateTimePicker)base.Control; }
        }

        public override void SetEditValue(object editValue)
        {
            if (editValue is DateTime)
                Control.Value = (DateTime)editValue;
            else
                Control.Value = DateTime.Now;
        }

        public override object GetEditedValue()
        {
            return Control.Value;
        }
    }
}
