/*
 * Runs an interactive geometry-drawing session on the layout control of a layout window. Assigning
 * a GeometryDrawing puts the control into Track mode with the TrackElement action and subscribes
 * the mouse, key and point-input handlers. Assigning null unsubscribes them and restores Default
 * tracking and the Select action. While a drawing is active, mouse moves show its preview and
 * helper shapes, each input point is fed to Step, and a right click commits, restarts or ends the
 * drawing. The handlers share two layout elements, tagged "resultGeometry" and
 * "assistantGeometry", which are found with SeekTag and overwritten in place.
 */
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class LayoutGeometryDrawingManager
    {
        private IFormLayout m_formLayout;
        /// <summary>
        /// Cached from the form at construction; every event subscription and every layout element
        /// read or written below goes through this control.
        /// </summary>
        private MapLayoutControl m_mapLayoutControl;

        /// <summary>
        /// Set back to ParameterInputMode.Default whenever a drawing starts; otherwise it changes
        /// only through CurrentInputMode.
        /// </summary>
        private ParameterInputMode m_currentInputMode;

        private GeometryDrawing m_geometryDrawing;
        /// <summary>
        /// The setter does the work: a non-null value starts a session with that drawing, and null
        /// ends the current one. The getter returns null between sessions because EndDrawing clears
        /// the field.
        /// </summary>
        public GeometryDrawing GeometryDrawing
        {
            get 
            {
                return m_geometryDrawing;
            }
            set
            {
                if (value != null)
                {
                    StartDrawing(value);
                }
                else 
                {
                    EndDrawing();
                }
            }
        }

        public ParameterInputMode CurrentInputMode
        {
            get
            {
                return m_currentInputMode;
            }
            set
            {
                m_currentInputMode = value;
            }
        }

        public LayoutGeometryDrawingManager(IFormLayout formLayout)
        {
            m_formLayout = formLayout;
            m_mapLayoutControl = formLayout.MapLayoutControl;
        }

        /// <summary>
        /// The field is stored before the handlers are subscribed, so no handler runs against a
        /// null drawing.
        /// </summary>
        private void StartDrawing(GeometryDrawing geometryDrawing)
        {
            m_geometryDrawing = geometryDrawing;
            this.m_currentInputMode = ParameterInputMode.Default;
            m_mapLayoutControl.TrackMode = TrackMode.Track;
            m_mapLayoutControl.LayoutAction = SuperMap.UI.Action.TrackElement;
            RegistEvent();
        }

        private void RegistEvent()
        {
            this.m_mapLayoutControl.MouseMove += new MouseEventHandler(m_mapLayoutControl_MouseMove);
            this.m_mapLayoutControl.MouseUp += new MouseEventHandler(m_mapLayoutControl_MouseUp);
            this.m_mapLayoutControl.PointInputed += new PointInputEventHandler(m_mapLayoutControl_PointInputed);
            this.m_mapLayoutControl.KeyDown += new KeyEventHandler(m_mapLayoutControl_KeyDown);
        }

        /// <summary>
        /// Clears the drawing, drops the handlers and returns the control to Default tracking and
        /// Select; the tagged elements already in the layout are left there.
        /// </summary>
        private void EndDrawing()
        {
            m_geometryDrawing = null;
            UnRegistEvent();
            m_mapLayoutControl.TrackMode = TrackMode.Default;
            this.m_mapLayoutControl.LayoutAction = SuperMap.UI.Action.Select;
        }

        private void UnRegistEvent()
        {
            // Removing a freshly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance.
            this.m_mapLayoutControl.MouseMove -= new MouseEventHandler(m_mapLayoutControl_MouseMove);
            this.m_mapLayoutControl.MouseUp -= new MouseEventHandler(m_mapLayoutControl_MouseUp);
            this.m_mapLayoutControl.PointInputed -= new PointInputEventHandler(m_mapLayoutControl_PointInputed);
            this.m_mapLayoutControl.KeyDown -= new KeyEventHandler(m_mapLayoutControl_KeyDown);
        }

        private void Reset()
        {
            m_geometryDrawing.Reset();
        }

        void m_mapLayoutControl_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Wraps the event's X and Y in a parameter for AddStep; exceptions go to the output window
        /// as failures rather than escaping the event.
        /// </summary>
        void m_mapLayoutControl_PointInputed(object sender, PointInputEventArgs e)
        {
            try
            {
                GeometryDrawingParameter param = new GeometryDrawingParameter();
                param.Point2D = new Point2D(e.X, e.Y);
                AddStep(param);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Fail);
            }
        }

        /// <summary>
        /// Feeds one point to the drawing. When IsCompleted turns true, the finished geometry
        /// replaces the preview in the "resultGeometry" element and the helper element is deleted.
        /// Reset then lets the next point begin a new shape. If GetGeometry returns null, only the
        /// reset happens.
        /// </summary>
        private void AddStep(GeometryDrawingParameter parameter)
        {
            try
            {
                m_geometryDrawing.Step(parameter);
                if (m_geometryDrawing.IsCompleted)
                {
                    Geometry resultGeometry = m_geometryDrawing.GetGeometry();
                    if (resultGeometry != null)
                    {
                        SetTrackingLayerGeometry(resultGeometry, "resultGeometry");
                        resultGeometry.Dispose();
                        RemoveTrackingLayerGeometry("assistantGeometry");
                    }
                    m_geometryDrawing.Reset();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Fail);
            }
        }

        /// <summary>
        /// Only the right button is handled. A geometry from GetGeometry is committed as on
        /// completion, but without a Reset. Otherwise the drawing is probed for a preview at the
        /// click point: a preview means the shape is discarded with Reset, and no preview ends the
        /// whole session.
        /// </summary>
        private void m_mapLayoutControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Geometry resultGeometry = m_geometryDrawing.GetGeometry();
                if (resultGeometry != null)
                {
                    SetTrackingLayerGeometry(resultGeometry, "resultGeometry");
                    resultGeometry.Dispose();
                    RemoveTrackingLayerGeometry("assistantGeometry");
                }
                else
                {
                    // 如果有跟踪几何对象，则重置绘制，否则退出绘制
                    GeometryDrawingParameter param = new GeometryDrawingParameter();
                    param.Point2D = new Point2D(e.X, e.Y);
                    GeometryDrawingTrackingResult result = m_geometryDrawing.GetTrackingGeometry(param);
                    if (result != null && result.ResultGeoemtry != null)
                    {
                        this.Reset();
                    }
                    else 
                    {
                        this.EndDrawing();
                    }
                    if (result != null)
                    {
                        result.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// SeekTag makes the tagged element current and Delete removes the current element, so a
        /// missing tag leaves the layout untouched.
        /// </summary>
        private void RemoveTrackingLayerGeometry(string tag)
        {
            if (m_mapLayoutControl.MapLayout.Elements.SeekTag(tag))
            {
                m_mapLayoutControl.MapLayout.Elements.Delete();
            }
        }

        /// <summary>
        /// Redraws the live preview as the cursor moves; nothing is tracked while IsCompleted is
        /// true.
        /// </summary>
        private void m_mapLayoutControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Control.MouseButtons reads the buttons held right now, not the event's, so
                // tracking pauses while the middle button is down.
                if (Control.MouseButtons != MouseButtons.Middle)
                {
                    GeometryDrawingParameter param = new GeometryDrawingParameter();
                    // Here the cursor is converted from pixels to layout coordinates, whereas the
                    // point-input and right-click handlers pass the event's X and Y as they are.
                    Point2D point = m_mapLayoutControl.MapLayout.PixelToLayout(e.Location);
                    if (!m_geometryDrawing.IsCompleted)
                    {
                        param.Point2D = point;
                        bool hasResult = false;

                        GeometryDrawingTrackingResult result = m_geometryDrawing.GetTrackingGeometry(param);
                        if (result != null)
                        {
                            if (result.ResultGeoemtry != null)
                            {
                                SetTrackingLayerGeometry(result.ResultGeoemtry, "resultGeometry");
                                hasResult = true;
                            }
                            if (result.AssistantGeometry != null)
                            {
                                SetTrackingLayerGeometry(result.AssistantGeometry, "assistantGeometry");
                                hasResult = true;
                            }
                            result.Dispose();

                            // The control is refreshed only when at least one element was written.
                            if (hasResult)
                            {
                                m_mapLayoutControl.Refresh();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Fail);
            }
        }

        /// <summary>
        /// Upserts by tag. Example: on the first move in an empty layout, the Count check skips the
        /// search and a new element is added and tagged "resultGeometry". On the next move SeekTag
        /// finds it and SetGeometry replaces its shape on the now-current element, so each tag
        /// stays on one element.
        /// </summary>
        private void SetTrackingLayerGeometry(Geometry geometry, string tag)
        {
            try
            {
                if (m_mapLayoutControl.MapLayout.Elements.Count != 0)
                {
                    if (!m_mapLayoutControl.MapLayout.Elements.SeekTag(tag))
                    {
                        m_mapLayoutControl.MapLayout.Elements.AddNew(geometry);
                        int id = m_mapLayoutControl.MapLayout.Elements.GetID();
                        m_mapLayoutControl.MapLayout.Elements.SetTagWithID(id, tag);
                    }
                    else
                    {
                        m_mapLayoutControl.MapLayout.Elements.SetGeometry(geometry);
                    }
                }
                else
                {
                    m_mapLayoutControl.MapLayout.Elements.AddNew(geometry);
                    int id = m_mapLayoutControl.MapLayout.Elements.GetID();
                    m_mapLayoutControl.MapLayout.Elements.SetTagWithID(id, tag);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Fail);
            }
        }
    }
}
