// Stands in for DevAge.Drawing.PensCache (DevAge library not available): pens made once per colour, width and dash.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevAge.Drawing
{
    internal class PensCache : IDisposable
    {
        private readonly Dictionary<string, Pen> m_pens = new Dictionary<string, Pen>();

        public Pen GetPen(Color color, float width, DashStyle dashStyle)
        {
            string key = color.ToArgb() + "|" + width + "|" + dashStyle;
            Pen pen;
            if (!m_pens.TryGetValue(key, out pen))
            {
                pen = new Pen(color, width);
                pen.DashStyle = dashStyle;
                m_pens[key] = pen;
            }
            return pen;
        }

        public Pen GetPen(Color color)
        {
            return GetPen(color, 1, DashStyle.Solid);
        }

        public void Dispose()
        {
            foreach (Pen pen in m_pens.Values)
                pen.Dispose();
            m_pens.Clear();
        }
    }
}
