/*
 * Draws a single point: one valid input completes the drawing, and GetGeometry turns it into a
 * GeoPoint. No typed parameter is requested, and no preview is produced.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点的绘制工具类
    /// </summary>
    class GeometryDrawingPoint : GeometryDrawing
    {
        #region 公共方法

        public GeometryDrawingPoint(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        { }

        public GeometryDrawingPoint()
        { }

        #endregion 公共方法

        #region 父类方法的重写

        /// <summary>
        /// 绘制是否已经完成
        /// </summary>
        public override bool IsCompleted
        {
            get
            {
                // A single stored point completes the drawing.
                return base.Parameters.Count == 1 ? true : false;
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

            // Rejects only Point2D.Empty, without the DrawingToolkit.VerifyInputPoint2D check that
            // the other tools use.
            if (newParam.Point2D != Point2D.Empty)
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
            // Always None, because the point is taken as a plain click.
            return new ParameterInputMethod(DrawingParameterType.None);
        }

        /// <summary>
        /// 获取完成的绘制结果
        /// </summary>
        public override SuperMap.Data.Geometry GetGeometry()
        {
            SuperMap.Data.Geometry geometry = null;

            try
            {
                if (base.Parameters.Count == 1)
                {
                    // With exactly one parameter, LastItem is that parameter.
                    geometry = new GeoPoint(base.Parameters.LastItem.Point2D);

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
            // Returns null rather than an empty tracking result, so any caller must accept null
            // here.
            return null;
        }

        #endregion 父类方法的重写
    }
}
