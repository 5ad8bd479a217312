/*
 * Draws a rhombus from three inputs. The first is a corner; the second corner fixes the length and
 * direction of the first side; the third is an angle that turns the adjacent side away from the
 * first side. CalculateDiamond moves both given corners by the same side length along the turned
 * direction, so all four sides are equal. GetTrackingGeometry previews the first side as a line,
 * then the whole rhombus while the angle is entered. GetGeometry builds the final region once
 * three parameters are stored.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制菱形的工具类
    /// </summary>
    class GeometryDrawingDiamond : GeometryDrawing
    {
        #region 公共方法

        public GeometryDrawingDiamond()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Diamond, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        public GeometryDrawingDiamond(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Diamond, 11, 11);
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
                // The three inputs are two corners and an angle.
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
            // Rejects an invalid point or a repeat of the last stored point. At the angle step the
            // input's Point2D is checked as well.
            bool isMatch = true;

            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D)
                || base.Parameters.Count > 0 && newParam.Point2D == base.Parameters.LastItem.Point2D)
            {
                isMatch = false;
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
                // After the first corner, the second corner is entered as a length and angle
                // measured from it.
                if (base.Parameters.Count == 1)
                {
                    parameterType.ParameterType = DrawingParameterType.LengthAngle;
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
                }
                else if (base.Parameters.Count == 2)
                {
                    // The third input is an angle, based at the first corner, with the first
                    // side's direction as its base angle.
                    parameterType.ParameterType = DrawingParameterType.Angle;
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
                    // Computes the direction of the first side in degrees, 0..360, as the base for
                    // the angle input. The quadrant is taken from the signs of both differences.
                    // For a side from (0,0) to (-1,-1) this gives 225.
                    double angleRad = Math.Atan2(Parameters[1].Point2D.Y - Parameters[0].Point2D.Y, Parameters[1].Point2D.X - Parameters[0].Point2D.X);
                    double angle = angleRad / 2 / Math.PI * 360;
                    // Atan2 returns -180..180 degrees after conversion, so negative values are
                    // shifted up; for example, -90 becomes 270.
                    if (angle < 0)
                    {
                        angle += 360;
                    }
                    parameterType.BaseAngle = angle;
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
                // The turning angle comes from the Angle of the third parameter.
                if (base.Parameters.Count == 3)
                {
                    geometry = CalculateDiamond(Parameters[0].Point2D, Parameters[1].Point2D, Parameters[2].Angle);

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
            GeometryDrawingTrackingResult trackingGeometry = new GeometryDrawingTrackingResult();

            try
            {
                // Previews the first side only when the cursor is a real point that differs from
                // the first corner.
                if (base.Parameters.Count == 1 && previewParameter.Point2D != Point2D.Empty && previewParameter.Point2D != base.Parameters[0].Point2D)
                {
                    trackingGeometry.AssistantGeometry = new GeoLine(new Point2Ds(new Point2D[]{base.Parameters[0].Point2D,previewParameter.Point2D}));
                }
                // At the angle step, the rhombus is previewed only for positive angles; 0 or less
                // gives an empty result.
                if (base.Parameters.Count == 2 && previewParameter.Angle > 0)
                {
                    trackingGeometry.AssistantGeometry = null;
                    trackingGeometry.ResultGeoemtry = CalculateDiamond(base.Parameters[0].Point2D, base.Parameters[1].Point2D, previewParameter.Angle);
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
        /// 根据两个给定点及角度计算菱形
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        private GeoRegion CalculateDiamond(Point2D point1, Point2D point2, double angle)
        {
            GeoRegion region = null;
            try
            {
                // The side length is the distance between the two given corners; for example,
                // (0,0) and (4,0) give 4.
                double length = Math.Sqrt(Math.Pow(point1.X - point2.X, 2.0) + Math.Pow(point1.Y - point2.Y, 2.0));
                // The first side's direction in radians, read from the stored first two
                // parameters. Both callers pass these same points as point1 and point2.
                double agreeOfNorth = Math.Atan2(Parameters[1].Point2D.Y - Parameters[0].Point2D.Y, Parameters[1].Point2D.X - Parameters[0].Point2D.X);
                // Adds the input angle after converting it to radians; for a side along +X and an
                // angle of 60, actAngle is π/3.
                double actAngle = (agreeOfNorth + angle / 180 * Math.PI) % (2 * Math.PI);
                // Both new corners are the given corners moved by the side length along actAngle.
                // Continuing the example, tempPoint2 is (2, 3.464) and tempPoint3 is (6, 3.464).
                Point2D tempPoint2 = new Point2D(Math.Cos(actAngle) * length + point1.X, Math.Sin(actAngle) * length + point1.Y);
                Point2D tempPoint3 = new Point2D(Math.Cos(actAngle) * length + point2.X, Math.Sin(actAngle) * length + point2.Y);
                // The order point1, point2, tempPoint3, tempPoint2 walks around the boundary, so
                // the edges do not cross.
                region = new GeoRegion(new Point2Ds(new Point2D[]{point1,point2,tempPoint3,tempPoint2}));
            }
            catch (System.Exception error)
            {
                // On an exception, null is returned, and GetGeometry then records failure.
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

            return region;
        }

        #endregion 私有方法
    }
}
