/*
 * Time-of-day cell editor: a DateTimeTypeConverter built from the display and parse formats
 * converts cell values, and CreateControl supplies a WinForms DateTimePicker set to time format
 * with spin buttons. The default constructor uses the standard "T" long-time pattern for both
 * display and parsing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SourceGrid.Cells.Editors
{
	/// <summary>
	/// Time Picker editor
	/// </summary>
    [ToolboxItem(false)]
    internal class TimePicker : DateTimePicker
	{
		/// <summary>
		/// constructor
		/// </summary>
		public TimePicker():this("T", new string[]{"T"})
		{
			
		}

		/// <summary>
		/// constructor
		/// </summary>
		public TimePicker(string toStringFormat, string[] p_ParseFormats)
		{
			DevAge.ComponentModel.Converter.DateTimeTypeConverter dt = new DevAge.ComponentModel.Converter.DateTimeTypeConverter(toStringFormat, p_ParseFormats);
			this.TypeConverter = dt;
		}

		protected override System.Windows.Forms.Control CreateControl()
		{
            // ShowUpDown replaces the drop-down calendar with spin buttons, which suits editing
            // only the time.
            return new System.Windows.Forms.DateTimePicker() { Format = System.Windows.Forms.DateTimePickerFormat.Time,  ShowUpDown = true};
		}

		/// <summary>
		/// Standard control for the editor
		/// </summary>
		new public System.Windows.Forms.DateTimePicker Control
		{
			get{return (System.Windows.Forms.DateTimePicker)base.Control;}
		}
	}
}
