/*
 * Lets the user sketch a region on a 3D scene and passes the result to GeometryDrawn subscribers.
 * DrawRectangle2D saves the scene action, sets it to None, shows a custom cursor and listens to
 * mouse events: a first left click fixes a terrain start point, mouse moves rebuild a preview
 * rectangle on the tracking layer, and a later left click promotes the preview and raises
 * GeometryDrawn. DrawPolygon instead lets the scene's DrawPolygon action track the shape and
 * reacts to its Tracked event. Both modes share the scene control, the saved action and the
 * tracking-layer tag, and UnRegisterSceneControlEvents must be called afterwards to detach the
 * handlers and restore the saved action.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class _DrawGeoRectangleOnScene
    {
        /// <summary>
        /// Built once in the constructor and shown on the scene control while a rectangle is being
        /// drawn.
        /// </summary>
        private System.Windows.Forms.Cursor m_drawRectangleCursor;
        /// <summary>
        /// Action the control had before drawing began, which UnRegisterSceneControlEvents
        /// restores. Unregister before starting another drawing, or this field will hold the
        /// drawing action instead.
        /// </summary>
        private SuperMap.UI.Action3D m_oldAction3D;
        private SuperMap.UI.SceneControl m_sceneControl;
        /// <summary>
        /// First rectangle corner in globe coordinates. Point3D.Empty means no rectangle is in
        /// progress, and MouseMove draws nothing until this is set.
        /// </summary>
        private SuperMap.Data.Point3D m_startPoint3D;
        /// <summary>
        /// Finished geometry that is handed to GeometryDrawn. It is reset to null after each
        /// hand-off, so the next drawing starts empty.
        /// </summary>
        private SuperMap.Data.Geometry3D m_geometry3D;
        /// <summary>
        /// Latest rectangle built by MouseMove. It stays null until the pointer has moved more than
        /// 0.001 in X or Y away from the start point.
        /// </summary>
        private SuperMap.Data.Geometry3D m_previewGeometry3D;

        /// <summary>
        /// Tag attached to every geometry this class adds to the tracking layer, so clearing
        /// removes only these entries.
        /// </summary>
        private string m_geometryTag;

        /// <summary>
        /// Raised with the finished geometry and the scene control when a rectangle or polygon is
        /// completed.
        /// </summary>
        public event GeometryDrawnEventHandler GeometryDrawn;

        public _DrawGeoRectangleOnScene()
        {
            m_startPoint3D = SuperMap.Data.Point3D.Empty;
            m_geometryTag = "tempGeoRegion";
            m_drawRectangleCursor = _CursorFactory.GetCursorFromBitmap(global::SuperMap.Desktop.Properties.CommonResources.Cur_Drawing_Default, 11, 11);
        }

        /// <summary>
        /// Rectangle mode. It saves the current action, sets it to None and shows the drawing
        /// cursor. The rectangle itself is built by the MouseDown and MouseMove handlers attached
        /// here. Failures are written to the application output and are not thrown.
        /// </summary>
        public void DrawRectangle2D(SuperMap.UI.SceneControl sceneControl)
        {
            try
            {
                m_sceneControl = sceneControl;
                m_oldAction3D = sceneControl.Action;
                sceneControl.Action = SuperMap.UI.Action3D.None;
                sceneControl.IsCursorCustomized = true;
                sceneControl.Cursor = m_drawRectangleCursor;

                m_geometry3D = null;
                sceneControl.MouseDown += new System.Windows.Forms.MouseEventHandler(sceneControl_MouseDown);
                sceneControl.MouseMove += new System.Windows.Forms.MouseEventHandler(sceneControl_MouseMove);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Detaches the handlers that either draw mode attaches, turns off the custom cursor and
        /// restores the saved action. It needs m_sceneControl, so it must follow a DrawRectangle2D
        /// or DrawPolygon call.
        /// </summary>
        public void UnRegisterSceneControlEvents()
        {
            m_sceneControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(sceneControl_MouseDown);
            m_sceneControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(sceneControl_MouseMove);
            m_sceneControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(sceneControl_MouseUp);
            m_sceneControl.Tracked -= new SuperMap.UI.Tracked3DEventHandler(sceneControl_Tracked);
            m_sceneControl.IsCursorCustomized = false;
            m_sceneControl.Action = m_oldAction3D;
        }

        /// <summary>
        /// Polygon mode. Drawing is handed to the scene's DrawPolygon action, and the class waits
        /// for its Tracked event; no mouse handlers or custom cursor are used.
        /// </summary>
        public void DrawPolygon(SuperMap.UI.SceneControl sceneControl)
        {
            try
            {
                m_sceneControl = sceneControl;
                m_oldAction3D = sceneControl.Action;
                sceneControl.Action = SuperMap.UI.Action3D.DrawPolygon;
                m_geometry3D = null;
                sceneControl.Tracked += new SuperMap.UI.Tracked3DEventHandler(sceneControl_Tracked);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void sceneControl_Tracked(object sender, SuperMap.UI.Tracked3DEventArgs e)
        {
            // Tracked results that arrive while the action is Pan3D are ignored.
            if (m_sceneControl.Action != SuperMap.UI.Action3D.Pan3D)
            {
                m_geometry3D = e.Geometry as SuperMap.Data.Geometry3D;
                // The geometry is styled and placed on the tracking layer before the event fires,
                // so it is visible in the scene while subscribers run. It is cleared right after
                // they return.
                AddGeomeryToTrackingLayer(m_geometry3D, false);
                if (this.GeometryDrawn != null)
                {
                    this.GeometryDrawn(this, new GeometryDrawnEventArgs(m_geometry3D, m_sceneControl));
                }
                ClearGeomeryOnTrackingLayer();
            }
        }

        void sceneControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (m_sceneControl.Action != SuperMap.UI.Action3D.DrawPolygon)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right || m_geometry3D != null)
                    {
                        if (this.GeometryDrawn != null)
                        {
                            this.GeometryDrawn(this, new GeometryDrawnEventArgs(m_geometry3D, m_sceneControl));
                        }
                    }
                }
                ClearGeomeryOnTrackingLayer();
                m_geometry3D = null;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        void sceneControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Nothing is previewed until a first left click has fixed the start point.
                if (m_startPoint3D != SuperMap.Data.Point3D.Empty)
                {
                    SuperMap.Data.Point3D point3D = m_sceneControl.Scene.PixelToGlobe(e.Location, SuperMap.Realspace.PixelToGlobeMode.Terrain);
                    // If the pointer has moved 0.001 or less in both X and Y, the previous preview
                    // is kept. This also stops a zero-area rectangle from being built.
                    if (Math.Abs(point3D.X - m_startPoint3D.X) > 0.001 || Math.Abs(point3D.Y - m_startPoint3D.Y) > 0.001)
                    {
                        // Builds a closed ring of five vertices ordered by min and max, so the
                        // shape is the same whichever way the user drags. The min-X vertices keep
                        // the start Z and the max-X vertices take the pointer's Z. Example: start
                        // (10,20,5) and pointer (12,18,7) give (10,18,5), (10,20,5), (12,20,7),
                        // (12,18,7), (10,18,5).
                        SuperMap.Data.Point3Ds point3Ds = new SuperMap.Data.Point3Ds();
                        point3Ds.Add(new SuperMap.Data.Point3D(Math.Min(m_startPoint3D.X, point3D.X), Math.Min(m_startPoint3D.Y, point3D.Y), m_startPoint3D.Z));
                        point3Ds.Add(new SuperMap.Data.Point3D(Math.Min(m_startPoint3D.X, point3D.X), Math.Max(m_startPoint3D.Y, point3D.Y), m_startPoint3D.Z));
                        point3Ds.Add(new SuperMap.Data.Point3D(Math.Max(m_startPoint3D.X, point3D.X), Math.Max(m_startPoint3D.Y, point3D.Y), point3D.Z));
                        point3Ds.Add(new SuperMap.Data.Point3D(Math.Max(m_startPoint3D.X, point3D.X), Math.Min(m_startPoint3D.Y, point3D.Y), point3D.Z));
                        point3Ds.Add(new SuperMap.Data.Point3D(Math.Min(m_startPoint3D.X, point3D.X), Math.Min(m_startPoint3D.Y, point3D.Y), m_startPoint3D.Z));
                        m_previewGeometry3D = new SuperMap.Data.GeoRegion3D(point3Ds);

                        // Passing true lets AddGeomeryToTrackingLayer choose the altitude mode
                        // from the vertex heights.
                        AddGeomeryToTrackingLayer(m_previewGeometry3D, true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns false only for a region whose first part has exactly five points with at least
        /// one Z above 0.1. Anything that is not a region, or that has another point count, counts
        /// as clamped. With the ring in the example above, Z 5 exceeds 0.1, so the result is false.
        /// </summary>
        private bool IsRectangleClampToGroup(SuperMap.Data.Geometry3D geometry)
        {
            SuperMap.Data.GeoRegion3D geoRegion3D = geometry as SuperMap.Data.GeoRegion3D;
            bool isRectangleClampToGroup = true;
            if (geoRegion3D != null && geoRegion3D[0].Count == 5)
            {
                foreach (SuperMap.Data.Point3D point3D in geoRegion3D[0])
                {
                    if (point3D.Z > 0.1)
                    {
                        isRectangleClampToGroup = false;
                        break;
                    }
                }
            }
            return isRectangleClampToGroup;
        }

        /// <summary>
        /// Clears first, so at most one tagged geometry is on the layer. It then applies a green
        /// outline of width 2 and a translucent fill. For rectangles, a flat ring is clamped to the
        /// ground, and a raised one is drawn at absolute heights with a lighter fill (alpha 50
        /// instead of 100).
        /// </summary>
        private void AddGeomeryToTrackingLayer(SuperMap.Data.Geometry3D geometry3D, bool isRectangle)
        {
            try
            {
                ClearGeomeryOnTrackingLayer();
                if (geometry3D != null)
                {
                    SuperMap.Data.GeoStyle3D style3D = new SuperMap.Data.GeoStyle3D();
                    style3D.LineColor = System.Drawing.Color.FromArgb(0, 251, 0);
                    style3D.LineWidth = 2;
                    style3D.FillForeColor = System.Drawing.Color.FromArgb(100, System.Drawing.Color.GreenYellow);
                    style3D.FillMode = SuperMap.Data.FillMode3D.LineAndFill;
                    if (isRectangle)
                    {
                        if (IsRectangleClampToGroup(geometry3D))
                        {
                            style3D.AltitudeMode = SuperMap.Data.AltitudeMode.ClampToGround;
                        }
                        else
                        {
                            style3D.AltitudeMode = SuperMap.Data.AltitudeMode.Absolute;
                            style3D.FillForeColor = System.Drawing.Color.FromArgb(50, System.Drawing.Color.GreenYellow);
                        }
                    }
                    // The style is set on the geometry object itself, so the object that
                    // subscribers later receive through GeometryDrawn carries it.
                    geometry3D.Style3D = style3D;
                    m_sceneControl.Scene.TrackingLayer.Add(geometry3D, m_geometryTag);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除TrackingLayer上的几何对象
        /// </summary>
        private void ClearGeomeryOnTrackingLayer()
        {
            try
            {
                // Repeats the lookup after each removal so that every entry with the tag is
                // removed, not just the first. The loop stops when IndexOf returns a negative
                // index.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_geometryTag);
                while (index >= 0)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_geometryTag);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Left clicks drive the rectangle: the first records the start point, and a later one
        /// finishes the rectangle once a preview exists. A right click abandons the current drawing
        /// and clears the tracking layer.
        /// </summary>
        void sceneControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // The start point is only taken when none is set, so the finishing click does
                    // not move it.
                    if (m_startPoint3D == SuperMap.Data.Point3D.Empty)
                    {
                        m_startPoint3D = m_sceneControl.Scene.PixelToGlobe(e.Location, SuperMap.Realspace.PixelToGlobeMode.Terrain);
                    }
                    // A preview exists only after the pointer has moved past the threshold. A
                    // second click with no movement leaves the rectangle open and keeps the start
                    // point.
                    if (m_previewGeometry3D != null)
                    {
                        m_geometry3D = m_previewGeometry3D;
                        m_startPoint3D = SuperMap.Data.Point3D.Empty;
                        m_previewGeometry3D = null;
                        m_sceneControl.IsCursorCustomized = false;
                    }
                    // When the action is not DrawPolygon, this branch reports the rectangle at
                    // once and then clears the tracking layer. m_geometry3D is reset either way,
                    // so the next click starts fresh.
                    if (m_sceneControl.Action != SuperMap.UI.Action3D.DrawPolygon)
                    {
                        if (m_geometry3D != null)
                        {
                            if (this.GeometryDrawn != null)
                            {
                                this.GeometryDrawn(this, new GeometryDrawnEventArgs(m_geometry3D, m_sceneControl));
                            }
                            ClearGeomeryOnTrackingLayer();
                        }
                        m_geometry3D = null;
                    }
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // All three fields and the cursor flag are reset, so the next left click
                    // begins a new rectangle.
                    m_startPoint3D = SuperMap.Data.Point3D.Empty;
                    m_geometry3D = null;
                    m_previewGeometry3D = null;
                    m_sceneControl.IsCursorCustomized = false;
                    ClearGeomeryOnTrackingLayer();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    /// <summary>
    /// Carries the finished geometry, and the scene control it was drawn on, to GeometryDrawn
    /// subscribers. Both are fixed at construction and exposed read-only.
    /// </summary>
    public class GeometryDrawnEventArgs : EventArgs
    {
        private SuperMap.Data.Geometry m_geometry;
        private SuperMap.UI.SceneControl m_sceneControl;

        public GeometryDrawnEventArgs(SuperMap.Data.Geometry geometry, SuperMap.UI.SceneControl sceneControl)
        {
            m_geometry = geometry;
            m_sceneControl = sceneControl;
        }
        public SuperMap.Data.Geometry Geometry
        {
            get
            {
                return m_geometry;
            }
        }

        public SuperMap.UI.SceneControl SceneControl
        {
            get
            {
                return m_sceneControl;
            }
        }
    }
}
