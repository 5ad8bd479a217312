using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using Xunit;

namespace Tests.P031_SuperMapDesktop
{
    /// <summary>
    /// The geometry drawings as the map editor (part 026) drives them: it steps in each input, asks for the next input,
    /// shows the tracking result under the pointer and takes the geometry once the drawing is complete. Each runs in a
    /// domain of its own with a desktop application, whose output and function records the drawings write to.
    /// </summary>
    [Collection("Windows Forms")]
    public class GeometryDrawingTests
    {
        private static GeometryDrawingParameter Point(double x, double y)
        {
            GeometryDrawingParameter parameter = new GeometryDrawingParameter();
            parameter.Point2D = new Point2D(x, y);
            return parameter;
        }

        // A length comes with the pointer's point, as the input manager hands it on.
        private static GeometryDrawingParameter Length(double x, double y, double length)
        {
            GeometryDrawingParameter parameter = Point(x, y);
            parameter.Length = length;
            return parameter;
        }

        private static string Circle(GeoCircle circle)
        {
            return circle == null ? "none" : string.Format(CultureInfo.InvariantCulture, "({0},{1}) r{2}", circle.Center.X, circle.Center.Y, circle.Radius);
        }

        [Fact]
        public void CircleByCenterAndRadiusAsksForTheRadiusFromTheCenterAndRefusesANonPositiveOne()
        {
            Assert.Equal("Length from (3,4); tracking (3,4) r2; complete (3,4) r5; radius 0: none", Support.DesktopDomain.Run(DrawCircle));
        }

        private static string DrawCircle()
        {
            Application.ActiveApplication = new Application();
            GeometryDrawing drawing = new GeometryDrawingCircleByCenterRadius(FunctionID.MapDrawingCircleByCenterLength);
            drawing.Step(Point(3, 4));
            ParameterInputMethod next = drawing.GetNextParameterInputMethod();
            // Length and LineLength are one value, so which name ToString gives is not fixed.
            string type = next.ParameterType == DrawingParameterType.Length ? "Length" : next.ParameterType.ToString();
            string result = string.Format(CultureInfo.InvariantCulture, "{0} from ({1},{2}); ", type, next.BasePoint2D.X, next.BasePoint2D.Y);
            result += "tracking " + Circle(drawing.GetTrackingGeometry(Length(5, 4, 2)).ResultGeoemtry as GeoCircle) + "; ";
            drawing.Step(Length(8, 4, 5));
            result += (drawing.IsCompleted ? "complete " : "open ") + Circle(drawing.GetGeometry() as GeoCircle) + "; ";
            drawing.Reset();
            drawing.Step(Point(3, 4));
            drawing.Step(Length(3, 4, 0));
            return result + "radius 0: " + Circle(drawing.GetGeometry() as GeoCircle);
        }

        [Fact]
        public void ArcByCircleKeepsANegativeSweepAsItsPreviewShowsIt()
        {
            Assert.Equal("preview -90, arc -90", Support.DesktopDomain.Run(DrawClockwiseArc));
        }

        private static string DrawClockwiseArc()
        {
            Application.ActiveApplication = new Application();
            GeometryDrawing drawing = new GeometryDrawingArcByCircle(FunctionID.drawingArc);
            drawing.Step(Point(0, 0));
            drawing.Step(Length(5, 0, 5));
            GeometryDrawingParameter start = Point(0, 5), sweep = Point(5, 0);
            start.Angle = 90;
            sweep.Angle = -90;
            drawing.Step(start);
            double preview = ((GeoArc)drawing.GetTrackingGeometry(sweep).ResultGeoemtry).SweepAngle;
            drawing.Step(sweep);
            GeoArc arc = drawing.GetGeometry() as GeoArc;
            return string.Format(CultureInfo.InvariantCulture, "preview {0}, arc {1}", preview, arc == null ? "none" : arc.SweepAngle.ToString(CultureInfo.InvariantCulture));
        }

        [Fact]
        public void RectangleGivesTheCentreAndSizeClickedAndACircleNeedsThreePointsOffOneLine()
        {
            Assert.Equal("rectangle (3,2) 4 x 2; circle from the origin (3,4) r5; on one line: none, told The three points lie on one line.", Support.DesktopDomain.Run(DrawRectangleAndCircle));
        }

