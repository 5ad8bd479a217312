/*
 * Builds a circular arc from four inputs taken in order: a center point, a radius length, a start
 * angle and a sweep angle. GetNextParameterInputMethod changes the requested input type according
 * to how many parameters are stored, and anchors the length and both angles at the center.
 * VerifyInput refuses a point that repeats the last one and, at the fourth step, an angle of 0 or
 * 360. The preview grows with the input: first a circle following the cursor radius, then the
 * fixed circle, then the arc for the cursor angle. GetGeometry reads the four parameters back by
 * index.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingArcByCircle : GeometryDrawing
    {
        public GeometryDrawingArcByCircle()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_CircularArc, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public GeometryDrawingArcByCircle(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_CircularArc, 11, 11);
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
                return (this.Parameters.Count == 4);
            }
        }

        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isValid = true;
            // Three inputs are refused: a point DrawingToolkit rejects, any input whose point
            // equals the last stored one, and a sweep of exactly 0 or 360 once the start angle is
            // stored.
            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D) ||
                (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D) ||
                (this.Parameters.Count == 3 &&
                    (newParam.Angle == 360 || newParam.Angle == 0)))
            {
                isValid = false;
            }
            return isValid;
        }

        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.Point);
            try
            {
                // A count of 0 keeps the default point request for the center. The sweep request
                // also carries the stored start angle as BaseAngle.
                if (this.Parameters.Count == 1)
                {
                    method.ParameterType = DrawingParameterType.Length;
                    method.BasePoint2D = this.Parameters[0].Point2D;
                }
                else if (this.Parameters.Count == 2)
                {
                    method.ParameterType = DrawingParameterType.Angle;
                    method.BasePoint2D = this.Parameters[0].Point2D;
                }
                else if (this.Parameters.Count == 3)
                {
                    method.ParameterType = DrawingParameterType.Angle;
                    method.BasePoint2D = this.Parameters[0].Point2D;
                    method.BaseAngle = this.Parameters[2].Angle;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return method;
        }
        public override Geometry GetGeometry()
        {
            GeoArc geometry = null;
            try
            {
                if (this.Parameters.Count == 4)
                {
                    // The index order is fixed by the input sequence: [0] center, [1] radius, [2]
                    // start, [3] sweep. Example: inputs of center (0,0), length 10, angle 30 and
                    // angle 90 produce GeoArc((0,0), 10, 30, 90).
                    Point2D center = this.Parameters[0].Point2D;
                    double radius = this.Parameters[1].Length;
                    double startAngle = this.Parameters[2].Angle;
                    double sweepAngle = this.Parameters[3].Angle;
                    // Any non-zero sweep builds an arc. A negative sweep runs the other way, as in
                    // the preview.
                    if (sweepAngle != 0)
                    {
                        geometry = new GeoArc(center, radius, startAngle, sweepAngle);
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
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, m_funID);
            }
            return geometry;
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
            GeoArc arc = null;
            Geometry assitantGeometry = null;
            try
            {
                switch (this.Parameters.Count)
                {
                    case 1:
                        // While the radius is being chosen, the circle is drawn only for a
                        // positive cursor length.
                        if (previewParameter.Length > 0)
                        {
                            assitantGeometry = new GeoCircle(this.Parameters[0].Point2D, previewParameter.Length);
                        }
                        break;
                    case 2:
                        assitantGeometry = new GeoCircle(this.Parameters[0].Point2D, this.Parameters[1].Length);
                        break;
                    case 3:
                        // This uses the same 0 and 360 exclusion as VerifyInput, so no arc is
                        // previewed for a sweep that would be refused. With four stored parameters
                        // no case matches, and both results are null.
                        if (previewParameter.Angle != 360
                            && previewParameter.Angle != 0)
                        {
                            arc = new GeoArc(this.Parameters[0].Point2D,
                                this.Parameters[1].Length, this.Parameters[2].Angle, previewParameter.Angle);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            // These are assigned after the catch, so a failed GeoCircle or GeoArc still yields a
            // result, with the failed field left null.
            result.AssistantGeometry = assitantGeometry;
            result.ResultGeoemtry = arc;
            return result;
        }
    }
}
