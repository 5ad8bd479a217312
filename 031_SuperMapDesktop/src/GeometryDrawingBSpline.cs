/*
 * Draws a B-spline from the points the user clicks. It reuses the polyline drawing base to collect
 * the points and changes only the cursor, the final geometry and the live preview. GetGeometry
 * turns the collected points into a GeoBSpline once more than three exist, and counts the use as a
 * success or a failure. GetTrackingGeometry shows the clicked points plus the current mouse point
 * as a helper line. From the same point count, it also shows a preview spline.
 */
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.Core;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对 <see cref="SuperMap.Data.GeoBSpline"/> 的绘制。
    /// </summary>
    internal class GeometryDrawingBSpline : GeometryDrawingPolyLine
    {
        #region 构造及析构函数
        /// <summary>
        ///  <see cref="SuperMap.Desktop.GeometryDrawingBSpline"/> 的构造函数。
        /// </summary>
        public GeometryDrawingBSpline()
            : base()
        {
            try
            {
                // The cursor is built inside a try block, so if building it from the bitmap fails,
                // the error is only written to the output window and the drawing object is still
                // created.
                this.DrawingCursor = (_CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_BSpling, 11, 11));
            }
            catch (System.Exception exception)
            {
                //不需要记入日志
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// <see cref="SuperMap.Desktop.GeometryDrawingBSpline"/> 的构造函数。
        /// </summary>
        /// <param name="funID">功能链接方式。</param>
        public GeometryDrawingBSpline(FunctionID funID)
            : base(funID)
        {
            try
            {
                // This is the same cursor setup as the parameterless constructor, run after
                // base(funID) has received the function ID.
                this.DrawingCursor = (_CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_BSpling, 11, 11));
            }
            catch (System.Exception exception)
            {
                //不需要记入日志
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        

        /// <summary>
        /// 获得经过已设置的参数处理得到的 Geometry 对象。
        /// </summary>
        /// <returns>Geometry 对象。</returns>
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                // At least four clicked points are required. With three or fewer, the method
                // returns null and neither usage counter changes.
                if (this.Parameters.Count > 3)
                {
                    geometry = new GeoBSpline(this.GetPoint2Ds());

                    if (geometry != null)
                    {
                        //功能使用成功，则计数加1
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                    }
                    else
                    {
                        //功能使用不成功，则计数加1
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, m_funID);
            }
            return geometry;
        }

        /// <summary>
        /// 获取跟踪的辅助线对象和跟踪图形对象。
        /// </summary>
        /// <param name="previewParameter">当前鼠标状态的参数。</param>
        /// <returns>跟踪结果对象。</returns>
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();

            GeoStyle assistantStyle = new GeoStyle();
            assistantStyle.LineSymbolID = 2;

            // No preview is built before the first click, while the mouse has no position, or
            // while the mouse sits exactly on the last clicked point. This keeps a repeated final
            // vertex out of the preview.
            if (this.Parameters.Count > 0 && previewParameter.Point2D != Point2D.Empty
                && this.Parameters[this.Parameters.Count - 1].Point2D != previewParameter.Point2D)
            {
                Point2Ds point2Ds = this.GetPoint2Ds();
                point2Ds.Add(previewParameter.Point2D);

                result.AssistantGeometry = new GeoLine(point2Ds);
                result.AssistantGeometry.Style = assistantStyle;

                // Count > 2 plus the added mouse point gives at least four points, the same
                // minimum GetGeometry needs. The preview spline therefore appears exactly when one
                // more click would give a valid spline.
                if (this.Parameters.Count > 2)
                {
                    result.ResultGeoemtry = new GeoBSpline(point2Ds);
                }
            }

            return result;
        }
    }
}
