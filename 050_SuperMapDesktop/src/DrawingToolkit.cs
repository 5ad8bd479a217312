/*
 * Draws measurement helper graphics onto the tracking layer of a 2D map or a 3D scene and works
 * out where floating text boxes should sit beside them. The helpers are length guide lines, angle
 * arcs and area rectangles. Each instance wraps one MapControl or SceneControl, and the coordinate
 * helpers convert between map, pixel and screen space by branching on whichever control is set,
 * with a layout control as the last fallback. Every drawn geometry passes through
 * SetTrackingLayerGeometry, which records its tag in m_trackingTags so that
 * RemoveDrawingTrackingTag can clear them all later. Static helpers supply the underlying
 * geometry: angles, projected lengths, endpoints, snapped angles and 2D-to-3D conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 处理几何对象绘制的一些基础方法
    /// </summary>
    internal class DrawingToolkit
    {
        /// <summary>
        /// Tags written by SetTrackingLayerGeometry. A tag is appended on every call, so repeats
        /// are normal; RemoveDrawingTrackingTag walks this list and then empties it.
        /// </summary>
        private List<string> m_trackingTags;
        private MapControl m_mapControl;
        private SceneControl m_sceneControl;
        /// <summary>
        /// Created here and never reassigned, so ContainControl and the conversion helpers fall
        /// back to it whenever neither the map nor the scene control is set.
        /// </summary>
        private MapLayoutControl m_layoutControl = new MapLayoutControl();
        private IGeometryDrawingManager m_drawingManager;

        /// <summary>
        /// Fixed tracking-layer tags: drawing again under the same tag replaces the earlier
        /// geometry instead of adding another one.
        /// </summary>
        private const string g_assisLengthLineTag = "_AssistantLengthLineTag";
        private const string g_assisAngleArcTag = "_AssistantAngleArcTag";
        private const string g_assisAngleLineTag = "_AssistantAngleLineTag";
        private const string g_assisRectTag = "_AssistantRectTag";
        // 绘制模式下的偏移量
        private const int g_offsetX = -45;
        private const int g_offsetY = -12;

        /// <summary>
        /// Assumed on-screen size of the text box in pixels. It is used only by AdjustAwayCursor to
        /// test whether the cursor falls on the box.
        /// </summary>
        private Size m_textBoxSize = new Size(130, 30);

        /// <summary>
        /// Map mode: m_sceneControl stays null, so every helper takes its map branch.
        /// </summary>
        internal DrawingToolkit(MapControl mapControl, IGeometryDrawingManager drawingManager)
        {
            this.m_mapControl = mapControl;
            this.m_drawingManager = drawingManager;
            this.m_trackingTags = new List<string>();
        }

        /// <summary>
        /// Scene mode: m_mapControl stays null, so every helper takes its scene branch.
        /// </summary>
        internal DrawingToolkit(SceneControl sceneControl, IGeometryDrawingManager drawingManager)
        {
            this.m_sceneControl = sceneControl;
            this.m_drawingManager = drawingManager;
            this.m_trackingTags = new List<string>();
        }

        /// <summary>
        /// Returns the first non-null of the map, scene and layout controls. Because
        /// m_layoutControl is set at construction, the getter returns a control even when the other
        /// two are null.
        /// </summary>
        private Control ContainControl
        {
            get
            {
                Control result = null;
                if (this.m_mapControl != null)
                {
                    result = this.m_mapControl;
                }
                else if (this.m_sceneControl != null)
                {
                    result = this.m_sceneControl;
                }
                else if (this.m_layoutControl != null)
                {
                    result = this.m_layoutControl;
                }
                return result;
            }
        }

        /// <summary>
        /// 将地图坐标转换为屏幕坐标
        /// </summary>
        /// <param name="point2D"></param>
        /// <returns></returns>
        private Point MapToScreen(Point2D point2D)
        {
            // Converts to client pixels of the active control, then to screen coordinates with
            // PointToScreen. Scene points are projected at height 0. Returns Point.Empty if no
            // branch applies.
            Point result = Point.Empty;
            if (this.m_mapControl != null)
            {
                result = this.m_mapControl.PointToScreen(this.m_mapControl.Map.MapToPixel(point2D));
            }
            else if (this.m_sceneControl != null)
            {
                result = this.m_sceneControl.PointToScreen(this.m_sceneControl.Scene.GlobeToPixel(new Point3D(point2D.X, point2D.Y, 0)));
            }
            else if (this.m_layoutControl != null)
            {
                result = this.m_layoutControl.PointToScreen(this.m_layoutControl.MapLayout.LayoutToPixel(point2D));
            }
            return result;
        }

        /// <summary>
        /// 获取输入点的pixel坐标
        /// </summary>
        /// <param name="point2D"></param>
        /// <returns></returns>
        private Point MapToPixel(Point2D point2D)
        {
            // Same branching as MapToScreen but stops at control-relative pixels. The angle
            // text-box search compares these against the control's height.
            Point result = Point.Empty;
            if (this.m_mapControl != null)
            {
                result = this.m_mapControl.Map.MapToPixel(point2D);
            }
            else if (this.m_sceneControl != null)
            {
                result = this.m_sceneControl.Scene.GlobeToPixel(new Point3D(point2D.X, point2D.Y, 0));
            }
            else if (this.m_layoutControl != null)
            {
                result = this.m_layoutControl.MapLayout.LayoutToPixel(point2D);
            }
            return result;
        }

        /// <summary>
        /// 获取pixel坐标对应的图层坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private Point2D PixelToMap(Point point)
        {
            // Inverse of MapToPixel; in a scene the Z of the globe point is dropped.
            Point2D result = Point2D.Empty;
            if (this.m_mapControl != null)
            {
                result = this.m_mapControl.Map.PixelToMap(point);
            }
            else if (this.m_sceneControl != null)
            {
                Point3D point3d = this.m_sceneControl.Scene.PixelToGlobe(point);
                result = new Point2D(point3d.X, point3d.Y);
            }
            else if (this.m_layoutControl != null)
            {
                result = this.m_layoutControl.MapLayout.PixelToLayout(point);
            }
            return result;
        }

        /// <summary>
        /// 移除矢量绘制相关的Tracking标签
        /// </summary>
        internal void RemoveDrawingTrackingTag()
        {
            // The list can hold the same tag several times. The first pass removes every match,
            // and later passes for that tag find nothing. Tags are removed only from a map or
            // scene, never from the layout control.
            foreach (string tag in this.m_trackingTags)
            {
                if (this.m_mapControl != null)
                {
                    DrawingToolkit.RemoveTrackgingTag(this.m_mapControl, tag);
                }
                else if (this.m_sceneControl != null)
                {
                    DrawingToolkit.RemoveTrackgingTag(this.m_sceneControl, tag);
                }
            }
            // Emptied after removal so the next drawing session starts with a clean record.
            this.m_trackingTags.Clear();
        }

        /// <summary>
        /// 长度量算时，获取文本框的位置
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="currentPoint"></param>
        /// <param name="angle"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        internal Point GetTextBoxLengthLocation(Point2D startPoint, Point2D currentPoint, double angle, double width)
        {
            Point textboxLocation = new Point();
            try
            {
                // The box anchor is the midpoint between the two perpendicular-offset points made
                // by GetRectanglePoint2D, that is, the middle of the rectangle side opposite the
                // measured segment.
                Point2D topPoint2D = this.GetRectanglePoint2D(startPoint, angle, width);

                Point2D bottomPoint2D = this.GetRectanglePoint2D(currentPoint, angle, width);

                Point2D locationPoint2D = new Point2D((topPoint2D.X + bottomPoint2D.X) / 2, (topPoint2D.Y + bottomPoint2D.Y) / 2);

                textboxLocation = this.MapToScreen(locationPoint2D);

                // Moves the box 45 pixels left and 12 pixels up from the anchor.
                textboxLocation.Offset(DrawingToolkit.g_offsetX, DrawingToolkit.g_offsetY);

                // 如果被鼠标覆盖则进行调整
                textboxLocation = this.AdjustAwayCursor(textboxLocation);

                // 调整放不下的情况
                Rectangle mapRectanlge = new Rectangle(this.ContainControl.PointToScreen(new Point(0, 0)), this.ContainControl.Size);
                // Only the box's top-left corner is tested. If it lies outside the control's
                // screen rectangle, the location is moved halfway toward the screen position of
                // the offset end point, again and again. For example, from (-100,200) toward
                // (300,200) the first step gives (100,200).
                if (!mapRectanlge.Contains(textboxLocation))
                {
                    Point r_bottomPoint = this.MapToScreen(bottomPoint2D);
                    // The counter starts at 1 and is incremented before the test, so there are at
                    // most 19 halving steps before i reaches 20.
                    int i = 1;
                    do
                    {
                        i++;
                        textboxLocation = new Point((textboxLocation.X + r_bottomPoint.X) / 2, (textboxLocation.Y + r_bottomPoint.Y) / 2);
                    } while (!mapRectanlge.Contains(textboxLocation) && i < 20);
                }
            }
            catch
            {
            }
            // Any exception is swallowed, and the location computed so far is returned, or (0,0)
            // if none was computed.
            return textboxLocation;
        }
        /// <summary>
        /// 角度量算时，计算文本框位置
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="radius"></param>
        /// <param name="startAngle"></param>
        /// <param name="sweepAngle"></param>
        /// <returns></returns>
        internal Point GetTextBoxAngleLocation(Point2D basePoint, double radius, double startAngle, double sweepAngle)
        {
            Point textboxLocation = new Point();
            try
            {
                Point locationPoint = Point.Empty;

                // Degenerate case: a zero sweep or zero radius leaves no arc to follow. The box is
                // placed beside the point radius map units east of the centre, or beside the
                // centre itself when the radius is zero, and nudged 10 pixels right and down.
                bool radiusIsZero = Toolkit.IsZero(radius);
                if (Toolkit.IsZero(sweepAngle) || radiusIsZero)
                {
                    locationPoint = this.MapToPixel(new Point2D(basePoint.X + (radiusIsZero ? 0 : radius), basePoint.Y));
                    locationPoint.Offset(10, 10);//为了防止遮挡
                }
                else
                {
                    //防止角度接近0或360时圆弧首尾相连
                    sweepAngle = DrawingToolkit.AdjustSmallAngle(sweepAngle);

                    GeoArc tempArc = new GeoArc(basePoint, radius, startAngle, sweepAngle);

                    // i serves both as the divisor of the sweep and as the retry counter.
                    int i = 2;
                    // The first candidate passes sweepAngle / 2 to FindPointOnArc. The retry loop
                    // below then uses sweepAngle / (2i) for i = 2, 3, ..., which gives /4, /6, /8
                    // and so on.
                    Point2D point2D = tempArc.FindPointOnArc(sweepAngle / i);

                    locationPoint = this.MapToPixel(point2D);

                    // 将角度折合到0-360之间
                    double end_angle = startAngle + sweepAngle;
                    // Only one subtraction is done: a start of 350 with a sweep of 20 gives 370,
                    // which becomes 10.
                    if (end_angle > 360)
                    {
                        end_angle -= 360;
                    }

                    // 文本框位置计算
                    while (i < 100 && (locationPoint.Y < DrawingToolkit.g_offsetY + 30 || locationPoint.X < -DrawingToolkit.g_offsetX || locationPoint.Y > this.ContainControl.Height - 40))
                    {
                        // The search retries while the pixel is above y 18 (g_offsetY + 30), left
                        // of x 45 (-g_offsetX), or within 40 pixels of the control's bottom,
                        // stopping once i reaches 100. Near the very top (y < 5), with end_angle
                        // at 180 or more, candidates are measured back from sweepAngle instead of
                        // forward from 0.
                        if (locationPoint.Y < 5)
                        {
                            if (end_angle < 180)
                            {
                                point2D = tempArc.FindPointOnArc(sweepAngle / (2 * i));
                            }
                            else
                            {
                                point2D = tempArc.FindPointOnArc(sweepAngle - sweepAngle / (2 * i));
                            }
                        }
                        else
                        {
                            point2D = tempArc.FindPointOnArc(sweepAngle / (2 * i));
                        }
                        locationPoint = this.MapToPixel(point2D);
                        i++;
                    }

                    // The same left-up shift as the length box is applied after the search, so the
                    // search tests the unshifted arc point.
                    locationPoint.Offset(DrawingToolkit.g_offsetX, DrawingToolkit.g_offsetY);

                    // 角度很小，文本框向下移动以防止和轨迹线重叠
                    if (end_angle < 15)
                    {
                        locationPoint.Offset(0, 23);
                    }
                    tempArc.Dispose();
                }

                // Both the degenerate case and the arc case produce control-relative pixels; they
                // are turned into screen coordinates here.
                textboxLocation = this.ContainControl.PointToScreen(locationPoint);

                // 如果被鼠标覆盖则进行调整
                textboxLocation = this.AdjustAwayCursor(textboxLocation);
            }
            catch
            {
            }
            return textboxLocation;
        }
        /// <summary>
        /// Tests whether the cursor lies inside a 130x30 box at location (screen coordinates). If
        /// it does, the box is moved once by 50 right and 30 down, without testing again.
        /// </summary>
        private Point AdjustAwayCursor(Point location)
        {
            Rectangle textBoxRectangle = new Rectangle(location, this.m_textBoxSize);
            if (textBoxRectangle.Contains(Cursor.Position))
            {
                location = new Point(location.X + 50, location.Y + 30);
            }
            return location;
        }
        /// <summary>
        /// Pulls sweeps just inside (0,360): 0.0004 becomes 0.001 and 360 becomes 359.999. Negative
        /// values and values above 360 pass through unchanged.
        /// </summary>
        internal static double AdjustSmallAngle(double angle)
        {
            if (angle < 0.001 && angle >= 0)
            {
                angle = 0.001;
            }
            else if (angle > 359.999 && angle <= 360)
            {
                angle = 359.999;
            }
            return angle;
        }

        /// <summary>
        /// 根据一条线和宽度，生成一个矩形几何对象对应的几何对象集
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="angle"></param>
        /// <param name="offset"></param>
        /// <param name="addCloseLine"></param>
        private Point2Ds GetRectanglePoint2Ds(Point2D startPoint, Point2D endPoint, double angle, double offset, bool addCloseLine)
        {
            // Points run start, offset start, offset end, end, which forms a three-sided bracket.
            // With addCloseLine the start point is appended again, closing it into a four-sided
            // outline.
            Point2D point1 = this.GetRectanglePoint2D(startPoint, angle, offset);

            Point2D point2 = this.GetRectanglePoint2D(endPoint, angle, offset);

            if (addCloseLine)
            {
                return new Point2Ds(new Point2D[] { startPoint, point1, point2, endPoint, startPoint });
            }
            else
            {
                return new Point2Ds(new Point2D[] { startPoint, point1, point2, endPoint });
            }
        }
        /// <summary>
        /// 根据指点点位和角度获取偏移后的点
        /// 偏移只跟角度有关，以原来的点为坐标原点，按照所给角度方向平移指定的值，得到对应的结果
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="angle"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private Point2D GetRectanglePoint2D(Point2D basePoint, double angle, double offset)
        {
            Point2D result;

            // The deltas are screen pixels perpendicular to the direction angle, on the side 90
            // degrees counterclockwise from it. Screen Y grows downward, which explains the sign
            // choices. Example: angle 30 and offset 20 give pixelX = -round(10) = -10 and pixelY =
            // -round(17.32) = -17.
            int pixelX = 0;
            int pixelY = 0;
            // Angles outside [0,360) match no branch and leave both deltas at 0, so basePoint
            // comes back only snapped to the pixel grid.
            if (angle < 90 && angle >= 0)
            {
                pixelX = -Convert.ToInt32(offset * Math.Sin(angle * Math.PI / 180));
                pixelY = -Convert.ToInt32(offset * Math.Cos(angle * Math.PI / 180));
            }
            else if (angle >= 90 && angle < 180)
            {
                pixelX = -Convert.ToInt32(offset * Math.Sin((180 - angle) * Math.PI / 180));
                pixelY = Convert.ToInt32(offset * Math.Cos((180 - angle) * Math.PI / 180));
            }
            else if (angle >= 180 && angle < 270)
            {
                pixelX = Convert.ToInt32(offset * Math.Sin((angle - 180) * Math.PI / 180));
                pixelY = Convert.ToInt32(offset * Math.Cos((angle - 180) * Math.PI / 180));
            }
            else if (angle >= 270 && angle < 360)
            {
                pixelX = Convert.ToInt32(offset * Math.Sin((360 - angle) * Math.PI / 180));
                pixelY = -Convert.ToInt32(offset * Math.Cos((360 - angle) * Math.PI / 180));
            }

            // 转换成pixel坐标进行偏移
            Point mapPoint = this.MapToPixel(basePoint);
            Point locationPoint = new Point(mapPoint.X + pixelX, mapPoint.Y + pixelY);
            // Because the offset is applied in pixels, it keeps a fixed on-screen width whatever
            // the map scale.
            result = PixelToMap(locationPoint);
            return result;
        }
        /// <summary>
        /// 输出长度量算辅助线
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="angle">角度</param>
        /// <param name="offset">偏移量</param>
        /// <param name="addCloseLine"></param>
        internal void DrawLengthAssisLine(Point2D startPoint, Point2D endPoint, double angle, double offset, bool addCloseLine)
        {
            try
            {
                GeoLine mygeo = null;
                // With a zero offset only the segment itself is drawn. Otherwise the bracket or
                // outline from GetRectanglePoint2Ds is drawn.
                if (offset == 0)
                {
                    mygeo = new GeoLine(new Point2Ds(new Point2D[] { startPoint, endPoint }));
                }
                else
                {
                    mygeo = new GeoLine(this.GetRectanglePoint2Ds(startPoint, endPoint, angle, offset, addCloseLine));
                }
                // Fixed tag, so each call replaces the previous length helper line.
                this.SetTrackingLayerGeometry(mygeo, DrawingToolkit.g_assisLengthLineTag);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works like the overload above, but never closes the outline and stores the line under
        /// the caller's tag, so several helper lines can exist together.
        /// </summary>
        internal void DrawLengthAssisLine(Point2D startPoint, Point2D endPoint, double angle, double offset, string tag)
        {
            try
            {
                GeoLine mygeo = null;
                if (offset == 0)
                {
                    mygeo = new GeoLine(new Point2Ds(new Point2D[] { startPoint, endPoint }));
                }
                else
                {
                    mygeo = new GeoLine(this.GetRectanglePoint2Ds(startPoint, endPoint, angle, offset, false));
                }
                this.SetTrackingLayerGeometry(mygeo, tag);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 输出辅助线
        /// </summary>
        /// <param name="geometry"></param>
        /// <param name="tag"></param>
        private void SetTrackingLayerGeometry(Geometry geometry, string tag)
        {
            try
            {
                // The tag is recorded before drawing, even if drawing then fails, so
                // RemoveDrawingTrackingTag will still try to clear it.
                this.m_trackingTags.Add(tag);
                if (this.m_mapControl != null)
                {
                    //使得图层不管是否被旋转均能绘制到正确的位置
                    if (this.m_mapControl.Map.Angle != 0)
                    {
                        // Rotates the caller's geometry in place by the negative map angle about
                        // the map centre.
                        geometry.Rotate(this.m_mapControl.Map.Center, -this.m_mapControl.Map.Angle);
                    }
                    geometry.Style = this.m_drawingManager.AssistantLineStyle;
                    // Add-or-replace by tag: the geometry is added when the tag is absent;
                    // otherwise Set replaces the first entry carrying that tag.
                    int index = m_mapControl.Map.TrackingLayer.IndexOf(tag);
                    if (index < 0)
                    {
                        m_mapControl.Map.TrackingLayer.Add(geometry, tag);
                    }
                    else
                    {
                        m_mapControl.Map.TrackingLayer.Set(index, geometry);
                    }
                }
                else if (this.m_sceneControl != null)
                {
                    if (geometry is GeoArc)
                    {
                        // Arcs become lines through ToLine(60) so that ConvertGeometryTo3D, which
                        // handles only points and lines, can lift them into 3D.
                        geometry = geometry.ToLine(60);
                    }
                    geometry.Style = this.m_drawingManager.AssistantLineStyle;
                    if (geometry is Geometry3D)
                    {
                        (geometry as Geometry3D).Style3D = this.m_drawingManager.AssistantLineStyle3D;
                    }
                    else
                    {
                        // Geometries other than points and lines come back null here and stay 2D,
                        // carrying only the 2D style.
                        Geometry3D geometry3d = DrawingToolkit.ConvertGeometryTo3D(geometry);
                        if (geometry3d != null)
                        {
                            geometry3d.Style3D = this.m_drawingManager.AssistantLineStyle3D;
                            geometry = geometry3d;
                        }
                    }
                    // Same add-or-replace by tag as in the map branch.
                    int index = m_sceneControl.Scene.TrackingLayer.IndexOf(tag);
                    if (index < 0)
                    {
                        m_sceneControl.Scene.TrackingLayer.Add(geometry, tag);
                    }
                    else
                    {
                        m_sceneControl.Scene.TrackingLayer.Set(index, geometry);
                    }
                    // Disposed after being handed to the scene tracking layer. The map branch
                    // leaves disposal to the caller.
                    geometry.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures are sent as the stack trace to the application output and are not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 移除辅助线
        /// </summary>
        /// <param name="tag"></param>
        private void RemoveTrackingLayerGeometry(string tag)
        {
            try
            {
                if (this.m_mapControl != null)
                {
                    // Looks up and removes only the first entry tagged g_assisAngleArcTag.
                    int index = m_mapControl.Map.TrackingLayer.IndexOf(DrawingToolkit.g_assisAngleArcTag);
                    if (index >= 0)
                    {
                        m_mapControl.Map.TrackingLayer.Remove(index);
                    }
                }
                else if (this.m_sceneControl != null)
                {
                    int index = m_sceneControl.Scene.TrackingLayer.IndexOf(DrawingToolkit.g_assisAngleArcTag);
                    if (index >= 0)
                    {
                        m_sceneControl.Scene.TrackingLayer.Remove(index);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 区域量算，绘制辅助的矩形，用来标识绘制范围
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        internal void DrawAssisRect(Point2D startPoint, Point2D endPoint)
        {
            try
            {
                // The rectangle spans the two corner points. The tag is fixed, so each call
                // replaces the previous rectangle.
                GeoRectangle geoRectangle = DrawingToolkit.GetGeoRectangle(startPoint, endPoint);
                this.SetTrackingLayerGeometry(geoRectangle, DrawingToolkit.g_assisRectTag);

                geoRectangle.Dispose();
                geoRectangle = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 绘制角度辅助线(扇形和辅助线)
        /// </summary>
        /// <param name="centerPoint"></param>
        /// <param name="radius"></param>
        /// <param name="startAngle"></param>
        /// <param name="sweepAngle"></param>
        internal void DrawAngleAssisLine(Point2D centerPoint, double radius, double startAngle, double sweepAngle)
        {
            try
            {
                // An exact zero sweep removes only the arc. The start-angle line from an earlier
                // call stays on the layer.
                if (sweepAngle == 0)
                {
                    this.RemoveTrackingLayerGeometry(DrawingToolkit.g_assisAngleArcTag);
                }
                else
                {
                    //防止角度接近0或360时圆弧首尾相连
                    sweepAngle = DrawingToolkit.AdjustSmallAngle(sweepAngle);

                    GeoArc geoArc = new GeoArc(centerPoint, radius, startAngle, sweepAngle);
                    Point2D p2 = geoArc.FindPointOnArc(0);

                    GeoLine tempStartAngleLine = new GeoLine(new Point2Ds(new Point2D[] { centerPoint, p2 }));

                    // Both shapes use fixed tags, so repeated calls replace the previous arc and
                    // line instead of stacking them.
                    this.SetTrackingLayerGeometry(geoArc, DrawingToolkit.g_assisAngleArcTag);
                    this.SetTrackingLayerGeometry(tempStartAngleLine, DrawingToolkit.g_assisAngleLineTag);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将方位角转换为角度
        /// </summary>
        /// <param name="azimuth">方位角（从正北方向开始，顺时针旋转）</param>
        /// <returns>角度（从X正半轴，逆时针方向旋转）</returns>
        internal double GetAngle(double azimuth)
        {
            double angle = 0;
            try
            {
                // Azimuth runs clockwise from north; the result runs counterclockwise from east.
                // Azimuth 0 gives 450 - 360 = 90, azimuth 90 gives 0, and azimuth 180 gives 270.
                // Azimuths in [0,360] map into [0,360).
                angle = 360 + 90 - azimuth;
                if (angle >= 360)
                {
                    angle = angle - 360;
                }
            }
            catch
            {
            }
            return angle;
        }

        /// <summary>
        /// 将二维几何对象转换为三维几何对象
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        internal static Geometry3D ConvertGeometryTo3D(Geometry geometry)
        {
            Geometry3D result = null;

            try
            {
                // Only GeoPoint and GeoLine are handled, both lifted to Z = 0. Any other type, or
                // null, returns null.
                if (geometry != null)
                {
                    if (geometry is GeoPoint)
                    {
                        GeoPoint geoPoint = geometry as GeoPoint;
                        result = new GeoPoint3D(geoPoint.X, geoPoint.Y, 0);
                    }
                    else if (geometry is GeoLine)
                    {
                        GeoLine geoLine = geometry as GeoLine;
                        GeoLine3D geoLine3D = new GeoLine3D();
                       
                        // Each part is converted separately, so multipart lines keep their part
                        // structure.
                        for (int i = 0; i < geoLine.PartCount; i++)
                        {
							geoLine3D.AddPart(DrawingToolkit.ConvertPoint2DsToPoint3Ds(geoLine[i]));
                        }
                        result = geoLine3D;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        internal static Point3Ds ConvertPoint2DsToPoint3Ds(Point2Ds point2Ds)
        {
            Point3Ds result = null;

            try
            {
                // Null input returns null; every point gets Z = 0.
                if (point2Ds != null)
                {
                    result = new Point3Ds();
                    foreach (Point2D point2D in point2Ds)
                    {
                        result.Add(new Point3D(point2D.X, point2D.Y, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 根据二位点坐标得到两点点之间的距离
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns>start到end的长度</returns>
        internal static double GetLength(Point2D start, Point2D end)
        {
            // Coincident points short-circuit to 0. Otherwise the Euclidean distance is returned,
            // e.g. (0,0) to (3,4) gives 5.
            if (!start.Equals(end))
            {
                return System.Math.Sqrt(System.Math.Pow((start.X - end.X), 2) + System.Math.Pow((start.Y - end.Y), 2));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 得到当前点到给定角度方向上的投影长度
        /// </summary>
        /// <param name="startPoint">线段起始点</param>
        /// <param name="currentPoint">当前点</param>
        /// <param name="angle">给定角度</param>
        /// <returns>投影长度</returns>
        internal static double GetLength(Point2D startPoint, Point2D currentPoint, double angle)
        {
            double length = 0;
            try
            {
                // Returns the signed length of the vector from startPoint to currentPoint,
                // projected onto the unit direction at angle degrees; it is positive when
                // currentPoint lies ahead. The four axis angles are handled directly because the
                // general formula divides by tan.
                if (angle == 90)
                {
                    length = currentPoint.Y - startPoint.Y;
                }
                else if (angle == 270)
                {
                    length = startPoint.Y - currentPoint.Y;
                }
                else if (angle == 0)
                {
                    length = currentPoint.X - startPoint.X;
                }
                else if (angle == 180)
                {
                    length = startPoint.X - currentPoint.X;
                }
                else
                {
                    // General case: with k = cot(angle), the expression equals (cos·dx +
                    // sin·dy)·sign(sin). Negating when angle (now in radians) exceeds pi removes
                    // that sign and leaves the plain projection. Example: angle 45 with dx = dy =
                    // 1 gives k = 1 and (1 + 1)/√2 ≈ 1.414.
                    angle = angle * Math.PI / 180;
                    double k = 1 / Math.Tan(angle);
                    length = (k * (currentPoint.X - startPoint.X) - startPoint.Y + currentPoint.Y) / Math.Sqrt((k * k + 1));
                    if (angle > Math.PI)
                    {
                        length = -length;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return length;
        }

        /// <summary>
        /// 得到基本的矩形Geometry对象，高和宽取两点的绝对值坐标
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <returns></returns>
        internal static GeoRectangle GetGeoRectangle(Point2D point1, Point2D point2)
        {
            GeoRectangle geoRect = null;

            try
            {
                // Builds an axis-aligned rectangle with rotation 0, centred between the two
                // corners. For example, (0,0) and (4,2) give centre (2,1), width 4 and height 2. A
                // zero width or height returns null.
                Point2D center = new Point2D((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
                double width = Math.Abs(point2.X - point1.X);
                double height = Math.Abs(point2.Y - point1.Y);
                if (width != 0 && height != 0)
                {
                    geoRect = new GeoRectangle(center, width, height, 0);
                }
            }
            catch
            {
            }
            return geoRect;
        }

        /// <summary>
        /// 已知起始点、距离和角度，求对应的点的坐标
        /// </summary>
        /// <param name="startPoint">起始点</param>
        /// <param name="length">长度</param>
        /// <param name="angle">角度</param>
        /// <returns>终止点</returns>
        internal static Point2D GetPoint2D(Point2D startPoint, double length, double angle)
        {
            // If the computation throws, the result stays a default Point2D.
            Point2D result = new Point2D();
            try
            {
                double endPointX = startPoint.X;
                double endPointY = startPoint.Y;
                double startPointX = startPoint.X;
                double startPointY = startPoint.Y;
                double mylength = length;
                double myangle = angle;
                double radians = 0;
                // The angle is in degrees, counterclockwise from +X.
                radians = Math.PI * myangle / 180;

                // Uses |cos| = 1/√(tan²+1): X moves right for angles in [0,90) or (270,360] and
                // left for (90,270), and Y then follows from the slope. Example: length 10 at 60
                // degrees gives dx = 10/2 = 5 and dy = 5·1.732 ≈ 8.66.
                if ((myangle >= 0 && myangle < 90) || (myangle > 270 && myangle <= 360))
                {
                    endPointX = mylength / Math.Sqrt(Math.Pow(Math.Tan(radians), 2) + 1) + startPointX;
                    endPointY = (endPointX - startPointX) * Math.Tan(radians) + startPointY;
                }
                else if ((myangle >= 180 && myangle < 270) || (myangle > 90 && myangle < 180))
                {
                    endPointX = startPointX - mylength / Math.Sqrt(Math.Pow(Math.Tan(radians), 2) + 1);
                    endPointY = (endPointX - startPointX) * Math.Tan(radians) + startPointY;
                }
                else if (myangle == 90)
                {
                    // At exactly 90 and 270 the tangent is infinite, so only Y moves. Angles
                    // outside [0,360] match no branch and return startPoint.
                    endPointY = startPointY + mylength;
                }
                else if (myangle == 270)
                {
                    endPointY = startPointY - mylength;
                }
                result = new Point2D(endPointX, endPointY);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        #region Checking Input Parameter items

        /// <summary>
        /// 判断输入的工作参数的项是否满足要求
        /// </summary>
        internal static bool VerifyInputPoint2D(Point2D ParamPoint2D)
        {
            bool result = false;

            try
            {
                // Valid only if the point is not Point2D.Empty and neither coordinate is NaN;
                // infinities pass.
                result = (ParamPoint2D != Point2D.Empty && !double.IsNaN(ParamPoint2D.X) && !double.IsNaN(ParamPoint2D.Y));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// 根据给出的角度转为接近的正交角度值
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        internal static double GetRegularAngle(double angle)
        {
            // Snaps to the nearest multiple of 45 using ±22.5 bins: 100 becomes 90, and 340
            // becomes 360 rather than 0. Values outside [0,360] are returned unchanged.
            double result = angle;
            if (angle >= 0 && angle < 22.5)
            {
                result = 0;
            }
            else if (angle >= 22.5 && angle < 67.5)
            {
                result = 45;
            }
            else if (angle >= 67.5 && angle < 112.5)
            {
                result = 90;
            }
            else if (angle >= 112.5 && angle < 157.5)
            {
                result = 135;
            }
            else if (angle >= 157.5 && angle < 202.5)
            {
                result = 180;
            }
            else if (angle >= 202.5 && angle < 247.5)
            {
                result = 225;
            }
            else if (angle >= 247.5 && angle < 292.5)
            {
                result = 270;
            }
            else if (angle >= 292.5 && angle < 337.5)
            {
                result = 315;
            }
            else if (angle >= 337.5 && angle <= 360)
            {
                result = 360;
            }
            return result;
        }

        /// <summary>
        /// 计算两点连线的角度（以正东为准的逆时针角度）
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        internal static double GetAngle(Point2D startPoint, Point2D currentPoint)
        {
            //起点与终点坐标相同时，角度计算出来会是NAN，此时直接返回0
            double angle = 0;
            if (!startPoint.Equals(currentPoint))
            {
                // Quadrant cases take atan of |dy|/|dx| and place it counterclockwise from east.
                // For example, start (0,0) and current (1,-1) give 360 - 45 = 315. The
                // axis-aligned cases give exactly 0, 90, 180 or 270.
                if (currentPoint.X > startPoint.X && currentPoint.Y < startPoint.Y)
                {
                    angle = 360 - 180 * Math.Atan((Math.Abs(currentPoint.Y - startPoint.Y)) / (Math.Abs(currentPoint.X - startPoint.X))) / Math.PI;
                }
                else if (currentPoint.X < startPoint.X && currentPoint.Y < startPoint.Y)
                {
                    angle = 180 + 180 * Math.Atan((Math.Abs(currentPoint.Y - startPoint.Y)) / (Math.Abs(currentPoint.X - startPoint.X))) / Math.PI;
                }
                else if (currentPoint.X < startPoint.X && currentPoint.Y > startPoint.Y)
                {
                    angle = 180 - 180 * Math.Atan((Math.Abs(currentPoint.Y - startPoint.Y)) / (Math.Abs(currentPoint.X - startPoint.X))) / Math.PI;
                }
                else if (currentPoint.X > startPoint.X && currentPoint.Y > startPoint.Y)
                {
                    angle = 180 * Math.Atan((Math.Abs(currentPoint.Y - startPoint.Y)) / (Math.Abs(currentPoint.X - startPoint.X))) / Math.PI;
                }
                else if (currentPoint.X == startPoint.X)
                {
                    if (currentPoint.Y < startPoint.Y) angle = 270;
                    if (currentPoint.Y > startPoint.Y) angle = 90;
                }
                else if (currentPoint.Y == startPoint.Y)
                {
                    if (currentPoint.X < startPoint.X) angle = 180;
                    if (currentPoint.X > startPoint.X) angle = 0;
                }

                // Values below 1e-9 become 0, and values above 359.99999999 become 360. A
                // direction just below east therefore reads 360, not 0.
                if (angle < 0.000000001)
                {
                    angle = 0;
                }
                else if (angle > 359.99999999)
                {
                    angle = 360;
                }
            }
            return Math.Round(angle, 10);
        }

		/// <summary>
        /// 清除图层中指定的追踪层对象
        /// </summary>
        internal static void RemoveTrackgingTag(MapControl mapControl, string tag)
        {
            try
            {
                // Loops until IndexOf finds nothing, so every object carrying the tag is removed,
                // not just the first. Failures are logged to the application output.
                int index = mapControl.Map.TrackingLayer.IndexOf(tag);
                while (index >= 0)
                {
                    mapControl.Map.TrackingLayer.Remove(index);
                    index = mapControl.Map.TrackingLayer.IndexOf(tag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        internal static void RemoveTrackgingTag(SceneControl sceneControl, string tag)
        {
            try
            {
                // Scene counterpart of the map overload, using the same remove-until-absent loop.
                int index = sceneControl.Scene.TrackingLayer.IndexOf(tag);
                while (index >= 0)
                {
                    sceneControl.Scene.TrackingLayer.Remove(index);
                    index = sceneControl.Scene.TrackingLayer.IndexOf(tag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
