/*
 * Builds an ellipse from two inputs: a base point, then a size request anchored at it.
 * FillRectangle2D turns the second input into a rectangle. The rectangle is centered midway
 * between the base point and the second input's point and takes the second input's width and
 * height. Both the preview and GetGeometry build the ellipse from that rectangle, and the preview
 * also outlines the rectangle with a helper line.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingInscribedEllipse : GeometryDrawing
    {
        public GeometryDrawingInscribedEllipse()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Ellipse, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public GeometryDrawingInscribedEllipse(FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Ellipse, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public override bool IsCompleted
        {
            get
            {
                return (this.Parameters.Count == 2);
            }
        }

        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isValid = true;
            // A point equal to the last stored one is refused, so the second input cannot fall on
            // the base point.
            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D) ||
                (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D))
            {
                isValid = false;
            }
            return isValid;
        }

        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.Point);
            try
            {
                // Only the second input changes type, becoming a Size request based at the first
                // point. The first input stays a point request.
                if (this.Parameters.Count == 1)
                {
                    method.ParameterType = DrawingParameterType.Size;
                    method.BasePoint2D = this.Parameters[0].Point2D;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return method;
        }

        /// <summary>
        /// Requires a stored first parameter. Returns Rectangle2D.Empty unless both width and
        /// height are positive. Example: base (0,0), second point (10,4), width 10 and height 4
        /// give center (5,2) and a 10 by 4 rectangle.
        /// </summary>
        private Rectangle2D FillRectangle2D(GeometryDrawingParameter newParam)
        {
            Rectangle2D rect2d = Rectangle2D.Empty;
            if (newParam.Width > 0 && newParam.Height > 0)
            {
                Point2D center;
                Point2D basePoint = this.Parameters[0].Point2D;
                center = new Point2D((basePoint.X + newParam.Point2D.X) / 2, (this.Parameters[0].Point2D.Y + newParam.Point2D.Y) / 2);
                rect2d = new Rectangle2D(center, new Size2D(newParam.Width, newParam.Height));
            }
            return rect2d;
        }
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                if (this.Parameters.Count == 2)
                {
                    // Unlike the preview, this path makes no size check; with a non-positive width
                    // or height, FillRectangle2D passes Rectangle2D.Empty to GeoEllipse.
                    geometry = new GeoEllipse(this.FillRectangle2D(this.Parameters[1]));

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
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, m_funID);
            }
            return geometry;
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
            try
            {
                GeoRectangle assitantObject = null;
                GeoStyle style = new GeoStyle();
                style.LineSymbolID = 2;
                // The preview appears only after the base point is stored, and only while both
                // preview dimensions are positive.
                if (this.Parameters.Count == 1 && previewParameter.Width > 0 && previewParameter.Height > 0)
                {
                    Rectangle2D rect2d = this.FillRectangle2D(previewParameter);
                    assitantObject = new GeoRectangle(rect2d, 0);
                    // The rectangle is converted to a line so it can be drawn as an outline with
                    // the helper style of line symbol 2.
                    result.AssistantGeometry = assitantObject.ConvertToLine();
                    result.AssistantGeometry.Style = style;
                    result.ResultGeoemtry = new GeoEllipse(rect2d);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return result;
        }
    }
}
