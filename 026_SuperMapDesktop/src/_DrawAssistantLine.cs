/*
 * Draws temporary helper geometry on the map's tracking layer while the user sketches: a straight
 * or bracket-shaped length guide, an axis-aligned rectangle, and an arc with a radius line for
 * angles. It also works out screen positions for labels placed beside these helpers. Each helper
 * is stored under a string tag, and every draw call replaces whatever that tag already holds, so
 * repeated calls during mouse moves update one shape instead of stacking new ones. All drawing
 * shares one line style, which Dispose releases. The remaining methods are pure geometry helpers
 * that convert between azimuths, angles, lengths and points in map coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.UI;
using SuperMap.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制辅助线
    /// </summary>
    class _DrawAssistantLine:IDisposable
    {
        /// <summary>
        /// Each tag names one tracking-layer slot. The draw methods call Add only when Get finds
        /// nothing under the tag, and otherwise call Set, so each helper kind occupies a single
        /// slot.
        /// </summary>
        const string g_assisLengthLineTag = "_AssistantLengthLineTag";
        const string g_assisAngleArcTag = "_AssistantAngleArcTag";
        const string g_assisAngleLineTag = "_AssistantAngleLineTag";
        const string g_assisRectTag="_AssistantRectTag";
        /// <summary>
        /// Assigned to every helper geometry drawn here, so all helpers share one look.
        /// </summary>
        GeoStyle m_lineStyle;
        MapControl m_mapControl;
        /// <summary>
        /// Assumed label size in pixels. It is used only by AdjustAwayCursor to test whether the
        /// label would sit under the mouse pointer.
        /// </summary>
        Size m_textBoxSize = new Size(130, 30);
        /// <summary>
        /// Pixel shift applied to every computed label position before the cursor check, so the
        /// label's top-left corner lands left of and above the anchor point.
        /// </summary>
        const int g_offsetX = -45;
        const int g_offsetY = -12;

        public _DrawAssistantLine(MapControl mapControl)
        {
            m_mapControl = mapControl;
            //设置两条线的样式
            m_lineStyle = new GeoStyle();
            // A fill opaque rate of 0 leaves shapes unfilled, so the rectangle helper shows only
            // its outline.
            m_lineStyle.LineSymbolID = 2;
            m_lineStyle.FillOpaqueRate = 0;

        }

        /// <summary>
        /// 获取两者的中点作为标注的位置
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="currentPoint"></param>
        /// <param name="angle"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        internal Point GetTextBoxLengthLocation(Point2D startPoint, Point2D currentPoint, double angle, double width)
        {
            // If any step throws, the exception is swallowed and the caller gets (0,0).
            Point location = new Point();
            try
            {
                // Both ends are pushed sideways by the same pixel offset used to draw the bracket,
                // so the label's anchor lies on the bracket's far edge rather than on the measured
                // segment itself.
                Point2D startPoint2D = this.GetRectanglePoint2D(startPoint, angle, width);
                Point2D currentPoint2D = this.GetRectanglePoint2D(currentPoint, angle, width);
                Point2D centerPoint = new Point2D((startPoint2D.X + currentPoint2D.X) / 2, (startPoint2D.Y + currentPoint2D.Y) / 2);
                this.m_mapControl.MapToPixel(centerPoint);
                // Map point to control pixel, then to screen coordinates. The screen step is
                // required because AdjustAwayCursor compares against Cursor.Position, which is in
                // screen coordinates.
                location = m_mapControl.PointToScreen(m_mapControl.MapToPixel(centerPoint));
                location.Offset(g_offsetX, g_offsetY);
                location = this.AdjustAwayCursor(location);
            }
            catch
            {
            }
            return location;
        }

        /// <summary>
        /// 获取角度标注的位置，出界时沿弧调整。
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="radius"></param>
        /// <param name="startAngle"></param>
        /// <param name="sweepAngle"></param>
        /// <returns></returns>
        internal Point GetTextBoxAngleLocation(Point2D basePoint, double radius, double startAngle, double sweepAngle)
        {
            Point location = new Point();
            try
            {

                Point locationPoint = Point.Empty;
                // With no sweep there is no arc to follow, so the label is placed 10 pixels right
                // of and below the point one radius east of the centre.
                if (sweepAngle == 0)
                {
                    locationPoint = m_mapControl.MapToPixel(new Point2D(basePoint.X + radius, basePoint.Y));
                    locationPoint.Offset(10, 10);
                }
                else
                {
                    GeoArc geoArc = new GeoArc(basePoint, radius, startAngle, sweepAngle);
                    // n is the divisor of the sweep. The first try passes sweepAngle / 2 to
                    // FindPointOnArc, which gives the arc's middle.
                    int n = 2;
                    Point2D point2D = geoArc.FindPointOnArc(sweepAngle / n);
                    locationPoint = m_mapControl.MapToPixel(point2D);
                    double endAngle = startAngle + sweepAngle;
                    // Only one wrap is applied, so endAngle is reduced into 0–360 only when
                    // startAngle + sweepAngle is below 720.
                    if (endAngle > 360)
                    {
                        endAngle = endAngle - 360;
                    }
                    // Retries while the pixel is within 18 px of the top, 45 px of the left, or 40
                    // px of the bottom of the control. The tests use control pixels, before the
                    // screen conversion. Because n stops at 100, there are at most 98 retries.
                    while ((locationPoint.Y < 18 || locationPoint.X < 45 || locationPoint.Y > m_mapControl.Height - 40) && n < 100)
                    {
                        // When the label is very near the top, it is moved toward whichever arc
                        // end is lower. For example, with sweep 90 and endAngle 200, n = 2 gives
                        // 90 − 22.5 = 67.5.
                        if (locationPoint.Y < 5)
                        {
                            if (endAngle < 180)
                            {
                                point2D = geoArc.FindPointOnArc(sweepAngle / (2 * n));
                            }
                            else
                            {
                                point2D = geoArc.FindPointOnArc(sweepAngle - (sweepAngle / (2 * n)));
                            }
                        }
                        else
                        {
                            // Otherwise each pass moves toward the arc's start: sweep/4, sweep/6,
                            // sweep/8 and so on. With sweep 90 that is 22.5, then 15, then 11.25.
                            point2D = geoArc.FindPointOnArc(sweepAngle / (2 * n));
                        }
                        locationPoint = m_mapControl.MapToPixel(point2D);
                        n++;
                    }
                    locationPoint.Offset(g_offsetX, g_offsetY);
                    // Arcs ending within 15° of the positive X direction get the label pushed 23
                    // px lower.
                    if (endAngle < 15)
                    {
                        locationPoint.Offset(0, 23);
                    }
                    geoArc.Dispose();
                }
                location = m_mapControl.PointToScreen(locationPoint);
                location = this.AdjustAwayCursor(location);
            }
            catch
            {
            }
            return location;
        }

        /// <summary>
        /// If the 130×30 label rectangle placed at location would contain the mouse pointer, the
        /// label moves 50 px right and 30 px down. The check runs once and is not repeated after
        /// the move.
        /// </summary>
        private Point AdjustAwayCursor(Point location)
        {

            Rectangle rect = new Rectangle(location, this.m_textBoxSize);
            if (rect.Contains(Cursor.Position))
            {
                location = new Point(location.X + 50, location.Y + 30);
            }
            return location;
        }

        /// <summary>
        /// 获取矩形的坐标点
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="currentPoint"></param>
        /// <param name="addCloseLine">是否闭合当前两点间的矩形</param>
        private Point2Ds GetRectanglePoint2Ds(Point2D startPoint, Point2D currentPoint, double angle, double offset, bool addCloseLine)
        {
            // Returns the bracket start → shifted start → shifted end → end. With addCloseLine,
            // the path returns to start and forms a closed quadrilateral.
            Point2D startPoint2D = this.GetRectanglePoint2D(startPoint, angle, offset);
            Point2D currentPoint2D = this.GetRectanglePoint2D(currentPoint, angle, offset);
            if (addCloseLine)
            {
                return new Point2Ds(new Point2D[] { startPoint, startPoint2D, currentPoint2D, currentPoint, startPoint });
            }
            else
            {
                return new Point2Ds(new Point2D[] { startPoint, startPoint2D, currentPoint2D, currentPoint });
            }
        }
        /// <summary>
        /// Moves basePoint sideways in pixel space by offset pixels, perpendicular to a direction
        /// given in degrees counterclockwise from +X. Every quadrant branch reduces to dx =
        /// −offset·sin(angle) and dy = −offset·cos(angle). Because pixel Y grows downward, this
        /// lands on the left of the direction of travel.
        /// </summary>
        private Point2D GetRectanglePoint2D(Point2D basePoint, double angle, double offset)
        {
            Point2D resultPoint = new Point2D();
            int xWidth = 0, yWidth = 0;
            // Example: offset 20 and angle 30 give xWidth = −10 and yWidth =
            // −Convert.ToInt32(17.32) = −17, so the point moves 10 px left and 17 px up. Angles
            // outside [0, 360) match no branch, so the point is only round-tripped through pixels.
            if (angle < 90 && angle >= 0)
            {
                xWidth = -Convert.ToInt32((offset * Math.Sin(angle * Math.PI / 180)));
                yWidth = -Convert.ToInt32((offset * Math.Cos(angle * Math.PI / 180)));
            }
            else if (angle >= 90 && angle < 180)
            {
                xWidth = -Convert.ToInt32((offset * Math.Sin((double)(180 - angle) * Math.PI / 180)));
                yWidth = Convert.ToInt32((offset * Math.Cos((double)(180 - angle) * Math.PI / 180)));
            }
            else if (angle >= 180 && angle < 270)
            {
                xWidth = Convert.ToInt32((offset * Math.Sin((double)(angle - 180) * Math.PI / 180)));
                yWidth = Convert.ToInt32((offset * Math.Cos((double)(angle - 180) * Math.PI / 180)));
            }
            else if (angle >= 270 && angle < 360)
            {
                xWidth = Convert.ToInt32((offset * Math.Sin((double)(360 - angle) * Math.PI / 180)));
                yWidth = -Convert.ToInt32((offset * Math.Cos((double)(360 - angle) * Math.PI / 180)));
            }
            // The offset is applied in pixels, so the bracket keeps a constant on-screen gap at
            // any zoom. The point is then converted back to map coordinates.
            Point middlePixel = m_mapControl.Map.MapToPixel(basePoint);
            Point outPoint = new Point(middlePixel.X + xWidth, middlePixel.Y + yWidth);
            resultPoint = m_mapControl.Map.PixelToMap(outPoint);
            return resultPoint;
        }
        /// <summary>
        /// 长度辅助线
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="addCloseLine">是否闭合当前两点间的线</param>
        /// <param name="offset"></param>
        internal void DrawLengthAssisLine(Point2D startPoint, Point2D endPoint, double angle, double offset, bool addCloseLine)
        {
            try
            {
                GeoLine lineFirst = null;
                // A zero offset draws just the measured segment. Any other offset draws the
                // bracket built by GetRectanglePoint2Ds.
                if (offset == 0)
                {
                    lineFirst = new GeoLine(new Point2Ds(new[] { startPoint, endPoint }));
                }
                else
                {
                    lineFirst = new GeoLine(this.GetRectanglePoint2Ds(startPoint, endPoint, angle, offset, addCloseLine));
                }
                lineFirst.Style = this.m_lineStyle;
                if (this.m_mapControl.Map.TrackingLayer.Get(g_assisLengthLineTag) == null)
                {
                    this.m_mapControl.Map.TrackingLayer.Add(lineFirst, g_assisLengthLineTag);
                }
                else
                {
                    this.m_mapControl.Map.TrackingLayer.Set(g_assisLengthLineTag, lineFirst);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the overload above, but stores the line under a caller-chosen tag, so several
        /// length guides can exist at once. This overload never closes the shape.
        /// </summary>
        internal void DrawLengthAssisLine(Point2D startPoint, Point2D endPoint, double angle, double offset, string tag)
        {
            try
            {
                GeoLine lineFirst = null;
                if (offset == 0)
                {
                    lineFirst = new GeoLine(new Point2Ds(new[] { startPoint, endPoint }));
                }
                else
                {
                    lineFirst = new GeoLine(this.GetRectanglePoint2Ds(startPoint, endPoint, angle, offset, false));
                }
                lineFirst.Style = this.m_lineStyle;
                if (this.m_mapControl.Map.TrackingLayer.Get(tag) == null)
                {
                    this.m_mapControl.Map.TrackingLayer.Add(lineFirst, tag);
                }
                else
                {
                    this.m_mapControl.Map.TrackingLayer.Set(tag, lineFirst);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// 矩形辅助线
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        internal void DrawAssisRect(Point2D startPoint, Point2D endPoint)
        {
            try
            {
                // Builds an axis-aligned rectangle from two opposite corners. For example, (0,0)
                // and (4,2) give centre (2,1), width 4, height 2 and rotation 0.
                Point2D centerPoint = new Point2D((startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2);
                GeoRectangle rectangle = new GeoRectangle(centerPoint, Math.Abs(startPoint.X - endPoint.X), Math.Abs(startPoint.Y - endPoint.Y), 0);
                rectangle.Style = this.m_lineStyle;
                if (this.m_mapControl.Map.TrackingLayer.Get(g_assisRectTag) == null)
                {
                    this.m_mapControl.Map.TrackingLayer.Add(rectangle, g_assisRectTag);
                }
                else
                {
                    this.m_mapControl.Map.TrackingLayer.Set(g_assisRectTag, rectangle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 扇形角辅助线
        /// </summary>
        /// <param name="centerPoint"></param>
        /// <param name="radius"></param>
        /// <param name="startAngle"></param>
        /// <param name="sweepAngle"></param>
        internal void DrawAngleAssisLine(Point2D centerPoint, double radius, double startAngle, double sweepAngle)
        {
            try
            {
                // A zero sweep removes only the arc. A radius line drawn earlier under the
                // angle-line tag stays on the layer.
                if (sweepAngle == 0)
                {
                    int index_cirArc = this.m_mapControl.Map.TrackingLayer.IndexOf(g_assisAngleArcTag);
                    if (index_cirArc >= 0)
                    {
                        this.m_mapControl.Map.TrackingLayer.Remove(g_assisAngleArcTag);
                    }
                }
                else
                {
                    GeoArc geoArc = new GeoArc(centerPoint, radius, startAngle, sweepAngle);
                    geoArc.Style = this.m_lineStyle;
                    if (this.m_mapControl.Map.TrackingLayer.Get(g_assisAngleArcTag) == null)
                    {
                        this.m_mapControl.Map.TrackingLayer.Add(geoArc, g_assisAngleArcTag);
                    }
                    else
                    {
                        this.m_mapControl.Map.TrackingLayer.Set(g_assisAngleArcTag, geoArc);
                    }
                    // FindPointOnArc(0) is the arc's start, so the radius line runs from the
                    // centre to where the arc begins.
                    Point2D startPoint = geoArc.FindPointOnArc(0);
                    GeoLine line_Trace = new GeoLine(new Point2Ds(new[] { centerPoint, startPoint }));
                    line_Trace.Style = this.m_lineStyle;
                    if (this.m_mapControl.Map.TrackingLayer.Get(g_assisAngleLineTag) == null)
                    {
                        this.m_mapControl.Map.TrackingLayer.Add(line_Trace, g_assisAngleLineTag);
                    }
                    else
                    {
                        this.m_mapControl.Map.TrackingLayer.Set(g_assisAngleLineTag, line_Trace);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 方向角转为角度
        /// </summary>
        /// <param name="azimuth">方向角</param>
        /// <returns>角度</returns>
        internal double GetAngle(double azimuth)
        {
            double angle = 0;
            try
            {
                // Converts a clockwise-from-north azimuth into a counterclockwise-from-east angle.
                // For example, azimuth 0 gives 450 − 0 − 360 = 90, azimuth 90 gives 0, and azimuth
                // 180 gives 270. Inputs in [0, 360] produce results in [0, 360).
                angle = 450 - azimuth;
                if (angle >= 360)
                {
                    angle -= 360;
                }
            }
            catch
            {
            }
            return angle;
        }

        /// <summary>
        /// 求两点之间的距离
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        internal double GetLength(Point2D start, Point2D end)
        {
            // Plain Euclidean distance in map units, not rounded. GetRadius computes the same
            // value but rounds it.
            return Math.Sqrt(Math.Pow((start.X - end.X), 2) + Math.Pow((start.Y - end.Y), 2));
        }
        /// <summary>
        /// 获取距离指定起点指定角度和长度的点  
        /// </summary>
        /// <param name="startPoint">起点</param>
        /// <param name="length">距离</param>
        /// <param name="angle">角度</param>
        /// <returns>终点</returns>
        internal Point2D GetPoint2D(Point2D startPoint, double length, double angle)
        {
            Point2D resultPoint = new Point2D();
            try
            {
                // x and y start at the start point, so an angle outside [0, 360] matches no branch
                // and the start point itself is returned.
                double x = startPoint.X, y = startPoint.Y;
                double bX = startPoint.X, bY = startPoint.Y;
                double length1 = length;
                double angle1 = angle;
                double radian = 0.0;
                radian = (Math.PI * angle1) / 180;
                if ((angle1 >= 0 && angle1 < 90) || (angle1 > 270 && angle1 <= 360))
                {
                    // length / √(tan² + 1) equals length·|cos|, and the branch supplies the sign.
                    // Example: start (0,0), length 10 and angle 30 give x = 8.660 and y =
                    // 8.660·0.5774 = 5.
                    x = (double)(length1 / Math.Sqrt(Math.Pow(Math.Tan(radian), 2) + 1) + bX);
                    y = (x - bX) * Math.Tan(radian) + bY;
                }
                else if ((angle1 >= 180 && angle1 < 270) || (angle1 > 90 && angle1 < 180))
                {
                    // Angles between 90 and 270 (excluding those two) go to the left of the start.
                    // Angle 150 gives x = −8.660 and y = −8.660·(−0.5774) = 5.
                    x = (double)(bX - length1 / Math.Sqrt(Math.Pow(Math.Tan(radian), 2) + 1));
                    y = (x - bX) * Math.Tan(radian) + bY;
                }
                else if (angle1 == 90)
                {
                    y = bY + length1;
                }
                else if (angle1 == 270)
                {
                    y = bY - length1;
                }
                resultPoint = new Point2D(x, y);
            }
            catch (Exception e)
            {
                // On failure, the stack trace goes to the application output, and the Point2D
                // created before the try is returned.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return resultPoint;
        }
        /// <summary>
        /// 求角度
        /// </summary>
        /// <param name="startPoint">起始点</param>
        /// <param name="currentPoint">当前鼠标点</param>
        /// <returns></returns>
        internal double GetAngle(Point2D startPoint, Point2D currentPoint)
        {
            double angle = 0;
            // Returns the direction from start to current in degrees, counterclockwise from +X
            // with Y up, in [0, 360). Example: from (0,0) to (1,−1), the first branch gives 360 −
            // 45 = 315.
            if (currentPoint.X > startPoint.X && currentPoint.Y < startPoint.Y)
            {
                angle = 360 - ((double)180 * Math.Atan(Math.Abs(currentPoint.Y - startPoint.Y) / Math.Abs(currentPoint.X - startPoint.X)) / Math.PI);
            }
            else if (currentPoint.X < startPoint.X && currentPoint.Y < startPoint.Y)
            {
                angle = 180 + ((double)180 * Math.Atan(Math.Abs(currentPoint.Y - startPoint.Y) / Math.Abs(currentPoint.X - startPoint.X)) / Math.PI);
            }
            else if (currentPoint.X < startPoint.X && currentPoint.Y > startPoint.Y)
            {
                angle = 180 - ((double)180 * Math.Atan(Math.Abs(currentPoint.Y - startPoint.Y) / Math.Abs(currentPoint.X - startPoint.X)) / Math.PI);
            }
            else if (currentPoint.X > startPoint.X && currentPoint.Y > startPoint.Y)
            {
                angle = (double)180 * Math.Atan(Math.Abs(currentPoint.Y - startPoint.Y) / Math.Abs(currentPoint.X - startPoint.X)) / Math.PI;
            }
            else if (currentPoint.X == startPoint.X)
            {
                if (currentPoint.Y < startPoint.Y)
                {
                    angle = 270;
                }
                if (currentPoint.Y > startPoint.Y)
                {
                    angle = 90;
                }
            }
            else if (currentPoint.Y == startPoint.Y)
            {
                if (currentPoint.X < startPoint.X)
                {
                    angle = 180;
                }
                if (currentPoint.X > startPoint.X)
                {
                    angle = 0;
                }
            }

            // Rounding to 10 decimals removes floating-point noise, such as values just below 90.
            return Math.Round(angle, 10);
        }

        /// <summary>
        /// 求半径
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        internal double GetRadius(Point2D startPoint, Point2D currentPoint)
        {
            // Distance between the points, rounded to 10 decimals, used as the arc radius.
            return Math.Round(Math.Sqrt((startPoint.X - currentPoint.X) * (startPoint.X - currentPoint.X) + (startPoint.Y - currentPoint.Y) * (startPoint.Y - currentPoint.Y)), 10);
        }

        public void Dispose()
        {
            // Releases the shared style and drops the control reference. Later calls that touch
            // the map fail, and most of them swallow the error in their catch blocks.
            m_lineStyle.Dispose();
            m_mapControl = null;
        }
    }
}
