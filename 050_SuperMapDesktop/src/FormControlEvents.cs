using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// Events of all the control
    /// </summary>
    public abstract class FormControlEvents
    {
        /// <summary>
        /// Construct the events of the control, abstract class
        /// </summary>
        public FormControlEvents()
        {
        }

        /// <summary>
        /// Executes just before the form is closed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e"></param>
        public virtual void FormClosing(Object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Executes just after the form has been closed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e"></param>
        public virtual void FormClosed(Object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Executes when the form is activated.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e"></param>
        public virtual void Activated(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Executes after the form lost focus.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e"></param>
        public virtual void Deactivate(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Executes when the control resource is recycled.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e"></param>
        public virtual void Disposed(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Occurs after the selection of the workspace tree has changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e"></param>
        public virtual void WorkspaceTree_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Executes after the selected tab has changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e"></param>
        public virtual void Ribbon_SelectedTabChanged(Object sender, TabEventArgs e)
        {
        }

        #region Run event

        /// <summary>
        /// Runs the handler that matches the event type
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void RunEvent(EventType eventType, object sender, EventArgs e)
        {
            // Each case casts e with "as", so an argument of the wrong type reaches the handler as
            // null instead of throwing. Overrides should therefore check typed arguments for null.
            // An event type with no case here is silently ignored.
            switch (eventType)
            {
                case EventType.FormClosing:
                    // The same FormClosingEventArgs instance goes to the handler, so setting
                    // Cancel in an override is seen by the code that raised the event.
                    FormClosing(sender, e as FormClosingEventArgs);
                    break;
                case EventType.FormClosed:
                    FormClosed(sender, e as FormClosedEventArgs);
                    break;
                case EventType.Activated:
                    // Events whose handler takes a plain EventArgs pass e through unchanged, with
                    // no cast and so no null from a type mismatch.
                    Activated(sender, e);
                    break;
                case EventType.Deactivate:
                    Deactivate(sender, e);
                    break;
                case EventType.Disposed:
                    Disposed(sender, e);
                    break;
                case EventType.WorkspaceTree_SelectionChanged:
                    WorkspaceTree_SelectionChanged(sender, e as SelectionChangedEventArgs);
                    break;
                case EventType.Ribbon_SelectedTabChanged:
                    Ribbon_SelectedTabChanged(sender, e as TabEventArgs);
                    break;
                case EventType.FormMap_ActiveLayersChanging:
                    // The handler gets the caller's CancelEventArgs object, so an override that
                    // sets Cancel is visible to the raiser once RunEvent returns.
                    FormMap_ActiveLayersChanging(sender, e as System.ComponentModel.CancelEventArgs);
                    break;
                case EventType.FormMap_ActiveLayersChanged:
                    FormMap_ActiveLayersChanged(sender, e);
                    break;
                case EventType.MapControl_MouseClick:
                    // MouseEventArgs and PaintEventArgs here are the System.Windows.Forms types
                    // imported at the top of the file.
                    MapControl_MouseClick(sender, e as MouseEventArgs);
                    break;
                case EventType.MapControl_MouseDoubleClick:
                    MapControl_MouseDoubleClick(sender, e as MouseEventArgs);
                    break;
                case EventType.MapControl_MouseMove:
                    MapControl_MouseMove(sender, e as MouseEventArgs);
                    break;
                case EventType.MapControl_ActionChanged:
                    MapControl_ActionChanged(sender, e as ActionChangedEventArgs);
                    break;
                case EventType.MapControl_ActionCursorChanging:
                    MapControl_ActionCursorChanging(sender, e as ActionCursorChangingEventArgs);
                    break;
                case EventType.MapControl_EditHandleBegin:
                    // Begin, Finish and Move all share EditHandleEventArgs, so only the EventType
                    // tells these three apart.
                    MapControl_EditHandleBegin(sender, e as EditHandleEventArgs);
                    break;
                case EventType.MapControl_EditHandleFinish:
                    MapControl_EditHandleFinish(sender, e as EditHandleEventArgs);
                    break;
                case EventType.MapControl_EditHandleMove:
                    MapControl_EditHandleMove(sender, e as EditHandleEventArgs);
                    break;
                case EventType.MapControl_GeometryAdded:
                    // Added, Deleted, Deleting, Modified and Modifying share GeometryEventArgs.
                    // The EventType alone picks the handler, so a wrong EventType paired with the
                    // right arguments still reaches the wrong method without error.
                    MapControl_GeometryAdded(sender, e as GeometryEventArgs);
                    break;
                case EventType.MapControl_GeometryDeleted:
                    MapControl_GeometryDeleted(sender, e as GeometryEventArgs);
                    break;
                case EventType.MapControl_GeometryDeleting:
                    MapControl_GeometryDeleting(sender, e as GeometryEventArgs);
                    break;
                case EventType.MapControl_GeometryModified:
                    MapControl_GeometryModified(sender, e as GeometryEventArgs);
                    break;
                case EventType.MapControl_GeometryModifying:
                    MapControl_GeometryModifying(sender, e as GeometryEventArgs);
                    break;
                case EventType.MapControl_GeometrySelectChanged:
                    MapControl_GeometrySelectChanged(sender, e as GeometrySelectChangedEventArgs);
                    break;
                case EventType.MapControl_GeometrySelected:
                    MapControl_GeometrySelected(sender, e as GeometrySelectedEventArgs);
                    break;
                case EventType.MapControl_PointInputed:
                    MapControl_PointInputed(sender, e as PointInputEventArgs);
                    break;
                case EventType.MapControl_Redone:
                    MapControl_Redone(sender, e);
                    break;
                case EventType.MapControl_Undone:
                    MapControl_Undone(sender, e);
                    break;
                case EventType.MapControl_Tracking:
                    MapControl_Tracking(sender, e as TrackingEventArgs);
                    break;
                case EventType.MapControl_Tracked:
                    MapControl_Tracked(sender, e as TrackedEventArgs);
                    break;
                case EventType.MapControl_Paint:
                    MapControl_Paint(sender, e as PaintEventArgs);
                    break;
                case EventType.Map_Opened:
                    Map_Opened(sender, e as MapOpenedEventArgs);
                    break;
                case EventType.Map_Closed:
                    Map_Closed(sender, e as MapClosedEventArgs);
                    break;
                case EventType.Map_DrawContinuing:
                    Map_DrawContinuing(sender, e as MapDrawContinuingEventArgs);
                    break;
                case EventType.Map_Drawing:
                    Map_Drawing(sender, e as MapDrawingEventArgs);
                    break;
                case EventType.Map_Drawn:
                    Map_Drawn(sender, e as MapDrawnEventArgs);
                    break;
                case EventType.Map_Stepped:
                    Map_Stepped(sender, e as SteppedEventArgs);
                    break;
                case EventType.Map_TrackingLayerDrawing:
                    Map_TrackingLayerDrawing(sender, e as TrackingLayerDrawingEventArgs);
                    break;
                case EventType.Map_TrackingLayerDrawn:
                    Map_TrackingLayerDrawn(sender, e as TrackingLayerDrawnEventArgs);
                    break;
                case EventType.Map_VisibleScalesChanged:
                    Map_VisibleScalesChanged(sender, e);
                    break;
                case EventType.Map_VisibleScalesEnabledChanged:
                    Map_VisibleScalesEnabledChanged(sender, e);
                    break;
                case EventType.Layers_LayerAdded:
                    // These argument types are written with their full namespace so the cast
                    // always targets the SuperMap.Mapping type, whatever other namespaces this
                    // file imports.
                    Layers_LayerAdded(sender, e as SuperMap.Mapping.LayerAddedEventArgs);
                    break;
                case EventType.Layers_LayerCaptionChanged:
                    Layers_LayerCaptionChanged(sender, e as LayerCaptionChangedEventArgs);
                    break;
                case EventType.Layers_LayerDrawing:
                    Layers_LayerDrawing(sender, e as SuperMap.Mapping.LayerDrawingEventArgs);
                    break;
                case EventType.Layers_LayerDrawn:
                    Layers_LayerDrawn(sender, e as SuperMap.Mapping.LayerDrawnEventArgs);
                    break;
                case EventType.Layers_LayerRemoving:
                    Layers_LayerRemoving(sender, e as LayerRemovingEventArgs);
                    break;
                case EventType.Layers_LayerRemoved:
                    Layers_LayerRemoved(sender, e as SuperMap.Mapping.LayerRemovedEventArgs);
                    break;
                case EventType.Layers_LayersCleared:
                    Layers_LayersCleared(sender, e);
                    break;
                case EventType.Layers_LayerSelectableChanged:
                    Layers_LayerSelectableChanged(sender, e as LayerSelectableChangedEventArgs);
                    break;
                case EventType.Layers_LayerSnapableChanged:
                    Layers_LayerSnapableChanged(sender, e as LayerSnapableChangedEventArgs);
                    break;
                case EventType.Layers_LayerVisibleChanged:
                    Layers_LayerVisibleChanged(sender, e as LayerVisibleChangedEventArgs);
                    break;
                case EventType.Layers_LayerEditableChanged:
                    Layers_LayerEditableChanged(sender, e as LayerEditableChangedEventArgs);
                    break;
                case EventType.FormScene_ActiveLayer3DsChanging:
                    // This is the 3D counterpart of the map case above, with the same
                    // shared-instance rule for Cancel.
                    FormScene_ActiveLayer3DsChanging(sender, e as System.ComponentModel.CancelEventArgs);
                    break;
                case EventType.FormScene_ActiveLayer3DsChanged:
                    FormScene_ActiveLayer3DsChanged(sender, e);
                    break;
                case EventType.SceneControl_MouseClick:
                    SceneControl_MouseClick(sender, e as MouseEventArgs);
                    break;
                case EventType.SceneControl_MouseDoubleClick:
                    SceneControl_MouseDoubleClick(sender, e as MouseEventArgs);
                    break;
                case EventType.SceneControl_MouseMove:
                    SceneControl_MouseMove(sender, e as MouseEventArgs);
                    break;
                case EventType.SceneControl_MouseDown:
                    SceneControl_MouseDown(sender, e as MouseEventArgs);
                    break;
                case EventType.SceneControl_ActionChanged:
                    SceneControl_ActionChanged(sender, e as Action3DChangedEventArgs);
                    break;
                case EventType.SceneControl_BubbleInitialize:
                    SceneControl_BubbleInitialize(sender, e as BubbleEventArgs);
                    break;
                case EventType.SceneControl_BubbleResize:
                    SceneControl_BubbleResize(sender, e as BubbleEventArgs);
                    break;
                case EventType.SceneControl_BubbleClose:
                    SceneControl_BubbleClose(sender, e as BubbleEventArgs);
                    break;
                case EventType.SceneControl_ObjectModified:
                    SceneControl_ObjectModified(sender, e as ObjectEventArgs);
                    break;
                case EventType.SceneControl_ObjectSelectChanged:
                    SceneControl_ObjectSelectChanged(sender, e as ObjectSelectChangedEventArgs);
                    break;
                case EventType.SceneControl_ObjectSelected:
                    SceneControl_ObjectSelected(sender, e as ObjectSelectedEventArgs);
                    break;
                case EventType.SceneControl_Tracking:
                    SceneControl_Tracking(sender, e as Tracking3DEventArgs);
                    break;
                case EventType.SceneControl_Tracked:
                    SceneControl_Tracked(sender, e as Tracked3DEventArgs);
                    break;
                case EventType.Scene_Opened:
                    // Scene_Opened and Scene_Closed take a plain EventArgs, so nothing is cast
                    // here.
                    Scene_Opened(sender, e);
                    break;
                case EventType.Scene_Flown:
                    Scene_Flown(sender, e as FlownEventArgs);
                    break;
                case EventType.Scene_Closed:
                    Scene_Closed(sender, e);
                    break;
                case EventType.Layers_Layer3DAdded:
                    Layers_Layer3DAdded(sender, e as Layer3DAddedEventArgs);
                    break;
                case EventType.Layers_Layer3DAlwaysRenderChanged:
                    Layers_Layer3DAlwaysRenderChanged(sender, e as Layer3DAlwaysRenderChangedEventArgs);
                    break;
                case EventType.Layers_Layer3DCaptionChanged:
                    Layers_Layer3DCaptionChanged(sender, e as Layer3DCaptionChangedEventArgs);
                    break;
                case EventType.Layers_Layer3DEditableChanged:
                    Layers_Layer3DEditableChanged(sender, e as Layer3DEditableChangedEventArgs);
                    break;
                case EventType.Layers_Layer3DRemoved:
                    Layers_Layer3DRemoved(sender, e as Layer3DRemovedEventArgs);
                    break;
                case EventType.Layers_Layer3DSelectableChanged:
                    Layers_Layer3DSelectableChanged(sender, e as Layer3DSelectableChangedEventArgs);
                    break;
                case EventType.Layers_Layer3DShadowEnabledChanged:
                    Layers_Layer3DShadowEnabledChanged(sender, e as Layer3DShadowEnabledChangedEventArgs);
                    break;
                case EventType.Layers_Layer3DVisibleChanged:
                    Layers_Layer3DVisibleChanged(sender, e as Layer3DVisibleChangedEventArgs);
                    break;
                case EventType.FlyManager_PropertiesChanged:
                    // These argument types are named with their full SuperMap.Realspace namespace
                    // so the cast always binds to that library's type.
                    FlyManager_PropertiesChanged(sender, e as SuperMap.Realspace.PropertiesChangedEventArgs);
                    break;
                case EventType.FlyManager_StatusChanged:
                    FlyManager_StatusChanged(sender, e as SuperMap.Realspace.StatusChangedEventArgs);
                    break;
                case EventType.FlyManager_StopArrived:
                    FlyManager_StopArrived(sender, e as SuperMap.Realspace.StopArrivedEventArgs);
                    break;
                case EventType.MapLayout_Drawn:
                    MapLayout_Drawn(sender, e as MapLayoutDrawnEventArgs);
                    break;
                case EventType.MapLayoutControl_Paint:
                    MapLayoutControl_Paint(sender, e as PaintEventArgs);
                    break;
                case EventType.MapLayoutControl_LayoutCenterChanged:
                    MapLayoutControl_LayoutCenterChanged(sender, e);
                    break;
                case EventType.MapLayoutControl_LayoutZoomRatioRangeChanged:
                    // MapLayoutControl_LayoutZoomRatioRangeChanged is the only layout event here
                    // whose arguments use the Args suffix rather than EventArgs.
                    MapLayoutControl_LayoutZoomRatioRangeChanged(sender, e as DesktopMapLayoutControl.LayoutZoomRatioRangeChangedArgs);
                    break;
                case EventType.MapLayoutControl_ElementAdded:
                    MapLayoutControl_ElementAdded(sender, e as ElementEventArgs);
                    break;
                case EventType.MapLayoutControl_ElementDeleting:
                    MapLayoutControl_ElementDeleting(sender, e as ElementEventArgs);
                    break;
                case EventType.MapLayoutControl_ElementDeleted:
                    MapLayoutControl_ElementDeleted(sender, e as ElementEventArgs);
                    break;
                case EventType.MapLayoutControl_ElementModifying:
                    MapLayoutControl_ElementModifying(sender, e as ElementEventArgs);
                    break;
                case EventType.MapLayoutControl_ElementModified:
                    MapLayoutControl_ElementModified(sender, e as ElementEventArgs);
                    break;
                case EventType.MapLayoutControl_ElementSelectChanged:
                    MapLayoutControl_ElementSelectChanged(sender, e as ElementSelectChangedEventArgs);
                    break;
                case EventType.MapLayoutControl_ElementSelected:
                    MapLayoutControl_ElementSelected(sender, e as ElementSelectedEventArgs);
                    break;
                case EventType.MapLayoutControl_EditHandleMove:
                    // This passes the same EditHandleEventArgs type as the map control's
                    // edit-handle cases, but it is routed to the layout handler.
                    MapLayoutControl_EditHandleMove(sender, e as EditHandleEventArgs);
                    break;
                case EventType.SuperTabular_RecordsetFieldValueChanged:
                    SuperTabular_RecordsetFieldValueChanged(sender, e as RecordsetFieldValueChangedEventArgs);
                    break;
                case EventType.SuperTabular_SelectionChanged:
                    SuperTabular_SelectionChanged(sender, e);
                    break;
                case EventType.SuperTabular_RecordsetChanged:
                    SuperTabular_RecordsetChanged(sender, e);
                    break;
                case EventType.SuperTabular_MouseUp:
                    SuperTabular_MouseUp(sender, e as MouseEventArgs);
                    break;
                case EventType.TargetMapControl_MouseMove:
                    TargetMapControl_MouseMove(sender, e as MouseEventArgs);
                    break;
                case EventType.TargetMapControl_Paint:
                    TargetMapControl_Paint(sender, e as PaintEventArgs);
                    break;
                case EventType.ReferenceMapControl_MouseMove:
                    ReferenceMapControl_MouseMove(sender, e as MouseEventArgs);
                    break;
                case EventType.ReferenceMapControl_Paint:
                    ReferenceMapControl_Paint(sender, e as PaintEventArgs);
                    break;

            }
        }

        /// <summary>
        /// Event type
        /// </summary>
        internal enum EventType
        {
            /// <summary>
            /// Members take implicit integer values in declaration order. Inserting a member in the
            /// middle renumbers every later one, which matters only where a value is kept as a
            /// number. The switch in RunEvent matches by name and does not depend on this order.
            /// </summary>
            FormClosing, FormClosed, Activated, Deactivate, Disposed,
            WorkspaceTree_SelectionChanged,
            Ribbon_SelectedTabChanged,
            FormMap_ActiveLayersChanging, FormMap_ActiveLayersChanged,
            MapControl_MouseClick, MapControl_MouseDoubleClick,
            MapControl_MouseMove, MapControl_ActionChanged,
            MapControl_ActionCursorChanging,
            MapControl_EditHandleBegin, MapControl_EditHandleFinish, MapControl_EditHandleMove,
            MapControl_GeometryAdded, MapControl_GeometryDeleted, MapControl_GeometryDeleting, 
            MapControl_GeometryModified, MapControl_GeometryModifying,
            MapControl_GeometrySelectChanged, MapControl_GeometrySelected,
            MapControl_PointInputed, MapControl_Redone, MapControl_Undone,
            MapControl_Tracking, MapControl_Tracked, MapControl_Paint,
            Map_Opened, Map_Closed, Map_DrawContinuing, Map_Drawing, Map_Drawn, Map_Stepped,
            Map_TrackingLayerDrawing, Map_TrackingLayerDrawn, Map_VisibleScalesChanged,
            Map_VisibleScalesEnabledChanged, Layers_LayerAdded,
            Layers_LayerCaptionChanged, Layers_LayerDrawing,
            Layers_LayerDrawn, Layers_LayerRemoving,
            Layers_LayerRemoved, Layers_LayersCleared,
            /// <summary>
            /// Editable is declared before Selectable here but handled after Snapable in RunEvent.
            /// The two orders need not agree.
            /// </summary>
            Layers_LayerEditableChanged, Layers_LayerSelectableChanged,
            Layers_LayerSnapableChanged, Layers_LayerVisibleChanged,
            FormScene_ActiveLayer3DsChanging, FormScene_ActiveLayer3DsChanged,
            SceneControl_MouseClick, SceneControl_MouseDoubleClick, SceneControl_MouseMove,
            SceneControl_MouseDown, SceneControl_ActionChanged,
            SceneControl_BubbleInitialize, SceneControl_BubbleResize,
            SceneControl_BubbleClose, SceneControl_ObjectModified,
            SceneControl_ObjectSelectChanged, SceneControl_ObjectSelected,
            SceneControl_Tracking, SceneControl_Tracked,
            Scene_Opened, Scene_Flown, Scene_Closed,
            Layers_Layer3DAdded, Layers_Layer3DAlwaysRenderChanged,
            Layers_Layer3DCaptionChanged, Layers_Layer3DEditableChanged,
            Layers_Layer3DRemoved, Layers_Layer3DSelectableChanged,
            Layers_Layer3DShadowEnabledChanged, Layers_Layer3DVisibleChanged,
            FlyManager_PropertiesChanged, FlyManager_StatusChanged, FlyManager_StopArrived,
            MapLayout_Drawn, MapLayoutControl_Paint, MapLayoutControl_LayoutCenterChanged,
            MapLayoutControl_LayoutZoomRatioRangeChanged, MapLayoutControl_ElementAdded,
            MapLayoutControl_ElementDeleting, MapLayoutControl_ElementDeleted,
            MapLayoutControl_ElementModifying, MapLayoutControl_ElementModified,
            MapLayoutControl_ElementSelectChanged, MapLayoutControl_ElementSelected, 
            MapLayoutControl_EditHandleMove,
            SuperTabular_RecordsetFieldValueChanged, SuperTabular_SelectionChanged,
            SuperTabular_RecordsetChanged, SuperTabular_MouseUp,
            TargetMapControl_MouseMove, TargetMapControl_Paint,
            ReferenceMapControl_MouseMove, ReferenceMapControl_Paint,
            ActiveLayersChanged,
            ActiveLayersChanging,
            ActiveLayerChanged,
            BeforeActiveLayerChanged
        }

        /// <summary>
        /// Encapsulation of events in ribbon
        /// </summary>
        public class TabEventArgs : EventArgs
        {
            /// <summary>
            /// Both tabs are set only in the constructor and have no setters, so an instance never
            /// changes after it is built. Null values are stored as given.
            /// </summary>
            IRibbonTab m_previousTab;
            IRibbonTab m_tab;

            /// <summary>
            /// Construct the events of the tabs
            /// </summary>
            /// <param name="previousTab">Previous tabs</param>
            /// <param name="tab">Tabs</param>
            public TabEventArgs(IRibbonTab previousTab, IRibbonTab tab)
            {
                // No null check is made, so a caller may pass null for either tab, for example
                // when there is no earlier tab. Readers of PreviousTab and Tab should allow for
                // that.
                m_previousTab = previousTab;
                m_tab = tab;
            }

            /// <summary>
            /// Get the previous tabs
            /// </summary>
            public IRibbonTab PreviousTab
            {
                // This returns the stored reference itself, not a copy.
                get
                {
                    return m_previousTab;
                }
            }

            /// <summary>
            /// Get the tabs
            /// </summary>
            public IRibbonTab Tab
            {
                // This returns the stored reference itself, not a copy.
                get
                {
                    return m_tab;
                }
            }



        }
        #endregion



        #region Form superTabular event

        /// <summary>
        /// Executes when recordset field value changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SuperTabular_RecordsetFieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
        { }

        /// <summary>
        /// Executes when tabular control selection changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SuperTabular_SelectionChanged(object sender, EventArgs e)
        { }

        /// <summary>
        /// Executes when tabular control recordset changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SuperTabular_RecordsetChanged(object sender, EventArgs e)
        { }



        /// <summary>
        /// Executes when a mouse button is released over the tabular control.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SuperTabular_MouseUp(object sender, MouseEventArgs e)
        { }
        #endregion

        #region Form mapLayout event

        /// <summary>
        /// The events in the mapLayout completed
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayout_Drawn(object sender, MapLayoutDrawnEventArgs e)
        { }

        /// <summary>
        /// Occurs when the paint of all the elements in layout completed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_Paint(object sender, PaintEventArgs e)
        { }

        /// <summary>
        /// Occurs when the layout center changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_LayoutCenterChanged(object sender, EventArgs e)
        { }

        /// <summary>
        /// Raised when the zoom ratio range of map layout control changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_LayoutZoomRatioRangeChanged(object sender, DesktopMapLayoutControl.LayoutZoomRatioRangeChangedArgs e)
        { }

        /// <summary>
        /// Raised when a map layout control element has been added.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_ElementAdded(object sender, ElementEventArgs e)
        { }

        /// <summary>
        /// Raised before a map layout control element has been deleted. It can be cancel.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_ElementDeleting(object sender, ElementEventArgs e)
        { }

        /// <summary>
        /// Raised when a map layout control element has been deleted.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_ElementDeleted(object sender, ElementEventArgs e)
        { }

        /// <summary>
        /// Raised before a map layout control element has been modified. It can be cancel.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_ElementModifying(object sender, ElementEventArgs e)
        { }

        /// <summary>
        /// Raised when a map layout control element has been modified.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_ElementModified(object sender, ElementEventArgs e)
        { }

        /// <summary>
        /// Raised when the selection of map layout control elements has changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_ElementSelectChanged(object sender, ElementSelectChangedEventArgs e)
        { }

        /// <summary>
        ///  Raised when a map layout control element has been selected.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_ElementSelected(object sender, ElementSelectedEventArgs e)
        { }

        /// <summary>
        /// Raised when the edit handle of map layout control moves.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapLayoutControl_EditHandleMove(object sender, EditHandleEventArgs e)
        { }

        #endregion

        #region thumbnail event


        /// <summary>
        /// Executes when the mouse moves over the target map control of the thumbnail.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void TargetMapControl_MouseMove(object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Executes when the target map control of the thumbnail is painted.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void TargetMapControl_Paint(object sender, PaintEventArgs e)
        { }

        /// <summary>
        /// Executes when the mouse moves over the reference map control of the thumbnail.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void ReferenceMapControl_MouseMove(object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Executes when the reference map control of the thumbnail is painted.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void ReferenceMapControl_Paint(object sender, PaintEventArgs e)
        { }

        #endregion

        #region Form map event

        /// <summary>
        /// Occurs when when selecting a new active layers or when adding and clearing a map.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void FormMap_ActiveLayersChanging(Object sender, System.ComponentModel.CancelEventArgs e)
        { }

        /// <summary>
        /// Occurs after changing a new active layers.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void FormMap_ActiveLayersChanged(Object sender, EventArgs e)
        { }
        #endregion

        #region Map control event

        /// <summary>
        /// Executes then place the cursor on the MapControl, and hit the button.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_MouseClick(Object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Executes when place the cursor on the MapControl, and double click the button.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_MouseDoubleClick(Object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Executes when place the mouse on the MapControl, and move the mouse.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_MouseMove(Object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Occurs after changing the value of mapcontrol Action property.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_ActionChanged(Object sender, ActionChangedEventArgs e)
        { }

        /// <summary>
        /// In mapcontrol use the tools Occurs to change the event cursor.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_ActionCursorChanging(Object sender, ActionCursorChangingEventArgs e)
        { }

        /// <summary>
        ///  Occurs when drag start in the map any handle.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_EditHandleBegin(Object sender, EditHandleEventArgs e)
        { }

        /// <summary>
        /// Occurs when drag finish in the map any handle.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_EditHandleFinish(Object sender, EditHandleEventArgs e)
        { }

        /// <summary>
        /// Occurs when drag the handle point in map.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_EditHandleMove(Object sender, EditHandleEventArgs e)
        { }

        /// <summary>
        /// Call to produce the event when you add a new object in the map used the editing tool.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_GeometryAdded(Object sender, GeometryEventArgs e)
        { }

        /// <summary>
        /// Occurs after the mapcontrol control remove graph.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_GeometryDeleted(Object sender, GeometryEventArgs e)
        { }

        /// <summary>
        /// Occurs before the mapcontrol control remove graph.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_GeometryDeleting(Object sender, GeometryEventArgs e)
        { }

        /// <summary>
        /// Occurs after modifying the control mapcontrol geometry.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_GeometryModified(Object sender, GeometryEventArgs e)
        { }

        /// <summary>
        /// Occurs before modifying the control mapcontrol geometry.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_GeometryModifying(Object sender, GeometryEventArgs e)
        { }

        /// <summary>
        /// the control mapcontrol geometry selection changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_GeometrySelectChanged(Object sender, GeometrySelectChangedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the mapcontrol geometry object is selected.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_GeometrySelected(Object sender, GeometrySelectedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the control mapcontrol input coordinate.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_PointInputed(Object sender, PointInputEventArgs e)
        { }

        /// <summary>
        ///  The control mapcontrol redo event.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_Redone(Object sender, EventArgs e)
        { }

        /// <summary>
        /// the control mapcontrol undo event.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_Undone(Object sender, EventArgs e)
        { }

        /// <summary>
        ///  Occurs when mapcontrol during tracking, such as while dragging recorded selection that is being edited.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_Tracking(Object sender, TrackingEventArgs e)
        { }

        /// <summary>
        /// Occurs when mapcontrol have end tracking.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_Tracked(Object sender, TrackedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the mapcontrol rebuilded the render contents.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void MapControl_Paint(Object sender, PaintEventArgs e)
        { }

        /// <summary>
        /// Occurs when the map is opened.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_Opened(Object sender, MapOpenedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the map is closed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_Closed(Object sender, MapClosedEventArgs e)
        { }

        /// <summary>
        /// In the drawing process, occurs when the map continue to draw graph.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_DrawContinuing(Object sender, MapDrawContinuingEventArgs e)
        { }

        /// <summary>
        /// Occurs when mapcontrol in drawing map.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_Drawing(Object sender, MapDrawingEventArgs e)
        { }

        /// <summary>
        /// Occurs when mapcontrol end drawing map.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_Drawn(Object sender, MapDrawnEventArgs e)
        { }

        /// <summary>
        /// Occurs when creating map symbol cache.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_Stepped(Object sender, SteppedEventArgs e)
        { }

        /// <summary>
        /// Occurs when to draw the mapcontrol tracking layer.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_TrackingLayerDrawing(Object sender, TrackingLayerDrawingEventArgs e)
        { }

        /// <summary>
        /// Occurs when the mapcontrol have drawn tracking layer.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_TrackingLayerDrawn(Object sender, TrackingLayerDrawnEventArgs e)
        { }

        /// <summary>
        /// Occurs when the map layer show scale changed
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_VisibleScalesChanged(Object sender, EventArgs e)
        { }

        /// <summary>
        /// Occurs when the map layer show scale enabled changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Map_VisibleScalesEnabledChanged(Object sender, EventArgs e)
        { }

        /// <summary>
        /// Occurs when a layer is added to the map
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_LayerAdded(Object sender, SuperMap.Mapping.LayerAddedEventArgs args)
        { }

        /// <summary>
        /// Occurs when the mapcontrol layer's description is changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_LayerCaptionChanged(Object sender, LayerCaptionChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs before the layer is drawn. If draw of all layers is cancelled, this event will not happen.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Layers_LayerDrawing(Object sender, SuperMap.Mapping.LayerDrawingEventArgs e)
        { }

        /// <summary>
        /// The event will be raised after occurs after the layer is shown.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Layers_LayerDrawn(Object sender, SuperMap.Mapping.LayerDrawnEventArgs e)
        { }

        /// <summary>
        /// The event will be raised before delete layer.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Layers_LayerRemoving(Object sender, LayerRemovingEventArgs e)
        { }

        /// <summary>
        /// Occurs after the map layer is deleted.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_LayerRemoved(Object sender, SuperMap.Mapping.LayerRemovedEventArgs args)
        { }

        /// <summary>
        /// Occurs when the map layers are cleared.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Layers_LayersCleared(Object sender, EventArgs e)
        { }

        /// <summary>
        /// Occurs when the map layer editable property is changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_LayerEditableChanged(Object sender, LayerEditableChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs when the map layer selectable property is changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_LayerSelectableChanged(Object sender, LayerSelectableChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs when the map layer snapable property is changed
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_LayerSnapableChanged(Object sender, LayerSnapableChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs after the map layer show mode is changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_LayerVisibleChanged(Object sender, LayerVisibleChangedEventArgs args)
        { }

        #endregion

        #region Form scene event

        /// <summary>
        /// Occurs when when selecting a new active Layers3D.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void FormScene_ActiveLayer3DsChanging(Object sender, System.ComponentModel.CancelEventArgs e)
        { }

        /// <summary>
        /// Occurs after selecting a new active Layers3D.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void FormScene_ActiveLayer3DsChanged(Object sender, EventArgs e)
        { }
        #endregion

        #region Form sceneContro event

        /// <summary>
        /// Occurs when the SceneControll object mouse hit the button
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_MouseClick(Object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll object mouse double click the button.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_MouseDoubleClick(Object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll object mouse move
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_MouseMove(Object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll object mouse pushs the button down.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_MouseDown(Object sender, MouseEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll object action changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_ActionChanged(Object sender, Action3DChangedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll bubble is initialized.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_BubbleInitialize(Object sender, BubbleEventArgs e)
        { }

        /// <summary>
        /// Occurs after the SceneControll bubble is resized.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_BubbleResize(Object sender, BubbleEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll bubble is close
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_BubbleClose(Object sender, BubbleEventArgs e)
        { }

        /// <summary>
        /// Occurs when the modified object in 3D scene.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_ObjectModified(Object sender, ObjectEventArgs e)
        { }

        /// <summary>
        /// Occurs when the selection of objects in 3D scene changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_ObjectSelectChanged(Object sender, ObjectSelectChangedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll object is selected.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_ObjectSelected(Object sender, ObjectSelectedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll during tracking, such as while dragging a feature that is being edited.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_Tracking(Object sender, Tracking3DEventArgs e)
        { }

        /// <summary>
        /// Occurs when the SceneControll an interactive editing has end tracking.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void SceneControl_Tracked(Object sender, Tracked3DEventArgs e)
        { }

        #endregion

        #region Form scene operation event

        /// <summary>
        /// Occurs when the scene open event.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Scene_Opened(Object sender, EventArgs e)
        { }

        /// <summary>
        /// Occurs when the scene flown finished.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Scene_Flown(Object sender, FlownEventArgs e)
        { }

        /// <summary>
        /// Occurs when the scene is closed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void Scene_Closed(Object sender, EventArgs e)
        { }

        /// <summary>
        /// Occurs when 3D scene is added a layer
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DAdded(Object sender, Layer3DAddedEventArgs args)
        { }

        /// <summary>
        /// Occurs after the scene layer3d AlwaysRender changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DAlwaysRenderChanged(Object sender, Layer3DAlwaysRenderChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs after the SceneControll layer3d caption changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DCaptionChanged(Object sender, Layer3DCaptionChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs when the scene layer3d editable property is changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DEditableChanged(Object sender, Layer3DEditableChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs when 3D scene is removed a layer
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DRemoved(Object sender, Layer3DRemovedEventArgs args)
        { }

        /// <summary>
        /// Occurs after the SceneControll layer3d selectable property is changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DSelectableChanged(Object sender, Layer3DSelectableChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs when 3D scene layer3d shadowenable changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DShadowEnabledChanged(Object sender, Layer3DShadowEnabledChangedEventArgs args)
        { }

        /// <summary>
        /// Occurs when the scene layer is visible changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="args">Event Parameters.</param>
        public virtual void Layers_Layer3DVisibleChanged(Object sender, Layer3DVisibleChangedEventArgs args)
        { }
        #endregion

        #region Form flymanager event

        /// <summary>
        /// Occurs when property changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void FlyManager_PropertiesChanged(Object sender, SuperMap.Realspace.PropertiesChangedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the flyStatus changed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void FlyManager_StatusChanged(Object sender, SuperMap.Realspace.StatusChangedEventArgs e)
        { }

        /// <summary>
        /// Occurs when the stop arrived.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Event Parameters.</param>
        public virtual void FlyManager_StopArrived(Object sender, SuperMap.Realspace.StopArrivedEventArgs e)
        { }
        #endregion
    }
}
