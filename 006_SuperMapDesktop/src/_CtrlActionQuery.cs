/*
 * Base for query-panel drop-downs that show the workspace's datasources and datasets in a
 * WorkspaceTree hosted inside a tool strip popup. The constructor subscribes to workspace
 * open/close and datasource open/create/closing events, then builds the tree, its host and the
 * popup in that order. Datasource and dataset events keep the tree in step, adding, removing or
 * renaming nodes. Subclasses fill the tree and react to selection, mouse and workspace events by
 * overriding the virtual hooks, and they share m_treeView, m_treeViewHost and m_dropDown. Every
 * handler swallows or logs its own exceptions, so a failed update leaves the tree as it was.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using SuperMap.Data;
	using SuperMap.UI;
    using SuperMap.Desktop.UI;
    using SuperMap.Desktop.Properties;
    
    /// <summary>
    /// 空间查询面板相关控件
    /// </summary>
	internal class _CtrlActionQuery : CtrlAction
	{
		/// <summary>
		/// Wraps m_treeView so the tree can sit as an item in m_dropDown.
		/// </summary>
		protected ToolStripControlHost m_treeViewHost = null;
		/// <summary>
		/// Popup shown by subclasses; it holds m_treeViewHost as its only item.
		/// </summary>
		protected _CustomizeToolStripDropDown m_dropDown = null;
		/// <summary>
		/// Tree of datasource nodes, each with one child node per dataset, matched later by node
		/// Text against dataset names.
		/// </summary>
		protected WorkspaceTree m_treeView = null;

		// 弱工作空间打开事件代理
		private WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;
		// 弱工作空间关闭事件代理
		private WorkspaceClosedEventHandler WeakWorkspaceClosedDelegate;
        // 弱数据源打开事件代理
		private DatasourceOpenedEventHandler WeakDatasourceOpenedDelegate;
        // 弱数据源创建事件代理
		private DatasourceCreatedEventHandler WeakDatasourceCreatedDelegate;
        // 弱数据源关闭事件代理
		private DatasourceClosingEventHandler WeakDatasourceClosingDelegate;
        // 弱数据集删除事件代理
		private DatasetDeletingEventHandler WeakDatasetDeletingDelegate;
        // 弱数据集已删除事件代理
		private DatasetDeletedEventHandler WeakDatasetDeletedDelegate;
        // 弱数据集创建事件代理
		private DatasetCreatedEventHandler WeakDatasetCreatedDelegate;
        // 弱数据集重命名事件代理
		private DatasetRenamedEventHandler WeakDatasetRenamedDelegate;

		public _CtrlActionQuery(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			// Any exception here is logged and skips the rest, so later fields such as
			// m_treeViewHost and m_dropDown can stay null.
			try
			{
				// Each handler delegate is kept in a field so it stays reachable while this action
				// lives. The wrapper added to the event receives a RemoveDelegateCode callback
				// that unsubscribes that wrapper from the same event source.
				Workspace workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
				//工作空间打开的弱事件
				this.WeakWorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(Workspace_Opened);
				workspace.Opened += new WeakWorkspaceOpenedEventHandler(this.WeakWorkspaceOpenedDelegate)
				{
					RemoveDelegateCode = (weakWorkspaceOpenedEventHandler) =>
					{
						workspace.Opened -= weakWorkspaceOpenedEventHandler;
					}
				};
				//工作空间关闭的弱事件
				this.WeakWorkspaceClosedDelegate = new WorkspaceClosedEventHandler(Workspace_Closed);
				workspace.Closed += new WeakWorkspaceClosedEventHandler(this.WeakWorkspaceClosedDelegate)
				{
					RemoveDelegateCode = (weakWorkspaceClosedEventHandler) =>
					{
						workspace.Closed -= weakWorkspaceClosedEventHandler;
					}
				};
				//数据源打开的弱事件
				this.WeakDatasourceOpenedDelegate = new DatasourceOpenedEventHandler(Datasources_Opened);
				workspace.Datasources.Opened += new WeakDatasourceOpenedEventHandler(this.WeakDatasourceOpenedDelegate)
				{
					RemoveDelegateCode = (weakDatasourceOpenedEventHandler) =>
					{
						workspace.Datasources.Opened -= weakDatasourceOpenedEventHandler;
					}
				};
                //数据源创建的弱事件
				this.WeakDatasourceCreatedDelegate = new DatasourceCreatedEventHandler(Datasources_Created);
				workspace.Datasources.Created += new WeakDatasourceCreatedEventHandler(this.WeakDatasourceCreatedDelegate)
				{
					RemoveDelegateCode = (weakDatasourceCreatedEventHandler) =>
					{
						workspace.Datasources.Created -= weakDatasourceCreatedEventHandler;
					}
				};
				//数据源关闭的弱事件
				this.WeakDatasourceClosingDelegate = new DatasourceClosingEventHandler(Datasources_Closing);
				workspace.Datasources.Closing += new WeakDatasourceClosingEventHandler(this.WeakDatasourceClosingDelegate)
				{
					RemoveDelegateCode = (weakDatasourceClosingEventHandler) =>
					{
						workspace.Datasources.Closing -= weakDatasourceClosingEventHandler;
					}
				};

				// The tree is sized 180 by 600 and filled here. FillTreeView is virtual, so a
				// subclass override runs before the subclass constructor body and must depend only
				// on m_treeView.
				if (this.m_treeView == null)
				{
					this.m_treeView = new WorkspaceTree();
					this.m_treeView.Size = new Size(180, 600);
					this.m_treeView.BorderStyle = BorderStyle.None;
					this.FillTreeView();
				}
				// Keeps the selected node highlighted while the tree does not have focus, for
				// example while the popup is shown.
				this.m_treeView.HideSelection = false;
				// The handlers are attached after the first fill, so building the initial nodes
				// raises no AfterSelect or MouseDown calls here.
				this.m_treeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
				this.m_treeView.MouseDown += new MouseEventHandler(m_treeView_MouseDown);
				// Both the tree and its host dock to fill, so the tree takes whatever size the
				// host and popup give it.
				this.m_treeViewHost = new ToolStripControlHost(this.m_treeView);
				this.m_treeView.Dock = DockStyle.Fill;
				this.m_treeViewHost.Dock = DockStyle.Fill;

				this.m_dropDown = new _CustomizeToolStripDropDown();
				this.m_dropDown.Items.Add(this.m_treeViewHost);
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// TreeView#MouseDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void m_treeView_MouseDown(object sender, MouseEventArgs e)
		{

		}

		protected virtual void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
		{

		}

		public override void Run()
		{
		}

		/// <summary>
		/// 填充数据
		/// </summary>
		protected virtual void FillTreeView()
		{

		}

		/// <summary>
		/// 填充数据源
		/// </summary>
		/// <param name="datasource">数据源</param>
		protected void FillDatasource(Datasource datasource)
		{
			try
			{
				// The datasource node is built with no parent, making it a root node. An exception
				// partway through leaves the datasets added so far in place.
				SuperMap.UI.WorkspaceTreeNodeDatasource datasourceNode = this.m_treeView.BuildNodeDatasource(null, datasource, WorkspaceTreeNodeStatus.None);
				foreach (Dataset dataset in datasource.Datasets)
				{
					this.m_treeView.BuildNodeDataset(datasourceNode, dataset, WorkspaceTreeNodeStatus.None);
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// 注册数据集相关事件
		/// </summary>
		/// <param name="datasets"></param>
		private void RegistDatasetEvent(SuperMap.Data.Datasets datasets)
		{
			try
			{
				// All four dataset delegates are created together on the first call, so checking
				// one of them is enough. The same delegates are then reused for every Datasets
				// collection.
				if (this.WeakDatasetCreatedDelegate == null)
				{
					this.WeakDatasetCreatedDelegate = new DatasetCreatedEventHandler(Datasets_Created);
					this.WeakDatasetDeletedDelegate = new DatasetDeletedEventHandler(Datasets_Deleted);
					this.WeakDatasetDeletingDelegate = new DatasetDeletingEventHandler(Datasets_Deleting);
					this.WeakDatasetRenamedDelegate = new DatasetRenamedEventHandler(Datasets_Renamed);
				}

				//数据集重命名事件
				datasets.Renamed += new WeakDatasetRenamedEventHandler(this.WeakDatasetRenamedDelegate)
				{
					RemoveDelegateCode = (weakDatasetRenamedEventHandler) =>
					{
						datasets.Renamed -= weakDatasetRenamedEventHandler;
					}
				};
				//数据集已删除事件
				datasets.Deleted += new WeakDatasetDeletedEventHandler(this.WeakDatasetDeletedDelegate)
				{
					RemoveDelegateCode = (weakDatasetDeletedEventHandler) =>
					{
						datasets.Deleted -= weakDatasetDeletedEventHandler;
					}
				};
				//数据集删除事件
				datasets.Deleting += new WeakDatasetDeletingEventHandler(this.WeakDatasetDeletingDelegate)
				{
					RemoveDelegateCode = (weakDatasetDeletingEventHandler) =>
					{
						datasets.Deleting -= weakDatasetDeletingEventHandler;
					}
				};
				//数据集创建事件
				datasets.Created += new WeakDatasetCreatedEventHandler(this.WeakDatasetCreatedDelegate)
				{
					RemoveDelegateCode = (weakDatasetCreatedEventHandler) =>
					{
						datasets.Created -= weakDatasetCreatedEventHandler;
					}
				};
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Datasources#Opened
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
		{
			// Registering before filling lets datasets created in the new datasource later reach
			// Datasets_Created.
			this.RegistDatasetEvent(e.Datasource.Datasets);
			//填充树形列表
			this.FillDatasource(e.Datasource);
		}
		
		private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
		{
			this.RegistDatasetEvent(e.Datasource.Datasets);
			//填充树形列表
			this.FillDatasource(e.Datasource);
		}

		/// <summary>
		/// Datasets#Created
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Datasets_Created(object sender, DatasetCreatedEventArgs e)
		{
			try
			{
				// The sender is taken to be the Datasets collection that raised the event;
				// anything else gives null and an exception that the catch swallows.
				Datasets datasets = sender as Datasets;
				Datasource datasource = datasets.Datasource;
				SuperMap.UI.WorkspaceTreeNodeDatasource datasourceNode = null;
				datasourceNode = this.m_treeView.FindNodeDatasource(datasource);
				// Nothing is added if the tree has no node for this datasource. The new dataset is
				// looked up by name in its datasource before its node is built.
				if (datasourceNode != null)
				{
					Dataset dataset = datasource.Datasets[e.DatasetName];
					this.m_treeView.BuildNodeDataset(datasourceNode, dataset, WorkspaceTreeNodeStatus.None);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Datasets#Deleted
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
		{
			try
			{
				Datasets datasets = sender as Datasets;
				Datasource datasource = datasets.Datasource;
				SuperMap.UI.WorkspaceTreeNodeDatasource datasourceNode = null;
				datasourceNode = this.m_treeView.FindNodeDatasource(datasource);
				if (datasourceNode != null)
				{
					foreach (System.Windows.Forms.TreeNode node in datasourceNode.Nodes)
					{
						// Nodes are matched by display text, so this relies on dataset nodes
						// showing the plain dataset name.
						if (node.Text.Equals(e.DatasetName))
						{
							node.Remove();
							// Stopping at the first match also avoids continuing to enumerate a
							// collection just changed by Remove.
							break;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Datasets#Renamed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Datasets_Renamed(object sender, DatasetRenamedEventArgs e)
		{
			try
			{
				Datasets datasets = sender as Datasets;
				Datasource datasource = datasets.Datasource;
				SuperMap.UI.WorkspaceTreeNodeDatasource datasourceNode = null;
				datasourceNode = this.m_treeView.FindNodeDatasource(datasource);
				if (datasourceNode != null)
				{
					foreach (System.Windows.Forms.TreeNode node in datasourceNode.Nodes)
					{
						if (node.Text.Equals(e.OldName))
						{
							// Only the first node whose text equals the old name is renamed.
							node.Text = e.NewName;
							break;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// TreeView#AfterSelect
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{

		}

		/// <summary>
		/// Workspace#Opened
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
		{
			try
			{
				// Attaches dataset events for every datasource of the newly opened workspace. This
				// override point does not rebuild the tree; subclasses do that after calling this
				// base method.
				foreach (SuperMap.Data.Datasource datasource in e.Workspace.Datasources)
				{
					this.RegistDatasetEvent(datasource.Datasets);
				}
			}
			catch
			{
			}
		}
		protected virtual void Datasets_Deleting(object sender, DatasetDeletingEventArgs e)
		{

		}
		/// <summary>
		/// Datasources#Closing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void Datasources_Closing(Object sender, DatasourceClosingEventArgs args)
		{
			try
			{
				// If the tree has no node for the closing datasource, node is null, Remove throws,
				// and the catch ignores it.
				SuperMap.UI.WorkspaceTreeNodeDatasource node = this.m_treeView.FindNodeDatasource(args.Datasource);
				node.Remove();
			}
			catch
			{
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			return enable;
		}
	}
}
