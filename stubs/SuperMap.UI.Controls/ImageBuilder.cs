// Stand-in for the engine's SuperMap.UI.ImageBuilder: the 16x16 pictures of a dataset type in a style, drawn with GDI+ instead of the engine's symbols.
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.UI
{
    public static class ImageBuilder
    {
        private const int ImageWidth = 16;

        // The picture of the dataset type in a 3D style: points in the marker colour, lines in the line colour, regions filled in the fill colour.
        public static Image BuildImage(DatasetType datasetType, Resources resources, GeoStyle3D style, Color backColor)
        {
            if (style == null) return BuildImage(datasetType, Color.Black, Color.Black, Color.White, backColor);
            return BuildImage(datasetType, style.MarkerColor, style.LineColor, style.FillForeColor, backColor);
        }

        // The picture of the dataset type in a 2D style (the line colour marks points too); the default colours when no style is given.
        public static Image BuildImage(DatasetType datasetType, SymbolLibrary library, GeoStyle style, Color backColor)
        {
            if (style == null) return BuildImage(datasetType, Color.Black, Color.Black, Color.White, backColor);
            return BuildImage(datasetType, style.LineColor, style.LineColor, style.FillForeColor, backColor);
        }

        private static Image BuildImage(DatasetType datasetType, Color markerColor, Color lineColor, Color fillColor, Color backColor)
        {
            Bitmap image = new Bitmap(ImageWidth, ImageWidth);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(backColor);
                switch (datasetType)
                {
                    case DatasetType.Point:
                    case DatasetType.Point3D:
                        using (Brush brush = new SolidBrush(markerColor)) g.FillEllipse(brush, 4, 4, 8, 8);
                        break;
                    case DatasetType.Line:
                    case DatasetType.Line3D:
                    case DatasetType.ParametricLine:
                        using (Pen pen = new Pen(lineColor)) g.DrawLine(pen, 0, 8, 15, 8);
                        break;
                    case DatasetType.Region:
                    case DatasetType.Region3D:
                    case DatasetType.ParametricRegion:
                        Point[] points = { new Point(1, 15), new Point(1, 7), new Point(8, 0), new Point(15, 5), new Point(15, 15) };
                        using (Brush brush = new SolidBrush(fillColor)) g.FillPolygon(brush, points);
                        using (Pen pen = new Pen(lineColor)) g.DrawPolygon(pen, points);
                        break;
                }
            }
            return image;
        }
    }
}
