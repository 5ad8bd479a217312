/*
 * Grid cell editor built on a DevAgeTextBoxButton: CreateControl builds a borderless control with
 * this editor as its validator, OnStartingEdit matches its text box alignment to the cell's text
 * alignment, and values go in and out through the control's Value property. Typing a key to start
 * editing replaces the text with that key.
 */
using System;
using DevAge.Drawing;
using DevAge.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
	[System.ComponentModel.ToolboxItem(false)]
	internal class TextBoxButton : EditorControlBase
    {
        public TextBoxButton(Type p_Type) : base(p_Type)
		{
        }

        #region EditorBase impl

        protected override System.Windows.Forms.Control CreateControl()
		{
            DevAge.Windows.Forms.DevAgeTextBoxButton ctrl = new DevAge.Windows.Forms.DevAgeTextBoxButton();

            ctrl.BorderStyle = BorderStyle.None;
            ctrl.Validator = this;

			return ctrl;
		}

        public new DevAge.Windows.Forms.DevAgeTextBoxButton Control
		{
            get
            {
                // The cast relies on base.Control being the DevAgeTextBoxButton built in
                // CreateControl.
                return (DevAge.Windows.Forms.DevAgeTextBoxButton)base.Control;     
            }
        }

        protected override void OnStartingEdit(CellContext cellContext, System.Windows.Forms.Control editorControl)
        {
            base.OnStartingEdit(cellContext, editorControl);

            DevAge.Windows.Forms.DevAgeTextBoxButton txt = (DevAge.Windows.Forms.DevAgeTextBoxButton) editorControl;
            txt.TextBox.TextAlign = DevAge.Windows.Forms.Utilities.ContentToHorizontalAlignment(cellContext.Cell.View.TextAlignment);
            txt.TextBox.SelectionStart = 0; txt.TextBox.SelectionLength = 0;
        }

        public override void SetEditValue(object editValue)
		{
            Control.Value = editValue;
            Control.TextBox.SelectAll();
		}

        public override object GetEditedValue()
		{
            return Control.Value;
		}

        protected override void OnSendCharToEditor(char key)
		{
            // The typed key replaces all the text, and the caret is then put after it so further
            // typing appends.
            Control.TextBox.Text = key.ToString();
			if( Control.TextBox.Text != null )
			{
                Control.TextBox.SelectionStart = Control.TextBox.Text.Length;
			}
		}
		#endregion
	}
}
