using System;

namespace SourceGrid.Cells.Editors
{
    /// <summary>
    /// Editor used for currency. Format of the value must be a currency format. See your_control.NumberFormat and your_control.CurrencyFormat properties
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal class TextBoxCurrency: TextBoxNumeric
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxCurrency"/> class.
        /// </summary>
        /// <param name="p_Type">Type of the value.</param>
        public TextBoxCurrency(Type p_Type)
            : base(p_Type)
        {
            // Replaces the converter set by the numeric base class, so text is parsed and
            // formatted as currency for p_Type.
            TypeConverter = new DevAge.ComponentModel.Converter.CurrencyTypeConverter(p_Type);
        }
    }
}
