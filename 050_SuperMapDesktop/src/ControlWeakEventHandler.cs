/*
 * Wraps many event-handler delegate types (dataset, WinForms form, key, drag, paint and tree view,
 * SuperMap tracking and action, map, layer, geometry, undo/redo and layout) in sealed subclasses
 * of WeakDelegate<T> that all follow one pattern. Each constructor passes the real handler to the
 * base class, and GetDelegate returns a new delegate bound to the wrapper's own CallBack, which is
 * what the caller attaches to the event source. When the event fires, CallBack asks the base for
 * the real handler through GetRealDelegate and forwards sender and arguments unchanged if it gets
 * one. If it gets null, it does nothing. The wrappers keep no fields of their own, so any state
 * lives in the base class.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    #region Data

    /// <summary>
    /// Adapter for DatasetCreatedEventHandler. Every class below repeats this shape: pass the
    /// handler to the base, hand out CallBack through GetDelegate, and forward through
    /// GetRealDelegate. Only the delegate and argument types change.
    /// </summary>
    internal sealed class WeakDatasetCreatedEventHandler : WeakDelegate<DatasetCreatedEventHandler>
    {
        /// <summary>
        /// Adds nothing of its own, so what happens to targetDelegate, including a null one, is
        /// decided by the base constructor. Building the wrapper subscribes nothing; the caller
        /// must still attach the result of GetDelegate to an event.
        /// </summary>
        public WeakDatasetCreatedEventHandler(DatasetCreatedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        /// <summary>
        /// Each call converts the CallBack method group into a new delegate instance whose Target
        /// is this wrapper, so the event source references the wrapper rather than targetDelegate.
        /// Two delegates made this way from the same wrapper compare equal, so a later -= with a
        /// fresh GetDelegate result removes the earlier subscription.
        /// </summary>
        public override DatasetCreatedEventHandler GetDelegate()
        {
            return CallBack;
        }

        /// <summary>
        /// Runs on whichever thread raises the event and returns only after the real handler
        /// returns. An exception thrown by the real handler propagates back to the code that raised
        /// the event.
        /// </summary>
        public void CallBack(object sender, DatasetCreatedEventArgs e)
        {
            // Fetched once into a local so that the null check and the invocation use the same
            // delegate. Calling GetRealDelegate twice could return a handler for the check and
            // null for the call.
            DatasetCreatedEventHandler target = GetRealDelegate();

            // A null result drops the event without error. Nothing here detaches the wrapper, so
            // CallBack stays in the event's invocation list and runs again on the next raise.
            if (target != null)
            {
                // sender and e are passed through exactly as received, so the real handler sees
                // the original event source, not this wrapper.
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Same forwarding for DatasetDeletedEventHandler and its DatasetDeletedEventArgs.
    /// </summary>
    internal sealed class WeakDatasetDeletedEventHandler : WeakDelegate<DatasetDeletedEventHandler>
    {
        public WeakDatasetDeletedEventHandler(DatasetDeletedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DatasetDeletedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, DatasetDeletedEventArgs e)
        {
            // One lookup per raise, so the real handler's availability is re-checked every time
            // the event fires.
            DatasetDeletedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// For this wrapper and the other -ing events below, if no real handler is returned, the args
    /// object goes back to the raiser untouched. Any value the raiser later reads from it keeps
    /// what the raiser put there.
    /// </summary>
    internal sealed class WeakDatasetDeletingEventHandler : WeakDelegate<DatasetDeletingEventHandler>
    {
        public WeakDatasetDeletingEventHandler(DatasetDeletingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DatasetDeletingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, DatasetDeletingEventArgs e)
        {
            DatasetDeletingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                // The real handler receives the same args instance the raiser holds, so anything
                // it writes into e is visible to the raiser once this call returns.
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// The wrapped delegate type is DatasetsDeletingAllEventHandler, with an s the class name
    /// lacks. Search by the delegate name when looking for subscriptions.
    /// </summary>
    internal sealed class WeakDatasetDeletingAllEventHandler : WeakDelegate<DatasetsDeletingAllEventHandler>
    {
        public WeakDatasetDeletingAllEventHandler(DatasetsDeletingAllEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DatasetsDeletingAllEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, DatasetsDeletingAllEventArgs e)
        {
            // A null handler means the event passes through with no effect from this subscription.
            DatasetsDeletingAllEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards DatasetRenamingEventHandler; the pattern is identical to the created and deleted
    /// wrappers above.
    /// </summary>
    internal sealed class WeakDatasetRenamingEventHandler : WeakDelegate<DatasetRenamingEventHandler>
    {
        public WeakDatasetRenamingEventHandler(DatasetRenamingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DatasetRenamingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, DatasetRenamingEventArgs e)
        {
            // Looked up at raise time rather than stored at construction, so the wrapper itself
            // never holds the handler as a field.
            DatasetRenamingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards DatasetRenamedEventHandler with DatasetRenamedEventArgs.
    /// </summary>
    internal sealed class WeakDatasetRenamedEventHandler : WeakDelegate<DatasetRenamedEventHandler>
    {
        public WeakDatasetRenamedEventHandler(DatasetRenamedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DatasetRenamedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, DatasetRenamedEventArgs e)
        {
            DatasetRenamedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards DatasetClosingEventHandler. As with the other -ing wrappers, a missing handler
    /// leaves e exactly as the raiser passed it.
    /// </summary>
    internal sealed class WeakDatasetClosingEventHandler : WeakDelegate<DatasetClosingEventHandler>
    {
        public WeakDatasetClosingEventHandler(DatasetClosingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DatasetClosingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, DatasetClosingEventArgs e)
        {
            DatasetClosingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Generic form for any EventHandler&lt;TEventArgs&gt;, so events that use the standard generic
    /// delegate need no dedicated class. The where clause admits only EventArgs-derived argument
    /// types.
    /// </summary>
    internal sealed class TWeakEventHandler<TEventArgs> : WeakDelegate<EventHandler<TEventArgs>> where TEventArgs : EventArgs
    {
        public TWeakEventHandler(EventHandler<TEventArgs> targetDelegate)
            : base(targetDelegate)
        {

        }

        /// <summary>
        /// The method-group conversion compiles because CallBack's parameters match
        /// EventHandler&lt;TEventArgs&gt; for the same TEventArgs.
        /// </summary>
        public override EventHandler<TEventArgs> GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, TEventArgs e)
        {
            // One closed generic type exists per TEventArgs, but every one runs this same lookup
            // and null check.
            EventHandler<TEventArgs> target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }

        /// <summary>
        /// Declared inside TWeakEventHandler&lt;TEventArgs&gt;, so code outside names it through
        /// that enclosing generic type and supplies a type argument for each. Its forwarding
        /// matches the top-level wrappers.
        /// </summary>
        internal sealed class WeakDatasourceCreatedEventHandler<Delegate> : WeakDelegate<DatasourceCreatedEventHandler>
        {
            public WeakDatasourceCreatedEventHandler(DatasourceCreatedEventHandler targetDelegate)
                : base(targetDelegate)
            {

            }

            public override DatasourceCreatedEventHandler GetDelegate()
            {
                return CallBack;
            }

            public void CallBack(object sender, DatasourceCreatedEventArgs e)
            {
                // Same lookup-then-invoke sequence: a null handler drops the event, otherwise
                // sender and e go through unchanged.
                DatasourceCreatedEventHandler target = GetRealDelegate();

                if (target != null)
                {
                    target(sender, e);
                }
            }
        }
    }
    #endregion

    #region Form
    /// <summary>
    /// FormClosingEventArgs carries Cancel. When no real handler is returned, Cancel stays as the
    /// form set it, so the close goes ahead unless another subscriber cancels it.
    /// </summary>
    internal sealed class WeakFormClosingEventHandler : WeakDelegate<FormClosingEventHandler>
    {
        public WeakFormClosingEventHandler(FormClosingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override FormClosingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, FormClosingEventArgs e)
        {
            // The real handler can set e.Cancel; because e is the form's own instance, the form
            // sees that value after this returns.
            FormClosingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards FormClosedEventHandler. The form is already closing, so there is nothing in the
    /// args to leave unset.
    /// </summary>
    internal sealed class WeakFormClosedEventHandler : WeakDelegate<FormClosedEventHandler>
    {
        public WeakFormClosedEventHandler(FormClosedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override FormClosedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, FormClosedEventArgs e)
        {
            FormClosedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }
    #endregion

    #region UI
    /// <summary>
    /// The tracking, tracked and action-changed wrappers here and their 3D counterparts below
    /// differ only in delegate and argument types.
    /// </summary>
    internal sealed class WeakTrackingEventHandler : WeakDelegate<TrackingEventHandler>
    {
        public WeakTrackingEventHandler(TrackingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override TrackingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, TrackingEventArgs e)
        {
            // Fetched per event; frequent events repeat this lookup on every raise.
            TrackingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards TrackedEventHandler with TrackedEventArgs.
    /// </summary>
    internal sealed class WeakTrackedEventHandler : WeakDelegate<TrackedEventHandler>
    {
        public WeakTrackedEventHandler(TrackedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override TrackedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, TrackedEventArgs e)
        {
            TrackedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// When the real handler is missing, KeyEventArgs.Handled and SuppressKeyPress keep the values
    /// they arrived with, so the key continues through normal processing.
    /// </summary>
    internal sealed class WeakKeyEventHandler : WeakDelegate<KeyEventHandler>
    {
        public WeakKeyEventHandler(KeyEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override KeyEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, KeyEventArgs e)
        {
            // If the real handler sets Handled on e, the control sees it because the same instance
            // is passed through.
            KeyEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards ActionChangedEventHandler with ActionChangedEventArgs.
    /// </summary>
    internal sealed class WeakActionChangedEventHandler : WeakDelegate<ActionChangedEventHandler>
    {
        public WeakActionChangedEventHandler(ActionChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override ActionChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, ActionChangedEventArgs e)
        {
            ActionChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// 3D counterpart of WeakTrackingEventHandler, with Tracking3DEventArgs.
    /// </summary>
    internal sealed class WeakTracking3DEventHandler : WeakDelegate<Tracking3DEventHandler>
    {
        public WeakTracking3DEventHandler(Tracking3DEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override Tracking3DEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, Tracking3DEventArgs e)
        {
            Tracking3DEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// 3D counterpart of WeakTrackedEventHandler.
    /// </summary>
    internal sealed class WeakTracked3DEventHandler : WeakDelegate<Tracked3DEventHandler>
    {
        public WeakTracked3DEventHandler(Tracked3DEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override Tracked3DEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, Tracked3DEventArgs e)
        {
            Tracked3DEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// 3D counterpart of WeakActionChangedEventHandler.
    /// </summary>
    internal sealed class WeakAction3DChangedEventHandler : WeakDelegate<Action3DChangedEventHandler>
    {
        public WeakAction3DChangedEventHandler(Action3DChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override Action3DChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, Action3DChangedEventArgs e)
        {
            Action3DChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards SelectionChangedEventHandler with SelectionChangedEventArgs.
    /// </summary>
    internal sealed class WeakSelectionChangedEventHandler : WeakDelegate<SelectionChangedEventHandler>
    {
        public WeakSelectionChangedEventHandler(SelectionChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override SelectionChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, SelectionChangedEventArgs e)
        {
            SelectionChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// When nothing is forwarded, DragEventArgs.Effect is left as received, so a drag that relies
    /// on the real handler to set it gets no change from this subscription.
    /// </summary>
    internal sealed class WeakDragEventHandler : WeakDelegate<DragEventHandler>
    {
        public WeakDragEventHandler(DragEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DragEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, DragEventArgs e)
        {
            // One lookup per drag notification; each notification is checked on its own.
            DragEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// The class name says Editor but the wrapped delegate is EditHandleEventHandler with
    /// EditHandleEventArgs.
    /// </summary>
    internal sealed class WeakEditorHandleEventHandler : WeakDelegate<EditHandleEventHandler>
    {
        public WeakEditorHandleEventHandler(EditHandleEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override EditHandleEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, EditHandleEventArgs e)
        {
            EditHandleEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards MapDrawnEventHandler with MapDrawnEventArgs.
    /// </summary>
    internal sealed class WeakMapDrawnEventHandler : WeakDelegate<MapDrawnEventHandler>
    {
        public WeakMapDrawnEventHandler(MapDrawnEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapDrawnEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapDrawnEventArgs e)
        {
            MapDrawnEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }
    #endregion

    #region Mapping

    /// <summary>
    /// Forwards MapRenamedEventHandler; the map-collection wrappers below follow the same pattern.
    /// </summary>
    internal sealed class WeakMapRenamedEventHandler : WeakDelegate<MapRenamedEventHandler>
    {
        public WeakMapRenamedEventHandler(MapRenamedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapRenamedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapRenamedEventArgs e)
        {
            MapRenamedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards MapRenamingEventHandler. A missing handler leaves e as the raiser passed it.
    /// </summary>
    internal sealed class WeakMapRenamingEventHandler : WeakDelegate<MapRenamingEventHandler>
    {
        public WeakMapRenamingEventHandler(MapRenamingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapRenamingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapRenamingEventArgs e)
        {
            MapRenamingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards MapDrawContinuingEventHandler. Whatever the raiser reads back from e after the call
    /// keeps its original value when no real handler exists.
    /// </summary>
    internal sealed class WeakMapDrawContinuingEventHandler : WeakDelegate<MapDrawContinuingEventHandler>
    {
        public WeakMapDrawContinuingEventHandler(MapDrawContinuingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapDrawContinuingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapDrawContinuingEventArgs e)
        {
            MapDrawContinuingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Paint handlers draw with e.Graphics, which is valid only while the event is being handled.
    /// Forwarding synchronously keeps the real handler inside that window. With no real handler,
    /// this subscription draws nothing.
    /// </summary>
    internal sealed class WeakPaintEventHandler : WeakDelegate<PaintEventHandler>
    {
        public WeakPaintEventHandler(PaintEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override PaintEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, PaintEventArgs e)
        {
            // Looked up on every repaint, so a missing handler is noticed on the next paint.
            PaintEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards MapRemovingEventHandler with MapRemovingEventArgs.
    /// </summary>
    internal sealed class WeakMapRemovingEventHandler : WeakDelegate<MapRemovingEventHandler>
    {
        public WeakMapRemovingEventHandler(MapRemovingEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapRemovingEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapRemovingEventArgs e)
        {
            MapRemovingEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards MapAddedEventHandler with MapAddedEventArgs.
    /// </summary>
    internal sealed class WeakMapAddedEventHandler : WeakDelegate<MapAddedEventHandler>
    {
        public WeakMapAddedEventHandler(MapAddedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapAddedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapAddedEventArgs e)
        {
            MapAddedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards MapRemovedEventHandler with MapRemovedEventArgs.
    /// </summary>
    internal sealed class WeakMapRemovedEventHandler : WeakDelegate<MapRemovedEventHandler>
    {
        public WeakMapRemovedEventHandler(MapRemovedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapRemovedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapRemovedEventArgs e)
        {
            MapRemovedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards GeometrySelectChangedEventHandler with GeometrySelectChangedEventArgs.
    /// </summary>
    internal sealed class WeakGeometrySelectChangedEventHandler : WeakDelegate<GeometrySelectChangedEventHandler>
    {
        public WeakGeometrySelectChangedEventHandler(GeometrySelectChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override GeometrySelectChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, GeometrySelectChangedEventArgs e)
        {
            GeometrySelectChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards GeometrySelectedEventHandler with GeometrySelectedEventArgs.
    /// </summary>
    internal sealed class WeakGeometrySelectedEventHandler : WeakDelegate<GeometrySelectedEventHandler>
    {
        public WeakGeometrySelectedEventHandler(GeometrySelectedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override GeometrySelectedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, GeometrySelectedEventArgs e)
        {
            GeometrySelectedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards GeometryEventHandler with GeometryEventArgs.
    /// </summary>
    internal sealed class WeakGeometryEventHandler : WeakDelegate<GeometryEventHandler>
    {
        public WeakGeometryEventHandler(GeometryEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override GeometryEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, GeometryEventArgs e)
        {
            GeometryEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// CallBack takes plain EventArgs. The conversion in GetDelegate compiles only because
    /// RedoneEventHandler's second parameter accepts it, either as the same type or through
    /// delegate parameter contravariance.
    /// </summary>
    internal sealed class WeakRedoneEventHandler : WeakDelegate<RedoneEventHandler>
    {
        public WeakRedoneEventHandler(RedoneEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override RedoneEventHandler GetDelegate()
        {
            return CallBack;
        }

        /// <summary>
        /// Whatever derived args object the raiser passes arrives here typed as EventArgs and is
        /// forwarded as that same object.
        /// </summary>
        public void CallBack(object sender, EventArgs e)
        {
            RedoneEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Mirror of WeakRedoneEventHandler for UndoneEventHandler, also taking plain EventArgs.
    /// </summary>
    internal sealed class WeakUndoneEventHandler : WeakDelegate<UndoneEventHandler>
    {
        public WeakUndoneEventHandler(UndoneEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override UndoneEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, EventArgs e)
        {
            UndoneEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards LayerRemovedEventHandler. The layer wrappers that follow differ only in their
    /// delegate and argument types.
    /// </summary>
    internal sealed class WeakLayerRemovedEventHandler : WeakDelegate<LayerRemovedEventHandler>
    {
        public WeakLayerRemovedEventHandler(LayerRemovedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override LayerRemovedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, LayerRemovedEventArgs e)
        {
            LayerRemovedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards LayerEditableChangedEventHandler with LayerEditableChangedEventArgs.
    /// </summary>
    internal sealed class WeakLayerEditableChangedEventHandler : WeakDelegate<LayerEditableChangedEventHandler>
    {
        public WeakLayerEditableChangedEventHandler(LayerEditableChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override LayerEditableChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, LayerEditableChangedEventArgs e)
        {
            LayerEditableChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards LayerCaptionChangedEventHandler with LayerCaptionChangedEventArgs.
    /// </summary>
    internal sealed class WeakLayerCaptionChangedEventHandler : WeakDelegate<LayerCaptionChangedEventHandler>
    {
        public WeakLayerCaptionChangedEventHandler(LayerCaptionChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override LayerCaptionChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, LayerCaptionChangedEventArgs e)
        {
            LayerCaptionChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Unlike its neighbours, this class name has no EventHandler suffix; it wraps
    /// LayerVisibleChangedEventHandler.
    /// </summary>
    internal sealed class WeakLayerVisibleChanged : WeakDelegate<LayerVisibleChangedEventHandler>
    {
        public WeakLayerVisibleChanged(LayerVisibleChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override LayerVisibleChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, LayerVisibleChangedEventArgs e)
        {
            LayerVisibleChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards LayerAddedEventHandler with LayerAddedEventArgs.
    /// </summary>
    internal sealed class WeakLayerAddedEventHandler : WeakDelegate<LayerAddedEventHandler>
    {
        public WeakLayerAddedEventHandler(LayerAddedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override LayerAddedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, LayerAddedEventArgs e)
        {
            LayerAddedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards PointInputEventHandler with PointInputEventArgs.
    /// </summary>
    internal sealed class WeakPointInputEventHandler : WeakDelegate<PointInputEventHandler>
    {
        public WeakPointInputEventHandler(PointInputEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override PointInputEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, PointInputEventArgs e)
        {
            PointInputEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }
    #endregion

    #region Framework

    /// <summary>
    /// When the real handler is missing, NodeLabelEditEventArgs.CancelEdit keeps its incoming
    /// value, so the tree view applies the edited label as it would without this subscriber.
    /// </summary>
    internal sealed class WeakNodeLabelEditEventHandler : WeakDelegate<NodeLabelEditEventHandler>
    {
        public WeakNodeLabelEditEventHandler(NodeLabelEditEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override NodeLabelEditEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, NodeLabelEditEventArgs e)
        {
            // Same single lookup; the tree view gets e back, including any CancelEdit the real
            // handler set.
            NodeLabelEditEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards TreeViewEventHandler, used by several TreeView events, so one wrapper type can
    /// serve any of them.
    /// </summary>
    internal sealed class WeakTreeViewEventHandler : WeakDelegate<TreeViewEventHandler>
    {
        public WeakTreeViewEventHandler(TreeViewEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override TreeViewEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, TreeViewEventArgs e)
        {
            TreeViewEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    #endregion

    #region Layout
    /// <summary>
    /// Forwards ElementEventHandler with ElementEventArgs.
    /// </summary>
    internal sealed class WeakElementEventHandler : WeakDelegate<ElementEventHandler>
    {
        public WeakElementEventHandler(ElementEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override ElementEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, ElementEventArgs e)
        {
            ElementEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards ElementSelectChangedEventHandler with ElementSelectChangedEventArgs.
    /// </summary>
    internal sealed class WeakElementSelectChangedEventHandler : WeakDelegate<ElementSelectChangedEventHandler>
    {
        public WeakElementSelectChangedEventHandler(ElementSelectChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override ElementSelectChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, ElementSelectChangedEventArgs e)
        {
            ElementSelectChangedEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Wraps a delegate type nested in DesktopMapLayoutControl. Its argument type,
    /// LayoutZoomRatioRangeChangedArgs, is nested there too. The null-check forwarding is
    /// unchanged.
    /// </summary>
    internal sealed class WeakLayoutZoomRatioRangeChangedHandler : WeakDelegate<DesktopMapLayoutControl.LayoutZoomRatioRangeChangedHandler>
    {
        public WeakLayoutZoomRatioRangeChangedHandler(DesktopMapLayoutControl.LayoutZoomRatioRangeChangedHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override DesktopMapLayoutControl.LayoutZoomRatioRangeChangedHandler GetDelegate()
        {
            return CallBack;
        }

        /// <summary>
        /// The argument type must match the nested delegate's parameter for the conversion in
        /// GetDelegate to compile.
        /// </summary>
        public void CallBack(object sender, DesktopMapLayoutControl.LayoutZoomRatioRangeChangedArgs e)
        {
            DesktopMapLayoutControl.LayoutZoomRatioRangeChangedHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards MapLayoutDrawnEventHandler with MapLayoutDrawnEventArgs.
    /// </summary>
    internal sealed class WeakMapLayoutDrawnEventHandler : WeakDelegate<MapLayoutDrawnEventHandler>
    {
        public WeakMapLayoutDrawnEventHandler(MapLayoutDrawnEventHandler targetDelegate)
            : base(targetDelegate)
        {

        }

        public override MapLayoutDrawnEventHandler GetDelegate()
        {
            return CallBack;
        }

        public void CallBack(object sender, MapLayoutDrawnEventArgs e)
        {
            // As in every wrapper, a null real handler ends the call here and the event has no
            // further effect through this subscription.
            MapLayoutDrawnEventHandler target = GetRealDelegate();

            if (target != null)
            {
                target(sender, e);
            }
        }
    }
    #endregion
}
