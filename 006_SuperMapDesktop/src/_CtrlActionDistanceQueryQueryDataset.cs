/*
 * Drop-down button for choosing the dataset a distance query runs on. It reuses the base class's
 * workspace tree. The tree is filled with every datasource and its datasets, and opening the
 * button shows the tree in a popup near the cursor. The chosen dataset in m_queryDataset is reset
 * to null on a click in empty tree space, and when a workspace opens or closes. Enable allows the
 * button only while a map window is active.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.Properties;
	using SuperMap.Desktop.UI;
	using SuperMap.Data;

	/// <summary>
	/// 缓冲区分析查询数据集按钮
	/// </summary>
	internal class _CtrlActionDistanceQueryQueryDataset : _CtrlActionQuery
	{
		/// <summary>
		/// Exposed through QueryDataset; null means no dataset is chosen.
		/// </summary>
		private DatasetVector m_queryDataset;

		/// <summary>
		/// 返回当前查询数据集。
		/// </summary>
		public DatasetVector QueryDataset
		{
			get
			{
				return this.m_queryDataset;
			}
		}

		public _CtrlActionDistanceQueryQueryDataset(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			try
			{
				// If the caller is not an IButtonDropDown, the cast gives null, the subscription
				// throws, and the error is logged; the popup then never opens from this button.
				IButtonDropDown buttonDropDown = this.Caller as IButtonDropDown;
				buttonDropDown.DropDown += new EventHandler(QueryDatasetButton_DropDown);
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		public override void Run()
		{
			GetQueryDatasetFromWorkspaceManager();
		}

		/// <summary>
		/// TreeView#MouseDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void m_treeView_MouseDown(object sender, MouseEventArgs e)
		{
			base.m_treeView_MouseDown(sender, e);

			// Clicking empty space in the tree clears the choice; clicking on a node leaves it
			// unchanged here.
			if (this.m_treeView.GetNodeAt(e.Location) == null)
			{
				this.m_queryDataset = null;
			}
		}

		/// <summary>
		/// The base constructor calls this before this class's constructor body runs, so it may use
		/// only m_treeView, which the base creates first.
		/// </summary>
		protected override void FillTreeView()
		{
			try
			{
				// Clearing first makes a refill replace the tree rather than append a second copy
				// of each datasource.
				this.m_treeView.Nodes.Clear();
				foreach (Datasource datasource in SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources)
				{
					this.FillDatasource(datasource);
				}
			}
			catch
			{
			}
		}

		private void QueryDatasetButton_DropDown(object sender, EventArgs e)
		{
			try
			{

				// Only the height is forced, to 300 pixels; the width stays as the host already
				// has it.
				this.m_treeViewHost.Size = new System.Drawing.Size(this.m_treeViewHost.Width, 300);
				// The popup opens 8 pixels below the mouse pointer rather than anchored to the
				// button.
				this.m_dropDown.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y + 8);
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
		protected override void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{

		}

		private void GetQueryDatasetFromWorkspaceManager()
		{

		}

		/// <summary>
		/// Workspace#Opened
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
		{
			// The base runs first to register dataset events for the new workspace's datasources
			// before the tree is rebuilt.
			base.Workspace_Opened(sender, e);
			try
			{
				// A dataset from the previous workspace is not kept as the choice.
				this.m_queryDataset = null;
				this.FillTreeView();
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Workspace#Closed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected override void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
		{
			try
			{
				this.m_queryDataset = null;
			}
			catch
			{
			}
		}

		public override bool Enable()
		{
			// The action is available only while the active form is a map window; a missing active
			// form or any other form type disables it.
			bool enable = false;
			try
			{
				//当前活动窗口为地图窗口
				enable = SuperMap.Desktop.Application.ActiveForm != null && SuperMap.Desktop.Application.ActiveForm is IFormMap;
			}
			catch
			{
			}
			return enable;
		}
	}
}
