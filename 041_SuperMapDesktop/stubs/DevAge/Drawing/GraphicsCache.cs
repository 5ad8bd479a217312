// Stands in for DevAge.Drawing.GraphicsCache (DevAge library not available): a Graphics with its clip area and cached pens and brushes.
using System;
using System.Drawing;

namespace DevAge.Drawing
{
    internal class GraphicsCache : IDisposable
    {
        private Graphics m_graphics;
        private readonly RectangleF m_clipRectangle;
        private readonly PensCache m_pensCache = new PensCache();
        private readonly BrushsCache m_brushsCache = new BrushsCache(64);

        public GraphicsCache(Graphics graphics, RectangleF clipRectangle)
        {
            m_graphics = graphics;
            m_clipRectangle = clipRectangle;
        }

        public Graphics Graphics { get { return m_graphics; } }
        public RectangleF ClipRectangle { get { return m_clipRectangle; } }
        public PensCache PensCache { get { return m_pensCache; } }
        public BrushsCache BrushsCache { get { return m_brushsCache; } }

        public void Dispose()
        {
            m_pensCache.Dispose();
            m_brushsCache.Dispose();
            m_graphics = null;
        }
    }
}
