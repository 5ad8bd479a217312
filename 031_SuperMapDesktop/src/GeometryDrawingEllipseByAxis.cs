/*
 * Draws a rotated ellipse from three inputs: a center point, a second input given as a length with
 * an angle or direction from the center, and a third input given as a length.
 * GetNextParameterInputMethod tells the input system what kind of value to ask for next. When two
 * parameters exist, it converts the second input's angle into a rotation and caches it in
 * m_rotation. GetGeometry and GetTrackingGeometry both read that cached value, so the rotation is
 * only current after GetNextParameterInputMethod has run with two parameters. The drawing is
 * complete at exactly three parameters.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class GeometryDrawingEllipseByAxis : GeometryDrawing
    {
        public GeometryDrawingEllipseByAxis()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_EllipseWithRotation, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        public GeometryDrawingEllipseByAxis(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_EllipseWithRotation, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override bool IsCompleted
        {
            get
            {
                bool result = false;
                // The three parameters are the center, the first axis input and the second length
                // input.
                if (this.Parameters.Count == 3)
                {
                    result = true;
                }
                return result;
            }
        }
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            // With no parameters yet, the duplicate check is skipped, so the first point only has
            // to pass the toolkit test.
            bool result = true;
            // 验证每一个进来的参数是否合法
            // 验证点不能为null和同前一点一致
            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
            {
                result = false;
            }
            else if (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Rotation in degrees derived from the second input's angle. It is set in
        /// GetNextParameterInputMethod and read when the ellipse and its preview are built.
        /// </summary>
        private double m_rotation;
        /// <summary>
        /// 旋转角度，角度值
        /// </summary>
        private double GetRotation(double angle)
        {
            // Maps an angle in degrees to a rotation. For example 30 gives 120, 120 gives 30, 200
            // gives 110 and 300 gives 30. Any angle below 0, or at 360 and above, matches no
            // branch and yields 0.
            double result = 0;
            //根据天顶角得到旋转角度
            if (angle >= 0 && angle < 90)
            {
                result = 90 + angle;
            }
            else if (angle >= 90 && angle < 180)
            {
                result = angle - 90;
            }
            else if (angle >= 180 && angle < 270)
            {
                result = angle - 90;
            }
            else if (angle >= 270 && angle < 360)
            {
                result = angle - 270;
            }
            return result;
        }
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.Invalid);
            try
            {
                // After the center, the next input is a length with an angle or direction measured
                // from the center.
                if (this.Parameters.Count == 1)
                {
                    parameterType.ParameterType = DrawingParameterType.LengthAngleOrLengthDirection;
                    parameterType.BasePoint2D = this.Parameters[0].Point2D;
                }
                else if (this.Parameters.Count == 2)
                {
                    // The rotation is computed here, before the third input is requested, and is
                    // handed to the input system as the base angle for that input.
                    m_rotation = GetRotation(this.Parameters[1].Angle);
                    parameterType.ParameterType = DrawingParameterType.LengthAngleOrLengthCenterRotation;
                    parameterType.BasePoint2D = this.Parameters[0].Point2D;
                    parameterType.BaseAngle = m_rotation;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return parameterType;
        }
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                if (this.Parameters.Count == 3)
                {
                    // The third input's length is made non-negative with Math.Abs and passed
                    // first, while the second input's length is passed as given.
                    geometry = new GeoEllipse(this.Parameters[0].Point2D, Math.Abs(this.Parameters[2].Length), this.Parameters[1].Length, m_rotation);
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
            GeoStyle trackingStyle = new GeoStyle();
            trackingStyle.LineSymbolID = 2;
            try
            {
                // With only the center placed, a line from the center to the cursor, drawn with
                // line symbol 2, previews the first axis.
                if (this.Parameters.Count == 1)
                {
                    trackingResult.ResultGeoemtry = new GeoLine(new Point2Ds(new Point2D[2] { this.Parameters[0].Point2D, previewParameter.Point2D }));
                    trackingResult.ResultGeoemtry.Style = trackingStyle;
                }
                else if (this.Parameters.Count == 2 && previewParameter.Length != 0)
                {
                    trackingResult.ResultGeoemtry = new GeoEllipse(this.Parameters[0].Point2D, Math.Abs(previewParameter.Length), this.Parameters[1].Length, m_rotation);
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
