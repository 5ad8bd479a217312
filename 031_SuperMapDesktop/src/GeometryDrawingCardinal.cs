/*
 * Builds a cardinal spline from points placed one by one, reusing the point collection and input
 * handling of the polyline base class. GetGeometry creates the final curve once more than two
 * points exist and reports success or failure for the function ID to the user-info manager.
 * GetTrackingGeometry draws a live preview as the cursor moves. If either constructor fails to
 * load the cursor, the error goes to the output window and construction still finishes.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    class GeometryDrawingCardinal:GeometryDrawingPolyLine
    {
        public GeometryDrawingCardinal()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Cradinal, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
         }

        public GeometryDrawingCardinal(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Cradinal, 11, 11);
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
                // A spline needs at least three control points, so with two or fewer null is
                // returned and neither success nor failure is recorded.
                if (this.Parameters.Count > 2)
                {
                    geometry = new GeoCardinal(this.GetPoint2Ds());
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
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
            return geometry;
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult trackingResult = new GeometryDrawingTrackingResult();
            GeoStyle trackingStyle = new GeoStyle();
            trackingStyle.LineSymbolID = 2;
            // No preview is drawn when nothing is placed yet, when the cursor position is empty,
            // or when the cursor sits on the last placed point, so no zero-length segment appears.
            if (this.Parameters.Count > 0 && previewParameter.Point2D != Point2D.Empty && this.Parameters[this.Parameters.Count - 1].Point2D != previewParameter.Point2D)
            {
                Point2Ds points = this.GetPoint2Ds();
                points.Add(previewParameter.Point2D);
                // The straight polyline through the placed points and the cursor is drawn with
                // line symbol 2 as a guide under the curve.
                trackingResult.AssistantGeometry = new GeoLine(points);
                trackingResult.AssistantGeometry.Style = trackingStyle;
                // One placed point plus the cursor gives only two points, so just the guide line
                // shows. From two placed points on, the curve preview is added, for example two
                // placed points plus the cursor give three spline points.
                if (this.Parameters.Count > 1)
                {
                    trackingResult.ResultGeoemtry = new GeoCardinal(points);
                }
            }
            return trackingResult;
        }
    }
}
