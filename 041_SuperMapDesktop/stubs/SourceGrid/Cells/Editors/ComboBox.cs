// Stands in for SourceGrid.Cells.Editors.ComboBox (grid library not available): picks a cell's value from its standard values.
using System;
using System.Collections;

namespace SourceGrid.Cells.Editors
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class ComboBox : EditorControlBase
    {
        public ComboBox(Type type)
            : base(type)
        {
        }

        public ComboBox(Type type, ICollection standardValues, bool standardValuesExclusive)
            : base(type)
        {
            StandardValues = standardValues;
            StandardValuesExclusive = standardValuesExclusive;
        }

        protected override System.Windows.Forms.Control CreateControl()
        {
            DevAge.Windows.Forms.DevAgeComboBox comboBox = new DevAge.Windows.Forms.DevAgeComboBox();
            comboBox.Validator = this;
            return comboBox;
        }

        public new DevAge.Windows.Forms.DevAgeComboBox Control
        {
            get { return (DevAge.Windows.Forms.DevAgeComboBox)base.Control; }
        }

        protected override void OnStartingEdit(CellContext cellContext, System.Windows.Forms.Control editorControl)
        {
            base.OnStartingEdit(cellContext, editorControl);
            Control.Items.Clear();
            if (StandardValues != null)
                foreach (object value in StandardValues)
                    Control.Items.Add(value);
            Control.DropDownStyle = StandardValuesExclusive ? System.Windows.Forms.ComboBoxStyle.DropDownList : System.Windows.Forms.ComboBoxStyle.DropDown;
        }

        public override void SetEditValue(object editValue)
        {
            Control.Value = editValue;
        }

        public override object GetEditedValue()
        {
            return Control.Value;
        }
    }
}
