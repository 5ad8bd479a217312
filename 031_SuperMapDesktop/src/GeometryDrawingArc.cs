/*
 * Builds a GeoArc from three clicked points. Each click is checked with
 * DrawingToolkit.VerifyInputPoint2D, every step asks for another point, and drawing completes at
 * three. While the user draws, GetTrackingGeometry builds helper geometry from the stored points
 * and the cursor point, and adds the arc itself once two points are stored and the cursor point
 * passes IsAvailable. GetGeometry applies the same IsAvailable test to the third point, so an arc
 * that could not be previewed is not returned either. The count of Parameters selects the preview
 * case and decides completion.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingArc : GeometryDrawing
    {
        public GeometryDrawingArc()
        {
            try
            {
                // The bitmap's hot spot is pixel (11, 11); if loading fails, the exception is only
                // logged as fatal and construction still completes.
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Arc, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public GeometryDrawingArc(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Arc, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public override bool IsCompleted
        {
            get
            {
                return (this.Parameters.Count == 3);
            }
        }

        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool IsValid = false;
            // Only the point itself is checked here; repeated or collinear points pass and are
            // screened by IsAvailable when the arc is built.
            if (DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
            {
                IsValid = true;
            }

            return IsValid;
        }

        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.Point);

            return method;
        }
        public override Geometry GetGeometry()
        {
            GeoArc geometry = null;
            try
            {
                // The count test must run first because IsAvailable reads Parameters[0] and [1]; a
                // third point that fails IsAvailable leaves the result null.
                if (this.Parameters.Count == 3 && this.IsAvailable(this.Parameters[2].Point2D))
                {
                    geometry = new GeoArc(this.Parameters[0].Point2D, this.Parameters[1].Point2D, this.Parameters[2].Point2D);

                    if (geometry != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under m_funID, and null is returned.
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, m_funID);
            }
            return geometry;
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
            try
            {
                GeoArc arc = null;
                GeoCompound assistantGeometry = null;
                GeoStyle style = new GeoStyle();
                style.MarkerSymbolID = 0;
                style.MarkerSize = new Size2D(3, 3);
                style.MarkerAngle = 0;
                GeoStyle styleLine = new GeoStyle();
                styleLine.LineSymbolID = 2;
                Point2D pt1 = Point2D.Empty;
                Point2D pt2 = Point2D.Empty;
                Point2D pt3 = Point2D.Empty;
                Point2D center = Point2D.Empty;
                // With one stored point there is a marker on it and a line to the cursor. With two
                // there are markers on both points and on the arc center, a polyline through all
                // three points, and the arc when the cursor point passes IsAvailable.
                if (this.Parameters.Count == 1)
                {
                    pt1 = this.Parameters[0].Point2D;
                    pt2 = previewParameter.Point2D;
                    assistantGeometry = new GeoCompound();
                    GeoPoint pt1Geo = new GeoPoint(pt1);
                    pt1Geo.Style = style;
                    GeoLine lineGeo = new GeoLine(new Point2Ds(new Point2D[] { pt1, pt2 }));
                    lineGeo.Style = styleLine;
                    assistantGeometry.AddPart(pt1Geo);
                    assistantGeometry.AddPart(lineGeo);
                }
                else if (this.Parameters.Count == 2)
                {
                    pt1 = this.Parameters[0].Point2D;
                    pt2 = this.Parameters[1].Point2D;
                    pt3 = previewParameter.Point2D;
                    // If the cursor point fails, arc stays null and center stays Point2D.Empty, so
                    // only helper geometry is returned for that mouse position.
                    if (this.IsAvailable(previewParameter.Point2D))
                    {
                        arc = new GeoArc(pt1, pt2, pt3);
                        center = arc.Center;
                    }
                    assistantGeometry = new GeoCompound();
                    GeoPoint pt1Geo = new GeoPoint(pt1);
                    GeoPoint pt2Geo = new GeoPoint(pt2);
                    GeoPoint centerGeo = new GeoPoint(center);
                    pt1Geo.Style = style;
                    pt2Geo.Style = style;
                    centerGeo.Style = style;
                    GeoLine lineGeo = new GeoLine(new Point2Ds(new Point2D[] { pt1, pt2, pt3 }));
                    lineGeo.Style = styleLine;
                    assistantGeometry.AddPart(pt1Geo);
                    assistantGeometry.AddPart(pt2Geo);
                    assistantGeometry.AddPart(centerGeo);
                    assistantGeometry.AddPart(lineGeo);
                }
                // With zero or three stored points neither branch runs, and both fields are set to
                // null.
                result.AssistantGeometry = assistantGeometry;
                result.ResultGeoemtry = arc;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return result;
        }
        /// <summary>
        /// Needs at least two stored parameters. It rejects Empty, a point equal to either stored
        /// point, and a point equal to its own Geometrist.ComputePerpendicularPosition result
        /// against the first two points, that is, a point on their line. Example: with (0,0) and
        /// (10,0) stored, (5,0) fails and (5,5) passes.
        /// </summary>
        private bool IsAvailable(Point2D point)
        {
            bool result = false;
            if (point != Point2D.Empty &&
                point != this.Parameters[0].Point2D &&
                point != this.Parameters[1].Point2D &&
                !point.Equals(Geometrist.ComputePerpendicularPosition(point, this.Parameters[0].Point2D, this.Parameters[1].Point2D)))
            {
                result = true;
            }
            return result;
        }
    }
}
