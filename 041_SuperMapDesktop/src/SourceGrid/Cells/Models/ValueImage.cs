using DevAge.ComponentModel.Validator;
using System.Drawing;

namespace SourceGrid.Cells.Models
{
    /// <summary>
    /// Display an image relative to the cell range. Value must be of type Image.
    /// </summary>
    internal class ValueImage : IImage
    {
        #region IImage Members

        private ValidatorTypeConverter imageConverter = new ValidatorTypeConverter(typeof(System.Drawing.Image));

        public System.Drawing.Image GetImage(CellContext cellContext)
        {
            object value = cellContext.Cell.Model.ValueModel.GetValue(cellContext);
            // The cell value is converted to Image by the validator rather than cast directly.
            return (System.Drawing.Image)imageConverter.ObjectToValue(value);
        }
        #endregion

        /// <summary>
        /// Shared instance. It keeps no per-cell state beyond the converter.
        /// </summary>
        public static readonly ValueImage Default = new ValueImage();
    }
}
