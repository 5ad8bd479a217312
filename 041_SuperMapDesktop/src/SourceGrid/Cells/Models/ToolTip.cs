namespace SourceGrid.Cells.Models
{
    /// <summary>
    /// Show an associate tool tip when the mouse move over the cell area.
    /// </summary>
    internal class ToolTip: IToolTipText
    {
        private string m_ToolTipText;

        public string GetToolTipText(CellContext cellContext)
        {
            // Falls back to the display text only when no tip is set and the cell is not empty.
            // Otherwise it returns m_ToolTipText, which may be null or empty.
            if (string.IsNullOrEmpty(m_ToolTipText) && !cellContext.IsEmpty())	//If tooltip not specified take the cell current text 
                return cellContext.DisplayText;
            else
                return m_ToolTipText;
        }

        /// <summary>
        /// Tool tip to show for the cell.
        /// </summary>
        public string ToolTipText
        {
            get { return m_ToolTipText; }
            set { m_ToolTipText = value; }
        }
    }
}
