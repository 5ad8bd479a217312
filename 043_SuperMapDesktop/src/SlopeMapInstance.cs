/*
 * Runs one slope analysis in a 3D scene: it builds a SlopeMap over a region that the user either
 * drags out on the scene or picks from selected 3D objects, and adds this instance to the shared
 * analyst container so it appears in the instance tree. RegisterSceneControlEvents(true) starts
 * input according to InputModel, hooking Tracking/Tracked handlers for dragging or a MouseUp
 * handler for selection. RegisterSceneControlEvents(false) unhooks them and restores the action
 * saved in m_preAction. While dragging, the first Tracking event creates the map and later ones
 * rebuild it as the outline grows; Tracked either keeps the final region or withdraws the
 * instance. ShowSlopInfo and CloseSlopInfo separately hook mouse handling that reports
 * coordinates, slope and slope direction under the cursor. Most methods catch exceptions and write
 * their stack trace to the application output instead of rethrowing.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Realspace;
    using SuperMap.Realspace.SpatialAnalyst;
    using SuperMap.UI;
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    internal class SlopeMapInstance : RealspaceAnalystInstance
    {
        // Fields
        private bool m_isStarted;
        /// <summary>
        /// Scene action captured before this instance changes it. It is shared by both the input
        /// registration and the slope-info registration, so whichever ran last decides what is
        /// restored; a stored NoAction is restored as MultiFeatureSelect.
        /// </summary>
        private Action3D m_preAction;
        /// <summary>
        /// Hover panel for slope readings; ShowSlopInfo creates it lazily, and
        /// RegistShowInfoEvent(false) disposes it and sets it back to null.
        /// </summary>
        private UserTipsControl m_tooltipInfoPanel;
        /// <summary>
        /// Prompt shown next to the cursor while region input is active.
        /// </summary>
        private UserTipsControl m_tipsAnalystInfo;
        /// <summary>
        /// Holds the last value passed to RegisterSceneControlEvents that reached its end; Dispose
        /// reads it to decide whether scene handlers still need unhooking.
        /// </summary>
        private bool m_isRegistSceneEvent;
        /// <summary>
        /// Built once on first use in AddRegion3DToTrackingLayer and then reused for every outline
        /// drawn.
        /// </summary>
        private GeoStyle3D m_trackingStyle = null;
        private SceneControl m_sceneControl;
        /// <summary>
        /// True from ShowSlopInfo until RegistShowInfoEvent(false); it makes a right mouse-up only
        /// close the info display.
        /// </summary>
        private bool m_isShowSlopInfo;
        private bool m_isDisposed;
        private SlopeAnalystControl m_slopeAnalystControl;
        /// <summary>
        /// Null until the first Tracking event or a region selection creates it; HighLight,
        /// LocateTo and the mouse-move readout all act on it.
        /// </summary>
        private SlopeMap m_slopeMap;
        /// <summary>
        /// Resolved through ColorSchemeManager whenever a SlopeMap is created; an unknown name
        /// gives index -1, which Math.Max turns into 0, the first scheme in the list.
        /// </summary>
        private string m_colorSchemeName;

        // Methods
        public SlopeMapInstance(SceneControl sceneControl, string name, UserControl paramsControl) : base(name)
        {
            // Assigning through the property runs its setter; m_sceneControl is still null here,
            // so no unregistering takes place.
            this.SceneControl = sceneControl;
            // The `as` cast leaves the field null when the supplied control is not a
            // SlopeAnalystControl.
            this.m_slopeAnalystControl = paramsControl as SlopeAnalystControl;
            this.m_colorSchemeName = "GradienScheme1";
        }

        public override void CancelHighLight()
        {
            try
            {
                // Skips the call after disposal and before any map exists, so it can be called at
                // any time.
                if (!this.m_isDisposed && (this.m_slopeMap != null))
                {
                    this.m_slopeMap.BorderVisible = false;
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public void CloseSlopInfo()
        {
            try
            {
                this.RegistShowInfoEvent(false);
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void Dispose()
        {
            try
            {
                if (!this.m_isDisposed)
                {
                    // Handlers are only removed if they were registered and the control is still
                    // alive; the container's tool button is unchecked as well.
                    if (this.m_isRegistSceneEvent && !this.m_sceneControl.IsDisposed)
                    {
                        this.RegisterSceneControlEvents(false);
                        RealspaceSpatialAnalystControlsContainer current = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                        current.CancelCheckedState();
                    }
                    // Slope-info handlers are hooked separately from the input handlers, so they
                    // need their own teardown.
                    if (this.m_isShowSlopInfo)
                    {
                        this.CloseSlopInfo();
                    }
                    if (this.m_slopeMap != null)
                    {
                        // The map is cleared from the scene before its resources are released.
                        this.m_slopeMap.Clear();
                        this.m_slopeMap.Dispose();
                    }
                    // The flag is set last, so if any earlier step throws, the catch leaves it
                    // false and a later Dispose call runs the teardown again.
                    this.m_isDisposed = true;
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void HighLight()
        {
            try
            {
                if (this.m_slopeMap != null)
                {
                    // Build is called again so the changed border shows up after the scene
                    // refresh.
                    this.m_slopeMap.BorderVisible = true;
                    this.m_slopeMap.Build();
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            // Ignores only the switch from MultiPointSelect to PanInertia while a mouse button is
            // held, which is the scene reacting to the drag itself. All other changes are
            // examined.
            if (((e.OldAction != Action3D.MultiPointSelect) || (e.NewAction != Action3D.PanInertia)) || !base.IsMouseDown)
            {
                RealspaceSpatialAnalystControlsContainer current = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // Switching to MultiFeatureSelect, PanInertia or CreatePoint2 is treated as the
                // user leaving the slope tool.
                if (((e.NewAction == Action3D.MultiFeatureSelect) || (e.NewAction == Action3D.PanInertia)) || (e.NewAction == Action3D.CreatePoint2))
                {
                    // Only an instance that Tracking already added to the tree and instance list
                    // is withdrawn from them.
                    if (this.m_isStarted)
                    {
                        current.RemoveAnalystInstanceNode(this.AnalystType, this);
                        current.CurrentAnalystInstances.Remove(this);
                        this.m_isStarted = false;
                    }
                    // Storing the new action here makes the following unregister restore it
                    // instead of the action from before the analysis. The handler is unhooked
                    // before the action is set, so this handler does not fire again.
                    this.m_preAction = e.NewAction;
                    this.RegisterSceneControlEvents(false);
                    this.m_sceneControl.IsCursorCustomized = false;
                    this.m_sceneControl.Cursor = Cursors.Default;
                    current.CancelCheckedState();
                    // Removes the in-progress outline, which is keyed by this instance's Name.
                    this.RemoveRegion3DFromTrackingLayer();
                }
            }
        }

        private void m_sceneControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape ends only the slope-info readout; region input is left as it is.
                if (e.KeyCode == Keys.Escape)
                {
                    this.RegistShowInfoEvent(false);
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click cancels the analysis. The instance is withdrawn only if a drag had
                // started, and the input handlers are removed either way.
                if (e.Button == MouseButtons.Right)
                {
                    RealspaceSpatialAnalystControlsContainer current = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                    if (this.m_isStarted)
                    {
                        current.RemoveAnalystInstanceNode(this.AnalystType, this);
                        current.CurrentAnalystInstances.Remove(this);
                        this.m_isStarted = false;
                    }
                    this.RegisterSceneControlEvents(false);
                    this.m_sceneControl.IsCursorCustomized = false;
                    this.m_sceneControl.Cursor = Cursors.Default;
                    // Set after unregistering, which overrides the action that the unregister
                    // restored from m_preAction.
                    this.m_sceneControl.Action = Action3D.MultiFeatureSelect;
                    current.CancelCheckedState();
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared by SceneControl_MouseUp and read by the ActionChanged handler to tell a drag
            // apart from a deliberate tool change.
            this.IsMouseDown = true;
        }

        private void m_sceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Skips the readout while PanInertia or MultiFeatureSelect is active with the left
                // or middle button held, meaning the user is moving the view. Plain hovering still
                // updates, because RegistShowInfoEvent switches the action to MultiFeatureSelect.
                if (((this.m_sceneControl.Action != Action3D.PanInertia) && (this.m_sceneControl.Action != Action3D.MultiFeatureSelect)) || ((e.Button != MouseButtons.Left) && (e.Button != MouseButtons.Middle)))
                {
                    // Only locations that fall inside the control's Bounds rectangle are
                    // processed.
                    if (this.m_sceneControl.Bounds.Contains(e.Location))
                    {
                        // Picks the globe point on terrain or models under the cursor, so Z
                        // reflects the surface that was hit.
                        Point3D point3d = this.m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndModel);
                        // Containment is tested in two dimensions with X and Y only, so any
                        // surface point whose plan position lies inside the coverage area
                        // qualifies.
                        if (this.m_slopeMap.CoverageArea.Contains(new Point2D(point3d.X, point3d.Y)))
                        {
                            this.m_tooltipInfoPanel.StartToShow();
                            StringBuilder builder = new StringBuilder();
                            // Every value is formatted with six decimals, for example 116.4
                            // becomes "116.400000". The lines are joined with "\n" and the last
                            // line has no trailing newline.
                            builder.Append(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_X, point3d.X.ToString("F6")) + "\n");
                            builder.Append(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Y, point3d.Y.ToString("F6")) + "\n");
                            builder.Append(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Z, point3d.Z.ToString("F6")) + "\n");
                            builder.Append(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Slop, this.m_slopeMap.GetSlopeValue(point3d).ToString("F6")) + "\n");
                            builder.Append(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Direction, this.m_slopeMap.GetSlopeDirectionValue(point3d).ToString("F6")));
                            this.m_tooltipInfoPanel.Text = builder.ToString();
                        }
                        else
                        {
                            // Moving off the analysed area hides the panel, and the next point
                            // inside shows it again through StartToShow.
                            this.m_tooltipInfoPanel.Close();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // This handler serves two purposes: in the slope-info mode a right mouse-up
                    // only switches the readout off, and in selection mode it completes the choice
                    // of a region.
                    if (this.m_isShowSlopInfo)
                    {
                        this.RegistShowInfoEvent(false);
                    }
                    else if (base.InputModel == RouteInputModel.SelectObject)
                    {
                        RealspaceSpatialAnalystControlsContainer current = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                        // The container's select-route button is unchecked before the selection is
                        // read.
                        current.CancelSelectRouteCheckedState();
                        // The scene's current selections are read through FindSelection(true).
                        Selection3D[] selections = this.m_sceneControl.Scene.FindSelection(true);
                        if ((selections != null) && (selections.Length > 0))
                        {
                            foreach (Selection3D selection in selections)
                            {
                                Recordset recordset = selection.ToRecordset();
                                // Because of the break at the end of the body, only the first
                                // record of each selection's recordset is examined.
                                while (!recordset.IsEOF)
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry is GeoRegion3D)
                                    {
                                        // The cloned region is the one converted, handed to the
                                        // map and then disposed, while the record's own geometry
                                        // is disposed separately.
                                        GeoRegion3D region = geometry.Clone() as GeoRegion3D;
                                        // Conversion applies only in a Globe scene when the layer
                                        // is a Layer3DDataset whose dataset has a projection.
                                        if ((((selection.Layer is Layer3DDataset) && ((selection.Layer as Layer3DDataset).Dataset.PrjCoordSys.Projection != null)) && (this.m_sceneControl.Scene.Type == SceneType.Globe)) && (((Layer3DDataset)selection.Layer).Dataset.PrjCoordSys.Projection != null))
                                        {
                                            region = _RealspaceSpatialAnalystToolkit.TranslateGeoRegion3D(region, ((Layer3DDataset)selection.Layer).Dataset.PrjCoordSys);
                                        }
                                        // Each qualifying record creates a new SlopeMap in this
                                        // field and adds this instance to the container again, so
                                        // the field keeps the map built last.
                                        this.m_slopeMap = new SlopeMap(this.m_sceneControl.Scene);
                                        this.m_slopeMap.Opacity = 100.0;
                                        this.m_slopeMap.BorderVisible = true;
                                        // The scheme is looked up by name with the same fallback
                                        // to index 0 used in Tracking.
                                        this.m_slopeMap.ColorDictTable = _RealspaceSpatialAnalystToolkit.GetColorDicTableByScheme(this.m_slopeMap.ColorDictTable, SuperMap.Desktop.UI.ColorSchemeManager.Manager.ColorSchemeList[Math.Max(SuperMap.Desktop.UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName(this.m_colorSchemeName), 0)]);
                                        this.m_slopeMap.CoverageRegion = region;
                                        this.m_slopeMap.Build();
                                        // The name is taken from the container before the node is
                                        // added, so it does not clash with existing instances.
                                        base.Name = current.CurrentAnalystInstances.GetAvailableInstanceName("");
                                        current.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                                        current.CurrentAnalystInstances.Add(this);
                                        this.m_slopeAnalystControl.UpdateData();
                                        region.Dispose();
                                    }
                                    geometry.Dispose();
                                    break;
                                }
                            }
                            // Clears the selection in every scene layer, so the picked objects do
                            // not stay highlighted over the result.
                            foreach (Layer3D layer in this.m_sceneControl.Scene.Layers)
                            {
                                if (layer.Selection != null)
                                {
                                    layer.Selection.Clear();
                                    layer.Selection.UpdateData();
                                }
                            }
                        }
                        // Input handlers are removed after any right mouse-up in selection mode,
                        // whether or not a region was found.
                        this.RegisterSceneControlEvents(false);
                    }
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer current = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // A completed drag is kept only if it is a non-empty GeoRegion3D whose first part
                // has more than 3 points; anything else is handled as an abandoned drag.
                if (((e.Geometry != null) && !e.Geometry.IsEmpty) && ((e.Geometry is GeoRegion3D) && (((GeoRegion3D)e.Geometry)[0].Count > 3)))
                {
                    // Resetting the flag means an instance that was kept is not withdrawn by later
                    // cancel paths.
                    this.m_isStarted = false;
                    this.m_slopeMap.CoverageRegion = e.Geometry;
                    this.m_slopeMap.Build();
                    this.RegisterSceneControlEvents(false);
                    // Tracking already added the node, so here the container is only notified that
                    // the instance is complete.
                    current.OnInstanceNodeAdded(this);
                }
                else
                {
                    if (this.m_isStarted)
                    {
                        current.RemoveAnalystInstanceNode(this.AnalystType, this);
                        current.CurrentAnalystInstances.Remove(this);
                        this.m_isStarted = false;
                    }
                    this.RegisterSceneControlEvents(false);
                    this.m_sceneControl.IsCursorCustomized = false;
                    this.m_sceneControl.Cursor = Cursors.Default;
                    current.CancelCheckedState();
                }
                // The outline is removed in both branches; a kept SlopeMap stays in the scene on
                // its own.
                this.RemoveRegion3DFromTrackingLayer();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer current = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // The first Tracking event only creates and registers the map, and the geometry of
                // that event is not drawn.
                if (!this.m_isStarted)
                {
                    this.m_isStarted = true;
                    this.m_slopeMap = new SlopeMap(this.m_sceneControl.Scene);
                    this.m_slopeMap.Opacity = 100.0;
                    this.m_slopeMap.BorderVisible = true;
                    this.m_slopeMap.ColorDictTable = _RealspaceSpatialAnalystToolkit.GetColorDicTableByScheme(this.m_slopeMap.ColorDictTable, SuperMap.Desktop.UI.ColorSchemeManager.Manager.ColorSchemeList[Math.Max(SuperMap.Desktop.UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName(this.m_colorSchemeName), 0)]);
                    base.Name = current.CurrentAnalystInstances.GetAvailableInstanceName("");
                    current.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                    current.CurrentAnalystInstances.Add(this);
                }
                else
                {
                    // The map is rebuilt only once the first part has more than 3 points, while
                    // the outline is redrawn on every event.
                    if (((e.Geometry is GeoRegion3D) && ((e.Geometry as GeoRegion3D)[0].Count > 3)))
                    {
                        this.m_slopeMap.CoverageRegion = e.Geometry;
                        this.m_slopeMap.Build();
                    }
                    this.AddRegion3DToTrackingLayer(e.Geometry);
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void RegistShowInfoEvent(bool isRegister)
        {
            try
            {
                if (isRegister)
                {
                    // The current action is saved before it is replaced with MultiFeatureSelect,
                    // so turning the info off can restore it.
                    this.m_preAction = this.m_sceneControl.Action;
                    this.m_sceneControl.Action = Action3D.MultiFeatureSelect;
                    this.m_sceneControl.IsCursorCustomized = true;
                    this.m_sceneControl.Cursor = Cursors.Arrow;
                    this.m_sceneControl.MouseMove += new MouseEventHandler(this.m_sceneControl_MouseMove);
                    this.m_sceneControl.MouseUp += new MouseEventHandler(this.m_sceneControl_MouseUp);
                    this.m_sceneControl.KeyUp += new KeyEventHandler(this.m_sceneControl_KeyUp);
                }
                else
                {
                    // A saved NoAction would leave the scene without a usable tool, so
                    // MultiFeatureSelect is used in its place.
                    this.m_sceneControl.Action = (this.m_preAction == Action3D.NoAction) ? Action3D.MultiFeatureSelect : this.m_preAction;
                    this.m_sceneControl.IsCursorCustomized = false;
                    this.m_sceneControl.Cursor = Cursors.Default;
                    this.m_sceneControl.MouseMove -= new MouseEventHandler(this.m_sceneControl_MouseMove);
                    this.m_sceneControl.MouseUp -= new MouseEventHandler(this.m_sceneControl_MouseUp);
                    this.m_sceneControl.KeyUp -= new KeyEventHandler(this.m_sceneControl_KeyUp);
                    // The panel is disposed and set to null, so the next ShowSlopInfo creates a
                    // new one.
                    if (this.m_tooltipInfoPanel != null)
                    {
                        this.m_tooltipInfoPanel.Close();
                        this.m_tooltipInfoPanel.Dispose();
                        this.m_tooltipInfoPanel = null;
                    }
                    this.m_isShowSlopInfo = false;
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void LocateTo()
        {
            try
            {
                if (this.m_slopeMap != null)
                {
                    // Moves the camera so the map's coverage area is in view, then refreshes the
                    // scene.
                    this.m_sceneControl.Scene.EnsureVisible(this.m_slopeMap.CoverageArea, 0);
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void RegisterSceneControlEvents(bool register)
        {
            try
            {
                // Does nothing when the control is missing or disposed; in that case
                // m_isRegistSceneEvent also keeps its old value.
                if ((this.m_sceneControl != null) && !this.m_sceneControl.IsDisposed)
                {
                    // Each input model hooks its own handler set. For any other model no handlers
                    // change, but the flag at the end is still updated.
                    if (base.InputModel == RouteInputModel.MouseDragging)
                    {
                        if (register)
                        {
                            // The action is captured before it is switched to MultiPointSelect,
                            // which is the mode that raises Tracking and Tracked.
                            this.m_preAction = this.SceneControl.Action;
                            this.m_sceneControl.Tracked += new Tracked3DEventHandler(this.m_sceneControl_Tracked);
                            this.m_sceneControl.Tracking += new Tracking3DEventHandler(this.m_sceneControl_Tracking);
                            // This is SceneControl_MouseUp, which only clears IsMouseDown; it is a
                            // different handler from m_sceneControl_MouseUp, which the selection
                            // mode uses.
                            this.m_sceneControl.MouseUp += new MouseEventHandler(this.SceneControl_MouseUp);
                            this.m_sceneControl.MouseDown += new MouseEventHandler(this.m_sceneControl_MouseDown);
                            this.m_sceneControl.ActionChanged += new Action3DChangedEventHandler(this.m_sceneControl_ActionChanged);
                            this.m_sceneControl.Action = Action3D.MultiPointSelect;
                            this.m_sceneControl.IsCursorCustomized = true;
                            this.m_sceneControl.Cursor = Cursors.Cross;
                            this.m_tipsAnalystInfo = new UserTipsControl(this.m_sceneControl);
                            // Places the prompt 16 pixels right of and 18 pixels above the cursor.
                            this.m_tipsAnalystInfo.Offset = new Point(0x10, -18);
                            this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                            this.m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_Slop;
                            this.m_tipsAnalystInfo.StartToShow();
                        }
                        else
                        {
                            this.m_sceneControl.Tracked -= new Tracked3DEventHandler(this.m_sceneControl_Tracked);
                            this.m_sceneControl.Tracking -= new Tracking3DEventHandler(this.m_sceneControl_Tracking);
                            this.m_sceneControl.MouseUp -= new MouseEventHandler(this.SceneControl_MouseUp);
                            this.m_sceneControl.MouseDown -= new MouseEventHandler(this.m_sceneControl_MouseDown);
                            this.m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(this.m_sceneControl_ActionChanged);
                            this.m_sceneControl.IsCursorCustomized = false;
                            this.m_sceneControl.Cursor = Cursors.Default;
                            // The action is restored after the ActionChanged handler is removed,
                            // so this change does not reach m_sceneControl_ActionChanged.
                            this.m_sceneControl.Action = (this.m_preAction == Action3D.NoAction) ? Action3D.MultiFeatureSelect : this.m_preAction;
                            if (this.m_tipsAnalystInfo != null)
                            {
                                this.m_tipsAnalystInfo.Close();
                                this.m_tipsAnalystInfo.Dispose();
                            }
                            // Leaving drag input also turns off any slope-info readout and its
                            // handlers.
                            this.RegistShowInfoEvent(false);
                        }
                    }
                    else if (base.InputModel == RouteInputModel.SelectObject)
                    {
                        if (register)
                        {
                            this.m_sceneControl.MouseUp += new MouseEventHandler(this.m_sceneControl_MouseUp);
                            // TrackMode is set to Track while a region is being selected and back
                            // to Edit when input is unregistered.
                            this.m_sceneControl.TrackMode = TrackMode3D.Track;
                            this.m_preAction = this.m_sceneControl.Action;
                            this.m_sceneControl.IsCursorCustomized = true;
                            this.m_sceneControl.Cursor = Cursors.Arrow;
                            // The prompt is created only if none exists, so registering again does
                            // not stack a second prompt.
                            if (this.m_tipsAnalystInfo == null)
                            {
                                this.m_tipsAnalystInfo = new UserTipsControl(this.m_sceneControl);
                                this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                                this.m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_SelectRegion3D;
                                this.m_tipsAnalystInfo.StartToShow();
                            }
                        }
                        else
                        {
                            this.m_sceneControl.MouseUp -= new MouseEventHandler(this.m_sceneControl_MouseUp);
                            this.m_sceneControl.Action = (this.m_preAction == Action3D.NoAction) ? Action3D.MultiFeatureSelect : this.m_preAction;
                            this.m_sceneControl.Cursor = Cursors.Default;
                            this.m_sceneControl.IsCursorCustomized = false;
                            this.m_sceneControl.TrackMode = TrackMode3D.Edit;
                            if (this.m_tipsAnalystInfo != null)
                            {
                                this.m_tipsAnalystInfo.Close();
                                this.m_tipsAnalystInfo.Dispose();
                                this.m_tipsAnalystInfo = null;
                            }
                        }
                    }
                    // Recorded after either branch, for any input model, as long as the control
                    // was usable.
                    this.m_isRegistSceneEvent = register;
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void RemoveRegion3DFromTrackingLayer()
        {
            try
            {
                // The outline is found by this instance's Name, so Name must stay the same between
                // adding the outline and removing it.
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(base.Name);
                if (index != -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Remove(index);
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Paired with m_sceneControl_MouseDown; together they track whether a button is held
            // during a drag.
            this.IsMouseDown = false;
        }

        private void AddRegion3DToTrackingLayer(Geometry3D region3D)
        {
            try
            {
                // The style is built once and assigned to every geometry passed in.
                if (this.m_trackingStyle == null)
                {
                    this.m_trackingStyle = new GeoStyle3D();
                    // Clamping to the ground makes the outline follow the terrain; a fill colour
                    // with alpha 0 leaves the region's interior transparent.
                    this.m_trackingStyle.AltitudeMode = AltitudeMode.ClampToGround;
                    this.m_trackingStyle.BottomAltitude = 0.5;
                    this.m_trackingStyle.MarkerColor = Color.FromArgb(0xff, 0, 0xff);
                    this.m_trackingStyle.LineColor = Color.FromArgb(0xff, 0xff, 0xff, 0);
                    this.m_trackingStyle.LineWidth = 1.0;
                    this.m_trackingStyle.FillForeColor = Color.FromArgb(0, 0xff, 0xff, 0xff);
                }
                region3D.Style3D = this.m_trackingStyle;
                // An entry with this instance's Name is replaced, otherwise a new one is added, so
                // at most one outline per instance name is kept.
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(base.Name);
                if (index != -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Set(index, region3D);
                }
                else
                {
                    this.m_sceneControl.Scene.TrackingLayer.Add(region3D, base.Name);
                }
                this.m_sceneControl.Scene.Refresh();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public void ShowSlopInfo()
        {
            try
            {
                // Hooks the mouse, key and action changes first; the panel is then created only if
                // it is missing.
                this.RegistShowInfoEvent(true);
                if (this.m_tooltipInfoPanel == null)
                {
                    this.m_tooltipInfoPanel = new UserTipsControl(this.m_sceneControl);
                    // Unlike the input prompt, this panel hides when the tip goes out.
                    this.m_tooltipInfoPanel.IsHideWhenTipsOut = true;
                }
                this.m_tooltipInfoPanel.StartToShow();
                this.m_isShowSlopInfo = true;
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // Properties
        public string ColorSchemeName
        {
            // A new scheme name takes effect only when the next SlopeMap is created; a map that
            // already exists keeps its colours.
            get
            {
                return this.m_colorSchemeName;
            }
            set
            {
                this.m_colorSchemeName = value;
            }
        }

        public override bool IsDisposed
        {
            get
            {
                // True only after Dispose has completed its teardown without an exception.
                return this.m_isDisposed;
            }
        }

        public bool IsShowSlopInfo
        {
            get
            {
                return this.m_isShowSlopInfo;
            }
        }

        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                // Constant key that the container uses for this instance's tree node and for its
                // removal.
                return RealspaceSpatialAnalystType.Slope;
            }
        }

        public SlopeAnalystControl ParametersControl
        {
            get
            {
                return this.m_slopeAnalystControl;
            }
            set
            {
                this.m_slopeAnalystControl = value;
            }
        }

        public SlopeMap SlopeMap
        {
            get
            {
                return this.m_slopeMap;
            }
            set
            {
                // Stores the reference as given; the map that was held before is not disposed
                // here.
                this.m_slopeMap = value;
            }
        }

        public override SceneControl SceneControl
        {
            get
            {
                return this.m_sceneControl;
            }
            set
            {
                // Handlers are removed from the old control before the field changes; the new
                // control is not registered here.
                if (this.m_sceneControl != null)
                {
                    this.RegisterSceneControlEvents(false);
                }
                this.m_sceneControl = value;
            }
        }
    }
}
