// Stand-in for the engine's SuperMap.Data.Transformation (registration of a dataset by control points): plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Transformation : IDisposable
    {
        public TransformationMode TransformMode { get; set; }
        public Point2Ds OriginalControlPoints { get; set; }
        public Point2Ds TargetControlPoints { get; set; }

        // Rectifying a dataset needs the native engine: the stand-in leaves it as it is.
        public bool Rectify(Dataset dataset) { return false; }

        public void Dispose() { }

        public event SteppedEventHandler Stepped;
        // Residuals, transforming vectors and resampling rasters, the equation and the engine's own control point
        // files need the native engine: none computed, nothing made, nothing read.
        public TransformationError GetError() { return null; }
        public string TransformEquation { get { return string.Empty; } }
        public bool Transform(DatasetVector dataset) { return false; }
        public Dataset Transform(DatasetVector dataset, Datasource targetDatasource, string targetName) { return null; }
        public Dataset Rectify(Dataset dataset, Datasource targetDatasource, string targetName) { return null; }
        public Dataset Rectify(Dataset dataset, Datasource targetDatasource, string targetName, TransformationResampleMode mode, double cellSize) { return null; }
        public bool FromSFCFile(string fileName) { return false; }

        // The mode and the control points as XML, and back: a text that does not hold them changes nothing.
        public string ToXML()
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = document.CreateElement("Transformation");
            root.SetAttribute("mode", TransformMode.ToString());
            document.AppendChild(root);
            WritePoints(root, "OriginalControlPoints", OriginalControlPoints);
            WritePoints(root, "TargetControlPoints", TargetControlPoints);
            return document.OuterXml;
        }

        public bool FromXML(string xml)
        {
            try
            {
                System.Xml.XmlDocument document = new System.Xml.XmlDocument { XmlResolver = null };
                document.LoadXml(xml);
                System.Xml.XmlElement root = document.DocumentElement;
                if (root.Name != "Transformation")
                {
                    return false;
                }
                Point2Ds original = ReadPoints(root, "OriginalControlPoints"), target = ReadPoints(root, "TargetControlPoints");
                TransformMode = (TransformationMode)Enum.Parse(typeof(TransformationMode), root.GetAttribute("mode"));
                OriginalControlPoints = original;
                TargetControlPoints = target;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void WritePoints(System.Xml.XmlElement root, string name, Point2Ds points)
        {
            System.Xml.XmlElement list = root.OwnerDocument.CreateElement(name);
            root.AppendChild(list);
            for (int i = 0; points != null && i < points.Count; i++)
            {
                System.Xml.XmlElement point = root.OwnerDocument.CreateElement("Point");
                point.SetAttribute("x", points[i].X.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                point.SetAttribute("y", points[i].Y.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                list.AppendChild(point);
            }
        }

        private static Point2Ds ReadPoints(System.Xml.XmlElement root, string name)
        {
            Point2Ds points = new Point2Ds();
            foreach (System.Xml.XmlElement point in root.GetElementsByTagName(name)[0].ChildNodes)
            {
                points.Add(new Point2D(double.Parse(point.GetAttribute("x"), System.Globalization.CultureInfo.InvariantCulture), double.Parse(point.GetAttribute("y"), System.Globalization.CultureInfo.InvariantCulture)));
            }
            return points;
        }
    }
}
