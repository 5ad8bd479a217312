/*
 * Changes only the input request of the inherited polyline drawing: after the first vertex, each
 * further vertex is asked for as a length and angle measured from the last vertex entered.
 */
using System;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  根据输入参数决定绘制图形的工具类
    /// </summary>
    class GeometryDrawingPolyLineByLengthAngle : GeometryDrawingPolyLine
    {
        #region 公共方法

        /// <summary>
        /// Loads the polyline cursor with its hotspot at (11, 11), logging any failure instead of
        /// throwing.
        /// </summary>
        public GeometryDrawingPolyLineByLengthAngle()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Polyline, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same cursor setup, with the function ID passed to the base constructor.
        /// </summary>
        public GeometryDrawingPolyLineByLengthAngle(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Polyline, 11, 11);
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
            // Returns None while no vertex exists, so the first vertex is a plain click.
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.None);
            
            try
            {
                if (base.Parameters.Count > 0)
                {
                    parameterType.ParameterType = DrawingParameterType.LengthAngle;
                    // Uses LastItem, so each segment is measured from the end of the previous one
                    // rather than from the first vertex.
                    parameterType.BasePoint2D = base.Parameters.LastItem.Point2D;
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