        private static string DrawRectangleAndCircle()
        {
            Application.ActiveApplication = new Application();
            Support.RecordingOutput output = new Support.RecordingOutput();
            Application.ActiveApplication.Output = output;
            GeometryDrawing rectangle = new GeometryDrawingRectangle(FunctionID.MapDrawingRectangle);
            rectangle.Step(Point(1, 1));
            rectangle.Step(Point(5, 3));
            GeoRectangle drawn = (GeoRectangle)rectangle.GetGeometry();
            string result = string.Format(CultureInfo.InvariantCulture, "rectangle ({0},{1}) {2} x {3}; ", drawn.Center.X, drawn.Center.Y, drawn.Width, drawn.Height);
            GeometryDrawing circle = new GeometryDrawingCircleByThreePoints(FunctionID.MapDrawingCircleByThreePoints);
            foreach (GeometryDrawingParameter point in new[] { Point(0, 0), Point(6, 0), Point(0, 8) })
            {
                circle.Step(point);
            }
            result += "circle from the origin " + Circle(circle.GetGeometry() as GeoCircle) + "; ";
            circle.Reset();
            foreach (GeometryDrawingParameter point in new[] { Point(0, 0), Point(1, 1), Point(2, 2) })
            {
                circle.Step(point);
            }
            return result + "on one line: " + Circle(circle.GetGeometry() as GeoCircle) + ", told " + output.Lines.LastOrDefault();
        }

        [Fact]
        public void PolylineRefusesARepeatedVertexTracksThePointerAndNeedsTwoVertices()
        {
            Assert.Equal("repeat refused; tracking 3 points; never complete; line of 2 points, length 5; after undo: none", Support.DesktopDomain.Run(DrawPolyline));
        }

        private static string DrawPolyline()
        {
            Application.ActiveApplication = new Application();
            GeometryDrawing drawing = new GeometryDrawingPolyLine(FunctionID.MapDrawingPolyLine);
            drawing.Step(Point(1, 1));
            string result = drawing.Step(Point(1, 1)) ? "repeat taken; " : "repeat refused; ";
            drawing.Step(Point(4, 5));
            GeoLine tracking = (GeoLine)drawing.GetTrackingGeometry(Point(9, 9)).ResultGeoemtry;
            result += "tracking " + tracking[0].Count + " points; ";
            result += drawing.IsCompleted ? "complete; " : "never complete; ";
            GeoLine line = (GeoLine)drawing.GetGeometry();
            result += string.Format(CultureInfo.InvariantCulture, "line of {0} points, length {1}; ", line[0].Count, line.Length);
            drawing.Undo();
            return result + "after undo: " + (drawing.GetGeometry() == null ? "none" : "a line");
        }

        [Fact]
        public void PolygonByLengthAndAngleIn3DAsksForALengthAndAngleFromTheLastVertex()
        {
            Assert.Equal("length and angle from (5,0)", Support.DesktopDomain.Run(DrawPolygonByLengthAngle));
        }

        private static string DrawPolygonByLengthAngle()
        {
            Application.ActiveApplication = new Application();
            GeometryDrawing drawing = new GeometryDrawingPolygon3DByLengthAngle(FunctionID.drawingPolygonByLengthAngle);
            foreach (GeometryDrawingParameter vertex in new[] { Point(0, 0), Point(5, 0) })
            {
                vertex.Point3D = new Point3D(vertex.Point2D.X, vertex.Point2D.Y, 0);
                drawing.Step(vertex);
            }
            ParameterInputMethod next = drawing.GetNextParameterInputMethod();
            string type = next.ParameterType == DrawingParameterType.LengthAngle ? "length and angle" : next.ParameterType.ToString();
            return string.Format(CultureInfo.InvariantCulture, "{0} from ({1},{2})", type, next.BasePoint2D.X, next.BasePoint2D.Y);
        }

        [Fact]
        public void EveryResourceTheDrawingsReadHasAValue()
        {
            foreach (PropertyInfo property in typeof(CommonResources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (property.PropertyType == typeof(string) || property.PropertyType == typeof(System.Drawing.Bitmap))
                {
                    Assert.True(property.GetValue(null) != null, property.Name);
                }
            }
        }
    }
}
