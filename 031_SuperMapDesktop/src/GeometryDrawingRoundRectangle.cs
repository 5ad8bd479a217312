/*
 * Draws a rounded rectangle from three inputs: two opposite corners, then a corner radius entered
 * as a length. VerifyInput limits the radius to half of the shorter side. GetTrackingGeometry
 * previews first the plain rectangle, then the rounded one with its radius clamped to that same
 * limit. GetGeometry builds the final GeoRoundRectangle from the three stored parameters.
 * GetRoundRectangle derives the centre, width and height from the corners, so either corner order
 * gives the same shape.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制圆角矩形的工具类
    /// </summary>
    class GeometryDrawingRoundRectangle : GeometryDrawing
    {
        #region 公共方法

        /// <summary>
        /// Loads the rounded-rectangle cursor with its hotspot at (11, 11), logging any failure
        /// instead of throwing.
        /// </summary>
        public GeometryDrawingRoundRectangle()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_RoundRectangle, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same cursor setup, with the function ID passed to the base constructor.
        /// </summary>
        public GeometryDrawingRoundRectangle(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_RoundRectangle, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        #endregion 公共方法

        #region 父类方法的重写

        /// <summary>
        /// 绘制是否已经完成
        /// </summary>
        public override bool IsCompleted
        {
            get
            {
                // The three inputs are two corners and the radius.
                return base.Parameters.Count == 3 ? true : false;
            }
        }

        /// <summary>
        /// 当输入一个新的绘制参数时，会触发这个事件
        /// </summary>
        /// <param name="newParam">新的参数</param>
        /// <returns>输入参数的匹配度，匹配度越高，返回值越大</returns>
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isMatch = true;

            // There is no early return, so the radius check below can also reject the input.
            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
            {
                isMatch = false;
            }
            // At the radius step, the radius must satisfy 0 ≤ r ≤ half of both the width and the
            // height. For example, corners (0,0) and (10,4) limit it to 2, so a radius of 3 is
            // rejected.
            if (base.Parameters.Count == 2)
            {
                if (newParam.Length < 0 || newParam.Length > Math.Abs(base.Parameters[0].Point2D.Y - base.Parameters[1].Point2D.Y) / 2
                || newParam.Length > Math.Abs(base.Parameters[0].Point2D.X - base.Parameters[1].Point2D.X) / 2)
                {
                    isMatch = false;
                }
            }


            return isMatch;
        }

        /// <summary>
        /// 获取用户输入的下一个点的相关描述信息
        /// </summary>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.None);

            try
            {
                // After the first corner, the second corner is entered as a width and height
                // measured from it.
                if (base.Parameters.Count == 1)
                {
                    parameterType.ParameterType = DrawingParameterType.WidthHeight;
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
                }
                else if (base.Parameters.Count == 2)
                {
                    // The third input is the corner radius, entered as a length.
                    parameterType.ParameterType = DrawingParameterType.Length;

                    Point2D tempPoint1 = base.Parameters[0].Point2D;
                    Point2D tempPoint2 = base.Parameters[1].Point2D;
                    // The base point is the midpoint of the side that runs through the second
                    // corner; the base angle is 90 when the second corner lies below the first,
                    // and 270 otherwise.
                    if (tempPoint2.Y < tempPoint1.Y)
                    {
                        parameterType.BasePoint2D = new Point2D((tempPoint1.X + tempPoint2.X) / 2, tempPoint2.Y);
                        parameterType.BaseAngle = 90;
                    }
                    else
                    {
                        parameterType.BasePoint2D = new Point2D((tempPoint1.X + tempPoint2.X) / 2, tempPoint2.Y);
                        parameterType.BaseAngle = 270;
                    }
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

            return parameterType;
        }

        /// <summary>
        /// 获取完成的绘制结果
        /// </summary>
        public override SuperMap.Data.Geometry GetGeometry()
        {
            SuperMap.Data.Geometry geometry = null;

            try
            {
                if (base.Parameters.Count == 3)
                {
                    // The corner radius comes from the Length of the third parameter.
                    geometry = GetRoundRectangle(Parameters[0].Point2D, Parameters[1].Point2D, Parameters[2].Length);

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
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, m_funID);
            }

            return geometry;
        }

        /// <summary>
        /// 根据输入的参数，设置追踪图形对象
        /// </summary>
        /// <param name="previewParameter"></param>
        /// <returns></returns>
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult trackingGeometry = null;

            try
            {
                // Created inside the try block, so an exception here leaves the method returning
                // null instead of an empty result.
                trackingGeometry = new GeometryDrawingTrackingResult();
                // Previews the plain rectangle while the cursor is a real point that differs from
                // the first corner.
                if (base.Parameters.Count == 1 && previewParameter.Point2D != Point2D.Empty && previewParameter.Point2D != base.Parameters[0].Point2D)
                {
                    trackingGeometry.ResultGeoemtry = DrawingToolkit.GetGeoRectangle(base.Parameters[0].Point2D, previewParameter.Point2D);
                }

                if (base.Parameters.Count == 2)
                {
                    double tempComerRadius = previewParameter.Length;
                    double tempValue = 0;
                    // tempValue is half of the shorter side; for example, corners (0,0) and (10,4)
                    // give 2.
                    if (Math.Abs(base.Parameters[0].Point2D.Y - base.Parameters[1].Point2D.Y) < Math.Abs(base.Parameters[0].Point2D.X - base.Parameters[1].Point2D.X))
                    {
                        tempValue = Math.Abs(base.Parameters[0].Point2D.Y - base.Parameters[1].Point2D.Y) / 2;
                    }
                    else
                    {
                        tempValue = Math.Abs(base.Parameters[0].Point2D.X - base.Parameters[1].Point2D.X) / 2;
                    }
                    // Clamps the preview radius into [0, tempValue], so in that example 5 becomes
                    // 2 and -1 becomes 0. This keeps the preview inside the same limit that
                    // VerifyInput enforces.
                    if (tempComerRadius > tempValue)
                    {
                        tempComerRadius = tempValue;
                    }
                    else if (tempComerRadius < 0)
                    {
                        tempComerRadius = 0;
                    }
                    trackingGeometry.ResultGeoemtry = GetRoundRectangle(base.Parameters[0].Point2D, base.Parameters[1].Point2D, tempComerRadius);
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

            return trackingGeometry;
        }

        #endregion 父类方法的重写

        #region 私有方法

        /// <summary>
        /// 计算并返回圆角矩形
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="comerRadius"></param>
        /// <returns></returns>
        private GeoRoundRectangle GetRoundRectangle(Point2D point1, Point2D point2, double comerRadius)
        {
            GeoRoundRectangle roundRectangle = null;
            // For example, corners (0,0) and (10,4) give the centre (5,2), a width of 10 and a
            // height of 4, whichever corner comes first.
            Point2D center = new Point2D((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
            double width = Math.Abs(point2.X - point1.X);
            double height = Math.Abs(point2.Y - point1.Y);

            // A zero width or height returns null, and GetGeometry then records failure.
            if (width != 0 && height != 0)
            {
                // The same radius is passed for both corner radii.
                roundRectangle = new GeoRoundRectangle(center, width, height, comerRadius, comerRadius, 0);
            }

            return roundRectangle;
        }

        #endregion 私有方法
    }
}
