using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通过角度确定方向，长度确定点位置的方式绘制面面面
    /// </summary>
    internal class GeometryDrawingPolygon3DByLengthAngle : GeometryDrawingPolygon3D
    {
        /// <summary>
        /// 通过角度确定方向，长度确定点位置的方式绘制面面面
        /// </summary>
        /// <param name="funID">功能Id</param>
        public GeometryDrawingPolygon3DByLengthAngle(FunctionID funID)
            : base(funID)
        {
            try
            {
                DrawingCursor = _CursorFactory.GetCursorFromBitmap(SuperMap.Desktop.Properties.CommonResources.Cur_Drawing_Polygon, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取输入方式
        /// </summary>
        /// <returns></returns>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod result = new ParameterInputMethod(DrawingParameterType.Point);
            // Screen dimension makes the manager pick points against terrain in 3D.
            result.ParameterDimension = DrawingParameterDimension.Screen;
            try
            {
                // Only the first vertex is a point; each later one is entered as a length and angle
                // measured from the last vertex.
                if (Parameters.Count > 0)
                {
                    result.ParameterType = DrawingParameterType.LengthAngle;
                    result.BasePoint2D = Parameters.LastItem.Point2D;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
