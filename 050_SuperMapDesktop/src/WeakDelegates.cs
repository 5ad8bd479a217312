/*
 * Wraps event handlers of many delegate types, with one sealed class per type, each built on the
 * generic WeakDelegate base. Every class follows the same path: the constructor hands the target
 * delegate to the base, GetDelegate returns a delegate bound to the wrapper's own CallBack, and
 * CallBack asks GetRealDelegate for the target at the moment the event fires. When that lookup
 * yields null, the event is dropped without error. Otherwise the original sender and event args
 * are passed through unchanged, so a handler that writes to the args object is seen by whoever
 * raised the event.
 */
using System;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    #region Events

    /// <summary>
    /// Adapter for the plain EventHandler; the classes below repeat this shape with a different
    /// delegate and args type.
    /// </summary>
    internal sealed class WeakEventHandler : WeakDelegate<EventHandler>
    {
        public WeakEventHandler(EventHandler targetDelegate) : base(targetDelegate) { }
        /// <summary>
        /// Each call builds a new delegate on this instance's CallBack. Two such delegates still
        /// compare equal because they share target and method, so one obtained later can remove one
        /// attached earlier with -=.
        /// </summary>
        public override EventHandler GetDelegate()
        {
            return CallBack;
        }
        /// <summary>
        /// Private, so code outside the wrapper can reach it only through the delegate GetDelegate
        /// returns.
        /// </summary>
        private void CallBack(object sender, EventArgs e)
        {
            // The target is fetched once into a local, so the null check and the call use the same
            // value; a null result means the event is ignored.
            EventHandler eventHandler = this.GetRealDelegate();
            if (eventHandler != null)
            {
                eventHandler.Invoke(sender, e);
            }
        }
    }

    /// <summary>
    /// Same forwarding for WinForms mouse events; the MouseEventArgs instance reaching the target
    /// is the one the control raised.
    /// </summary>
    internal sealed class WeakMouseEventHandler : WeakDelegate<System.Windows.Forms.MouseEventHandler>
    {
        public WeakMouseEventHandler(System.Windows.Forms.MouseEventHandler targetDelegate) : base(targetDelegate) { }
        public override System.Windows.Forms.MouseEventHandler GetDelegate()
        {
            return CallBack;
        }
        private void CallBack(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.MouseEventHandler eventHandler = this.GetRealDelegate();
            if (eventHandler != null)
            {
                eventHandler.Invoke(sender, e);
            }
        }
    }

    /// <summary>
    /// Forwards selection-change notifications of the SuperMap.UI event type without touching their
    /// args.
    /// </summary>
    internal sealed class WeakSelectionChanged : WeakDelegate<SuperMap.UI.SelectionChangedEventHandler>
    {
        public WeakSelectionChanged(SuperMap.UI.SelectionChangedEventHandler targetDelegate) : base(targetDelegate) { }
        public override SuperMap.UI.SelectionChangedEventHandler GetDelegate()
        {
            return CallBack;
        }

        private void CallBack(object sender, SuperMap.UI.SelectionChangedEventArgs e)
        {
            SuperMap.UI.SelectionChangedEventHandler eventHandler = this.GetRealDelegate();
            if (eventHandler != null)
            {
                eventHandler.Invoke(sender, e);
            }
        }
    }

    /// <summary>
    /// The delegate type is AfterTreeIconClickEventHandler while its args type is
    /// AfterIconClickEventArgs. CallBack must keep matching that signature for the method-group
    /// conversion in GetDelegate to compile.
    /// </summary>
    internal sealed class WeakAfterTreeIconClickEventHandler : WeakDelegate<SuperMap.UI.AfterTreeIconClickEventHandler>
    {
        public WeakAfterTreeIconClickEventHandler(SuperMap.UI.AfterTreeIconClickEventHandler targetDelegate) : base(targetDelegate) { }
        public override SuperMap.UI.AfterTreeIconClickEventHandler GetDelegate()
        {
            return CallBack;
        }

        private void CallBack(object sender, SuperMap.UI.AfterIconClickEventArgs e)
        {
            SuperMap.UI.AfterTreeIconClickEventHandler eventHandler = this.GetRealDelegate();
            if (eventHandler != null)
            {
                eventHandler.Invoke(sender, e);
            }
        }
    }

     /// <summary>
     /// Unlike the four classes above, CallBack here is public, so code holding the wrapper can
     /// also call it directly.
     /// </summary>
     internal sealed class WeakCancelEventHandler : WeakDelegate<CancelEventHandler>
    {
        public WeakCancelEventHandler(CancelEventHandler targetDelegate) : base(targetDelegate) { }
        public override CancelEventHandler GetDelegate()
        {
            return CallBack;
        }
        /// <summary>
        /// Because the same CancelEventArgs object is passed on, a Cancel value set by the target
        /// is visible to the raiser after this returns.
        /// </summary>
        public void CallBack(object sender, CancelEventArgs e)
        {
            CancelEventHandler eventHandler = this.GetRealDelegate();
            if (eventHandler != null)
            {
                eventHandler.Invoke(sender, e);
            }
        }
    }

     /// <summary>
     /// Forwards the workspace-closing notification from SuperMap.Data; any state the target sets
     /// on the args object reaches the code that raised it.
     /// </summary>
     internal sealed class WeakWorkspaceClosingEventHandler : WeakDelegate<WorkspaceClosingEventHandler>
     {
         public WeakWorkspaceClosingEventHandler(WorkspaceClosingEventHandler targetDelegate) : base(targetDelegate) { }
         public override WorkspaceClosingEventHandler GetDelegate()
         {
             return CallBack;
         }

         private void CallBack(object sender, WorkspaceClosingEventArgs e)
         {
             WorkspaceClosingEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// Closed counterpart of the class above; its CallBack stays private.
     /// </summary>
     internal sealed class WeakWorkspaceClosedEventHandler : WeakDelegate<WorkspaceClosedEventHandler>
     {
         public WeakWorkspaceClosedEventHandler(WorkspaceClosedEventHandler targetDelegate) : base(targetDelegate) { }
         public override WorkspaceClosedEventHandler GetDelegate()
         {
             return CallBack;
         }

         private void CallBack(object sender, WorkspaceClosedEventArgs e)
         {
             WorkspaceClosedEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// Workspace-opened forwarding; from here to the end of the region every CallBack is public.
     /// </summary>
     internal sealed class WeakWorkspaceOpenedEventHandler : WeakDelegate<WorkspaceOpenedEventHandler>
     {
         public WeakWorkspaceOpenedEventHandler(WorkspaceOpenedEventHandler targetDelegate) : base(targetDelegate) { }
         public override WorkspaceOpenedEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, WorkspaceOpenedEventArgs e)
         {
             WorkspaceOpenedEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// Wraps WorkspaceSavedAsEventHandler and forwards the saved-as args unchanged.
     /// </summary>
     internal sealed class WeakWorkspaceSaveAsEventHandler : WeakDelegate<WorkspaceSavedAsEventHandler>
     {
         public WeakWorkspaceSaveAsEventHandler(WorkspaceSavedAsEventHandler targetDelegate) : base(targetDelegate) { }
         public override WorkspaceSavedAsEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, WorkspaceSavedAsEventArgs e)
         {
             WorkspaceSavedAsEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// Tree-node click forwarding for WinForms trees; GetDelegate names the method through this,
     /// which binds exactly as the bare name does elsewhere.
     /// </summary>
     internal sealed class WeakTreeNodeMouseClickEventHandler : WeakDelegate<System.Windows.Forms.TreeNodeMouseClickEventHandler>
     {
         public WeakTreeNodeMouseClickEventHandler(System.Windows.Forms.TreeNodeMouseClickEventHandler targetDelegate) : base(targetDelegate) { }
         public override System.Windows.Forms.TreeNodeMouseClickEventHandler GetDelegate()
         {
             return this.CallBack;
         }
         public void CallBack(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
         {
             System.Windows.Forms.TreeNodeMouseClickEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// First of the datasource wrappers; each one passes a SuperMap.Data datasource event straight
     /// to its target.
     /// </summary>
     internal sealed class WeakDatasourceCreatedEventHandler : WeakDelegate<DatasourceCreatedEventHandler>
     {
         public WeakDatasourceCreatedEventHandler(DatasourceCreatedEventHandler targetDelegate) : base(targetDelegate) { }
         public override DatasourceCreatedEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, DatasourceCreatedEventArgs e)
         {
             DatasourceCreatedEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     internal sealed class WeakDatasourceOpenedEventHandler : WeakDelegate<DatasourceOpenedEventHandler>
     {
         public WeakDatasourceOpenedEventHandler(DatasourceOpenedEventHandler targetDelegate) : base(targetDelegate) { }
         public override DatasourceOpenedEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, DatasourceOpenedEventArgs e)
         {
             DatasourceOpenedEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     internal sealed class WeakDatasourceClosedEventHandler : WeakDelegate<DatasourceClosedEventHandler>
     {
         public WeakDatasourceClosedEventHandler(DatasourceClosedEventHandler targetDelegate) : base(targetDelegate) { }
         public override DatasourceClosedEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, DatasourceClosedEventArgs e)
         {
             DatasourceClosedEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// Closing variant for datasources; as with workspace closing, the shared args object lets the
     /// target's changes flow back to the raiser.
     /// </summary>
     internal sealed class WeakDatasourceClosingEventHandler : WeakDelegate<DatasourceClosingEventHandler>
     {
         public WeakDatasourceClosingEventHandler(DatasourceClosingEventHandler targetDelegate) : base(targetDelegate) { }
         public override DatasourceClosingEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, DatasourceClosingEventArgs e)
         {
             DatasourceClosingEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// Alias-modifying forwarding; the args object handed to the target is the raiser's own
     /// instance.
     /// </summary>
     internal sealed class WeakDatasourceAliasModifyingEventHandler : WeakDelegate<DatasourceAliasModifyingEventHandler>
     {
         public WeakDatasourceAliasModifyingEventHandler(DatasourceAliasModifyingEventHandler targetDelegate) : base(targetDelegate) { }
         public override DatasourceAliasModifyingEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, DatasourceAliasModifyingEventArgs e)
         {
             DatasourceAliasModifyingEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     internal sealed class WeakDatasourceAliasModifiedEventHandler : WeakDelegate<DatasourceAliasModifiedEventHandler>
     {
         public WeakDatasourceAliasModifiedEventHandler(DatasourceAliasModifiedEventHandler targetDelegate) : base(targetDelegate) { }
         public override DatasourceAliasModifiedEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, DatasourceAliasModifiedEventArgs e)
         {
             DatasourceAliasModifiedEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }

     /// <summary>
     /// Last wrapper in the region. A new event type is added by copying one of these classes and
     /// changing the delegate and args types together.
     /// </summary>
     internal sealed class WeakDatasourceDisconnectedEventHandler : WeakDelegate<DatasourceDisconnectedEventHandler>
     {
         public WeakDatasourceDisconnectedEventHandler(DatasourceDisconnectedEventHandler targetDelegate) : base(targetDelegate) { }
         public override DatasourceDisconnectedEventHandler GetDelegate()
         {
             return CallBack;
         }
         public void CallBack(object sender, DatasourceDisconnectedEventArgs e)
         {
             DatasourceDisconnectedEventHandler eventHandler = this.GetRealDelegate();
             if (eventHandler != null)
             {
                 eventHandler.Invoke(sender, e);
             }
         }
     }
    #endregion
}
