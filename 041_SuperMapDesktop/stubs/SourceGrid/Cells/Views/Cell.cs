// Stands in for SourceGrid.Cells.Views.Cell (grid library not available): draws a cell's background, border, picture and text.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

namespace SourceGrid.Cells.Views
{
    [Serializable]
    internal class Cell : IView, ICloneable
    {
        public static readonly Cell Default = new Cell();

        private readonly TextGDI m_text = new TextGDI();
        private readonly DevAge.Drawing.VisualElements.Image m_image = new DevAge.Drawing.VisualElements.Image();

        public Cell()
        {
            BackColor = Color.White;
            ForeColor = SystemColors.ControlText;
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            Border = new RectangleBorder(new BorderLine(Color.Empty, 0), new BorderLine(Color.LightGray, 1), new BorderLine(Color.Empty, 0), new BorderLine(Color.LightGray, 1));
            ElementsDrawMode = ElementsDrawMode.Align;
        }

        public Cell(Cell other)
        {
            BackColor = other.BackColor;
            ForeColor = other.ForeColor;
            Font = other.Font;
            TextAlignment = other.TextAlignment;
            Border = other.Border;
            ElementsDrawMode = other.ElementsDrawMode;
            Background = other.Background == null ? null : (IVisualElement)other.Background.Clone();
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }
        public RectangleBorder Border { get; set; }
        public ElementsDrawMode ElementsDrawMode { get; set; }
        public IVisualElement Background { get; set; }

        public virtual object Clone()
        {
            return new Cell(this);
        }

        /// <summary>Sets the parts of the view for the cell about to be drawn.</summary>
        protected virtual void PrepareView(CellContext context)
        {
            m_text.Value = context.DisplayText;
            m_text.Font = Font;
            m_text.ForeColor = ForeColor;
            m_text.Alignment = TextAlignment;
            Models.IImage imageModel = context.Cell == null ? null : context.Cell.Model.FindModel(typeof(Models.IImage)) as Models.IImage;
            m_image.Value = imageModel == null ? null : imageModel.GetImage(context);
        }

        /// <summary>The parts drawn over the background, in order.</summary>
        protected virtual IEnumerable<IVisualElement> GetElements()
        {
            if (m_image.Value != null)
                yield return m_image;
            yield return m_text;
        }

        public void DrawCell(CellContext cellContext, GraphicsCache graphics, RectangleF area)
        {
            PrepareView(cellContext);
            if (Background != null)
                Background.Draw(graphics, area);
            else if (BackColor.A > 0)
                graphics.Graphics.FillRectangle(graphics.BrushsCache.GetBrush(BackColor), area);
            Border.Draw(graphics, area);
            RectangleF content = RectangleF.Inflate(Border.GetContentRectangle(area), -2, 0);
            using (MeasureHelper measure = new MeasureHelper(graphics))
            {
                foreach (IVisualElement element in GetElements())
                {
                    if (ElementsDrawMode == ElementsDrawMode.Covering || element.AnchorArea == null && element == (IVisualElement)m_text)
                    {
                        element.Draw(graphics, content);
                        continue;
                    }
                    SizeF size = element.Measure(measure, content.Size);
                    DevAge.Drawing.ContentAlignment alignment = element.AnchorArea == null ? DevAge.Drawing.ContentAlignment.MiddleLeft : element.AnchorArea.Alignment;
                    RectangleF place = DevAge.Drawing.Utilities.CalculateContentRectangle(alignment, content, size);
                    element.Draw(graphics, place);
                    // In Align mode the next parts share what is left.
                    if (DevAge.Drawing.Utilities.IsRight(alignment))
                        content.Width = System.Math.Max(0, place.Left - content.Left);
                    else if (DevAge.Drawing.Utilities.IsLeft(alignment))
                    {
                        content.Width = System.Math.Max(0, content.Right - place.Right);
                        content.X = place.Right;
                    }
                }
            }
        }
    }
}
