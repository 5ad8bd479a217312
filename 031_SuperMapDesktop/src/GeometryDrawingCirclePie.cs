/*
 * Builds a circular pie (sector) from up to four drawing parameters collected in order: center
 * point, radius length, start angle and sweep angle. As parameters arrive, GetTrackingGeometry
 * returns a preview for the next step. With only the center it shows a circle at the cursor
 * distance, once the radius is fixed it shows that circle, and once the start angle is fixed it
 * shows the pie with the previewed sweep. GetGeometry returns the finished GeoPie only when all
 * four parameters are present. It reports success or failure for the function id held by the base
 * class.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景环境下的圆形图绘制类
    /// </summary>
    internal class GeometryDrawingCirclePie : GeometryDrawingArcByCircle
    {
        /// <summary>
        /// 场景环境下的圆形图绘制类构造方法
        /// </summary>
        public GeometryDrawingCirclePie()
        {
            try
            {
                // Cursor loading failures are caught and logged, so a missing or unreadable
                // resource does not stop the drawing tool from being created.
                DrawingCursor = _CursorFactory.GetCursorFromBitmap(SuperMap.Desktop.Properties.CommonResources.Cur_Drawing_CircularPie, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Does the same cursor setup as the parameterless constructor, but also forwards the
        /// function id to the base class, whose m_funID is used for reporting in GetGeometry.
        /// </summary>
        public GeometryDrawingCirclePie(FunctionID funID)
            : base(funID)
        {
            try
            {
                DrawingCursor = _CursorFactory.GetCursorFromBitmap(SuperMap.Desktop.Properties.CommonResources.Cur_Drawing_CircularPie, 11, 11);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取绘制的几何对象
        /// </summary>
        /// <returns></returns>
        public override Geometry GetGeometry()
        {
            // Stays null when the count is not exactly four, when the sweep is zero, or when
            // construction throws, so callers must check for null.
            GeoPie geoPie = null;
            try
            {
                // Parameters are positional: index 0 is the center, 1 holds the radius as Length,
                // 2 the start angle and 3 the sweep angle.
                if (Parameters.Count == 4)
                {
                    Point2D centerPoint = Parameters[0].Point2D;
                    double radius = Parameters[1].Length;
                    double startAngle = Parameters[2].Angle;
                    double sweepAngle = Parameters[3].Angle;

                    // Any non-zero sweep makes a pie. A negative sweep runs the other way, as in
                    // the preview.
                    if (sweepAngle != 0)
                    {
                        // The radius is passed for both semi-axes, so the pie is always circular
                        // rather than elliptical.
                        geoPie = new GeoPie(centerPoint, radius, radius, startAngle, sweepAngle, 0);
                        if (geoPie != null)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the failure is logged against the function id and null is
                // returned.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }

            return geoPie;
        }

        /// <summary>
        /// 应用的跟踪的方式
        /// </summary>
        /// <returns>几何跟踪的结果</returns>
        public override GeometryDrawingTrackingResult GetTrackingGeometry(
            GeometryDrawingParameter previewParameter)
        {
            // A result object is always returned; either geometry in it may be null when nothing
            // can be previewed yet.
            GeometryDrawingTrackingResult trackingResult =
                new GeometryDrawingTrackingResult();
            GeoPie geoPie = null;
            Geometry geoShape = null;
            try
            {
                int parameterCount = base.Parameters.Count;
                // A count of 0, or of 4 or more, matches no case and yields an empty result.
                switch (parameterCount)
                {
                    case 1:
                        // Before the radius is fixed, the preview radius comes from the cursor; a
                        // zero length is skipped so no degenerate circle is drawn.
                        if (previewParameter.Length > 0)
                        {
                            geoShape =
                                new GeoCircle(base.Parameters[0].Point2D, previewParameter.Length);
                        }

                        break;
                    case 2:
                        // The stored radius is used here and previewParameter is ignored, so the
                        // circle stays fixed while the start angle is chosen.
                        geoShape = new GeoCircle(base.Parameters[0].Point2D,
                            base.Parameters[1].Length);
                        break;
                    case 3:
                        // A previewed sweep of 0 or exactly 360 shows no pie; any other value,
                        // including negative ones, builds the preview.
                        if ((previewParameter.Angle != 0) && (previewParameter.Angle != 360))
                        {
                            geoPie = new GeoPie(base.Parameters[0].Point2D, base.Parameters[1].Length,
                                base.Parameters[1].Length, base.Parameters[2].Angle,
                                previewParameter.Angle, 0);
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // The circle goes out as the assistant geometry and the pie as the result, and a
            // single call fills at most one of them.
            trackingResult.AssistantGeometry = geoShape;
            trackingResult.ResultGeoemtry = geoPie;
            return trackingResult;
        }
    }
}
