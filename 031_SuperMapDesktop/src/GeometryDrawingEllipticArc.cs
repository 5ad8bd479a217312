/*
 * Draws an arc of a rotated ellipse from five inputs: a center, a first axis given as a length
 * with an angle or direction, a second length, and two angles. GetNextParameterInputMethod steps
 * through the inputs and decides which kind of value comes next. At the third input it caches in
 * m_rotation the rotation derived from the second input's angle. That cached value feeds the final
 * arc in GetGeometry and every preview in GetTrackingGeometry, so it must be set before either
 * uses it. The drawing is complete at exactly five parameters, and errors are logged to the output
 * window instead of being thrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class GeometryDrawingEllipticArc : GeometryDrawing
    {
        public GeometryDrawingEllipticArc()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_EllipticArc, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public GeometryDrawingEllipticArc(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_EllipticArc, 11, 11);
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
                // Five parameters: center, first axis, second length, and the two angles.
                if (this.Parameters.Count == 5)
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

        public override ParameterInputMethod GetNextParameterInputMethod()
        {

            ParameterInputMethod ellipticArcPInputMethod = new ParameterInputMethod(DrawingParameterType.Invalid);
            try
            {
                if (this.Parameters.Count == 1)
                {
                    //输入椭圆弧的第二个参数：设置	
                    ellipticArcPInputMethod.ParameterType = DrawingParameterType.LengthAngleOrLengthDirection;
                    // The first axis is measured from the center, which stays the base point for
                    // every later input.
                    ellipticArcPInputMethod.BasePoint2D = this.Parameters[0].Point2D;
                }
                else if (this.Parameters.Count == 2)//椭圆弧第三个参数
                {
                    ellipticArcPInputMethod.ParameterType = DrawingParameterType.LengthAngleOrLengthCenterRotation;
                    ellipticArcPInputMethod.BasePoint2D = this.Parameters[0].Point2D;
                    // The rotation is computed as soon as the second input exists, so it is ready
                    // as the base angle for this input and for both angle inputs that follow.
                    m_rotation = GetRotation(this.Parameters[1].Angle);
                    ellipticArcPInputMethod.BaseAngle = m_rotation;
                }
                else if (this.Parameters.Count == 3)//椭圆弧的第四个参数
                {
                    // The fourth input is an angle around the center, with the ellipse rotation as
                    // its base.
                    ellipticArcPInputMethod.ParameterType = DrawingParameterType.Angle;
                    ellipticArcPInputMethod.BasePoint2D = this.Parameters[0].Point2D;
                    ellipticArcPInputMethod.BaseAngle = m_rotation;
                }
                else if (this.Parameters.Count == 4)//椭圆弧的第五个参数
                {
                    ellipticArcPInputMethod.ParameterType = DrawingParameterType.Angle;
                    ellipticArcPInputMethod.BasePoint2D = this.Parameters[0].Point2D;
                    // The fifth input's base angle is the fourth angle plus the rotation, wrapped
                    // once. For example 300 + 120 = 420 becomes 60, while a sum of exactly 360
                    // stays 360 here.
                    ellipticArcPInputMethod.BaseAngle = this.Parameters[3].Angle + m_rotation;
                    if (ellipticArcPInputMethod.BaseAngle > 360)
                    {
                        ellipticArcPInputMethod.BaseAngle = ellipticArcPInputMethod.BaseAngle - 360;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return ellipticArcPInputMethod;
        }
        /// <summary>
        /// Rotation in degrees produced by GetRotation from the second input's angle. It is only
        /// valid once GetNextParameterInputMethod has run with two or more parameters.
        /// </summary>
        private double m_rotation;
        /// <summary>
        /// 旋转角度，角度值
        /// </summary>
        private double GetRotation(double angle)
        {
            // Example mappings: 30 gives 120, 120 gives 30, 200 gives 110 and 300 gives 30. Angles
            // below 0, or at 360 and above, fall through and give 0.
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
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                if (this.Parameters.Count == 5)
                {
                    // Built from the center, the absolute third length, the second length as
                    // given, the fourth and fifth angles, and the cached rotation, in the same
                    // order as the ellipse-by-axis drawing plus the two angles.
                    geometry = 
                        new GeoEllipticArc(
                        this.Parameters[0].Point2D,
                        Math.Abs(this.Parameters[2].Length),
                        this.Parameters[1].Length,
                        this.Parameters[3].Angle,
                        this.Parameters[4].Angle,
                        m_rotation);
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
            // The fill opacity of the helper geometry is set to zero.
            trackingStyle.FillOpaqueRate = 0;
            try
            {
                if (this.Parameters.Count == 1)
                {
                    // A guide line runs from the center to the cursor. It is skipped when the
                    // cursor is empty or sits on the center.
                    if (this.Parameters[0].Point2D != previewParameter.Point2D && previewParameter.Point2D != Point2D.Empty)
                    {
                        trackingResult.AssistantGeometry = new GeoLine(new Point2Ds(new Point2D[2] { this.Parameters[0].Point2D, previewParameter.Point2D }));
                    }
                }
                else if (this.Parameters.Count == 2)
                {
                    
                    // The full ellipse previews the cursor's length as the pending second length.
                    // A zero length draws nothing.
                    if (previewParameter.Length != 0)
                    {
                        trackingResult.AssistantGeometry = new GeoEllipse(this.Parameters[0].Point2D, Math.Abs(previewParameter.Length), this.Parameters[1].Length, m_rotation);
                    }

                }
                else if (this.Parameters.Count == 3)
                {
                    // With both lengths fixed, the whole ellipse stays visible as a guide while
                    // the first angle is chosen. The cursor itself is not used at this step.
                    trackingResult.AssistantGeometry =
                        new GeoEllipse(
                            this.Parameters[0].Point2D,
                            Math.Abs(this.Parameters[2].Length),
                            this.Parameters[1].Length,
                            m_rotation);
                }
                else if (this.Parameters.Count == 4)
                {
                    // A cursor angle of 0 or 360 draws no preview.
                    if (previewParameter.Angle != 0 && previewParameter.Angle != 360)
                    {
                        // The helper arc starts at the fourth angle plus the cursor angle, wrapped
                        // into the range 0 to under 360, and takes 360 minus the cursor angle as
                        // its second angle. For example a fourth angle of 300 and a cursor angle
                        // of 90 give 30 and 270.
                        double angle = this.Parameters[3].Angle + previewParameter.Angle;
                        if (angle > 360 || angle == 360)
                        {
                            angle -= 360;
                        }

                        trackingResult.AssistantGeometry =
                            new GeoEllipticArc(
                                this.Parameters[0].Point2D,
                                Math.Abs(this.Parameters[2].Length),
                                this.Parameters[1].Length,                                
                                angle,
                                360 - previewParameter.Angle,
                                m_rotation);


                        // The result preview uses the fourth angle and the cursor angle, the same
                        // pair GetGeometry later takes from the fourth and fifth inputs.
                        trackingResult.ResultGeoemtry = 
                            new GeoEllipticArc(
                                this.Parameters[0].Point2D,
                                Math.Abs(this.Parameters[2].Length),
                                this.Parameters[1].Length,
                                this.Parameters[3].Angle,
                                previewParameter.Angle,
                                m_rotation);
                    }
                }
                // Only the helper geometry gets the tracking style, and the result preview keeps
                // its default style.
                if (trackingResult.AssistantGeometry != null)
                {
                    trackingResult.AssistantGeometry.Style = trackingStyle;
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
