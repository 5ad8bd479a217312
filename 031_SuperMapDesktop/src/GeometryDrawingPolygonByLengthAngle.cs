/*
 * Polygon drawing in which each vertex after the first is given as a length with an angle or
 * direction from the previous vertex, instead of a clicked point. Preview, the three-point minimum
 * and region building are inherited unchanged from GeometryDrawingPolygon.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System;

namespace SuperMap.Desktop
{
    class GeometryDrawingPolygonByLengthAngle : GeometryDrawingPolygon
    {
        public GeometryDrawingPolygonByLengthAngle()
            : base()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Polygon, 11, 11);
            }           
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public GeometryDrawingPolygonByLengthAngle(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Polygon, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.Invalid);
            try
            {
                // Each new vertex is measured from the last accepted one. Before the first vertex
                // exists, the type stays Invalid.
                if (this.Parameters.Count > 0)
                {
                    parameterType.ParameterType = DrawingParameterType.LengthAngleOrLengthDirection;
                    parameterType.BasePoint2D = this.Parameters.LastItem.Point2D;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return parameterType;
        }
    }
}
