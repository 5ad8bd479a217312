// Stands in for SourceGrid.RangePaintEventArgs (grid library not available): what a decorator draws on.
using System;
using System.Drawing;

namespace SourceGrid
{
    internal class RangePaintEventArgs : EventArgs
    {
        private readonly GridVirtual m_grid;
        private readonly DevAge.Drawing.GraphicsCache m_graphicsCache;
        private readonly Range m_drawingRange;

        public RangePaintEventArgs(GridVirtual grid, DevAge.Drawing.GraphicsCache graphicsCache, Range drawingRange)
        {
            m_grid = grid;
            m_graphicsCache = graphicsCache;
            m_drawingRange = drawingRange;
        }

        public GridVirtual Grid { get { return m_grid; } }
        public DevAge.Drawing.GraphicsCache GraphicsCache { get { return m_graphicsCache; } }
        public Range DrawingRange { get { return m_drawingRange; } }
    }
}
