/*
 * A grid combo box cell that accepts typed values outside its list. When editing starts, the
 * cell's drop-down style and autocomplete mode go onto the grid's editing control, and a
 * Validating handler is attached that adds non-blank typed text to the list and stores it in the
 * current cell. Formatting also adds any unlisted non-blank value to Items first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace SuperMap.Desktop.UI
{
	public class DataGridViewComboEditBoxCell : DataGridViewComboBoxCell
	{
		private AutoCompleteMode m_autoCompleteMode;
		private ComboBoxStyle m_dropDownStyle;


		public DataGridViewComboEditBoxCell()
			: base()
		{
			// DropDown makes the editor typeable, which the Validating path needs; Suggest offers
			// matching items while typing.
			this.m_autoCompleteMode = AutoCompleteMode.Suggest;
			this.m_dropDownStyle = ComboBoxStyle.DropDown;
		}


		public override object Clone()
		{
			// The grid makes cells by cloning templates, so both settings are copied here;
			// otherwise clones keep the constructor defaults.
			DataGridViewComboEditBoxCell cell = (DataGridViewComboEditBoxCell)base.Clone();
			cell.m_autoCompleteMode = this.m_autoCompleteMode;
			cell.m_dropDownStyle = this.m_dropDownStyle;
			return cell;
		}


		public AutoCompleteMode AutoCompleteMode
		{
			get
			{
				return this.m_autoCompleteMode;
			}
			set
			{
				this.m_autoCompleteMode = value;
			}
		}


		public ComboBoxStyle DropDownStyle
		{
			get
			{
				return this.m_dropDownStyle;
			}
			set
			{
				this.m_dropDownStyle = value;
			}
		}


		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

			try
			{
				// If the editing control is not a ComboBox the cast throws and the catch keeps the
				// base setup.
				ComboBox _editingControl = ((ComboBox)base.DataGridView.EditingControl);

				if (_editingControl != null)
				{
					_editingControl.DropDownStyle = this.m_dropDownStyle;
					_editingControl.AutoCompleteMode = this.m_autoCompleteMode;
					_editingControl.Validating += new System.ComponentModel.CancelEventHandler(comboBox_Validating);
				}
			}
			catch
			{
				//do nothing
			}
		}



		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			try
			{
				// The base combo cell rejects values missing from Items, so they are added first;
				// "  " trims to length 0 and is not added.
				if (value != null && value.ToString().Trim().Length > 0 && this.Items.IndexOf(value) == -1)
				{
					this.Items.Add(value);
				}
			}
			catch
			{
				//do nothing
			}

			return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
		}




		private void comboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				DataGridViewComboBoxEditingControl _currentCombobox = ((DataGridViewComboBoxEditingControl)sender);
				if (_currentCombobox != null && _currentCombobox.Text.Trim().Length > 0)
				{
					DataGridView dataGridView = _currentCombobox.EditingControlDataGridView;
					object value = _currentCombobox.Text;

					// After adding, the text is in Items, so formatting the new cell value adds
					// nothing again.
					if (_currentCombobox.Items.IndexOf(value) == -1 && dataGridView != null)
					{
						_currentCombobox.Items.Add(value);
						dataGridView.CurrentCell.Value = value;
					}
				}
			}
			catch
			{
				//do nothing
			}
		}
	}

}
