/*
 * Draws a polygon region from points placed in sequence, reusing the point collection and input
 * handling of the polyline base class. GetTrackingGeometry previews the closed region including
 * the cursor. GetGeometry turns the placed points into a GeoRegion once there are at least three
 * and reports success or failure for the function ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    class GeometryDrawingPolygon : GeometryDrawingPolyLine
    {
        public GeometryDrawingPolygon()
            : base()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Polygon, 11, 11);                
            }            
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public GeometryDrawingPolygon(FunctionID funID):base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Polygon, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                // Fewer than three points cannot enclose an area, so null is returned and nothing
                // is reported.
                if (this.Parameters.Count > 2)
                {
                    Point2Ds points = this.GetPoint2Ds();
                    geometry = new GeoRegion(points);
                    if (geometry != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                    }
                }
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            return geometry;
           
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult trackingResult = new GeometryDrawingTrackingResult();
            try
            {
                // No preview is drawn when nothing is placed, when the cursor is empty, or when
                // the cursor sits on the first point. The check is against the first point, not
                // the last.
                if (this.Parameters.Count > 0 && previewParameter.Point2D != Point2D.Empty && this.Parameters[0].Point2D != previewParameter.Point2D)
                {
                    Point2Ds points = this.GetPoint2Ds();
                    points.Add(previewParameter.Point2D);
                    // The first point is appended again so the preview ring closes back to its
                    // start. For example, placed A and B plus cursor C give A, B, C, A.
                    // GetGeometry does not add this closing point.
                    points.Add(points[0]);
                    trackingResult.ResultGeoemtry = new GeoRegion(points);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return trackingResult;
        }
    }
}
