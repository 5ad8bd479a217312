/*
 * Two-point drawing that produces a straight line from a first point to a second point, and
 * previews the rectangle the two points span. The base class collects points into Parameters, and
 * VerifyInput filters each new point before it is added. After one point,
 * GetNextParameterInputMethod asks for a movement input based on that point, while
 * GetTrackingGeometry shows the rectangle and the line to the cursor. IsCompleted turns true at
 * two points, and GetGeometry then returns the GeoLine. Exceptions are written to the application
 * output as stack traces, not thrown.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;

    /// <summary>
    /// 矩形画点绘制类
    /// </summary>
    internal class GeometryDrawingOffsetXY : GeometryDrawing
    {
        public GeometryDrawingOffsetXY()
        {
            try
            {
                // The cursor hotspot is 11,11 in the bitmap. If loading fails, DrawingCursor is
                // left unchanged and only the stack trace is logged.
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Rectangle, 11, 11);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool IsCompleted
        {
            get
            {
                // Completion means exactly two collected points.
                return this.Parameters.Count == 2;
            }
        }

        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isValid = true;

            // Rejects an empty point and a point equal to the previous one, so the two endpoints
            // of the resulting line are never identical.
            if (newParam.Point2D == Point2D.Empty || (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D))
            {
                isValid = false;
            }

            return isValid;
        }

        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            // Returns Unknown when zero or two or more points are collected.
            ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.Unknown);
            try
            {
                // Once the first point exists, the next input is a movement from it. For example,
                // a first point (10,20) becomes BasePoint2D for the second input.
                if (this.Parameters.Count == 1)
                {
                    method.ParameterType = DrawingParameterType.Movement;
                    method.BasePoint2D = this.Parameters[0].Point2D;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return method;
        }

        public override SuperMap.Data.Geometry GetGeometry()
        {
            SuperMap.Data.Geometry result = null;
            try
            {
                // Returns null unless exactly two points are collected.
                if (this.Parameters.Count == 2)
                {
                    result = new GeoLine(new Point2Ds(new Point2D[] { this.Parameters[0].Point2D, this.Parameters[1].Point2D }));
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
            try
            {
                result = new GeometryDrawingTrackingResult();
                // A preview is produced only with one collected point and a cursor point that is
                // non-empty and differs from it. Otherwise the result is returned empty. The
                // assistant geometry is the rectangle built from both points, and the result
                // geometry is the line that will be committed.
                if (this.Parameters.Count == 1 && previewParameter.Point2D != Point2D.Empty && this.Parameters[0].Point2D != previewParameter.Point2D)
                {
                    result.AssistantGeometry = DrawingToolkit.GetGeoRectangle(this.Parameters[0].Point2D, previewParameter.Point2D);

                    result.ResultGeoemtry = new GeoLine(new Point2Ds(new Point2D[] { this.Parameters[0].Point2D, previewParameter.Point2D }));
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
