using SourceGrid.Cells.Models;
using System.Data.Common;
using SourceGrid.Cells.Views;

namespace SourceGrid.Cells.Models
{
    /// <summary>
    /// Provides methods to determine the checkbox status of a cell: checked, unchecked, undefined and allows to change the status.
    /// </summary>
    internal class CheckBox : ICheckBox
    {
        private string m_Caption;

        /// <summary>
        /// Determine if the cell is checked. The cell value must be a nullable bool value or null.
        /// </summary>
        /// <param name="cellContext"></param>
        /// <returns></returns>
        public CheckBoxStatus GetCheckBoxStatus(CellContext cellContext)
        {
            // The box is editable only when the cell has an editor with EnableEdit set.
            bool enableEdit = false;
            if (cellContext.Cell.Editor != null && cellContext.Cell.Editor.EnableEdit)
                enableEdit = true;

            object value = cellContext.Cell.Model.ValueModel.GetValue(cellContext);
            // Null maps to Undefined. Any non-bool value, such as the string "true", throws.
            if (value == null)
                return new CheckBoxStatus(enableEdit, DevAge.Drawing.CheckBoxState.Undefined, m_Caption);
            else if (value is bool)
                return new CheckBoxStatus(enableEdit, (bool?)value, m_Caption);
            else
                throw new SourceGridException("Cell value not supported for this cell. Expected bool value or null.");
        }

        /// <summary>
        /// Set a flag indicating if the cell is checked. You can use a null value to indicate a undefined state.
        /// </summary>
        /// <param name="cellContext"></param>
        /// <param name="pChecked"></param>
        public void SetCheckedValue(CellContext cellContext, bool? pChecked)
        {
            // Without an enabled editor the call does nothing. Otherwise the value goes through
            // the editor rather than straight into the model.
            if (cellContext.Cell.Editor != null && cellContext.Cell.Editor.EnableEdit)
                cellContext.Cell.Editor.SetCellValue(cellContext, pChecked);
        }

        public string Caption
        {
            get{ return m_Caption; }
            set { m_Caption = value; }
        }
    }
}
