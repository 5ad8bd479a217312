/*
 * Draws a parallelogram from three points: the first two fix one side and the third fixes the
 * corner next to the second point. CalculateParallelogram derives the fourth corner from these
 * three. GetNextParameterInputMethod returns Invalid here, so inputs are plain points checked by
 * VerifyInput, and the drawing completes at three. GetTrackingGeometry previews the first side as
 * a line and then the whole region. GetGeometry builds the final region through the same
 * calculation and reports success or failure for the function ID.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class GeometryDrawingParallelogram : GeometryDrawing
    {
        public GeometryDrawingParallelogram()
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

        public GeometryDrawingParallelogram(FunctionID funID)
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
        public override bool IsCompleted
        {
            get
            {
                bool result = false;
                // Three points are enough, because the fourth corner is always computed.
                if (this.Parameters.Count == 3)
                {
                    result = true;
                }
                return result;
            }
        }
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            // With no parameters yet, the duplicate check is skipped, so the first point only has
            // to pass the toolkit test.
            bool result = true;
            // 验证每一个进来的参数是否合法
            // 验证点不能为null和同前一点一致
            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
            {
                result = false;
            }
            else if (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D)
            {
                result = false;
            }
            return result;
        }
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            // Every parameter is taken as a plain point, because no length or angle input is
            // offered. Derived classes override this to change that.
            return new ParameterInputMethod(DrawingParameterType.Invalid);
            
        }
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                // The region is only built once all three points are in, otherwise null is
                // returned without any report.
                if (this.Parameters.Count == 3)
                {
                    geometry =
                        CalculateParallelogram(this.Parameters[0].Point2D,
                        this.Parameters[1].Point2D,
                        this.Parameters[2].Point2D);
                    if (geometry != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            return geometry;
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult trackingResult = new GeometryDrawingTrackingResult();
            try
            {
                // With one point, a guide line runs from the first point to the cursor. It is
                // skipped when the cursor is empty or sits on that point.
                if (this.Parameters.Count == 1 && previewParameter.Point2D != Point2D.Empty && previewParameter.Point2D != this.Parameters[0].Point2D)
                {
                    trackingResult.AssistantGeometry = new GeoLine(new Point2Ds(new Point2D[2] { this.Parameters[0].Point2D, previewParameter.Point2D }));
                }
                // With two points, the cursor acts as the third corner and is compared against the
                // second point. The helper line is cleared so only the region preview shows.
                if (this.Parameters.Count == 2 && previewParameter.Point2D != Point2D.Empty && previewParameter.Point2D != this.Parameters[1].Point2D)
                {
                    trackingResult.AssistantGeometry = null;
                    trackingResult.ResultGeoemtry =
                        CalculateParallelogram(this.Parameters[0].Point2D,
                        this.Parameters[1].Point2D,
                        previewParameter.Point2D);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return trackingResult;
        }

        /// <summary>
        /// The fourth corner comes out as point3 plus (point1 − point2) in both branches. Atan
        /// returns an angle between −90° and 90°, so its cosine is never negative, and the sign
        /// test on X picks whether to add or subtract that vector. For example (0,0), (4,0), (5,2)
        /// give distance 4 and angle 0, take the first branch, and yield (1,2).
        /// </summary>
        private GeoRegion CalculateParallelogram(Point2D point1, Point2D point2, Point2D point3)
        {
            GeoRegion geoRegion = null;

            double distance = Math.Sqrt(Math.Pow(point1.Y - point2.Y, 2) + Math.Pow(point1.X - point2.X, 2));
            double tangentAngle = ((point1.Y - point2.Y) / (point1.X - point2.X));
            double angle = Math.Atan(tangentAngle);
            Point2D point4 = Point2D.Empty;
            //辅助线是从2到3，平行线后的辅助线是3,4相反，即逆时针线画
            if (point1.X - point2.X < 0)
            {
                point4 = new Point2D(point3.X - distance * Math.Cos(angle), point3.Y - distance * Math.Sin(angle));
            }
            else
            {
                point4 = new Point2D(point3.X + distance * Math.Cos(angle), point3.Y + distance * Math.Sin(angle));
            }
            // The vertices are ordered 1, 2, 3, 4, so the computed corner closes the ring between
            // the third point and the first.
            geoRegion = new GeoRegion(new Point2Ds(new Point2D[] { point1, point2, point3, point4 }));
            return geoRegion;

        }
    }
}
