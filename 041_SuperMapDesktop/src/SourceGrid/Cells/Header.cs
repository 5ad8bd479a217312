namespace SourceGrid.Cells
{
    /// <summary>
    /// A generic Cell header class
    /// </summary>
    internal class Header : Cell
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <remarks>
        /// Sets view to Header.Default  
        /// <para>Adds <see cref="SourceGrid.Cells.Controllers.Unselectable"/> controller</para>
        /// <para>Adds <see cref="SourceGrid.Cells.Controllers.MouseInvalidate"/> controller</para>
        /// </remarks>
        public Header()
            : this(null)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cellValue">指定 CellValue</param>
        public Header(object cellValue)
            : base(cellValue)
        {
            // The view and controllers are shared instances rather than per-cell copies, so
            // changing Header.Default or a Default controller affects all headers.
            View = SourceGrid.Cells.Views.Header.Default;

            AddController(SourceGrid.Cells.Controllers.Unselectable.Default);
            // MouseInvalidate repaints the cell on mouse down, up, enter and leave.
            AddController(SourceGrid.Cells.Controllers.MouseInvalidate.Default);
            // Goes through the setter, which adds ResizeBoth only if it is not already the
            // Resizable controller.
            ResizeEnabled = true;

        }


        /// <summary>
        /// 调整大小。
        /// </summary>
        public bool ResizeEnabled
        {
            get
            {
                // Resizing counts as enabled only when the Resizable controller found is exactly
                // the shared ResizeBoth instance.
                return (FindController(typeof(SourceGrid.Cells.Controllers.Resizable)) == Cells.Controllers.Resizable.ResizeBoth);
            }
            set
            {
                // Setting the current value is a no-op, so ResizeBoth is never added twice.
                if (value == ResizeEnabled)
                    return;

                if (value)
                    AddController(SourceGrid.Cells.Controllers.Resizable.ResizeBoth);
                else
                    RemoveController(SourceGrid.Cells.Controllers.Resizable.ResizeBoth);
            }
        }

    }
}
