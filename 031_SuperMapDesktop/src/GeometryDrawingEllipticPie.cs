/*
 * Builds an elliptic pie from five inputs collected in order: the center point, a first axis given
 * by a length and an angle, a second axis length, a start angle and a sweep angle.
 * GetNextParameterInputMethod tells the input layer which kind of value to ask for next. After the
 * second input, it also derives the ellipse rotation into m_rotation, which GetGeometry and
 * GetTrackingGeometry read in later stages. They therefore rely on it having been called once two
 * inputs exist. GetTrackingGeometry shows a helper line, ellipse or arc for each stage and a
 * preview pie in the last stage.
 */
using System;

namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.Controls;
    using SuperMap.Desktop.Properties;

    /// <summary>
    /// 对 <see cref="SuperMap.Data.GeoPie"/> 的绘制。
    /// </summary>
    internal class GeometryDrawingEllipticPie : GeometryDrawing
    {
        /// <summary>
        /// Ellipse rotation in degrees, derived by GetRotation from the second input's angle. It is
        /// set only when GetNextParameterInputMethod sees exactly two inputs and is then kept for
        /// the later stages.
        /// </summary>
        private double m_rotation;

        #region 构造及析构函数

        /// <summary>
        ///  <see cref="SuperMap.Desktop.GeometryDrawingEllipticPie"/> 的构造函数。
        /// </summary>
        public GeometryDrawingEllipticPie()
            : base()
        {
            try
            {
                this.DrawingCursor = (_CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_EllipticPie, 11, 11));
            }
            catch (System.Exception exception)
            {
                //不需要记入日志
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// <see cref="SuperMap.Desktop.GeometryDrawingEllipticPie"/> 的构造函数。
        /// </summary>
        /// <param name="funID">功能链接方式。</param>
        public GeometryDrawingEllipticPie(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = (_CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_EllipticPie, 11, 11));
            }
            catch (System.Exception exception)
            {
                //不需要记入日志
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 指示绘制所需的所有参数是否都已设置。
        /// </summary>
        public override bool IsCompleted
        {
            get
            {
                // Only an exact count of five means done, and GetGeometry uses the same test. With
                // a sixth input, IsCompleted would be false and GetGeometry would return null.
                return (this.Parameters.Count == 5);
            }
        }
        #endregion

        /// <summary>
        /// 获取用户输入的下一个参数的的输入方法。如果没有要输入的参数， 则返回 <see cref="SuperMap.Desktop.DrawingParameterType.None"/>。
        /// </summary>
        /// <returns>参数的输入方法。</returns>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            // Starts as None, which is what comes back with zero inputs, with five or more, or
            // after an exception.
            ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.None);

            try
            {
                if (this.Parameters.Count == 1)
                {
                    method.ParameterType = DrawingParameterType.LeftAngle;
                    // With only the center known, the next input is asked for with the center as
                    // its base point.
                    method.BasePoint2D = this.Parameters[0].Point2D;
                }
                else if (this.Parameters.Count == 2)
                {
                    // The rotation is fixed here from the second input's angle and passed on as
                    // BaseAngle. This stage and the next both offer it as their base angle.
                    method.ParameterType = DrawingParameterType.TopRightAngle;
                    method.BasePoint2D = this.Parameters[0].Point2D;

                    //计算矩形长边及x轴的夹角
                    this.m_rotation = GetRotation(this.Parameters[1].Angle);
                    method.BaseAngle = this.m_rotation;
                }
                else if (this.Parameters.Count == 3)
                {
                    method.ParameterType = DrawingParameterType.ArcAngle;
                    method.BasePoint2D = this.Parameters[0].Point2D;

                    //计算矩形长边及x轴的夹角
                    method.BaseAngle = this.m_rotation;
                }
                else if (this.Parameters.Count == 4)
                {
                    method.ParameterType = DrawingParameterType.ArcAngle;
                    method.BasePoint2D = this.Parameters[0].Point2D;

                    // The sweep input is based at start angle plus rotation, reduced by 360 when
                    // above 360. For example, start 300 and rotation 100 give 400, reported as 40,
                    // while a sum of exactly 360 stays 360.
                    method.BaseAngle = this.Parameters[3].Angle + this.m_rotation;

                    //计算矩形长边及x轴的夹角
                    method.BaseAngle = this.Parameters[3].Angle + this.m_rotation;
                    if (method.BaseAngle > 360)
                    {
                        method.BaseAngle -= 360;
                    }
                }


            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return method;
        }


        /// <summary>
        /// 输入是否合法，如果不合法则不继续绘制。
        /// </summary>
        /// <param name="newParam">新输入的 DrawingParameter。</param>
        /// <returns> 输入是否合法。</returns>
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool result = true;
            // A point is rejected if the toolkit check fails. Once any input exists, it is also
            // rejected if it equals the last input's point.
            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D) || (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 获取扇形的角度。
        /// </summary>
        /// <param name="angle">当前鼠标与Pie中心点相对的角度。</param>
        /// <returns>扇形角度。</returns>
        private double GetRotation(double angle)
        {
            // Maps the angle onto [0, 180), so opposite directions give the same rotation. For
            // example, 45 and 225 both give 135, and 120 and 300 both give 30. Angles below 0, or
            // 360 and above, match no range and give 0.
            double rotation = 0;
            if (angle >= 0 && angle < 90)
            {
                rotation = 90 + angle;
            }
            if (angle >= 90 && angle < 180)
            {
                rotation = angle - 90;
            }
            if (angle >= 180 && angle < 270)
            {
                rotation = angle - 90;
            }
            if (angle >= 270 && angle < 360)
            {
                rotation = angle - 270;
            }

            return rotation;
        }

        /// <summary>
        /// 获得经过已设置的参数处理得到的 Geometry 对象。
        /// </summary>
        /// <returns>Geometry 对象。</returns>
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                // Same five-input test as IsCompleted. The second axis length is made non-negative
                // with Math.Abs, while the first axis length goes in as stored. m_rotation must
                // already hold the rotation from the two-input stage.
                if (this.Parameters.Count == 5)
                {
                    geometry = new GeoPie(
                        this.Parameters[0].Point2D,
                        Math.Abs(this.Parameters[2].Length),
                        this.Parameters[1].Length,
                        this.Parameters[3].Angle,
                        this.Parameters[4].Angle,
                        this.m_rotation);

                    if (geometry != null)
                    {
                        //功能使用成功，则计数加1
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                    }
                    else
                    {
                        //功能使用不成功，则计数加1
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, m_funID);
            }
            return geometry;
        }

        /// <summary>
        /// 获取跟踪的辅助线对象和跟踪图形对象。
        /// </summary>
        /// <param name="previewParameter">鼠标当前状态的输入参数。</param>
        /// <returns>跟踪结果对象。</returns>
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();

            GeoStyle assistantStyle = new GeoStyle();
            // Helper shapes get their own style, separate from the preview pie, and its zero fill
            // opacity leaves the helper ellipse unfilled.
            assistantStyle.LineSymbolID = 2;
            assistantStyle.FillOpaqueRate = 0;

            try
            {
                //拉取扇形中&&比例宽之前的半径处理 start
                if (this.Parameters.Count == 1)
                {
                    // Stage one draws a line from the center to the mouse. It is skipped while the
                    // mouse is on the center or has no position.
                    if (this.Parameters[0].Point2D != previewParameter.Point2D && previewParameter.Point2D != Point2D.Empty)
                    {
                        result.AssistantGeometry = new GeoLine(new Point2Ds(new Point2D[] { this.Parameters[0].Point2D, previewParameter.Point2D }));
                    }

                }
                else if (this.Parameters.Count == 2)
                {
                    // Stage two draws the ellipse with the mouse distance as the second axis. A
                    // zero length draws no helper.
                    if (previewParameter.Length != 0)
                    {
                        result.AssistantGeometry = new GeoEllipse(
                            this.Parameters[0].Point2D,
                            Math.Abs(previewParameter.Length),
                            this.Parameters[1].Length, this.m_rotation);
                    }
                }
                else if (this.Parameters.Count == 3)
                {
                    // Stage three uses only stored inputs, so the full ellipse stays visible while
                    // the start angle is picked.
                    result.AssistantGeometry = new GeoEllipse(
                        this.Parameters[0].Point2D,
                        Math.Abs(this.Parameters[2].Length),
                        this.Parameters[1].Length, this.m_rotation);
                }
                else if (this.Parameters.Count == 4)
                {
                    //角度是累加的，而椭圆子集的绘制时起始角度+要绘制的角度
                    if (!SuperMap.Data.Toolkit.IsZero(0 - previewParameter.Angle)
                        && !SuperMap.Data.Toolkit.IsZero(360 - previewParameter.Angle))
                    {
                        // A sweep within IsZero tolerance of 0 or 360 shows no helper and no
                        // preview. Otherwise the arc starts where the pie ends. For example, start
                        // 300 and sweep 90 give 390, wrapped to 30, and the arc then sweeps 360 -
                        // 90 = 270 degrees back to 300, outlining the rest of the ellipse.
                        double angle = this.Parameters[3].Angle + previewParameter.Angle;
                        //角度>360
                        if (angle > 360 || angle == 360)
                        {
                            angle = angle - 360;
                        }

                        //椭圆旋转之前的拉取椭圆弧ELLIPSE start
                        result.AssistantGeometry = new GeoEllipticArc(
                            this.Parameters[0].Point2D,
                            Math.Abs(this.Parameters[2].Length),
                            this.Parameters[1].Length,
                            angle,
                            360 - previewParameter.Angle,
                            this.m_rotation);
                        //椭圆旋转之前的拉取椭圆弧ELLIPSE end

                        //生成pie过程
                        result.ResultGeoemtry = new GeoPie(
                            this.Parameters[0].Point2D,
                            Math.Abs(this.Parameters[2].Length),
                            this.Parameters[1].Length,
                            this.Parameters[3].Angle,
                            previewParameter.Angle,
                            this.m_rotation);
                    }
                }

                // The style is applied to whichever helper this stage built. In stages that built
                // none, AssistantGeometry stays null.
                if (result.AssistantGeometry != null)
                {
                    result.AssistantGeometry.Style = assistantStyle;
                }
            }
            catch(System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }
    }
}
