/*
 * Lets the user pick one 3D point on a scene control and reports the result through events.
 * DrawPoint3D saves the scene's current action, switches it to point creation with a cross cursor,
 * and attaches mouse and action-change handlers. UnRegisterSceneControlEvents detaches those
 * handlers and restores the saved action. A mouse release that did not pan the view becomes a
 * GeoPoint3D at the terrain or model spot under the cursor. A left release raises GeometryDrawn,
 * while a right release, or an action change made without a held left button, raises
 * DrawActionCanceled.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Carries the drawn geometry together with the scene control it was drawn on.
    /// </summary>
    public class GeometryDrawnEventArgs : EventArgs
    {
        private Geometry m_geometry;
        private SceneControl m_sceneControl;

        public GeometryDrawnEventArgs(Geometry geometry, SceneControl sceneControl)
        {
            m_geometry = geometry;
            m_sceneControl = sceneControl;
        }

        public Geometry Geometry
        {
            get
            {
                return this.m_geometry;
            }
        }

        public SceneControl SceneControl
        {
            get
            {
                return this.m_sceneControl;
            }
        }
    }

    internal class _DrawGeometryOnScene
    {
        /// <summary>
        /// The action that was active before drawing began, restored on unregister.
        /// </summary>
        private SuperMap.UI.Action3D m_oldAction3D;
        private SceneControl m_sceneControl;
        private Point3D m_startPoint3D;
        private Geometry3D m_geometry3D;
        /// <summary>
        /// Tag used to find the temporary geometries in the scene's tracking layer.
        /// </summary>
        private string m_geometryTag = "tempGeoRegion";
        /// <summary>
        /// Set only once handlers are attached, so that unregistering does nothing when there is
        /// nothing to detach.
        /// </summary>
        private bool m_isRegisted = false;
        private bool m_isSceneControlMouseDown = false;
        /// <summary>
        /// Set when a pan starts while the left button is held, so that the following release
        /// counts as navigation rather than a click.
        /// </summary>
        private bool m_isSceneControlMoving = false;

        public event GeometryDrawnEventHandler GeometryDrawn;
        public event EventHandler DrawActionCanceled;

        public _DrawGeometryOnScene()
        {
            m_startPoint3D = Point3D.Empty;
        }

        /// <summary>
        /// 注销撤销 scene 的事件
        /// </summary>
        public void UnRegisterSceneControlEvents()
        {
            if (this.m_isRegisted && this.m_sceneControl != null)
            {
                this.m_sceneControl.MouseDown -= sceneControl_MouseDown;
                this.m_sceneControl.MouseUp -= m_sceneControl_MouseUp;
                // The action-change handler is removed before the action is restored on the next
                // line; otherwise restoring it would raise DrawActionCanceled.
                this.m_sceneControl.ActionChanged -= m_sceneControl_ActionChanged;
                this.m_sceneControl.Action = m_oldAction3D;
                this.m_sceneControl.IsCursorCustomized = false;
                this.m_isRegisted = false;
            }
            else
            {
                // If handlers are registered but the scene control is null, nothing is done and no
                // message is written.
                if (!m_isRegisted)
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Error_SceneDrawEventNotRegisted, InfoType.Error);
                }
            }
        }

        public void DrawPoint3D(SceneControl sceneControl)
        {
            try
            {
                this.m_sceneControl = sceneControl;
                this.m_oldAction3D = this.m_sceneControl.Action;
                // The action is switched before the handlers are attached, so this change does not
                // itself raise DrawActionCanceled.
                this.m_sceneControl.Action = SuperMap.UI.Action3D.CreatePoint;
                this.m_sceneControl.Cursor = Cursors.Cross;
                this.m_geometry3D = null;
                this.RegisterSceneControlEvents();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除游标层中我们绘制的临时图形（由程序设置的Tag属性来定开的）
        /// </summary>
        private void ClearGeomeryOnTrackingLayer()
        {
            try
            {
                // IndexOf returns a single match, so the search is repeated after each removal
                // until it returns a negative index, clearing every tagged item.
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(this.m_geometryTag);

                while (index >= 0)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(this.m_geometryTag);
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RegisterSceneControlEvents()
        {
            if (this.m_sceneControl != null)
            {
                this.m_sceneControl.MouseDown += new MouseEventHandler(sceneControl_MouseDown);
                this.m_sceneControl.ActionChanged += new SuperMap.UI.Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                this.m_sceneControl.MouseUp += new MouseEventHandler(m_sceneControl_MouseUp);
                this.m_sceneControl.IsCursorCustomized = true;
                this.m_isRegisted = true;
            }
        }

        void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.m_isSceneControlMoving)
            {
                // The point is computed for any button, using terrain and models. Only a left
                // release raises GeometryDrawn with it.
                this.m_startPoint3D = this.m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndModel);
                Point3D startPoint3D = this.m_startPoint3D;
                this.m_geometry3D = new GeoPoint3D(startPoint3D);

                if (e.Button == MouseButtons.Left && this.m_geometry3D != null)
                {
                    if (this.GeometryDrawn != null)
                    {
                        this.GeometryDrawn(this, new GeometryDrawnEventArgs(this.m_geometry3D, this.m_sceneControl));
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Suppresses the context menu so that a right click only cancels the drawing.
                    SuperMap.Desktop._Toolkit.IsShowContextMenu = false;
                    if (this.DrawActionCanceled != null)
                    {
                        this.DrawActionCanceled(this, new EventArgs());
                    }
                }
            }
            // Both flags are reset on every release, so each click is judged on its own.
            this.m_isSceneControlMouseDown = false;
            this.m_isSceneControlMoving = false;
        }

        void m_sceneControl_ActionChanged(object sender, SuperMap.UI.Action3DChangedEventArgs e)
        {
            try
            {
                // With the left button held, only a switch to Pan marks a drag. Any action change
                // without a held button is treated as the user leaving point drawing.
                if (this.m_isSceneControlMouseDown)
                {
                    if (e.NewAction == SuperMap.UI.Action3D.Pan)
                    {
                        this.m_isSceneControlMoving = true;
                    }
                }
                else
                {
                    this.m_isSceneControlMoving = false;
                    if (this.DrawActionCanceled != null)
                    {
                        this.DrawActionCanceled(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void sceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Only the left button is tracked. A right press leaves the flag false, so the
                    // release is handled as a click.
                    this.m_isSceneControlMouseDown = true;
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
