/*
 * Builds a property tree for one or more datasets with four category roots (base information,
 * vector information, projection, field structure), each holding one child per dataset, and shows
 * the matching editor in the parent property control's right panel. Each node's Tag holds its
 * PropertyTreeNodeType, and a dictionary maps that type to a handler that finds or creates the
 * right-panel control and loads a dataset into it. Before the selection moves, the dock bar closes
 * or the property control switches, unsaved edits are offered for saving, and Cancel vetoes the
 * change. Projection edits are written back to the selected dataset, and InitializeTree rebuilds
 * the children, hiding the projection root when every dataset is tabular.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop
{
	partial class DatasetVectorPropertyTreeControl : DatasetPropertyTreeControl
	{
		/// <summary>
		/// Keyed by the node type stored in each tree node's Tag. AfterSelect and
		/// SavePreSelectedControlInfo look handlers up here, so a Tag value with no entry throws
		/// KeyNotFoundException, which those methods catch and log.
		/// </summary>
		private Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate> m_setPropertyControlDelegates;

		/// <summary>
		/// 构造函数
		/// </summary>
		public DatasetVectorPropertyTreeControl()
			: base()
		{
			//树节点与对应属性处理函数之间的映射关系
			m_setPropertyControlDelegates = new Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate>();

			// There is one entry per root created in InitializeNodes. Dictionary.Add throws on a
			// duplicate key, so each type can be registered only once.
			m_setPropertyControlDelegates.Add(PropertyTreeNodeType.DataBaseInformation, SetPropertyInfoControl);
			m_setPropertyControlDelegates.Add(PropertyTreeNodeType.DatasetVectorInformation, SetVectorPropertyInfoControl);
			m_setPropertyControlDelegates.Add(PropertyTreeNodeType.ProjectionInformation, SetProjectionInfoControl);
			m_setPropertyControlDelegates.Add(PropertyTreeNodeType.DatasetVectorStructsInformation, SetDatasetVectorStructsInfoControl);

			// These subscriptions go to static events, so every instance keeps answering closing and
			// switching requests until Dispose removes them.
			SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEvent += new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
			SuperMap.Desktop.UI.CommonToolkit.PropertyControlDataChangingEvent += new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
		}

		/// <summary>
		/// <see cref="DatasetPropertyTreeControl.InitializeNodes()"/>
		/// </summary>
		public override void InitializeNodes()
		{
			// Roots are added in a fixed order: base, vector, projection, structs. InitializeTree
			// relies on this order when it reinserts the projection root at index 2, leaves
			// tabular datasets out under index 2, and falls back to Nodes[0] and Nodes[1]. Each
			// root's image key equals its display text.
			try
			{
				TreeNode basePropertyNode = this.TreeViewDataset.Nodes.Add(DataViewResources.String_Property_PropertyInfo);
				basePropertyNode.ImageKey = DataViewResources.String_Property_PropertyInfo;
				basePropertyNode.SelectedImageKey = DataViewResources.String_Property_PropertyInfo;
				basePropertyNode.Tag = PropertyTreeNodeType.DataBaseInformation;

				TreeNode vectorPropertyNode = this.TreeViewDataset.Nodes.Add(DataViewResources.String_Vector_Property_PropertyInfo);
				vectorPropertyNode.ImageKey = DataViewResources.String_Vector_Property_PropertyInfo;
				vectorPropertyNode.SelectedImageKey = DataViewResources.String_Vector_Property_PropertyInfo;
				vectorPropertyNode.Tag = PropertyTreeNodeType.DatasetVectorInformation;


				TreeNode projPropertyNode = this.TreeViewDataset.Nodes.Add(DataViewResources.String_Property_ProjectionInfo);
				projPropertyNode.ImageKey = DataViewResources.String_Property_ProjectionInfo;
				projPropertyNode.SelectedImageKey = DataViewResources.String_Property_ProjectionInfo;
				projPropertyNode.Tag = PropertyTreeNodeType.ProjectionInformation;

				TreeNode vectorInforStructsPropertyNode = this.TreeViewDataset.Nodes.Add(DataViewResources.String_Property_DatasetVectorStructsInfo);
				vectorInforStructsPropertyNode.ImageKey = DataViewResources.String_Property_DatasetVectorStructsInfo;
				vectorInforStructsPropertyNode.SelectedImageKey = DataViewResources.String_Property_DatasetVectorStructsInfo;
				vectorInforStructsPropertyNode.Tag = PropertyTreeNodeType.DatasetVectorStructsInformation;
			}
			catch (System.Exception ex)
			{
				// Errors are only reported to the application output and the debug printer. Any
				// roots added before the failure stay in the tree.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}

		}

		#region 响应 treeView中选择事件
		/// <summary>
		/// 响应 treeView中选择事件 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void m_treeViewDataset_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			try
			{
				// Runs the save prompt for the node being left. On Cancel the tree keeps its old
				// selection and the edited right-panel control stays in place.
				if (this.SavePreSelectedControlInfo() == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		/// <summary>
		/// 响应 treeView中选择后事件 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void m_treeViewDataset_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Stored before dispatch so that the next BeforeSelect prompts about this node's
				// control.
				this.PreSelectedNode = e.Node;
				Dataset[] datasets;
				PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
				// A root stands for all loaded datasets and a child for just one. The handlers
				// display only element 0 of what they receive.
				if (this.PreSelectedNode.Parent == null)
				{
					//当点击的是根节点时,属性面板显示当前对象的所有属性
					datasets = this.Datasets;
				}
				else
				{
					// GetChildNodeDataset turns the child's index into a dataset; under the
					// projection root it counts over non-tabular datasets only.
					datasets = new Dataset[1] { GetChildNodeDataset(e.Node) };
				}

				SetPropertyControlDelegate setPropertyControlDelegate = m_setPropertyControlDelegates[nodeType];
				setPropertyControlDelegate(datasets, false);
				// Saved on the parent so that InitializeTree can reselect the same category after
				// a rebuild.
				this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}
		#endregion

		#region 显示数据集属性信息 设置属性 右侧视图控件

		/// <summary>
		/// Signature shared by the four handlers. bSave is passed on to the right-panel control's
		/// update call: false when a node is selected, true when the user agrees to save.
		/// </summary>
		internal delegate void SetPropertyControlDelegate(Dataset[] datasets, bool bSave);

		/// <summary>
		/// 显示数据基本信息 右侧视图控件
		/// </summary>
		/// <param name="listDataset"></param>
		public void SetPropertyInfoControl(Dataset[] listDataset, bool bSave)
		{
			try
			{
				// GetControl returns a control of this type if one is already placed in the right
				// panel; a new one is created only when none is found.
				DatasetPropertyControl propertyControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(DatasetPropertyControl)) as DatasetPropertyControl;
				if (propertyControl == null)
				{
					propertyControl = new DatasetPropertyControl();
				}
				// Only the first dataset is loaded. An empty array throws, and like any failure
				// here it is dropped by the empty catch with nothing logged.
				propertyControl.UpdataDatasetInfo(listDataset[0], bSave);
				this.ParentPropertyControl.RightControl = propertyControl;
			}
			catch
			{

			}
		}

		/// <summary>
		/// 设置矢量数据集基本信息 右侧视图控件
		/// </summary>
		/// <param name="listDataset"></param>
		public void SetVectorPropertyInfoControl(Dataset[] listDataset, bool bSave)
		{
			try
			{

				DatasetVectorPropertyControl propertyControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(DatasetVectorPropertyControl)) as DatasetVectorPropertyControl;
				if (propertyControl == null)
				{
					propertyControl = new DatasetVectorPropertyControl();
				}
				this.ParentPropertyControl.RightControl = propertyControl;
				// A dataset that is not a DatasetVector reaches the control as null through the as
				// cast.
				propertyControl.UpdataDatasetVectorInfo(listDataset[0] as DatasetVector, bSave);
			}
			catch
			{

			}
		}

		/// <summary>
		/// 设置数据集投影转换信息 右侧视图控件
		/// </summary>
		/// <param name="listDataset"></param>
		public void SetProjectionInfoControl(Dataset[] listDataset, bool bSave)
		{
			try
			{
				ProjectionInfoControl control = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(SuperMap.Desktop.UI.ProjectionInfoControl)) as SuperMap.Desktop.UI.ProjectionInfoControl;
				if (control == null)
				{
					control = new SuperMap.Desktop.UI.ProjectionInfoControl();
				}

				#region 注册事件处理
				// Removing before adding keeps a reused control from carrying two subscriptions,
				// which would run each projection change twice. Removing a handler that is not
				// attached does nothing.
				control.PrjCoordSysParamChanged -= new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(control_PrjCoordSysParamChanged);
				control.PrjCoordSysParamChanged += new ProjectionInfoControl.PrjCoordSysParamChangedEventHandler(control_PrjCoordSysParamChanged);
				#endregion

				// The editor starts from the first dataset's coordinate system, with no transform
				// dataset or target datasource set.
				PrjCoordSys prj = listDataset[0].PrjCoordSys;
				control.PrjCoordSys = prj;
				control.TransDataset = null;
				control.TargetDatasource = null;

				this.ParentPropertyControl.RightControl = control;
			}
			catch
			{

			}
		}

		/// <summary>
		/// 设置数据集字段信息 右侧视图控件
		/// </summary>
		/// <param name="listDataset"></param>
		public void SetDatasetVectorStructsInfoControl(Dataset[] listDataset, bool bSave)
		{
			try
			{

				DatasetVectorPropertyStructsControl propertyControl = this.ParentPropertyControl.GetControl(PropertyControl.PanelPosition.Right, typeof(DatasetVectorPropertyStructsControl)) as DatasetVectorPropertyStructsControl;
				if(propertyControl == null)
				{
					propertyControl = new DatasetVectorPropertyStructsControl();
				}
				// This handler logs its failures, whereas the other three swallow them.
				propertyControl.UpdataDatasetInfo(listDataset[0] as DatasetVector, bSave);
				this.ParentPropertyControl.RightControl = propertyControl;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}
		#endregion

		private DialogResult SavePreSelectedControlInfo()
		{
			// No is the default, so callers proceed when there is no earlier node, when the right
			// control is not a DataPropertyControl, or when it has no unsaved edits.
			DialogResult result = DialogResult.No;
			try
			{
				if (this.PreSelectedNode != null)
				{
					Dataset[] datasets;
					PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
					// Datasets are resolved the same way as in AfterSelect, so a save goes to the
					// datasets the control was showing.
					if (this.PreSelectedNode.Parent == null)
					{	
						datasets = this.Datasets;
					}
					else
					{
						datasets = new Dataset[1] { GetChildNodeDataset(this.PreSelectedNode) };
					}

					DataPropertyControl propertyControl = this.ParentPropertyControl.RightControl as DataPropertyControl;
					if (propertyControl != null)
					{
						if (propertyControl.IsModifyed)
						{
							// Yes re-runs the node's handler with bSave true. No clears IsModifyed
							// so the same edits are not prompted for again. Cancel is returned
							// unchanged so the caller can veto.
							result = MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
							if (result == DialogResult.Yes)
							{
								SetPropertyControlDelegate setPropertyControlDelegate = m_setPropertyControlDelegates[nodeType];
								setPropertyControlDelegate(datasets, true);
							}
							else if (result == DialogResult.No)
							{
								propertyControl.IsModifyed = false;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
			return result;
		}


		/// <summary>
		/// Handles the static dock-bar closing event. It does nothing once another handler has
		/// cancelled, and it prompts only when a property-control bar is closing with a
		/// DatasetVectorPropertyTreeControl on its left.
		/// </summary>
		private void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
		{
			try
			{
				if ((!e.Cancel) && e.Type == DockControlBarType.PropertyControl)
				{
					if (e.LeftControl is DatasetVectorPropertyTreeControl)
					{
						if (SavePreSelectedControlInfo() == DialogResult.Cancel)
						{
							e.Cancel = true;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		/// <summary>
		/// Applies the same veto rule when the property control is about to switch away from a
		/// DatasetVectorPropertyTreeControl.
		/// </summary>
		private void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
		{
			try
			{
				if (!e.Cancel)
				{
					if (e.Control is DatasetVectorPropertyTreeControl)
					{
						if (SavePreSelectedControlInfo() == DialogResult.Cancel)
						{
							e.Cancel = true;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		/// <summary>
		///  修改了投影信息，引起数据集投影信息修改，显示数据集（矢量、影像）属性框中投影信息选项
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void control_PrjCoordSysParamChanged(object sender, ProjectionInfoControl.CoordSysTransParamArgs e)
		{
			try
			{
				// Acts only while this tree is the parent's left control. IsTransParamChanged then
				// decides between handing the dataset to the control for conversion and assigning
				// the new coordinate system directly.
				if (this.ParentPropertyControl.LeftControl.Equals(this))
				{
					if (e.IsTransParamChanged)
					{
						DoCoordSysTrans(sender as ProjectionInfoControl);
					}
					else
					{
						DoPrjCoordSysChanged(sender as ProjectionInfoControl);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		/// <summary>
		///  仅修改了投影信息，显示数据集（矢量、影像）属性框中投影信息选项
		/// </summary>
		/// <param name="control"></param>
		private void DoPrjCoordSysChanged(ProjectionInfoControl control)
		{
			try
			{
				// Reads the tree's current selection rather than the stored node, and records it
				// as the previous selection. For a root node, only the first loaded dataset is
				// changed.
				this.PreSelectedNode = this.m_treeViewDataset.SelectedNode;
				PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
				Dataset[] datasets;
				if (this.PreSelectedNode.Parent == null)
				{
					datasets = this.Datasets;
				}
				else
				{
					datasets = new Dataset[1] { GetChildNodeDataset(this.PreSelectedNode) };
				}
				datasets[0].PrjCoordSys = control.PrjCoordSys;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		/// <summary>
		///  修改了投影信息及转换参数，显示数据集（矢量、影像）属性框中投影信息选项
		/// </summary>
		/// <param name="control"></param>
		private void DoCoordSysTrans(ProjectionInfoControl control)
		{
			try
			{
				// Resolves the node to a dataset the same way as DoPrjCoordSysChanged. The
				// conversion itself is done by the control's DoConvertCoordSys on that dataset.
				this.PreSelectedNode = this.m_treeViewDataset.SelectedNode;
				PropertyTreeNodeType nodeType = (PropertyTreeNodeType)this.PreSelectedNode.Tag;
				Dataset[] datasets;
				if (this.PreSelectedNode.Parent == null)
				{
					datasets = this.Datasets;
				}
				else
				{
					datasets = new Dataset[1] { GetChildNodeDataset(this.PreSelectedNode) };
				}
				control.DoConvertCoordSys(datasets[0]);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		/// <summary>
		/// Children of the projection node list only non-tabular datasets, so their index is
		/// counted over those datasets alone.
		/// </summary>
		private Dataset GetChildNodeDataset(TreeNode node)
		{
			// Example with datasets [T (tabular), A, B]: under any other root, child index 1 gives
			// A; under the projection root, index 1 skips T, counts down to 0 at A and returns B.
			// An index past the last non-tabular dataset yields null, and a root node, having no
			// parent, throws here.
			if ((PropertyTreeNodeType)node.Parent.Tag != PropertyTreeNodeType.ProjectionInformation)
			{
				return this.Datasets[node.Index];
			}
			int index = node.Index;
			foreach (Dataset dataset in this.Datasets)
			{
				if (dataset.Type != DatasetType.Tabular)
				{
					if (index == 0)
					{
						return dataset;
					}
					index--;
				}
			}
			return null;
		}

		/// <summary>
		/// The projection root is cached on the first InitializeTree so it can be detached from the
		/// tree and reinserted across rebuilds.
		/// </summary>
		private TreeNode m_prjInfoNode;
		protected override void InitializeTree()
		{
			try
			{
				// With no previous node, the BeforeSelect raised by the reselection below gets No
				// from the save prompt and is not vetoed. The old children are then removed from
				// each root.
				this.PreSelectedNode = null;
				foreach (TreeNode currentNode in this.TreeViewDataset.Nodes)
				{
					currentNode.Nodes.Clear();
				}

				{					
					{
						// Stays true only when every dataset is tabular, and also when there are
						// no datasets.
						bool isOtherType = true;
						foreach (Dataset data in this.Datasets)
						{
							if (data.Type != DatasetType.Tabular)
							{
								isOtherType = false;
							}
						}

						//记录投影节点
						if (m_prjInfoNode == null)
						{
							foreach (TreeNode treeNode in this.TreeViewDataset.Nodes)
							{
								if ((PropertyTreeNodeType)treeNode.Tag == PropertyTreeNodeType.ProjectionInformation)
								{
									m_prjInfoNode = treeNode;
									break;
								}
							}
						}

						TreeNode selectedNode = null;
						// Clearing the selection first lets the assignment below raise a new
						// selection even when the same root is chosen again. The root picked is
						// the one whose Tag equals the parent's CurrentNodeType; a detached
						// projection root cannot match.
						this.TreeViewDataset.SelectedNode = null;
						foreach (TreeNode treeNode in this.TreeViewDataset.Nodes)
						{
							if ((PropertyTreeNodeType)treeNode.Tag == this.ParentPropertyControl.CurrentNodeType)
							{
								selectedNode = treeNode;
								break;
							}
						}

						if (isOtherType)
						{
							// With only tabular datasets the projection root would get no
							// children. A current projection selection therefore falls back to the
							// first root before the projection root is removed.
							if (this.ParentPropertyControl.CurrentNodeType == PropertyTreeNodeType.ProjectionInformation)
							{
								this.TreeViewDataset.SelectedNode = this.TreeViewDataset.Nodes[0];
							}
							else
							{
								this.TreeViewDataset.SelectedNode = selectedNode;
							}

							if (m_prjInfoNode != null)
							{
								this.TreeViewDataset.Nodes.Remove(m_prjInfoNode);
							}

						}
						else
						{
							this.TreeViewDataset.SelectedNode = selectedNode;
							if (m_prjInfoNode != null && !this.TreeViewDataset.Nodes.Contains(m_prjInfoNode))
							{
								// Index 2 restores the base, vector, projection, structs order
								// that the child loop and GetChildNodeDataset rely on.
								this.TreeViewDataset.Nodes.Insert(2, m_prjInfoNode);
							}
						}

						foreach (Dataset dataset in this.Datasets)
						{
							foreach (TreeNode currentNode in this.TreeViewDataset.Nodes)
							{
								// Every dataset gets a child under every root, except that a
								// tabular one is left out under index 2 while four roots are
								// present, i.e. under the projection root. Example: datasets [T,
								// A] give base T, A; vector T, A; projection A; structs T, A.
								if (dataset.Type == DatasetType.Tabular && this.TreeViewDataset.Nodes.Count == 4 && currentNode.Index == 2)
								{
								}
								else
								{
									TreeNode itemNode = currentNode.Nodes.Add(dataset.Name);
									itemNode.ImageKey = currentNode.Text + "_child";    //ImageKey与索引器不能同时使用
									itemNode.SelectedImageKey = currentNode.Text + "_child";
									// Children copy the root's Tag, so AfterSelect dispatches them
									// to the same handler as their root.
									itemNode.Tag = currentNode.Tag;
								}
							}
						}

						if (this.TreeViewDataset.SelectedNode == null)
						{
							// Fallback when no root matched: the first dataset under the second
							// root is selected. With no datasets this index throws, and the empty
							// catch ends the rebuild quietly.
							this.TreeViewDataset.SelectedNode = this.TreeViewDataset.Nodes[1].Nodes[0];
							this.ParentPropertyControl.CurrentNodeType = (PropertyTreeNodeType)this.TreeViewDataset.Nodes[0].Tag;
						}
					}
				}
			}
			catch
			{
			}


		}

	}
}
