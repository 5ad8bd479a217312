/*
 * Changes only the input request of the inherited line drawing: once the first point is placed,
 * the next point is asked for as a length and angle measured from it.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 根据输入参数决定绘制图形的工具类
    /// </summary>
    class GeometryDrawingLineByParams : GeometryDrawingLine
    {
        #region 公共方法

        /// <summary>
        /// Loads the line cursor with its hotspot at (11, 11), logging any failure instead of
        /// throwing.
        /// </summary>
        public GeometryDrawingLineByParams()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Line, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same cursor setup, with the function ID passed to the base constructor.
        /// </summary>
        public GeometryDrawingLineByParams(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Line, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
                
        }

        #endregion 公共方法

        #region 父类方法的重写

        /// <summary>
        /// 获取用户输入的下一个点的相关描述信息
        /// </summary>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            // Returns None before the first point and after the second, so only the second point
            // gets a typed request.
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.None);
            
            try
            {
                if (base.Parameters.Count == 1)
                {
                    parameterType.ParameterType = DrawingParameterType.LengthAngle;
                    // The length and angle are measured from the first stored point.
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

            return parameterType;
        }

        #endregion 父类方法的重写
    }
}
