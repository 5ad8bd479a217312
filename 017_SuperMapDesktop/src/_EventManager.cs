/*
 * Relays events from one SuperMap workspace, its datasource collection and each datasource's
 * dataset collection through events on this object. The constructor stores the workspace and hooks
 * its events, then the datasource collection, then the datasets of every datasource present at
 * that time. Datasources that are later created or opened get their dataset events hooked, and so
 * do all listed datasources after the workspace opens. Workspace and datasource events are
 * forwarded with the original sender and args. Dataset events are raised with this manager as
 * sender and new args that add the owning datasource. Subscriptions update the backing delegate
 * fields through a compare-and-swap retry loop.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;

    internal class _EventManager
    {
        /// <summary>
        /// Workspace whose events are relayed. The constructor sets it once, and
        /// RegisterDatasetEvents() reads it to enumerate datasources. It must not be null, or the
        /// constructor's first subscription throws NullReferenceException.
        /// </summary>
        private Workspace m_workspace;

        /// <summary>
        /// Backing delegates for the public events below, one per event. Each is null while nothing
        /// is subscribed, and every relay handler tests for null before invoking, so an event with
        /// no subscribers is skipped.
        /// </summary>
        [CompilerGenerated]
        private WorkspaceClosingEventHandler m_workspaceClosing;

        [CompilerGenerated]
        private WorkspaceCreatedEventHandler m_workspaceCreated;

        [CompilerGenerated]
        private WorkspaceClosedEventHandler m_workspaceClosed;

        [CompilerGenerated]
        private WorkspaceOpenedEventHandler m_workspaceOpened;
        [CompilerGenerated]
        private WorkspaceSavedAsEventHandler m_workspaceSavedAs;
        [CompilerGenerated]
        private DatasourceAliasModifiedEventHandler m_datasourceAliasModified;
        [CompilerGenerated]
        private DatasourceAliasModifyingEventHandler m_datasourceAliasModifying;
        [CompilerGenerated]
        private DatasourceClosedEventHandler m_datasourceClosed;
        [CompilerGenerated]
        private DatasourceClosingEventHandler m_datasourceClosing;
        [CompilerGenerated]
        private DatasourceCreatedEventHandler m_datasourceCreated;
        [CompilerGenerated]
        private DatasourceOpenedEventHandler m_datasourceOpened;
        [CompilerGenerated]
        private DatasetRenamingEventHandler m_datasetRenaming;
        [CompilerGenerated]
        private DatasetRenamedEventHandler m_datasetRenamed;
        [CompilerGenerated]
        private DatasetCreatedEventHandler m_datasetCreated;
        [CompilerGenerated]
        private DatasetDeletingEventHandler m_datasetDeleting;
        [CompilerGenerated]
        private DatasetDeletedEventHandler m_datasetDeleted;
        [CompilerGenerated]
        private DatasetsDeletedAllEventHandler m_datasetsDeletedAll;

        /// <summary>
        /// Raised after a dataset is created in any hooked datasource. The sender is this manager,
        /// and the args carry the datasource and the new dataset's name.
        /// </summary>
        public event DatasetCreatedEventHandler DatasetCreated
        {
            [CompilerGenerated]
            add
            {
                // Snapshot of the current delegate. The loop builds the combined list from this
                // snapshot and publishes it only if the field still holds that same object.
                DatasetCreatedEventHandler datasetCreated = this.m_datasetCreated;
                while (true)
                {
                    // original fixes which delegate this pass is based on. After a failed exchange
                    // it becomes the value CompareExchange just returned, so each retry starts
                    // from the newest list.
                    DatasetCreatedEventHandler original = datasetCreated;
                    // Delegate.Combine returns value itself when original is null, so the first
                    // subscriber becomes the whole list. Otherwise value is appended, and handlers
                    // run in subscription order. Adding null leaves the list unchanged.
                    var combine = (DatasetCreatedEventHandler)Delegate.Combine(original, value);
                    // CompareExchange stores combine only if the field still equals original, and
                    // it always returns what the field held before. Example: the field held A, and
                    // another thread swapped in B in the meantime. B comes back, the check below
                    // fails, and the next pass combines value onto B, so the other thread's change
                    // is kept.
                    datasetCreated = Interlocked.CompareExchange(ref this.m_datasetCreated, combine, original);
                    // Casting to object makes this a reference comparison. The delegate ==
                    // operator compares invocation lists, so it would also end the loop when
                    // another thread had stored a different delegate with equal contents.
                    if ((object)datasetCreated == (object)original)
                    {
                        // The loop exits only once this pass's result was actually stored, so the
                        // field gets exactly one write carrying value.
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                // Remove starts from a fresh snapshot and follows the same retry reasoning as add.
                DatasetCreatedEventHandler datasetCreated = this.m_datasetCreated;
                while (true)
                {
                    DatasetCreatedEventHandler original = datasetCreated;
                    // Delegate.Remove drops the last occurrence of value's invocation list. If
                    // value was never added, or is null, original comes back and the exchange
                    // writes the same delegate. Removing the only handler yields null, which
                    // returns the event to its no-subscriber state.
                    var remove = (DatasetCreatedEventHandler)Delegate.Remove(original, value);
                    datasetCreated = Interlocked.CompareExchange(ref this.m_datasetCreated, remove, original);
                    // A failed exchange means another add or remove ran in between. The loop
                    // retries against that newer delegate instead of writing a list that would
                    // lose the other change.
                    if ((object)datasetCreated == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised after a dataset is deleted from a hooked datasource. The args carry that
        /// datasource and the deleted dataset's name. Add and remove use the same compare-and-swap
        /// loop as DatasetCreated.
        /// </summary>
        public event DatasetDeletedEventHandler DatasetDeleted
        {
            [CompilerGenerated]
            add
            {
                DatasetDeletedEventHandler datasetDeleted = this.m_datasetDeleted;
                while (true)
                {
                    DatasetDeletedEventHandler original = datasetDeleted;
                    var combine = (DatasetDeletedEventHandler)Delegate.Combine(original, value);
                    datasetDeleted = Interlocked.CompareExchange(ref this.m_datasetDeleted, combine, original);
                    if ((object)datasetDeleted == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasetDeletedEventHandler datasetDeleted = this.m_datasetDeleted;
                while (true)
                {
                    DatasetDeletedEventHandler original = datasetDeleted;
                    var remove = (DatasetDeletedEventHandler)Delegate.Remove(original, value);
                    datasetDeleted = Interlocked.CompareExchange(ref this.m_datasetDeleted, remove, original);
                    if ((object)datasetDeleted == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised before a dataset is deleted. Listeners share one args object, and its Cancel
        /// value is written back to the source event's args once they all return.
        /// </summary>
        public event DatasetDeletingEventHandler DatasetDeleting
        {
            [CompilerGenerated]
            add
            {
                DatasetDeletingEventHandler datasetDeleting = this.m_datasetDeleting;
                while (true)
                {
                    DatasetDeletingEventHandler original = datasetDeleting;
                    var combine = (DatasetDeletingEventHandler)Delegate.Combine(original, value);
                    datasetDeleting = Interlocked.CompareExchange(ref this.m_datasetDeleting, combine, original);
                    if ((object)datasetDeleting == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasetDeletingEventHandler datasetDeleting = this.m_datasetDeleting;
                while (true)
                {
                    DatasetDeletingEventHandler original = datasetDeleting;
                    var remove = (DatasetDeletingEventHandler)Delegate.Remove(original, value);
                    datasetDeleting = Interlocked.CompareExchange(ref this.m_datasetDeleting, remove, original);
                    if ((object)datasetDeleting == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised after a dataset is renamed, with the owning datasource and the old and new names.
        /// </summary>
        public event DatasetRenamedEventHandler DatasetRenamed
        {
            [CompilerGenerated]
            add
            {
                DatasetRenamedEventHandler datasetRenamed = this.m_datasetRenamed;
                while (true)
                {
                    DatasetRenamedEventHandler original = datasetRenamed;
                    var combine = (DatasetRenamedEventHandler)Delegate.Combine(original, value);
                    datasetRenamed = Interlocked.CompareExchange(ref this.m_datasetRenamed, combine, original);
                    if ((object)datasetRenamed == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasetRenamedEventHandler datasetRenamed = this.m_datasetRenamed;
                while (true)
                {
                    DatasetRenamedEventHandler original = datasetRenamed;
                    var remove = (DatasetRenamedEventHandler)Delegate.Remove(original, value);
                    datasetRenamed = Interlocked.CompareExchange(ref this.m_datasetRenamed, remove, original);
                    if ((object)datasetRenamed == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised before a dataset is renamed. As with DatasetDeleting, the Cancel value left on
        /// the shared args by the listeners is written back to the source args.
        /// </summary>
        public event DatasetRenamingEventHandler DatasetRenaming
        {
            [CompilerGenerated]
            add
            {
                DatasetRenamingEventHandler datasetRenaming = this.m_datasetRenaming;
                while (true)
                {
                    DatasetRenamingEventHandler original = datasetRenaming;
                    var combine = (DatasetRenamingEventHandler)Delegate.Combine(original, value);
                    datasetRenaming = Interlocked.CompareExchange(ref this.m_datasetRenaming, combine, original);
                    if ((object)datasetRenaming == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasetRenamingEventHandler datasetRenaming = this.m_datasetRenaming;
                while (true)
                {
                    DatasetRenamingEventHandler original = datasetRenaming;
                    var remove = (DatasetRenamingEventHandler)Delegate.Remove(original, value);
                    datasetRenaming = Interlocked.CompareExchange(ref this.m_datasetRenaming, remove, original);
                    if ((object)datasetRenaming == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised when a dataset collection reports that all its datasets were deleted. The args
        /// carry the datasource and the Count taken from the source event.
        /// </summary>
        public event DatasetsDeletedAllEventHandler DatasetsDeletedAll
        {
            [CompilerGenerated]
            add
            {
                DatasetsDeletedAllEventHandler datasetsDeletedAll = this.m_datasetsDeletedAll;
                while (true)
                {
                    DatasetsDeletedAllEventHandler original = datasetsDeletedAll;
                    var combine = (DatasetsDeletedAllEventHandler)Delegate.Combine(original, value);
                    datasetsDeletedAll = Interlocked.CompareExchange(ref this.m_datasetsDeletedAll, combine, original);
                    if ((object)datasetsDeletedAll == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasetsDeletedAllEventHandler datasetsDeletedAll = this.m_datasetsDeletedAll;
                while (true)
                {
                    DatasetsDeletedAllEventHandler original = datasetsDeletedAll;
                    var remove = (DatasetsDeletedAllEventHandler)Delegate.Remove(original, value);
                    datasetsDeletedAll = Interlocked.CompareExchange(ref this.m_datasetsDeletedAll, remove, original);
                    if ((object)datasetsDeletedAll == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded from the workspace's datasource collection after an alias change. Unlike the
        /// dataset events, listeners get the sender and args object that the collection passed, not
        /// this manager as sender.
        /// </summary>
        public event DatasourceAliasModifiedEventHandler DatasourceAliasModified
        {
            [CompilerGenerated]
            add
            {
                DatasourceAliasModifiedEventHandler datasourceAliasModified = this.m_datasourceAliasModified;
                while (true)
                {
                    DatasourceAliasModifiedEventHandler original = datasourceAliasModified;
                    var combine =
                        (DatasourceAliasModifiedEventHandler)Delegate.Combine(original, value);
                    datasourceAliasModified = Interlocked.CompareExchange(ref this.m_datasourceAliasModified, combine, original);
                    if ((object)datasourceAliasModified == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasourceAliasModifiedEventHandler datasourceAliasModified = this.m_datasourceAliasModified;
                while (true)
                {
                    DatasourceAliasModifiedEventHandler original = datasourceAliasModified;
                    var remove =
                        (DatasourceAliasModifiedEventHandler)Delegate.Remove(original, value);
                    datasourceAliasModified = Interlocked.CompareExchange(ref this.m_datasourceAliasModified, remove, original);
                    if ((object)datasourceAliasModified == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded before a datasource alias change with the original args object, so any change
        /// a listener makes to it is visible to the code that raised the source event.
        /// </summary>
        public event DatasourceAliasModifyingEventHandler DatasourceAliasModifying
        {
            [CompilerGenerated]
            add
            {
                DatasourceAliasModifyingEventHandler datasourceAliasModifying = this.m_datasourceAliasModifying;
                while (true)
                {
                    DatasourceAliasModifyingEventHandler original = datasourceAliasModifying;
                    var combine =
                        (DatasourceAliasModifyingEventHandler)Delegate.Combine(original, value);
                    datasourceAliasModifying = Interlocked.CompareExchange(ref this.m_datasourceAliasModifying, combine, original);
                    if ((object)datasourceAliasModifying == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasourceAliasModifyingEventHandler datasourceAliasModifying = this.m_datasourceAliasModifying;
                while (true)
                {
                    DatasourceAliasModifyingEventHandler original = datasourceAliasModifying;
                    var remove =
                        (DatasourceAliasModifyingEventHandler)Delegate.Remove(original, value);
                    datasourceAliasModifying = Interlocked.CompareExchange(ref this.m_datasourceAliasModifying, remove, original);
                    if ((object)datasourceAliasModifying == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded after a datasource is closed, with the sender and args passed through.
        /// </summary>
        public event DatasourceClosedEventHandler DatasourceClosed
        {
            [CompilerGenerated]
            add
            {
                DatasourceClosedEventHandler datasourceClosed = this.m_datasourceClosed;
                while (true)
                {
                    DatasourceClosedEventHandler original = datasourceClosed;
                    var combine = (DatasourceClosedEventHandler)Delegate.Combine(original, value);
                    datasourceClosed = Interlocked.CompareExchange(ref this.m_datasourceClosed, combine, original);
                    if ((object)datasourceClosed == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasourceClosedEventHandler datasourceClosed = this.m_datasourceClosed;
                while (true)
                {
                    DatasourceClosedEventHandler original = datasourceClosed;
                    var remove = (DatasourceClosedEventHandler)Delegate.Remove(original, value);
                    datasourceClosed = Interlocked.CompareExchange(ref this.m_datasourceClosed, remove, original);
                    if ((object)datasourceClosed == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded before a datasource closes, passing the same sender and args object on to
        /// listeners.
        /// </summary>
        public event DatasourceClosingEventHandler DatasourceClosing
        {
            [CompilerGenerated]
            add
            {
                DatasourceClosingEventHandler datasourceClosing = this.m_datasourceClosing;
                while (true)
                {
                    DatasourceClosingEventHandler original = datasourceClosing;
                    var combine = (DatasourceClosingEventHandler)Delegate.Combine(original, value);
                    datasourceClosing = Interlocked.CompareExchange(ref this.m_datasourceClosing, combine, original);
                    if ((object)datasourceClosing == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasourceClosingEventHandler datasourceClosing = this.m_datasourceClosing;
                while (true)
                {
                    DatasourceClosingEventHandler original = datasourceClosing;
                    var remove = (DatasourceClosingEventHandler)Delegate.Remove(original, value);
                    datasourceClosing = Interlocked.CompareExchange(ref this.m_datasourceClosing, remove, original);
                    if ((object)datasourceClosing == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded after a datasource is created. Datasources_Created then hooks the new
        /// datasource's dataset events, so later dataset changes in it reach the dataset events of
        /// this manager.
        /// </summary>
        public event DatasourceCreatedEventHandler DatasourceCreated
        {
            [CompilerGenerated]
            add
            {
                DatasourceCreatedEventHandler datasourceCreated = this.m_datasourceCreated;
                while (true)
                {
                    DatasourceCreatedEventHandler original = datasourceCreated;
                    var combine = (DatasourceCreatedEventHandler)Delegate.Combine(original, value);
                    datasourceCreated = Interlocked.CompareExchange(ref this.m_datasourceCreated, combine, original);
                    if ((object)datasourceCreated == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasourceCreatedEventHandler datasourceCreated = this.m_datasourceCreated;
                while (true)
                {
                    DatasourceCreatedEventHandler original = datasourceCreated;
                    var remove = (DatasourceCreatedEventHandler)Delegate.Remove(original, value);
                    datasourceCreated = Interlocked.CompareExchange(ref this.m_datasourceCreated, remove, original);
                    if ((object)datasourceCreated == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded after a datasource is opened. Once the listeners have run, the handler also
        /// hooks that datasource's dataset events.
        /// </summary>
        public event DatasourceOpenedEventHandler DatasourceOpened
        {
            [CompilerGenerated]
            add
            {
                DatasourceOpenedEventHandler datasourceOpened = this.m_datasourceOpened;
                while (true)
                {
                    DatasourceOpenedEventHandler original = datasourceOpened;
                    var combine = (DatasourceOpenedEventHandler)Delegate.Combine(original, value);
                    datasourceOpened = Interlocked.CompareExchange(ref this.m_datasourceOpened, combine, original);
                    if ((object)datasourceOpened == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                DatasourceOpenedEventHandler datasourceOpened = this.m_datasourceOpened;
                while (true)
                {
                    DatasourceOpenedEventHandler original = datasourceOpened;
                    var remove = (DatasourceOpenedEventHandler)Delegate.Remove(original, value);
                    datasourceOpened = Interlocked.CompareExchange(ref this.m_datasourceOpened, remove, original);
                    if ((object)datasourceOpened == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded after the workspace closes, with the workspace's sender and args unchanged.
        /// </summary>
        public event WorkspaceClosedEventHandler WorkspaceClosed
        {
            [CompilerGenerated]
            add
            {
                WorkspaceClosedEventHandler workspaceClosed = this.m_workspaceClosed;
                while (true)
                {
                    WorkspaceClosedEventHandler original = workspaceClosed;
                    var combine = (WorkspaceClosedEventHandler)Delegate.Combine(original, value);
                    workspaceClosed = Interlocked.CompareExchange(ref this.m_workspaceClosed, combine, original);
                    if ((object)workspaceClosed == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                WorkspaceClosedEventHandler workspaceClosed = this.m_workspaceClosed;
                while (true)
                {
                    WorkspaceClosedEventHandler original = workspaceClosed;
                    var remove = (WorkspaceClosedEventHandler)Delegate.Remove(original, value);
                    workspaceClosed = Interlocked.CompareExchange(ref this.m_workspaceClosed, remove, original);
                    if ((object)workspaceClosed == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded before the workspace closes. Listeners receive the original args object.
        /// </summary>
        public event WorkspaceClosingEventHandler WorkspaceClosing
        {
            [CompilerGenerated]
            add
            {
                WorkspaceClosingEventHandler workspaceClosing = this.m_workspaceClosing;
                while (true)
                {
                    WorkspaceClosingEventHandler original = workspaceClosing;
                    var combine = (WorkspaceClosingEventHandler)Delegate.Combine(original, value);
                    workspaceClosing = Interlocked.CompareExchange(ref this.m_workspaceClosing, combine, original);
                    if ((object)workspaceClosing == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                WorkspaceClosingEventHandler workspaceClosing = this.m_workspaceClosing;
                while (true)
                {
                    WorkspaceClosingEventHandler original = workspaceClosing;
                    var remove = (WorkspaceClosingEventHandler)Delegate.Remove(original, value);
                    workspaceClosing = Interlocked.CompareExchange(ref this.m_workspaceClosing, remove, original);
                    if ((object)workspaceClosing == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded from the held workspace's Created event.
        /// </summary>
        public event WorkspaceCreatedEventHandler WorkspaceCreated
        {
            [CompilerGenerated]
            add
            {
                WorkspaceCreatedEventHandler workspaceCreated = this.m_workspaceCreated;
                while (true)
                {
                    WorkspaceCreatedEventHandler original = workspaceCreated;
                    var combine = (WorkspaceCreatedEventHandler)Delegate.Combine(original, value);
                    workspaceCreated = Interlocked.CompareExchange(ref this.m_workspaceCreated, combine, original);
                    if ((object)workspaceCreated == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                WorkspaceCreatedEventHandler workspaceCreated = this.m_workspaceCreated;
                while (true)
                {
                    WorkspaceCreatedEventHandler original = workspaceCreated;
                    var remove = (WorkspaceCreatedEventHandler)Delegate.Remove(original, value);
                    workspaceCreated = Interlocked.CompareExchange(ref this.m_workspaceCreated, remove, original);
                    if ((object)workspaceCreated == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded after the workspace opens. m_workspace_Opened then subscribes to the dataset
        /// events of every datasource the workspace lists at that point.
        /// </summary>
        public event WorkspaceOpenedEventHandler WorkspaceOpened
        {
            [CompilerGenerated]
            add
            {
                WorkspaceOpenedEventHandler workspaceOpened = this.m_workspaceOpened;
                while (true)
                {
                    WorkspaceOpenedEventHandler original = workspaceOpened;
                    var combine = (WorkspaceOpenedEventHandler)Delegate.Combine(original, value);
                    workspaceOpened = Interlocked.CompareExchange(ref this.m_workspaceOpened, combine, original);
                    if ((object)workspaceOpened == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                WorkspaceOpenedEventHandler workspaceOpened = this.m_workspaceOpened;
                while (true)
                {
                    WorkspaceOpenedEventHandler original = workspaceOpened;
                    var remove = (WorkspaceOpenedEventHandler)Delegate.Remove(original, value);
                    workspaceOpened = Interlocked.CompareExchange(ref this.m_workspaceOpened, remove, original);
                    if ((object)workspaceOpened == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded from the held workspace's SavedAs event, passing sender and args through. The
        /// add/remove loop is the same, with the snapshot held in savedAs.
        /// </summary>
        public event WorkspaceSavedAsEventHandler WorkspaceSavedAs
        {
            [CompilerGenerated]
            add
            {
                WorkspaceSavedAsEventHandler savedAs = this.m_workspaceSavedAs;
                while (true)
                {
                    WorkspaceSavedAsEventHandler original = savedAs;
                    var combine = (WorkspaceSavedAsEventHandler)Delegate.Combine(original, value);
                    savedAs = Interlocked.CompareExchange(ref this.m_workspaceSavedAs, combine, original);
                    if ((object)savedAs == (object)original)
                    {
                        break;
                    }
                }
            }
            [CompilerGenerated]
            remove
            {
                WorkspaceSavedAsEventHandler savedAs = this.m_workspaceSavedAs;
                while (true)
                {
                    WorkspaceSavedAsEventHandler original = savedAs;
                    var remove = (WorkspaceSavedAsEventHandler)Delegate.Remove(original, value);
                    savedAs = Interlocked.CompareExchange(ref this.m_workspaceSavedAs, remove, original);
                    if ((object)savedAs == (object)original)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Hooks events in this order: the workspace, then the datasource collection, then the
        /// datasets of each datasource already in the workspace. Datasources added later are hooked
        /// by the Created and Opened relays, not here.
        /// </summary>
        internal _EventManager(Workspace workspace)
        {
            // Stored before any subscription, because RegisterDatasetEvents() enumerates this
            // workspace's datasources.
            this.m_workspace = workspace;
            this.RegisterWorkspaceEvents();
            this.RegisterDatasourceEvents();
            // Covers only the datasources present now. In an empty workspace, dataset hooking is
            // left entirely to the later Opened and Created relays.
            this.RegisterDatasetEvents();
        }

        /// <summary>
        /// Relays a dataset creation with this manager as sender. The owning datasource is read
        /// from the sender, which must be a Datasets collection. For any other sender the as-cast
        /// yields null, and reading Datasource throws NullReferenceException back to the code that
        /// raised the event.
        /// </summary>
        private void Datasets_Created(object sender, SuperMap.Data.DatasetCreatedEventArgs e)
        {
            if (this.m_datasetCreated != null)
            {
                this.m_datasetCreated(this,
                    new DatasetCreatedEventArgs((sender as Datasets).Datasource, e.DatasetName));
            }
        }

        /// <summary>
        /// Same as Datasets_Created, for a deleted dataset. Only the dataset name is carried over
        /// from e.
        /// </summary>
        private void Datasets_Deleted(object sender, SuperMap.Data.DatasetDeletedEventArgs e)
        {
            if (this.m_datasetDeleted != null)
            {
                this.m_datasetDeleted(this,
                    new DatasetDeletedEventArgs((sender as Datasets).Datasource, e.DatasetName));
            }
        }

        private void Datasets_DeletedAll(object sender, SuperMap.Data.DatasetsDeletedAllEventArgs e)
        {
            if (this.m_datasetsDeletedAll != null)
            {
                // Count is passed through as the source event reported it. No counting happens
                // here.
                this.m_datasetsDeletedAll(this,
                    new DatasetsDeletedAllEventArgs((sender as Datasets).Datasource, e.Count));
            }
        }

        private void Datasets_Deleting(object sender, SuperMap.Data.DatasetDeletingEventArgs e)
        {
            if (this.m_datasetDeleting != null)
            {
                // The new args take the Cancel value as read at this moment, and listeners receive
                // this new object rather than e. Its Cancel value is copied back to e afterwards.
                var args = new DatasetDeletingEventArgs((sender as Datasets).Datasource,
                    e.DatasetName, e.Cancel);
                // All listeners get the same args object in subscription order, so the last write
                // wins. If one listener sets Cancel to true and a later one sets it back to false,
                // e ends with false.
                this.m_datasetDeleting(this, args);
                e.Cancel = args.Cancel;
            }
        }

        /// <summary>
        /// Relays a completed rename, copying OldName and NewName from e alongside the owning
        /// datasource.
        /// </summary>
        private void Datasets_Renamed(object sender, SuperMap.Data.DatasetRenamedEventArgs e)
        {
            if (this.m_datasetRenamed != null)
            {
                this.m_datasetRenamed(this,
                    new DatasetRenamedEventArgs((sender as Datasets).Datasource, e.OldName,
                        e.NewName));
            }
        }

        private void Datasets_Renaming(object sender, SuperMap.Data.DatasetRenamingEventArgs e)
        {
            if (this.m_datasetRenaming != null)
            {
                // Same as deleting. Listeners get a fresh args object holding the Cancel value
                // read from e, and its Cancel value is copied back to e afterwards.
                var args = new DatasetRenamingEventArgs((sender as Datasets).Datasource,
                    e.OldName, e.NewName, e.Cancel);
                // Example: e arrives with Cancel false and one listener sets args.Cancel to true.
                // The next line then sets e.Cancel to true before the source event returns.
                this.m_datasetRenaming(this, args);
                e.Cancel = args.Cancel;
            }
        }

        /// <summary>
        /// Datasource relays pass sender and args through untouched, so listeners see whatever
        /// sender the datasource collection passed rather than this manager.
        /// </summary>
        private void Datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs args)
        {
            if (this.m_datasourceAliasModified != null)
            {
                this.m_datasourceAliasModified(sender, args);
            }
        }

        private void Datasources_AliasModifying(object sender, DatasourceAliasModifyingEventArgs args)
        {
            if (this.m_datasourceAliasModifying != null)
            {
                // Listeners receive args itself, so changes they make reach the source event
                // directly, without the copy-back step the dataset relays need.
                this.m_datasourceAliasModifying(sender, args);
            }
        }

        /// <summary>
        /// No cleanup runs on close. This class never detaches the dataset handlers of a closed
        /// datasource.
        /// </summary>
        private void Datasources_Closed(object sender, DatasourceClosedEventArgs args)
        {
            if (this.m_datasourceClosed != null)
            {
                this.m_datasourceClosed(sender, args);
            }
        }

        private void Datasources_Closing(object sender, DatasourceClosingEventArgs args)
        {
            if (this.m_datasourceClosing != null)
            {
                this.m_datasourceClosing(sender, args);
            }
        }

        /// <summary>
        /// Listeners run first and the new datasource's dataset events are hooked afterwards. So a
        /// dataset that a listener creates in the new datasource during this callback is not
        /// relayed through DatasetCreated.
        /// </summary>
        private void Datasources_Created(object sender, DatasourceCreatedEventArgs args)
        {
            if (this.m_datasourceCreated != null)
            {
                this.m_datasourceCreated(sender, args);
            }
            // args.Datasource must be non-null, because RegisterDatasetEvents(Datasource) reads
            // its Datasets property without a check.
            this.RegisterDatasetEvents(args.Datasource);
        }

        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs args)
        {
            if (this.m_datasourceOpened != null)
            {
                this.m_datasourceOpened(sender, args);
            }
            // Same ordering as Datasources_Created: listeners first, then the opened datasource's
            // dataset events are hooked.
            this.RegisterDatasetEvents(args.Datasource);
        }

        /// <summary>
        /// Only forwards. The held workspace reference and existing hooks are kept, so a later
        /// Opened on the same Workspace object hooks datasets again.
        /// </summary>
        private void m_workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            if (this.m_workspaceClosed != null)
            {
                this.m_workspaceClosed(sender, args);
            }
        }

        /// <summary>
        /// Listeners get the original args object, so anything they set on it is visible to the
        /// workspace after they return.
        /// </summary>
        private void m_workspace_Closing(object sender, WorkspaceClosingEventArgs args)
        {
            if (this.m_workspaceClosing != null)
            {
                this.m_workspaceClosing(sender, args);
            }
        }

        /// <summary>
        /// Only forwards. Unlike the Opened relay, it hooks no dataset events.
        /// </summary>
        private void m_workspace_Created(object sender, WorkspaceCreatedEventArgs args)
        {
            if (this.m_workspaceCreated != null)
            {
                this.m_workspaceCreated(sender, args);
            }
        }

        private void m_workspace_Opened(object sender, WorkspaceOpenedEventArgs args)
        {
            if (this.m_workspaceOpened != null)
            {
                this.m_workspaceOpened(sender, args);
            }
            // Hooks the dataset events of every datasource the workspace lists once the listeners
            // have run.
            this.RegisterDatasetEvents();
        }

        /// <summary>
        /// Only forwards. Saving changes no subscriptions here.
        /// </summary>
        private void m_workspace_SavedAs(object sender, WorkspaceSavedAsEventArgs args)
        {
            if (this.m_workspaceSavedAs != null)
            {
                this.m_workspaceSavedAs(sender, args);
            }
        }

        /// <summary>
        /// Attaches all six dataset relays to one datasource's Datasets collection. There is no
        /// check for an earlier subscription, so calling it twice for the same datasource makes
        /// each relay, and each matching event of this manager, fire twice per change.
        /// </summary>
        private void RegisterDatasetEvents(Datasource datasource)
        {
            datasource.Datasets.Created += this.Datasets_Created;
            datasource.Datasets.Deleted += this.Datasets_Deleted;
            datasource.Datasets.DeletedAll += this.Datasets_DeletedAll;
            datasource.Datasets.Deleting += this.Datasets_Deleting;
            datasource.Datasets.Renamed += this.Datasets_Renamed;
            datasource.Datasets.Renaming += this.Datasets_Renaming;
        }

        /// <summary>
        /// Hooks the dataset events of each datasource the workspace lists at call time. An empty
        /// workspace hooks nothing.
        /// </summary>
        private void RegisterDatasetEvents()
        {
            foreach (Datasource datasource in this.m_workspace.Datasources)
            {
                this.RegisterDatasetEvents(datasource);
            }
        }

        /// <summary>
        /// Subscribes once to the workspace's datasource collection. Its Created and Opened relays
        /// in turn add the dataset hooks for each datasource.
        /// </summary>
        private void RegisterDatasourceEvents()
        {
            this.m_workspace.Datasources.AliasModified += this.Datasources_AliasModified;
            this.m_workspace.Datasources.AliasModifying += this.Datasources_AliasModifying;
            this.m_workspace.Datasources.Closed += this.Datasources_Closed;
            this.m_workspace.Datasources.Closing += this.Datasources_Closing;
            this.m_workspace.Datasources.Created += this.Datasources_Created;
            this.m_workspace.Datasources.Opened += this.Datasources_Opened;
        }

        /// <summary>
        /// Subscribes the five workspace relays. Opened is the only one whose relay does more than
        /// forward, because it also hooks dataset events.
        /// </summary>
        private void RegisterWorkspaceEvents()
        {
            this.m_workspace.Closing +=
                this.m_workspace_Closing;
            this.m_workspace.Created +=
                this.m_workspace_Created;
            this.m_workspace.Closed +=
                this.m_workspace_Closed;
            this.m_workspace.Opened +=
                this.m_workspace_Opened;
            this.m_workspace.SavedAs += this.m_workspace_SavedAs;
        }

        /// <summary>
        /// Handler types for the dataset events. Their args are the objects the relay handlers
        /// build from the owning datasource and the fields of the received event.
        /// </summary>
        public delegate void DatasetCreatedEventHandler(object sender, DatasetCreatedEventArgs e);

        public delegate void DatasetDeletedEventHandler(object sender, DatasetDeletedEventArgs e);

        public delegate void DatasetDeletingEventHandler(object sender, DatasetDeletingEventArgs e);

        public delegate void DatasetRenamedEventHandler(object sender, DatasetRenamedEventArgs e);

        public delegate void DatasetRenamingEventHandler(object sender, DatasetRenamingEventArgs e);

        public delegate void DatasetsDeletedAllEventHandler(object sender, DatasetsDeletedAllEventArgs e);

        /// <summary>
        /// Handler types for the datasource and workspace events take the same args types the
        /// source events supply, which lets those relays pass args straight through.
        /// </summary>
        public delegate void DatasourceAliasModifiedEventHandler(object sender, DatasourceAliasModifiedEventArgs e);

        public delegate void DatasourceAliasModifyingEventHandler(object sender,
            DatasourceAliasModifyingEventArgs e);

        public delegate void DatasourceClosedEventHandler(object sender, DatasourceClosedEventArgs args);

        public delegate void DatasourceClosingEventHandler(object sender, DatasourceClosingEventArgs e);

        public delegate void DatasourceCreatedEventHandler(object sender, DatasourceCreatedEventArgs e);

        public delegate void DatasourceOpenedEventHandler(object sender, DatasourceOpenedEventArgs e);

        public delegate void WorkspaceClosedEventHandler(object sender, WorkspaceClosedEventArgs args);

        public delegate void WorkspaceClosingEventHandler(object sender, WorkspaceClosingEventArgs e);

        public delegate void WorkspaceCreatedEventHandler(object sender, WorkspaceCreatedEventArgs e);

        public delegate void WorkspaceOpenedEventHandler(object sender, WorkspaceOpenedEventArgs e);

        public delegate void WorkspaceSavedAsEventHandler(object sender, WorkspaceSavedAsEventArgs args);
    }
}
