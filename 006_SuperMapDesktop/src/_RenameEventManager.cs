/*
 * Watches a SuperMap workspace for datasource alias changes and dataset renames, and writes a
 * success or refusal message to the application's output window for each. It can also veto a
 * dataset rename. The constructor wraps each workspace-level handler in a weak wrapper,
 * StartListening subscribes those wrappers, and StopListening removes them unless the workspace
 * has already been disposed. Whenever a workspace opens, or a datasource is opened or created,
 * Renaming and Renamed handlers are attached to that datasource's datasets. AliasModifying must
 * fire before AliasModified, because the first records the old alias that the second prints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal class _RenameEventManager
	{
		/// <summary>
		/// Set to null by m_workspace_Disposed, after which StopListening does nothing.
		/// </summary>
		private Workspace m_workspace;

		/// <summary>
		/// Written by Datasources_AliasModifying and read by Datasources_AliasModified. It holds
		/// the alias of the last datasource that was about to be renamed.
		/// </summary>
		private string m_oldDatasourceAlias;

		/// <summary>
		/// Each strong handler is kept in a field beside its weak wrapper for the life of this
		/// manager. The wrapper, not the strong delegate, is what gets subscribed to the event.
		/// </summary>
		private WorkspaceOpenedEventHandler WorkspaceOpenedDelegate;

		private WeakWorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;

		private EventHandler WorkspaceDisposedDelegate;

		private WeakEventHandler WeakWorkspaceDisposedDelegate;

		private DatasourceOpenedEventHandler DatasourceOpenedDelegate;

		private WeakDatasourceOpenedEventHandler WeakDatasourceOpenedDelegate;

		private DatasourceCreatedEventHandler DatasourceCreatedDelegate;

		private WeakDatasourceCreatedEventHandler WeakDatasourceCreatedDelegate;

		private DatasourceAliasModifyingEventHandler DatasourceAliasModifyingDelegate;

		private WeakDatasourceAliasModifyingEventHandler WeakDatasourceAliasModifyingDelegate;

		private DatasourceAliasModifiedEventHandler DatasourceAliasModifiedDelegate;

		private WeakDatasourceAliasModifiedEventHandler WeakDatasourceAliasModifiedDelegate;

		/// <summary>
		/// Created on first use and shared by every Datasets collection, so each collection gets
		/// its own weak wrapper around the same two handlers.
		/// </summary>
		private DatasetRenamingEventHandler DatasetRenamingDelegate;

		private WeakDatasetRenamingEventHandler WeakDatasetRenamingDelegate;

		private DatasetRenamedEventHandler DatasetRenamedDelegate;

		private WeakDatasetRenamedEventHandler WeakDatasetRenamedDelegate;

		/// <summary>
		/// Builds the handlers but does not subscribe them, so StartListening must be called
		/// afterwards. Each RemoveDelegateCode lambda captures the workspace parameter and removes
		/// the wrapper from the one event it belongs to.
		/// </summary>
		internal _RenameEventManager(Workspace workspace)
		{
			this.m_workspace = workspace;
			this.WorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(this.m_workspace_Opened);
			this.WeakWorkspaceOpenedDelegate = new WeakWorkspaceOpenedEventHandler(this.WorkspaceOpenedDelegate)
			{
				RemoveDelegateCode = delegate(WorkspaceOpenedEventHandler weakWorkspaceOpenedEventHandler)
				{
					workspace.Opened -= weakWorkspaceOpenedEventHandler;
				}
			};
			this.WorkspaceDisposedDelegate = new EventHandler(this.m_workspace_Disposed);
			this.WeakWorkspaceDisposedDelegate = new WeakEventHandler(this.WorkspaceDisposedDelegate)
			{
				RemoveDelegateCode = delegate(EventHandler weakWorkspaceDisposedEventHandler)
				{
					workspace.Disposed -= weakWorkspaceDisposedEventHandler;
				}
			};
			this.DatasourceOpenedDelegate = new DatasourceOpenedEventHandler(this.Datasources_Opened);
			this.WeakDatasourceOpenedDelegate = new WeakDatasourceOpenedEventHandler(this.DatasourceOpenedDelegate)
			{
				RemoveDelegateCode = delegate(DatasourceOpenedEventHandler weakDatasourceOpenedEventHandler)
				{
					workspace.Datasources.Opened -= weakDatasourceOpenedEventHandler;
				}
			};
			this.DatasourceCreatedDelegate = new DatasourceCreatedEventHandler(this.Datasources_Created);
			this.WeakDatasourceCreatedDelegate = new WeakDatasourceCreatedEventHandler(this.DatasourceCreatedDelegate)
			{
				RemoveDelegateCode = delegate(DatasourceCreatedEventHandler weakDatasourceCreatedEventHandler)
				{
					workspace.Datasources.Created -= weakDatasourceCreatedEventHandler;
				}
			};
			this.DatasourceAliasModifyingDelegate = new DatasourceAliasModifyingEventHandler(this.Datasources_AliasModifying);
			this.WeakDatasourceAliasModifyingDelegate = new WeakDatasourceAliasModifyingEventHandler(this.DatasourceAliasModifyingDelegate)
			{
				RemoveDelegateCode = delegate(DatasourceAliasModifyingEventHandler weakDatasourceAliasModifyingEventHandler)
				{
					workspace.Datasources.AliasModifying -= weakDatasourceAliasModifyingEventHandler;
				}
			};
			this.DatasourceAliasModifiedDelegate = new DatasourceAliasModifiedEventHandler(this.Datasources_AliasModified);
			this.WeakDatasourceAliasModifiedDelegate = new WeakDatasourceAliasModifiedEventHandler(this.DatasourceAliasModifiedDelegate)
			{
				RemoveDelegateCode = delegate(DatasourceAliasModifiedEventHandler weakDatasourceAliasModifiedEventHandler)
				{
					workspace.Datasources.AliasModified -= weakDatasourceAliasModifiedEventHandler;
				}
			};
		}

		/// <summary>
		/// Subscribes the six workspace and datasource wrappers. Dataset-level events are hooked
		/// later, by the workspace-open, datasource-open and datasource-create handlers.
		/// </summary>
		internal void StartListening()
		{
			this.m_workspace.Opened += this.WeakWorkspaceOpenedDelegate;
			this.m_workspace.Disposed += this.WeakWorkspaceDisposedDelegate;
			this.m_workspace.Datasources.Opened += this.WeakDatasourceOpenedDelegate;
			this.m_workspace.Datasources.Created += this.WeakDatasourceCreatedDelegate;
			this.m_workspace.Datasources.AliasModifying += this.WeakDatasourceAliasModifyingDelegate;
			this.m_workspace.Datasources.AliasModified += this.WeakDatasourceAliasModifiedDelegate;
		}

		/// <summary>
		/// Drops the workspace reference so StopListening will not touch the disposed object.
		/// </summary>
		private void m_workspace_Disposed(object sender, EventArgs e)
		{
			this.m_workspace = null;
		}

		/// <summary>
		/// Removes the same six wrappers that StartListening added. The per-collection wrappers
		/// attached in m_workspace_Opened and RegisterDatasetEvents are not in this list.
		/// </summary>
		internal void StopListening()
		{
			if (this.m_workspace != null)
			{
				this.m_workspace.Opened -= this.WeakWorkspaceOpenedDelegate;
				this.m_workspace.Disposed -= this.WeakWorkspaceDisposedDelegate;
				this.m_workspace.Datasources.Opened -= this.WeakDatasourceOpenedDelegate;
				this.m_workspace.Datasources.Created -= this.WeakDatasourceCreatedDelegate;
				this.m_workspace.Datasources.AliasModifying -= this.WeakDatasourceAliasModifyingDelegate;
				this.m_workspace.Datasources.AliasModified -= this.WeakDatasourceAliasModifiedDelegate;
			}
		}

		private void Datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
		{
			try
			{
				// Builds the message from the alias saved during the Modifying step and the new
				// alias. Any exception here is swallowed, so no error reaches the event source.
				string output = string.Format(Properties.DataViewResources.String_DatasourceRename_Succeed, this.m_oldDatasourceAlias, e.Datasource.Alias);
				Application.ActiveApplication.Output.Output(output, InfoType.Information);
			}
			catch
			{
			}
		}

		private void Datasources_AliasModifying(object sender, DatasourceAliasModifyingEventArgs e)
		{
			try
			{
				// This runs before the alias changes, so e.Datasource.Alias still holds the old
				// value here.
				this.m_oldDatasourceAlias = e.Datasource.Alias;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Hooks dataset rename events for every datasource already in the workspace when it opens.
		/// Datasources added later are handled by Datasources_Opened and Datasources_Created.
		/// </summary>
		private void m_workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
		{
			try
			{
				Datasources datasources = this.m_workspace.Datasources;
				for (int i = 0; i < datasources.Count; i++)
				{
					if (this.DatasetRenamingDelegate == null)
					{
						this.DatasetRenamingDelegate = new DatasetRenamingEventHandler(this.Datasets_Renaming);
					}
					if (this.DatasetRenamedDelegate == null)
					{
						this.DatasetRenamedDelegate = new DatasetRenamedEventHandler(this.Datasets_Renamed);
					}
					// Because datasets is declared inside the loop body, each RemoveDelegateCode
					// lambda captures its own collection rather than the last one in the loop.
					Datasets datasets = datasources[i].Datasets;
					WeakDatasetRenamingEventHandler weakRenamingDelegate = new WeakDatasetRenamingEventHandler(this.DatasetRenamingDelegate)
					{
						RemoveDelegateCode = delegate(DatasetRenamingEventHandler weakDatasetRenamingEventHandler)
						{
							datasets.Renaming -= weakDatasetRenamingEventHandler;
						}
					};
					datasets.Renaming += weakRenamingDelegate;
					WeakDatasetRenamedEventHandler weakRenamedDelegate = new WeakDatasetRenamedEventHandler(this.DatasetRenamedDelegate)
					{
						RemoveDelegateCode = delegate(DatasetRenamedEventHandler weakDatasetRenamedEventHandler)
						{
							datasets.Renamed -= weakDatasetRenamedEventHandler;
						}
					};
					datasets.Renamed += weakRenamedDelegate;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A newly created datasource has no rename handlers yet, so it is registered the same way
		/// as an opened one.
		/// </summary>
		private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
		{
			this.RegisterDatasetEvents(e.Datasource);
		}

		private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
		{
			this.RegisterDatasetEvents(e.Datasource);
		}

		/// <summary>
		/// Does the same per-datasource registration as the loop in m_workspace_Opened. The removal
		/// lambdas capture datasource and read datasource.Datasets again at the time of removal.
		/// </summary>
		private void RegisterDatasetEvents(Datasource datasource)
		{
			if (this.DatasetRenamingDelegate == null)
			{
				this.DatasetRenamingDelegate = new DatasetRenamingEventHandler(this.Datasets_Renaming);
			}
			if (this.DatasetRenamedDelegate == null)
			{
				this.DatasetRenamedDelegate = new DatasetRenamedEventHandler(this.Datasets_Renamed);
			}

			WeakDatasetRenamingEventHandler weakRenamingDelegate = new WeakDatasetRenamingEventHandler(this.DatasetRenamingDelegate)
			{
				RemoveDelegateCode = delegate(DatasetRenamingEventHandler weakDatasetRenamingEventHandler)
				{
					datasource.Datasets.Renaming -= weakDatasetRenamingEventHandler;
				}
			};
			datasource.Datasets.Renaming += weakRenamingDelegate;

			WeakDatasetRenamedEventHandler weakRenamedDelegate = new WeakDatasetRenamedEventHandler(this.DatasetRenamedDelegate)
			{
				RemoveDelegateCode = delegate(DatasetRenamedEventHandler weakDatasetRenamedEventHandler)
				{
					datasource.Datasets.Renamed -= weakDatasetRenamedEventHandler;
				}
			};
			datasource.Datasets.Renamed += weakRenamedDelegate;
		}

		private void Datasets_Renamed(object sender, DatasetRenamedEventArgs e)
		{
			try
			{
				string output = string.Format(Properties.DataViewResources.String_DatasetRename_Succeed, e.OldName, e.NewName);
				Application.ActiveApplication.Output.Output(output, InfoType.Information);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Decides whether a rename may go ahead. Read-only datasets are refused outright, and open
		/// datasets shown in some child form go through CloseChildForm. Any other dataset passes
		/// with Cancel left untouched.
		/// </summary>
		private void Datasets_Renaming(object sender, DatasetRenamingEventArgs e)
		{
			try
			{
				Datasets datasets = sender as Datasets;
				// Looks up the dataset by its current name in the collection that raised the
				// event. If sender is not a Datasets or the lookup throws, the exception is
				// swallowed and Cancel is left as it was.
				Dataset datasetToRename = datasets[e.OldName];
				if (datasetToRename.IsReadOnly)
				{
					e.Cancel = true;
					string output = string.Format(Properties.DataViewResources.String_DatasetRename_ReadOnly, e.OldName);
					Application.ActiveApplication.Output.Output(output, InfoType.Information);
				}
				else if (datasetToRename.IsOpen && this.IshasFormsContainDataset(datasetToRename))
				{
					// CloseChildForm returns true when the user declines, which cancels the
					// rename. It returns false after the dataset has been closed, which lets the
					// rename proceed.
					e.Cancel = _RenameEventManager.CloseChildForm(datasetToRename);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Scans every child form for one that displays the dataset: map layers, 3D scene dataset
		/// layers, or the recordset behind a tabular or super-tabular view. Datasets are compared
		/// with ==.
		/// </summary>
		private bool IshasFormsContainDataset(Dataset dataset)
		{
			bool bIShasData = false;
			for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
			{
				IForm childForm = Application.ActiveApplication.MainForm.FormManager[i];
				if (childForm is IFormMap)
				{
					IFormMap mapForm = childForm as IFormMap;
					List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(mapForm.MapControl.Map);
					foreach (SuperMap.Mapping.Layer layer in layers)
					{
						if (layer.Dataset == dataset)
						{
							bIShasData = true;
							// This break only leaves the layer loop. The flag check at the end of
							// the outer loop then stops the form scan.
							break;
						}
					}
				}
				else if (childForm is IFormScene)
				{
					IFormScene sceneForm = childForm as IFormScene;
					foreach (SuperMap.Realspace.Layer3D layer3D in sceneForm.SceneControl.Scene.Layers)
					{
						// Only dataset-type 3D layers are cast to Layer3DDataset and compared, so
						// other layer types are skipped.
						if (layer3D.Type == SuperMap.Realspace.Layer3DType.Dataset)
						{
							SuperMap.Realspace.Layer3DDataset datasetLayer = layer3D as SuperMap.Realspace.Layer3DDataset;
							if (datasetLayer.Dataset == dataset)
							{
								bIShasData = true;
								break;
							}
						}
					}
				}
				else if (childForm is IFormTabular)
				{
					IFormTabular tabualrForm = childForm as IFormTabular;
					if (tabualrForm.TabularControl.Recordset != null && tabualrForm.TabularControl.Recordset.Dataset == dataset)
					{
						bIShasData = true;
						break;
					}
				}
				else if (childForm is IFormSuperTabular)
				{
					IFormSuperTabular superTabularForm = childForm as IFormSuperTabular;
					if (superTabularForm.SuperTabular.Recordset != null && superTabularForm.SuperTabular.Recordset.Dataset == dataset)
					{
						bIShasData = true;
						break;
					}
				}
				if (bIShasData)
				{
					break;
				}
			}
			return bIShasData;
		}

		/// <summary>
		/// Asks the user whether to close the dataset. Returns true if the user answers No, or if
		/// an exception occurs before the answer is handled. Returns false once Yes is chosen, even
		/// if closing or refreshing throws later.
		/// </summary>
		internal static bool CloseChildForm(Dataset dataset)
		{
			bool closed = true;
			try
			{
				string userInfo = string.Format(Properties.DataViewResources.String_InfoDatasetOpened, dataset.Name);
				DialogResult userSelect = MessageBox.Show(userInfo, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (userSelect == DialogResult.Yes)
				{
					closed = false;
					// A refresh is needed only if the dataset has content: a non-vector dataset
					// with non-zero width or height, or a vector dataset with at least one record.
					// For example, a vector dataset with RecordCount 0 is closed without a
					// refresh.
					bool bNeedRefresh = false;
					DatasetVector dtVector = dataset as DatasetVector;
					if (dtVector == null)
					{
						Rectangle2D rect = dataset.Bounds;
						if (rect.Width != 0.0 || dataset.Bounds.Height != 0.0)
						{
							bNeedRefresh = true;
						}
					}
					else if (dtVector.RecordCount > 0)
					{
						bNeedRefresh = true;
					}
					dataset.Close();
					if (bNeedRefresh)
					{
						// Only the map of the currently active form is refreshed. It is reached
						// through an as-cast to IFormMap.
						IFormMap formMap = Application.ActiveForm as IFormMap;
						formMap.MapControl.Map.Refresh();
					}
				}
			}
			catch
			{
			}
			return closed;
		}
	}
}
