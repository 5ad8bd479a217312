using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A grid that paints through a double buffer, so the pre-processing page's progress rows do not flicker.
    /// </summary>
    internal class DoubleBufferDataGridView : DataGridView
    {
        public DoubleBufferDataGridView()
        {
            this.DoubleBuffered = true;
        }
    }
}
