/*
 * Builds a circle through three clicked points. Every step asks for a 2D point checked by
 * DrawingToolkit.VerifyInputPoint2D, and drawing completes at three. GetTrackingGeometry first
 * shows a line from the first point to the cursor, then the circle through both stored points and
 * the cursor, together with a polyline joining them. GetGeometry builds the final GeoCircle from
 * the points in click order and turns one specific error message into a plain notice.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingCircleByThreePoints : GeometryDrawing
    {
        public GeometryDrawingCircleByThreePoints()
        {
            try
            {
                // The hot spot is at (11, 11); a failure to load the cursor is only logged, and
                // the object is still constructed.
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Circle, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }
        public GeometryDrawingCircleByThreePoints(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Circle, 11, 11);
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
            bool isValid = false;
            if (DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
            {
                isValid = true;
            }
            return isValid;
        }

        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.Point);
            try
            {
                method.ParameterType = DrawingParameterType.Point;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return method;
        }
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                // Repeated or collinear points are not screened here, so an exception from
                // GeoCircle goes to the catch below.
                if (this.Parameters.Count == 3)
                {
                    geometry = new GeoCircle(this.Parameters[0].Point2D, this.Parameters[1].Point2D,
                        this.Parameters[2].Point2D);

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
                // An exception whose message contains the String_ThreePoint_errorMessage resource
                // text is reported with only that text, without the fatal level or function ID.
                // Any other exception is logged as fatal under m_funID. In both cases null is
                // returned.
                if (ex.Message.Contains(CommonResources.String_ThreePoint_errorMessage))
                {
                    Application.ActiveApplication.Output.Output(CommonResources.String_ThreePoint_errorMessage);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, m_funID);
                }
            }
            return geometry;
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
            try
            {
                if (this.Parameters.Count == 1)
                {
                    // Nothing is previewed while the cursor sits on a stored point, which keeps
                    // the preview from building a zero-length line or a circle through a repeated
                    // point.
                    if (this.Parameters[0].Point2D != previewParameter.Point2D)
                    {
                        result.AssistantGeometry = new GeoLine(new Point2Ds(new Point2D[] { this.Parameters[0].Point2D, previewParameter.Point2D }));
                    }
                }
                else if (this.Parameters.Count == 2)
                {
                    if ((this.Parameters[0].Point2D != previewParameter.Point2D) && (this.Parameters[1].Point2D != previewParameter.Point2D))
                    {
                        // If GeoCircle throws for this cursor position, the catch logs it and the
                        // result stays empty, because neither field has been assigned yet.
                        result.ResultGeoemtry = new GeoCircle(this.Parameters[0].Point2D,
                            this.Parameters[1].Point2D, previewParameter.Point2D);
                        result.AssistantGeometry = new GeoLine(new Point2Ds(new Point2D[] { this.Parameters[0].Point2D, this.Parameters[1].Point2D, previewParameter.Point2D }));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return result;
        }
    }
}
