/*
 * Draws a circle from two inputs: a centre point, then a radius entered as a length from that
 * centre. GetNextParameterInputMethod asks for a point first, then for a length based at the
 * stored centre. While only the centre is stored, GetTrackingGeometry previews a circle that uses
 * the moving length. Once both inputs exist, GetGeometry builds the final GeoCircle and records
 * success or failure under m_funID.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制圆的工具类
    /// </summary>
    class GeometryDrawingCircleByCenterRadius : GeometryDrawing
    {
        #region 公共方法

        /// <summary>
        /// Loads the circle cursor with its hotspot at (11, 11). A failure is written to the
        /// application output instead of being thrown, so the tool is still created, just without
        /// this cursor.
        /// </summary>
        public GeometryDrawingCircleByCenterRadius()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Circle, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same cursor setup as the parameterless constructor, but the function ID is passed to the
        /// base constructor.
        /// </summary>
        public GeometryDrawingCircleByCenterRadius(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Circle, 11, 11);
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
                // The two inputs are the centre and the radius step.
                return base.Parameters.Count == 2 ? true : false;
            }
        }

        /// <summary>
        /// 当输入一个新的绘制参数时，会触发这个事件
        /// </summary>
        /// <param name="newParam">新的参数</param>
        /// <returns>输入参数的匹配度，匹配度越高，返回值越大</returns>
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isMatch = false;

            // Only the point is checked here, at every step; a zero or negative radius passes this
            // check and is filtered out later in GetGeometry.
            if (DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
            {
                isMatch = true;
            }

            return isMatch;
        }

        /// <summary>
        /// 获取用户输入的下一个点的相关描述信息
        /// </summary>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            // Asks for a point by default, which covers the centre; once the centre is stored, the
            // request switches to a length measured from it.
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.Point);

            try
            {
                if (base.Parameters.Count == 1)
                {
                    parameterType.ParameterType = DrawingParameterType.Length;
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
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
                // The radius is the Length of the second parameter; its Point2D is not used. A
                // radius of zero or less leaves the geometry null, and neither success nor failure
                // is recorded.
                if (base.Parameters.Count == 2 && base.Parameters[1].Length > 0)
                {
                    geometry = new GeoCircle(base.Parameters[0].Point2D, Parameters[1].Length);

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
                // An exception is logged with the function ID, and null is returned.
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
                // A preview is shown only while the radius is being entered and the preview length
                // is positive; otherwise the tracking result stays empty.
                if (base.Parameters.Count == 1 && previewParameter.Length > 0)
                {
                    trackingGeometry.ResultGeoemtry = new GeoCircle(base.Parameters[0].Point2D, previewParameter.Length);
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

            return trackingGeometry;
        }

        #endregion 父类方法的重写
    }
}
