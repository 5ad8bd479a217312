/*
 * Variant of the 3D line drawing in which each input after the first is given as a length with an
 * angle or direction from the previous point, in two dimensions. Apart from the cursor and the
 * input method, all behaviour comes from GeometryDrawingLine3D.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    class GeometryDrawingLine3DByLengthAngle : GeometryDrawingLine3D
    {
        public GeometryDrawingLine3DByLengthAngle(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Properties.CommonResources.Cur_Drawing_Line, 11, 11);                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.Invalid);
            // The dimension is set before the count check, so the Invalid result returned before
            // the first point also carries TwoDimension.
            parameterType.ParameterDimension = DrawingParameterDimension.TwoDimension;
            try
            {
                // Each new segment is measured from the last accepted point. With no points yet,
                // the type stays Invalid.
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
