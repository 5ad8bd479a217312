/*
 * Parallelogram drawing in which the second and third inputs are given as a length with an angle
 * or direction from the last accepted point, instead of clicked points. Completion, validation,
 * preview and the fourth-corner calculation all come unchanged from GeometryDrawingParallelogram,
 * which turns the resulting points into the region.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    class GeometryDrawingParallelogramByLengthAngle : GeometryDrawingParallelogram
    {
        public GeometryDrawingParallelogramByLengthAngle() 
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Paraellelogram, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public GeometryDrawingParallelogramByLengthAngle(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Paraellelogram, 11, 11);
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
                // Because the base is the last accepted point, the second input is measured from
                // the first point and the third from the second. Before any point exists, the type
                // stays Invalid.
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
