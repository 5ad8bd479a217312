/*
 * Shows and edits the analysis cases (net instances) of the network form's active network layer. A
 * combo box lists the layer's cases by name. A tree lists the active case's elements as top-level
 * group nodes with child element nodes. A toolstrip adds and moves stops, runs the case, opens its
 * settings and removes it. The NetForm setter and the ActiveNetLayerChanged handler rebuild the
 * combo and the tree and attach form events, and the ActiveNetInstance setter attaches the element
 * events that keep the tree in step with the case. Run shows a progress form that calls DoAnalyse,
 * which fills weight and turn fields before NetInstance.Run and hands a non-null result to the
 * path guide. Tree selections are mirrored into map layer selections, and closing the form, the
 * network dataset or a related datasource removes every case.
 */
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	public class _AnalystParameter : UIUserControl
	{
		/// <summary>
		/// Network form whose active network layer supplies the cases. It is assigned through the
		/// NetForm property so that its event handlers are attached and detached together with it.
		/// </summary>
		private NetForm m_netForm;

		/// <summary>
		/// Pool of context-menu items built once in the constructor. GetToolStripMenuItems picks
		/// items from it by ToolStripMenuItemType and sets their Enabled and Checked state each
		/// time a menu opens, so the same item objects are reused by every menu.
		/// </summary>
		private ToolStripMenuItemCollection m_toolStripMenuItems;

		/// <summary>
		/// Icons keyed by ElementType names and by a few fixed keys. UpdateNodeImage also adds
		/// colored images keyed by element ID, and InitializeImageList resets the list on every
		/// full tree rebuild.
		/// </summary>
		private ImageList m_treeNodeImageList;

		/// <summary>
		/// Progress form of the Run in progress. ActiveNetInstance_Stepped reads it to report each
		/// step and to decide whether to request cancellation.
		/// </summary>
		private FormProgressAsyn<NetAnalystResult> m_progressForm;

		/// <summary>
		/// Selection of the layer that draws the temporary dataset of the selected child's group,
		/// as filled by selectNode.
		/// </summary>
		private Selection m_selection;

		private IContainer components = null;

		/// <summary>
		/// Each node's Tag holds a NetElement. Top-level nodes hold group elements (Parent null)
		/// and their child nodes hold the group's members, in the same order as the group's
		/// NetElements list.
		/// </summary>
		private MultiSelectTreeView m_treeViewParameter;

		private ToolStripButton m_toolStripButtonRun;

		private ToolStripButton m_toolStripButtonSetting;

		private ToolStripButton m_toolStripButtonRemove;

		private ContextMenuStrip m_contextMenu;

		private UIComboBox m_comboBoxNetInstances;

		private UIToolStrip m_toolStripParameter;

		private ToolStripButton m_toolStripButtonAddStop;

		private ToolStripButton m_toolStripButtonMoveStop;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripSeparator toolStripSeparator2;

		internal NetForm NetForm
		{
			get
			{
				return this.m_netForm;
			}
			set
			{
				// Everything is reset first, so a null form, a form without an active layer, or a
				// layer with no cases leaves an empty panel with every button disabled.
				this.m_comboBoxNetInstances.Items.Clear();
				this.m_treeViewParameter.Nodes.Clear();
				this.m_toolStripButtonAddStop.Enabled = false;
				this.m_toolStripButtonMoveStop.Enabled = false;
				this.m_toolStripButtonRun.Enabled = false;
				this.m_toolStripButtonSetting.Enabled = false;
				this.m_toolStripButtonRemove.Enabled = false;
				// Only the previous form's Closed handler is detached here. The other handlers are
				// removed and re-added on the new form below, so assigning the same form again
				// never attaches a handler twice.
				if (this.m_netForm != null && this.m_netForm != value)
				{
					this.m_netForm.Closed -= new EventHandler(this.m_netForm_Closed);
				}
				this.m_netForm = value;
				if (this.m_netForm != null)
				{
					if (this.m_netForm.ActiveNetLayer != null)
					{
						// The combo holds case names, not instances. ChangeActiveNetInstance and
						// RemoveNetInstance later find instances again by name, so names must be
						// unique within a layer.
						foreach (NetInstance current in this.m_netForm.ActiveNetLayer.NetInstances)
						{
							this.m_comboBoxNetInstances.Items.Add(current.Name);
						}
						if (this.m_comboBoxNetInstances.Items.Count > 0)
						{
							// When the layer has no active case, its first case becomes active.
							if (this.ActiveNetInstance == null)
							{
								this.ActiveNetInstance = this.m_netForm.ActiveNetLayer.NetInstances[0];
							}
							this.m_comboBoxNetInstances.Text = this.ActiveNetInstance.Name;
							this.UpdateTree(true);
							this.m_toolStripButtonAddStop.Enabled = true;
							this.m_toolStripButtonMoveStop.Enabled = true;
							this.m_toolStripButtonRun.Enabled = true;
							this.m_toolStripButtonSetting.Enabled = true;
							this.m_toolStripButtonRemove.Enabled = true;
						}
						// Each -= before += keeps exactly one subscription even when the same form
						// or dataset is hooked again.
						this.m_netForm.Closed -= new EventHandler(this.m_netForm_Closed);
						this.m_netForm.Closed += new EventHandler(this.m_netForm_Closed);
						this.m_netForm.ActiveNetLayer.NetEnvironment.NetDataset.Closed -= new DatasetClosedEventHandler(this.NetDataset_Closed);
						this.m_netForm.ActiveNetLayer.NetEnvironment.NetDataset.Closed += new DatasetClosedEventHandler(this.NetDataset_Closed);
						this.m_netForm.EditActionChanged -= new NetForm.EditActionChangedHander(this.m_netForm_EditActionChanged);
						this.m_netForm.EditActionChanged += new NetForm.EditActionChangedHander(this.m_netForm_EditActionChanged);
						// Aligns the two toggle buttons with the form's current edit action. For
						// example, AddPoint checks only the add button, and None unchecks both.
						if (this.m_netForm.EditAction == NetworkEditAction.None)
						{
							this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
							this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
						}
						else if (this.m_netForm.EditAction == NetworkEditAction.AddPoint)
						{
							this.m_toolStripButtonAddStop.CheckState = CheckState.Checked;
						}
						else if (this.m_netForm.EditAction == NetworkEditAction.MovePoint)
						{
							this.m_toolStripButtonMoveStop.CheckState = CheckState.Checked;
						}
					}
					// These two handlers are attached even when the form has no active layer yet,
					// so a layer activated later still rebuilds this panel.
					this.m_netForm.NetLayerRemoved -= new NetForm.NetLayerRemovedHandler(this.m_netForm_NetLayerRemoved);
					this.m_netForm.NetLayerRemoved += new NetForm.NetLayerRemovedHandler(this.m_netForm_NetLayerRemoved);
					this.m_netForm.ActiveNetLayerChanged -= new NetForm.ActiveNetLayerChangedHandler(this.m_netForm_ActiveNetLayerChanged);
					this.m_netForm.ActiveNetLayerChanged += new NetForm.ActiveNetLayerChangedHandler(this.m_netForm_ActiveNetLayerChanged);
				}
			}
		}

		/// <summary>
		/// Disposes every case of a removed layer. It walks the indexes from the end because
		/// RemoveNetInstance(instance) takes each case out of that same collection. For example,
		/// with 3 cases it removes index 2, then 1, then 0. The buttons are disabled only when the
		/// removed layer is the form's active one.
		/// </summary>
		private void m_netForm_NetLayerRemoved(object sender, NetForm.NetLayerEventArgs e)
		{
			try
			{
				if (e.NetLayer != null)
				{
					for (int index = e.NetLayer.NetInstances.Count - 1; index >= 0; index--)
					{
						this.RemoveNetInstance(e.NetLayer.NetInstances[index]);
					}
					if (e.NetLayer.Equals(this.m_netForm.ActiveNetLayer))
					{
						this.m_toolStripButtonAddStop.Enabled = false;
						this.m_toolStripButtonMoveStop.Enabled = false;
						this.m_toolStripButtonRun.Enabled = false;
						this.m_toolStripButtonSetting.Enabled = false;
						this.m_toolStripButtonRemove.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds the panel for a newly active layer. The deactivated layer's active case hides
		/// its temporary datasets, the combo lists the new layer's cases, and the layer's own
		/// active case is kept or the first case is taken. The chosen case then shows its temporary
		/// datasets. Group expansion is saved into the elements before UpdateTree(true) rebuilds
		/// the nodes.
		/// </summary>
		private void m_netForm_ActiveNetLayerChanged(object sender, NetForm.ActiveNetLayerChangedEventArgs e)
		{
			try
			{
				this.m_comboBoxNetInstances.Items.Clear();
				this.m_treeViewParameter.Nodes.Clear();
				this.m_toolStripButtonAddStop.Enabled = false;
				this.m_toolStripButtonMoveStop.Enabled = false;
				this.m_toolStripButtonRun.Enabled = false;
				this.m_toolStripButtonSetting.Enabled = false;
				this.m_toolStripButtonRemove.Enabled = false;
				if (e.ActivedNetLayer != null)
				{
					if (e.DeactivedNetLayer != null && e.DeactivedNetLayer.ActiveNetInstance != null)
					{
						e.DeactivedNetLayer.ActiveNetInstance.UpdateTempDatasets(false);
					}
					foreach (NetInstance current in e.ActivedNetLayer.NetInstances)
					{
						this.m_comboBoxNetInstances.Items.Add(current.Name);
					}
					if (this.m_comboBoxNetInstances.Items.Count > 0)
					{
						if (e.ActivedNetLayer.ActiveNetInstance != null)
						{
							this.m_comboBoxNetInstances.Text = this.ActiveNetInstance.Name;
							this.ActiveNetInstance = e.ActivedNetLayer.ActiveNetInstance;
						}
						else
						{
							this.m_comboBoxNetInstances.SelectedIndex = 0;
							this.ActiveNetInstance = e.ActivedNetLayer.NetInstances[0];
						}
						this.m_toolStripButtonAddStop.Enabled = true;
						this.m_toolStripButtonMoveStop.Enabled = true;
						this.m_toolStripButtonRun.Enabled = true;
						this.m_toolStripButtonSetting.Enabled = true;
						this.m_toolStripButtonRemove.Enabled = true;
						this.ActiveNetInstance.UpdateTempDatasets(true);
					}
				}
				// Drops the map selection left from the previous layer before the tree is rebuilt
				// and the form redrawn.
				this.m_netForm.ClearSelectedElements();
				this.SaveNetInstanceState();
				this.UpdateTree(true);
				this.m_netForm.Refresh();
				(this.NetForm as NetFormMap).SetTipsText();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Keeps at most one of the add and move toggles checked, matching the form's edit action.
		/// Any other action value leaves both buttons as they are.
		/// </summary>
		private void m_netForm_EditActionChanged(object sender, NetForm.EditActionChangedEventArgs e)
		{
			if (e.EditAction == NetworkEditAction.None)
			{
				this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
				this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
				return;
			}
			if (e.EditAction == NetworkEditAction.AddPoint)
			{
				this.m_toolStripButtonAddStop.CheckState = CheckState.Checked;
				this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
				return;
			}
			if (e.EditAction == NetworkEditAction.MovePoint)
			{
				this.m_toolStripButtonMoveStop.CheckState = CheckState.Checked;
				this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Has no field of its own: it reads and writes the active case stored on the form's active
		/// network layer. The getter returns null when there is no form or no active layer. The
		/// setter needs both to exist. For a non-null case it enables buttons by case type and
		/// hooks the case's four element events once each.
		/// </summary>
		internal NetInstance ActiveNetInstance
		{
			get
			{
				if (this.m_netForm != null && this.m_netForm.ActiveNetLayer != null)
				{
					return this.m_netForm.ActiveNetLayer.ActiveNetInstance;
				}
				return null;
			}
			set
			{
				this.m_netForm.ActiveNetLayer.ActiveNetInstance = value;
				if (value != null)
				{
					// A loop-checking case gets no stop adding, moving or settings dialog, so
					// those three buttons are disabled. Run and Remove stay enabled for every case
					// type.
					if (value.InstanceType == InstanceType.CheckLoops)
					{
						this.m_toolStripButtonAddStop.Enabled = false;
						this.m_toolStripButtonMoveStop.Enabled = false;
						this.m_toolStripButtonSetting.Enabled = false;
					}
					else
					{
						this.m_toolStripButtonAddStop.Enabled = true;
						this.m_toolStripButtonMoveStop.Enabled = true;
						this.m_toolStripButtonSetting.Enabled = true;
					}
					this.m_toolStripButtonRun.Enabled = true;
					this.m_toolStripButtonRemove.Enabled = true;
					value.ElementAdded -= new NetInstance.ElementAddedHandler(this.NetElements_ElementAdded);
					value.ElementAdded += new NetInstance.ElementAddedHandler(this.NetElements_ElementAdded);
					value.ElementRemoved -= new NetInstance.ElementRemovedHandler(this.NetElements_ElementRemoved);
					value.ElementRemoved += new NetInstance.ElementRemovedHandler(this.NetElements_ElementRemoved);
					value.ElementSelectChanged -= new NetInstance.SelectChangedHandler(this.ActiveNetInstance_ElementSelectChanged);
					value.ElementSelectChanged += new NetInstance.SelectChangedHandler(this.ActiveNetInstance_ElementSelectChanged);
					value.ActiveElementsChanged -= new NetInstance.ActiveElementsChangedHandler(this.value_ActiveElementsChanged);
					value.ActiveElementsChanged += new NetInstance.ActiveElementsChangedHandler(this.value_ActiveElementsChanged);
				}
			}
		}

		/// <summary>
		/// Rebuilds the icon set from scratch. Keys are ElementType names, so UpdateNodeImage can
		/// use childElement.ElementType.ToString() directly as an ImageKey. ParentClosed and
		/// ParentOpened serve group nodes, and OptionalCenter and FixedCenter serve center
		/// elements. Clearing the list also drops the per-ID result images added earlier.
		/// </summary>
		private void InitializeImageList()
		{
			this.m_treeNodeImageList.Images.Clear();
			this.m_treeNodeImageList.Images.Add(ElementType.Stop.ToString(), NetworkAnalystResources.Stop);
			this.m_treeNodeImageList.Images.Add(ElementType.Service.ToString(), NetworkAnalystResources.ServiceStop);
			this.m_treeNodeImageList.Images.Add(ElementType.Event.ToString(), NetworkAnalystResources.EventStop);
			this.m_treeNodeImageList.Images.Add(ElementType.MTSPCenter.ToString(), NetworkAnalystResources.CenterStop);
			this.m_treeNodeImageList.Images.Add(ElementType.MTSPGoal.ToString(), NetworkAnalystResources.GoalStop);
			this.m_treeNodeImageList.Images.Add(ElementType.TSPBegin.ToString(), NetworkAnalystResources.BeginStop);
			this.m_treeNodeImageList.Images.Add(ElementType.TSPEnd.ToString(), NetworkAnalystResources.EndStop);
			this.m_treeNodeImageList.Images.Add(ElementType.TSPBeginandEnd.ToString(), NetworkAnalystResources.BeginandendStop);
			this.m_treeNodeImageList.Images.Add(ElementType.TSPMiddle.ToString(), NetworkAnalystResources.MiddleStop);
			this.m_treeNodeImageList.Images.Add(ElementType.BarrierStop.ToString(), NetworkAnalystResources.BarrierStop);
			this.m_treeNodeImageList.Images.Add("ParentClosed", NetworkAnalystResources.ParentClosed3D);
			this.m_treeNodeImageList.Images.Add("ParentOpened", NetworkAnalystResources.ParentOpened3D);
			this.m_treeNodeImageList.Images.Add("OptionalCenter", NetworkAnalystResources.OptionalCenter);
			this.m_treeNodeImageList.Images.Add("FixedCenter", NetworkAnalystResources.FixedCenter);
			this.m_treeNodeImageList.Images.Add(ElementType.ResultRegion.ToString(), NetworkAnalystResources.DatasetRegion);
			this.m_treeNodeImageList.Images.Add(ElementType.ResultPoint.ToString(), NetworkAnalystResources.ResultPoint);
			this.m_treeNodeImageList.Images.Add(ElementType.ResultLine.ToString(), NetworkAnalystResources.ResultLine);
			// Begin and end edges reuse the begin and end stop icons.
			this.m_treeNodeImageList.Images.Add(ElementType.BeginStop.ToString(), NetworkAnalystResources.BeginStop);
			this.m_treeNodeImageList.Images.Add(ElementType.EndStop.ToString(), NetworkAnalystResources.EndStop);
			this.m_treeNodeImageList.Images.Add(ElementType.BeginEdge.ToString(), NetworkAnalystResources.BeginStop);
			this.m_treeNodeImageList.Images.Add(ElementType.EndEdge.ToString(), NetworkAnalystResources.EndStop);
		}

		/// <summary>
		/// Builds the controls and starts with no form and all buttons disabled. It subscribes to
		/// workspace datasource closing for the control's lifetime. It creates the image list and
		/// assigns it to the tree. It fills the menu item pool, and each item receives this control
		/// so its command can call back into the panel.
		/// </summary>
		public _AnalystParameter()
		{
			this.InitializeComponent();
			this.InitializeResources();
			this.m_netForm = null;
			this.m_toolStripButtonAddStop.Enabled = false;
			this.m_toolStripButtonMoveStop.Enabled = false;
			this.m_toolStripButtonRun.Enabled = false;
			this.m_toolStripButtonSetting.Enabled = false;
			this.m_toolStripButtonRemove.Enabled = false;
			Application.ActiveApplication.Workspace.Datasources.Closed += new DatasourceClosedEventHandler(this.Datasources_Closed);
			// Only the add and move buttons are tied to an edit action, so only their
			// EnabledChanged is watched.
			this.m_toolStripButtonAddStop.EnabledChanged += new EventHandler(this.toolStripButton_EnabledChanged);
			this.m_toolStripButtonMoveStop.EnabledChanged += new EventHandler(this.toolStripButton_EnabledChanged);
			this.m_treeViewParameter.GotFocus += new EventHandler(this.m_treeViewParameter_GotFocus);
			this.m_treeViewParameter.LostFocus += new EventHandler(this.m_treeViewParameter_LostFocus);
			this.m_treeNodeImageList = new ImageList();
			this.InitializeImageList();
			this.m_treeViewParameter.ImageList = this.m_treeNodeImageList;
			this.m_treeViewParameter.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.m_treeViewParameter_NodeMouseClick);
			this.m_toolStripMenuItems = new ToolStripMenuItemCollection();
			this.m_toolStripMenuItems.Add(new ImportToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new ExportToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new RemoveToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new RenameToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new MoveUpToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new MoveDownToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new MoveToStartToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new MoveToEndToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new BeginStopToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new EndStopToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new MiddleStopToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new BeginandendStopToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new SaveResultToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new CenterManagerToolStripMenuItem(this));
			this.m_toolStripMenuItems.Add(new AddPointsToolStripMenuItem(this));
			// With HideSelection on, the native highlight vanishes when the tree loses focus. The
			// LostFocus handler paints the selected nodes gray instead.
			this.m_treeViewParameter.HideSelection = true;
		}

		/// <summary>
		/// A click on a child node mirrors the tree selection onto the map through selectNode. A
		/// click on a group node clears every map selection tied to the case, clears the form's
		/// selected elements and redraws weight geometry.
		/// </summary>
		private void m_treeViewParameter_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Parent != null)
			{
				this.selectNode();
				return;
			}
			// For each group, the layer drawing that group's temporary dataset is checked.
			// Whenever one holds a selection, it is cleared together with the network layer's and
			// the node layer's selections.
			foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
			{
				NetElement netElement = treeNode.Tag as NetElement;
				DatasetVector tempDataset = this.ActiveNetInstance.GetTempDataset(netElement.ElementType);
				Layer layer = this.NetForm.GetLayer(tempDataset) as Layer;
				if (layer != null && layer.Selection != null && layer.Selection.Count > 0)
				{
					layer.Selection.Clear();
					this.ActiveNetInstance.NetLayer.Layer.Selection.Clear();
					this.m_netForm.GetNodeLayer<Layer>().Selection.Clear();
				}
			}
			this.m_netForm.ClearSelectedElements();
			this.m_netForm.ShowUpdateWeightGeo();
		}

		/// <summary>
		/// Removes the gray background that LostFocus painted, for top-level nodes and their direct
		/// children.
		/// </summary>
		private void m_treeViewParameter_GotFocus(object sender, EventArgs e)
		{
			foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
			{
				treeNode.BackColor = Color.Empty;
				foreach (TreeNode childNode in treeNode.Nodes)
				{
					childNode.BackColor = Color.Empty;
				}
			}
		}

		/// <summary>
		/// Paints the selected nodes gray (RGB 200, 200, 200), so the selection stays visible while
		/// the tree has no focus.
		/// </summary>
		private void m_treeViewParameter_LostFocus(object sender, EventArgs e)
		{
			foreach (TreeNode treeNode in this.m_treeViewParameter.SelectedNodes)
			{
				treeNode.BackColor = Color.FromArgb(200, 200, 200);
			}
		}

		private void toolStripButton_EnabledChanged(object sender, EventArgs e)
		{
			try
			{
				ToolStripButton button = sender as ToolStripButton;
				// Disabling a checked button drops its edit action. A disabled button is then
				// unchecked so its checked look does not outlast its action.
				if (!button.Enabled && button.Checked)
				{
					this.m_netForm.EditAction = NetworkEditAction.None;
				}
				if (!button.Enabled)
				{
					button.Checked = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Refills the combo with the active layer's case names, reselects the active case's name
		/// and rebuilds the tree. It does nothing without a form and an active case. Errors go to
		/// debug output rather than exception output.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				if (this.m_netForm != null && this.ActiveNetInstance != null)
				{
					this.m_comboBoxNetInstances.Items.Clear();
					foreach (NetInstance current in this.m_netForm.ActiveNetLayer.NetInstances)
					{
						this.m_comboBoxNetInstances.Items.Add(current.Name);
					}
					this.m_comboBoxNetInstances.Text = this.ActiveNetInstance.Name;
					this.UpdateTree(true);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Debug);
			}
		}

		/// <summary>
		/// Runs inside the progress form's DoWork. It hooks Stepped and RunFinished, then prepares
		/// the transportation and location parameters the same way. Each gets the first weight
		/// field name and, only when the case uses a turn table and the environment has turn weight
		/// fields, the first of those; otherwise the turn field is set to "". It returns the run's
		/// result, or null when there is no case or Run throws. The finally block unhooks both
		/// events.
		/// </summary>
		internal NetAnalystResult DoAnalyse()
		{
			NetAnalystResult result = null;
			try
			{
				if (this.m_netForm != null && this.ActiveNetInstance != null)
				{
					this.ActiveNetInstance.ProgressPercent = 0;
					this.ActiveNetInstance.Stepped -= new NetInstance.SteppedHandler(this.ActiveNetInstance_Stepped);
					this.ActiveNetInstance.Stepped += new NetInstance.SteppedHandler(this.ActiveNetInstance_Stepped);
					this.ActiveNetInstance.RunFinished -= new EventHandler(this.ActiveNetInstance_RunFinished);
					this.ActiveNetInstance.RunFinished += new EventHandler(this.ActiveNetInstance_RunFinished);
					NetEnvironment netEnvironment = this.ActiveNetInstance.NetLayer.NetEnvironment;
					TransportationAnalystParameter transportationAnalystParameter = this.ActiveNetInstance.Parameter.TransportationAnalystParameter;
					// With no weight field info, WeightName keeps whatever value the parameter
					// already held.
					if (netEnvironment.WeightFieldInfos.Count > 0)
					{
						transportationAnalystParameter.WeightName = netEnvironment.WeightFieldInfos[0].Name;
					}
					if (this.ActiveNetInstance.Parameter.UsingTurnTable && netEnvironment.TurnWeightFields != null && netEnvironment.TurnWeightFields.Length > 0)
					{
						transportationAnalystParameter.TurnWeightField = netEnvironment.TurnWeightFields[0];
					}
					else
					{
						transportationAnalystParameter.TurnWeightField = "";
					}
					TraceAnalystParameter traceAnalystParameter = this.ActiveNetInstance.Parameter.TraceAnalystParameter;
					// Every transportation run asks for edges, nodes, routes and stop indexes in
					// its result.
					transportationAnalystParameter.IsEdgesReturn = true;
					transportationAnalystParameter.IsNodesReturn = true;
					transportationAnalystParameter.IsRoutesReturn = true;
					transportationAnalystParameter.IsStopIndexesReturn = true;
					LocationAnalystParameter locationAnalystParameter = this.ActiveNetInstance.Parameter.LocationAnalystParameter;
					if (netEnvironment.WeightFieldInfos.Count > 0)
					{
						locationAnalystParameter.WeightName = netEnvironment.WeightFieldInfos[0].Name;
					}
					if (this.ActiveNetInstance.Parameter.UsingTurnTable && netEnvironment.TurnWeightFields != null && netEnvironment.TurnWeightFields.Length > 0)
					{
						locationAnalystParameter.TurnWeightField = netEnvironment.TurnWeightFields[0];
					}
					else
					{
						locationAnalystParameter.TurnWeightField = "";
					}
					// Only connected-element and closest-element searches run with inverse set to
					// true.
					bool inverse = false;
					if (this.ActiveNetInstance.InstanceType == InstanceType.FindConnectedElement || this.ActiveNetInstance.InstanceType == InstanceType.FindClosestElement)
					{
						inverse = true;
					}
					// The six types tested here run with isTransportation false: loop check, the
					// three trace types, and connected and closest element. For example, FindPath
					// passes true and TraceSingle passes false.
					bool isTransportation = true;
					if (this.ActiveNetInstance.InstanceType == InstanceType.CheckLoops || this.ActiveNetInstance.InstanceType == InstanceType.TraceFindPath || this.ActiveNetInstance.InstanceType == InstanceType.TraceSingle || this.ActiveNetInstance.InstanceType == InstanceType.TraceMulti || this.ActiveNetInstance.InstanceType == InstanceType.FindConnectedElement || this.ActiveNetInstance.InstanceType == InstanceType.FindClosestElement)
					{
						isTransportation = false;
					}
					result = this.ActiveNetInstance.Run(isTransportation, inverse);
				}
				else
				{
					Application.ActiveApplication.Output.Output(this.ActiveNetInstance.Message);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.ActiveNetInstance.Stepped -= new NetInstance.SteppedHandler(this.ActiveNetInstance_Stepped);
				this.ActiveNetInstance.RunFinished -= new EventHandler(this.ActiveNetInstance_RunFinished);
			}
			return result;
		}

		/// <summary>
		/// Runs the active case only when its Check succeeds; otherwise the case's Message is
		/// written to output. A progress form captioned for the case type runs DoAnalyse and
		/// returns its result. The form is redrawn whether or not a result came back. A non-null
		/// result is passed to the path guide.
		/// </summary>
		internal void Run()
		{
			try
			{
				if (this.m_netForm != null && this.ActiveNetInstance != null)
				{
					if (this.ActiveNetInstance.Check())
					{
						this.m_progressForm = UI.CommonToolkit.CreateProgressForm<NetAnalystResult>(NetInstance.GetCaptionOfInstance(this.ActiveNetInstance.InstanceType), true);
						NetAnalystResult netAnalystResult = this.m_progressForm.DoWork(new Func<NetAnalystResult>(this.DoAnalyse));
						this.m_netForm.Refresh();
						if (netAnalystResult != null)
						{
							this.SetPathGuide(netAnalystResult, this.ActiveNetInstance);
						}
					}
					else
					{
						Application.ActiveApplication.Output.Output(this.ActiveNetInstance.Message);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Forwards each step's message, percent and remaining time to the progress form, keeping
		/// the form's current caption when the step has no title. It requests cancellation when the
		/// progress form is gone or the user cancelled. It only sets e.Cancel; the case that raised
		/// the event decides when to stop.
		/// </summary>
		private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (this.m_progressForm != null)
				{
					this.m_progressForm.UpdateProgress((!string.IsNullOrEmpty(e.Title)) ? e.Title : this.m_progressForm.Text, e.Message, e.Percent, e.RemainTime);
				}
				if (this.m_progressForm == null || this.m_progressForm.IsCancel)
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Collects the elements of all selected nodes, group and child alike, in selection order.
		/// Nodes whose Tag is not a NetElement are skipped. With nothing selected it returns an
		/// empty collection.
		/// </summary>
		internal NetElementCollection GetSelectElements()
		{
			NetElementCollection netElementCollection = new NetElementCollection();
			foreach (TreeNode treeNode in this.m_treeViewParameter.SelectedNodes)
			{
				if (treeNode.Tag != null && treeNode.Tag is NetElement)
				{
					netElementCollection.Add(treeNode.Tag as NetElement);
				}
			}
			return netElementCollection;
		}

		internal void SetSelectElement(NetElement netElement)
		{
			try
			{
				new List<TreeNode>();
				foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
				{
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Moves the selected child element to index 0 of its group's list. The elements before it
		/// shift one place right, and each shift also rewrites the Tag and Text of the node at the
		/// same index; nodes are relabeled, not moved. For example, with A,B,C,D and C selected
		/// (i=2), j=1 puts B at 2, j=0 puts A at 1, and C goes to 0, giving C,A,B,D. The element is
		/// found by ID, and node indexes must match list indexes.
		/// </summary>
		internal void MoveToStartSelectedTreeNode()
		{
			try
			{
				TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
				NetElement netElement = selectedNode.Tag as NetElement;
				for (int i = 0; i < netElement.Parent.NetElements.Count; i++)
				{
					if (netElement.Parent.NetElements[i].ID == netElement.ID)
					{
						for (int j = i - 1; j >= 0; j--)
						{
							netElement.Parent.NetElements[j + 1] = netElement.Parent.NetElements[j];
							selectedNode.Parent.Nodes[j + 1].Tag = netElement.Parent.NetElements[j];
							selectedNode.Parent.Nodes[j + 1].Text = netElement.Parent.NetElements[j].Caption;
						}
						netElement.Parent.NetElements[0] = netElement;
						selectedNode.Parent.Nodes[0].Tag = netElement;
						selectedNode.Parent.Nodes[0].Text = netElement.Caption;
						// Selection follows the moved element to its new node.
						this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[0];
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Moves the selected child to the last slot. The elements after it shift one place left,
		/// with the node labels and Tags rewritten in step. For example, with A,B,C,D and B
		/// selected (i=1), j=1 takes C, j=2 takes D, and B goes to index 3, giving A,C,D,B.
		/// </summary>
		internal void MoveToEndSelectedTreeNode()
		{
			try
			{
				TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
				NetElement netElement = selectedNode.Tag as NetElement;
				for (int i = 0; i < netElement.Parent.NetElements.Count; i++)
				{
					if (netElement.Parent.NetElements[i].ID == netElement.ID)
					{
						for (int j = i; j <= netElement.Parent.NetElements.Count - 2; j++)
						{
							netElement.Parent.NetElements[j] = netElement.Parent.NetElements[j + 1];
							selectedNode.Parent.Nodes[j].Tag = netElement.Parent.NetElements[j + 1];
							selectedNode.Parent.Nodes[j].Text = netElement.Parent.NetElements[j + 1].Caption;
						}
						netElement.Parent.NetElements[netElement.Parent.NetElements.Count - 1] = netElement;
						selectedNode.Parent.Nodes[netElement.Parent.NetElements.Count - 1].Tag = netElement;
						selectedNode.Parent.Nodes[netElement.Parent.NetElements.Count - 1].Text = netElement.Caption;
						this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[netElement.Parent.NetElements.Count - 1];
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Swaps the selected child with the element before it, in both the group's list and the
		/// two nodes' Tag and Text, then selects the upper node. For example, A,B,C with C selected
		/// gives A,C,B. The context menu disables Move Up for the first child
		/// (GetMoveUpToolStripItem).
		/// </summary>
		internal void MoveUpSelectedTreeNode()
		{
			try
			{
				TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
				NetElement netElement = selectedNode.Tag as NetElement;
				for (int i = 0; i < netElement.Parent.NetElements.Count; i++)
				{
					if (netElement.Parent.NetElements[i].ID == netElement.ID)
					{
						netElement.Parent.NetElements[i] = netElement.Parent.NetElements[i - 1];
						selectedNode.Parent.Nodes[i].Tag = netElement.Parent.NetElements[i - 1];
						selectedNode.Parent.Nodes[i].Text = netElement.Parent.NetElements[i - 1].Caption;
						netElement.Parent.NetElements[i - 1] = netElement;
						selectedNode.Parent.Nodes[i - 1].Tag = netElement;
						selectedNode.Parent.Nodes[i - 1].Text = netElement.Caption;
						this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[i - 1];
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Swaps the selected child with the element after it, in both list and node labels, then
		/// selects the lower node. For example, A,B,C with A selected gives B,A,C. The context menu
		/// disables Move Down for the last child.
		/// </summary>
		internal void MoveDownSelectedTreeNode()
		{
			try
			{
				TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
				NetElement netElement = selectedNode.Tag as NetElement;
				for (int i = 0; i < netElement.Parent.NetElements.Count; i++)
				{
					if (netElement.Parent.NetElements[i].ID == netElement.ID)
					{
						netElement.Parent.NetElements[i] = netElement.Parent.NetElements[i + 1];
						selectedNode.Parent.Nodes[i].Tag = netElement.Parent.NetElements[i + 1];
						selectedNode.Parent.Nodes[i].Text = netElement.Parent.NetElements[i + 1].Caption;
						netElement.Parent.NetElements[i + 1] = netElement;
						selectedNode.Parent.Nodes[i + 1].Tag = netElement;
						selectedNode.Parent.Nodes[i + 1].Text = netElement.Caption;
						this.m_treeViewParameter.SelectedNode = selectedNode.Parent.Nodes[i + 1];
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A selected group node keeps its own node and element. The case removes that group's
		/// geometry and both its child list and its child nodes are emptied. A selected child node
		/// has its geometry removed, is dropped from its parent's list and loses its node. The
		/// form's selected elements are then cleared and the map redrawn.
		/// </summary>
		internal void RemoveSelectedTreeNodes()
		{
			try
			{
				bool beginStopRemoved = false;
				TreeNode parent = null;
				for (int i = 0; i < this.m_treeViewParameter.SelectedNodes.Count; i++)
				{
					TreeNode treeNode = this.m_treeViewParameter.SelectedNodes[i];
					if (treeNode.Parent == null)
					{
						NetElement netElement = treeNode.Tag as NetElement;
						if (netElement != null)
						{
							this.ActiveNetInstance.RemoveGeometry(netElement);
							netElement.NetElements.Clear();
						}
						treeNode.Nodes.Clear();
					}
					else
					{
						parent = treeNode.Parent;
						NetElement childElement = treeNode.Tag as NetElement;
						if (childElement != null && childElement.Parent != null)
						{
							// Taking out a TSP begin or begin-and-end stop is noted so that a new
							// begin stop can be assigned afterward.
							if (childElement.ElementType == ElementType.TSPBegin || childElement.ElementType == ElementType.TSPBeginandEnd)
							{
								beginStopRemoved = true;
							}
							this.ActiveNetInstance.RemoveGeometry(childElement);
							childElement.Parent.NetElements.Remove(childElement);
						}
						this.m_treeViewParameter.Nodes.Remove(treeNode);
					}
				}
				this.m_netForm.ClearSelectedElements();
				this.m_netForm.ShowUpdateWeightGeo();
				this.m_netForm.Refresh();
				if (this.m_treeViewParameter.SelectedNode != null)
				{
					NetElement selectedElement = this.m_treeViewParameter.SelectedNode.Tag as NetElement;
					if (selectedElement.Parent != null)
					{
						selectedElement = selectedElement.Parent;
					}
				}
				// When the begin stop went away and stops remain in its group, the group's first
				// remaining stop becomes TSPBegin and is restyled. For example, removing begin
				// stop S1 from S1,S2,S3 makes S2 the begin. UpdateTree(false) then refreshes
				// labels and icons without rebuilding the nodes.
				if (beginStopRemoved && parent != null && parent.Nodes.Count > 0)
				{
					InstanceFindTSPPath instanceFindTSPPath = this.ActiveNetInstance as InstanceFindTSPPath;
					NetElement firstStop = parent.Nodes[0].Tag as NetElement;
					if (firstStop != null && firstStop.Parent != null)
					{
						firstStop.ElementType = ElementType.TSPBegin;
						instanceFindTSPPath.SetGeometryStyle(firstStop);
						this.UpdateTree(false);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Label editing is switched on just for this edit; AfterLabelEdit switches it off again,
		/// so nodes cannot otherwise be renamed by clicking.
		/// </summary>
		internal void RenameSelectedTreeNode()
		{
			this.m_treeViewParameter.LabelEdit = true;
			this.m_treeViewParameter.SelectedNode.BeginEdit();
		}

		/// <summary>
		/// Once the control is loaded, mouse, expand and collapse events are handled. A change of
		/// active network form from then on reassigns NetForm.
		/// </summary>
		private void _AnalystParameter_Load(object sender, EventArgs e)
		{
			this.m_treeViewParameter.BackColor = SystemColors.Window;
			this.m_treeViewParameter.MouseDown += new MouseEventHandler(this.m_treeViewParameter_MouseDown);
			this.m_treeViewParameter.AfterCollapse += new TreeViewEventHandler(this.m_treeViewParameter_AfterCollapse);
			this.m_treeViewParameter.AfterExpand += new TreeViewEventHandler(this.m_treeViewParameter_AfterExpand);
			NetworkAnalyst.NetworkAnalystManager.ActiveNetFormChanged += new NetworkAnalyst.ActiveNetFormChangedEventHandler(this._AnalystParameter_ActiveNetFormChanged);
		}

		/// <summary>
		/// Looks up the newly active form by its key and assigns it, which resets and rebuilds the
		/// whole panel.
		/// </summary>
		private void _AnalystParameter_ActiveNetFormChanged(object sender, NetworkAnalyst.ActiveNetFormChangedEventArgs e)
		{
			try
			{
				NetFormCollection netForms = NetworkAnalyst.NetworkAnalystManager.NetForms;
				this.NetForm = netForms[e.ActivedForm];
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Acts only while the combo has focus, so Items, Text or SelectedIndex changes made by
		/// this class do not switch cases again. A user choice switches the case, refreshes the
		/// tips and redraws weight geometry.
		/// </summary>
		private void m_comboBoxNetInstances_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_comboBoxNetInstances.Focused)
				{
					this.ChangeActiveNetInstance();
					(this.NetForm as NetFormMap).SetTipsText();
					this.m_netForm.ShowUpdateWeightGeo();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Debug);
			}
		}

		/// <summary>
		/// Removes the panel's active case through RemoveNetInstance, whichever case raised the
		/// event.
		/// </summary>
		private void value_NetInstanceRemoved(object sender, EventArgs e)
		{
			this.RemoveNetInstance();
		}

		private void m_toolStripButtonRun_Click(object sender, EventArgs e)
		{
			this.Run();
		}

		/// <summary>
		/// Routes a new child element to the group node named after its parent, through
		/// AddChildElement, which also handles calls from other threads. With e.AddToTree true a
		/// node is appended; with false only the matching existing node is updated. Elements
		/// without a parent are ignored.
		/// </summary>
		private void NetElements_ElementAdded(object sender, ElementAddedEventArgs e)
		{
			if (e.ChildElement.Parent != null)
			{
				this.AddChildElement(e.ChildElement.Parent.Name, e.ChildElement, e.AddToTree);
			}
		}

		/// <summary>
		/// Removes at most one node: the first child of the matched group whose Tag equals the
		/// removed element. Groups are matched by node text against the parent element's Name, so a
		/// group is only found while its node text equals that name.
		/// </summary>
		private void NetElements_ElementRemoved(object sender, ElementRemovedEventArgs e)
		{
			try
			{
				if (e.ChildElement.Parent != null)
				{
					foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
					{
						if (treeNode.Text.Equals(e.ChildElement.Parent.Name))
						{
							foreach (TreeNode childNode in treeNode.Nodes)
							{
								if (childNode.Tag.Equals(e.ChildElement))
								{
									treeNode.Nodes.Remove(childNode);
									break;
								}
							}
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Maps each new active element to the top-level node tagged with it and selects all those
		/// nodes together. Only group nodes are searched. When nothing matches, the tree selection
		/// is left as it was. The tips text is refreshed in either case.
		/// </summary>
		private void value_ActiveElementsChanged(object sender, NetInstance.ActiveElementsChangedEventArgs e)
		{
			try
			{
				List<TreeNode> selectedNodes = new List<TreeNode>();
				foreach (NetElement netElement in e.NewActiveElements)
				{
					foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
					{
						if ((treeNode.Tag as NetElement).Equals(netElement))
						{
							selectedNodes.Add(treeNode);
							break;
						}
					}
				}
				if (selectedNodes.Count > 0)
				{
					this.m_treeViewParameter.SelectedNodes = selectedNodes;
					this.m_treeViewParameter.Refresh();
				}
				(this.m_netForm as NetFormMap).SetTipsText();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Searches the children of every group for the element and selects its node. With null
		/// arguments, or when no child matches, SelectedNode is set to null.
		/// </summary>
		private void ActiveNetInstance_ElementSelectChanged(object sender, NetInstance.SelectChangedEventArgs e)
		{
			try
			{
				TreeNode treeNode = null;
				if (e != null && e.NetElement != null)
				{
					foreach (TreeNode topNode in this.m_treeViewParameter.Nodes)
					{
						foreach (TreeNode childNode in topNode.Nodes)
						{
							if ((childNode.Tag as NetElement).Equals(e.NetElement))
							{
								treeNode = childNode;
								break;
							}
						}
						if (treeNode != null)
						{
							break;
						}
					}
				}
				this.m_treeViewParameter.SelectedNode = treeNode;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Works only while the tree has focus, so selections changed by code do not feed back into
		/// the map. All map selections tied to the case are cleared first. Then, for a selected
		/// child, the layer drawing its group's temporary dataset is found, and that layer's
		/// selection is filled from every selected node's element. Weight geometry is redrawn and
		/// the form invalidated.
		/// </summary>
		private void selectNode()
		{
			try
			{
				if (this.m_treeViewParameter.Focused && this.ActiveNetInstance != null)
				{
					foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
					{
						NetElement netElement = treeNode.Tag as NetElement;
						DatasetVector tempDataset = this.ActiveNetInstance.GetTempDataset(netElement.ElementType);
						Layer layer = this.NetForm.GetLayer(tempDataset) as Layer;
						// Unlike the click handler, these selections are cleared whether or not
						// they hold anything.
						if (layer != null && layer.Selection != null)
						{
							layer.Selection.Clear();
							this.ActiveNetInstance.NetLayer.Layer.Selection.Clear();
							this.m_netForm.GetNodeLayer<Layer>().Selection.Clear();
						}
					}
					this.m_netForm.ClearSelectedElements();
					if (this.m_treeViewParameter.SelectedNode != null && this.m_treeViewParameter.SelectedNode.Tag != null)
					{
						NetElement selectedElement = this.m_treeViewParameter.SelectedNode.Tag as NetElement;
						if (this.m_treeViewParameter.SelectedNode.Parent != null && selectedElement.Parent != null)
						{
							DatasetVector selectedTempDataset = this.ActiveNetInstance.GetTempDataset(selectedElement.Parent.ElementType);
							if (selectedTempDataset != null)
							{
								Layer selectedLayer = this.NetForm.GetLayer(selectedTempDataset) as Layer;
								if (selectedLayer != null)
								{
									this.m_selection = selectedLayer.Selection;
								}
								else
								{
									this.m_selection = null;
								}
								foreach (TreeNode selectedTreeNode in this.m_treeViewParameter.SelectedNodes)
								{
									if (this.m_selection != null && selectedTreeNode.Tag != null && selectedTreeNode.Tag is NetElement)
									{
										this.ActiveNetInstance.FillSelectionByElement(this.m_selection, selectedTreeNode.Tag as NetElement);
									}
								}
							}
						}
					}
					this.m_netForm.ShowUpdateWeightGeo();
					this.m_netForm.Invalidate();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Centers the map on the selected child element. It uses the element's own geometry, or,
		/// when that is null, the geometry GetRelateGeometry finds through the "ID" field. The map
		/// moves only when the case's form is a map form, and the geometry is passed to
		/// ReleaseGeometry afterward either way.
		/// </summary>
		private void m_treeViewParameter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				TreeNode selectedNode = this.m_treeViewParameter.SelectedNode;
				if (selectedNode.Parent != null)
				{
					NetElement netElement = selectedNode.Tag as NetElement;
					Geometry geometry = null;
					Geometry elementGeometry = netElement.Geometry;
					if (elementGeometry != null)
					{
						geometry = elementGeometry;
					}
					else
					{
						geometry = netElement.GetRelateGeometry("ID");
					}
					if (geometry != null)
					{
						IForm form = this.ActiveNetInstance.NetLayer.NetForm.Form;
						if (form is IFormMap)
						{
							(form as IFormMap).MapControl.Map.Center = geometry.InnerPoint;
							this.ActiveNetInstance.NetLayer.NetForm.Refresh();
						}
						CommonToolkit.ReleaseGeometry(ref geometry);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Only group nodes carry visibility. Checking or unchecking one sets the group element's
		/// Visiable flag and redraws the case's temporary datasets; checks on child nodes change
		/// nothing.
		/// </summary>
		private void m_treeViewParameter_AfterCheck(object sender, TreeViewEventArgs e)
		{
			try
			{
				NetElement netElement = e.Node.Tag as NetElement;
				if (netElement != null && e.Node.Parent == null)
				{
					netElement.Visiable = e.Node.Checked;
					this.ActiveNetInstance.UpdateTempDatasets(true);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Makes the currently selected node's element the case's only active element. It enables
		/// the add and move buttons by the group type, taken from the element itself for a group
		/// node or from its parent for a child. Result groups disable both, edge groups allow add
		/// but not move, and all others allow both.
		/// </summary>
		private void m_treeViewParameter_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.m_treeViewParameter.SelectedNode != null && this.ActiveNetInstance != null)
				{
					this.ActiveNetInstance.ActiveElements.Clear();
					NetElement netElement = this.m_treeViewParameter.SelectedNode.Tag as NetElement;
					this.ActiveNetInstance.ActiveElements.Add(netElement);
					if (this.m_treeViewParameter.SelectedNode.Parent != null)
					{
						if (netElement.Parent.ElementType == ElementType.ResultRoot)
						{
							this.m_toolStripButtonAddStop.Enabled = false;
							this.m_toolStripButtonMoveStop.Enabled = false;
						}
						else if (netElement.Parent.ElementType == ElementType.Edge || netElement.Parent.ElementType == ElementType.BeginEdge || netElement.Parent.ElementType == ElementType.EndEdge)
						{
							(this.m_netForm as NetFormMap).SetTipsText();
							this.m_toolStripButtonMoveStop.Enabled = false;
							this.m_toolStripButtonAddStop.Enabled = true;
						}
						else
						{
							(this.m_netForm as NetFormMap).SetTipsText();
							this.m_toolStripButtonAddStop.Enabled = true;
							this.m_toolStripButtonMoveStop.Enabled = true;
						}
					}
					else
					{
						(this.m_netForm as NetFormMap).SetTipsText();
						if (netElement.ElementType == ElementType.ResultRoot)
						{
							this.m_toolStripButtonAddStop.Enabled = false;
							this.m_toolStripButtonMoveStop.Enabled = false;
						}
						else if (netElement.ElementType == ElementType.Edge || netElement.ElementType == ElementType.BeginEdge || netElement.ElementType == ElementType.EndEdge)
						{
							this.m_toolStripButtonAddStop.Enabled = true;
							this.m_toolStripButtonMoveStop.Enabled = false;
						}
						else
						{
							this.m_toolStripButtonAddStop.Enabled = true;
							this.m_toolStripButtonMoveStop.Enabled = true;
						}
					}
				}
				// On a right click, the node under the pointer becomes the selection unless it
				// already belongs to the current multi-selection, so right-clicking inside a
				// multi-selection keeps it. The menu is then rebuilt from the first selected
				// node's element and the selection count.
				if (e.Button == MouseButtons.Right)
				{
					TreeNode nodeAt = this.m_treeViewParameter.GetNodeAt(e.X, e.Y);
					if (!this.m_treeViewParameter.SelectedNodes.Contains(nodeAt))
					{
						this.m_treeViewParameter.SelectedNode = nodeAt;
					}
					this.m_contextMenu.Items.Clear();
					if (this.m_treeViewParameter.SelectedNodes.Count > 0)
					{
						TreeNode treeNode = this.m_treeViewParameter.SelectedNodes[0];
						NetElement selectedElement = treeNode.Tag as NetElement;
						ToolStripMenuItemCollection toolStripMenuItems = this.GetToolStripMenuItems(selectedElement, this.m_treeViewParameter.SelectedNodes.Count);
						if (selectedElement != null && toolStripMenuItems.Count > 0)
						{
							// Each item refreshes its own checked and enabled state before the
							// menu opens.
							foreach (ToolStripItem current in toolStripMenuItems)
							{
								if (current is ToolStripMenuItemBase)
								{
									(current as ToolStripMenuItemBase).IsChecked();
									(current as ToolStripMenuItemBase).IsEnabled();
								}
							}
							// The element the menu was built for becomes the single active
							// element, so the menu commands act on it.
							this.ActiveNetInstance.ActiveElements.Clear();
							this.ActiveNetInstance.ActiveElements.Add(selectedElement);
							this.m_contextMenu.Items.AddRange(toolStripMenuItems.ToArray());
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Resets the icon of every top-level node from its expanded state, not just the node in e,
		/// so open and closed icons stay right across the whole tree.
		/// </summary>
		private void m_treeViewParameter_AfterExpand(object sender, TreeViewEventArgs e)
		{
			try
			{
				foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
				{
					if (treeNode.IsExpanded)
					{
						treeNode.ImageKey = "ParentOpened";
					}
					else
					{
						treeNode.ImageKey = "ParentClosed";
					}
					treeNode.SelectedImageKey = treeNode.ImageKey;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same pass as after an expand: each group shows ParentOpened when expanded and
		/// ParentClosed otherwise, for both normal and selected display.
		/// </summary>
		private void m_treeViewParameter_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			try
			{
				foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
				{
					if (treeNode.IsExpanded)
					{
						treeNode.ImageKey = "ParentOpened";
					}
					else
					{
						treeNode.ImageKey = "ParentClosed";
					}
					treeNode.SelectedImageKey = treeNode.ImageKey;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Delete removes all selected nodes as RemoveSelectedTreeNodes does. F2 starts a rename
		/// only when exactly one node is selected and it is a child; group nodes are not renamed
		/// from the keyboard.
		/// </summary>
		private void m_treeViewParameter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				this.RemoveSelectedTreeNodes();
				return;
			}
			if (e.KeyCode == Keys.F2 && this.m_treeViewParameter.SelectedNodes.Count == 1)
			{
				if ((this.m_treeViewParameter.SelectedNode.Tag as NetElement).Parent != null)
				{
					this.RenameSelectedTreeNode();
				}
			}
		}

		/// <summary>
		/// Asks for confirmation, naming the active case, then removes it. RemoveNetInstance moves
		/// on to the first remaining case by itself, so the buttons are disabled only when the
		/// combo ends up empty.
		/// </summary>
		private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				string warning = string.Format(NetworkAnalystResources.String_DeleteInstanceWarning, this.ActiveNetInstance.Name);
				if (MessageBox.Show(warning, NetworkAnalystResources.String_DeleteInstance, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					this.RemoveNetInstance();
					if (this.m_comboBoxNetInstances.Items.Count <= 0)
					{
						this.m_toolStripButtonAddStop.Enabled = false;
						this.m_toolStripButtonMoveStop.Enabled = false;
						this.m_toolStripButtonRun.Enabled = false;
						this.m_toolStripButtonSetting.Enabled = false;
						this.m_toolStripButtonRemove.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A null label means the edit ended with no change, and an empty label is refused by
		/// cancelling the edit. Any other text becomes the element's caption and the form is
		/// redrawn. Label editing is switched off in every case.
		/// </summary>
		private void m_treeViewParameter_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			try
			{
				if (e.Label != null)
				{
					e.CancelEdit = e.Label.Equals(string.Empty);
					NetElement netElement = e.Node.Tag as NetElement;
					if (!e.CancelEdit && netElement != null)
					{
						netElement.Caption = e.Label;
						this.m_netForm.Refresh();
					}
				}
				this.m_treeViewParameter.LabelEdit = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Logs the function use, then opens the settings dialog that matches the active case type.
		/// For the three trace types, OK refreshes the panel and disables Move Stop when the trace
		/// factor is Edge, enabling it otherwise. Connected-element and closest-element cases share
		/// one dialog. Types with no case here, such as CheckLoops, open nothing.
		/// </summary>
		private void m_toolStripButtonSetting_Click(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkAnalystParameterSetting);
				if (this.ActiveNetInstance != null)
				{
					switch (this.ActiveNetInstance.InstanceType)
					{
					case InstanceType.FindPath:
					{
						FormFindPathSetting formFindPathSetting = new FormFindPathSetting(this.ActiveNetInstance);
						formFindPathSetting.ShowDialog();
						break;
					}
					case InstanceType.FindTSPPath:
					{
						FormFindTSPSetting formFindTSPSetting = new FormFindTSPSetting(this.ActiveNetInstance);
						formFindTSPSetting.ShowDialog();
						break;
					}
					case InstanceType.FindClosestFacility:
					{
						FormFindClosestFacilitySetting formFindClosestFacilitySetting = new FormFindClosestFacilitySetting(this.ActiveNetInstance);
						formFindClosestFacilitySetting.ShowDialog();
						break;
					}
					case InstanceType.FindMTSPPath:
					{
						FormFindMTSPSetting formFindMTSPSetting = new FormFindMTSPSetting(this.ActiveNetInstance);
						formFindMTSPSetting.ShowDialog();
						break;
					}
					case InstanceType.FindServiceArea:
					{
						FormFindServiceAreaSetting formFindServiceAreaSetting = new FormFindServiceAreaSetting(this.ActiveNetInstance);
						formFindServiceAreaSetting.ShowDialog();
						break;
					}
					case InstanceType.FindLocation:
					{
						FormFindLocationSetting formFindLocationSetting = new FormFindLocationSetting(this.ActiveNetInstance);
						formFindLocationSetting.ShowDialog();
						break;
					}
					case InstanceType.TraceFindPath:
					{
						_FormTraceFindPathSetting _FormTraceFindPathSetting = new _FormTraceFindPathSetting(this.ActiveNetInstance);
						if (_FormTraceFindPathSetting.ShowDialog() == DialogResult.OK)
						{
							this.Refresh();
							if (this.ActiveNetInstance.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
							{
								this.m_toolStripButtonMoveStop.Enabled = false;
							}
							else
							{
								this.m_toolStripButtonMoveStop.Enabled = true;
							}
						}
						break;
					}
					case InstanceType.TraceSingle:
					{
						_FormTraceSingle _FormTraceSingle = new _FormTraceSingle(this.ActiveNetInstance);
						if (_FormTraceSingle.ShowDialog() == DialogResult.OK)
						{
							this.Refresh();
							if (this.ActiveNetInstance.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
							{
								this.m_toolStripButtonMoveStop.Enabled = false;
							}
							else
							{
								this.m_toolStripButtonMoveStop.Enabled = true;
							}
						}
						break;
					}
					case InstanceType.TraceMulti:
					{
						_FormTraceMulti _FormTraceMulti = new _FormTraceMulti(this.ActiveNetInstance);
						if (_FormTraceMulti.ShowDialog() == DialogResult.OK)
						{
							this.Refresh();
							if (this.ActiveNetInstance.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
							{
								this.m_toolStripButtonMoveStop.Enabled = false;
							}
							else
							{
								this.m_toolStripButtonMoveStop.Enabled = true;
							}
						}
						break;
					}
					case InstanceType.FindClosestElement:
					case InstanceType.FindConnectedElement:
					{
						FormFindConnectedElementSetting formFindConnectedElementSetting = new FormFindConnectedElementSetting(this.ActiveNetInstance);
						formFindConnectedElementSetting.ShowDialog();
						break;
					}
					case InstanceType.FindCriticalElement:
					{
						FormFindCriticalElementSetting formFindCriticalElementSetting = new FormFindCriticalElementSetting(this.ActiveNetInstance);
						formFindCriticalElementSetting.ShowDialog();
						break;
					}
					}
				}
			}
			catch (Exception value)
			{
				Application.ActiveApplication.Output.Output(value, InfoType.Exception, FunctionID.NetworkAnalystParameterSetting);
			}
		}

		/// <summary>
		/// Puts the form into point-adding mode through the NetForm property.
		/// </summary>
		private void m_toolStripButtonAddPoint_Click(object sender, EventArgs e)
		{
			try
			{
				this.NetForm.EditAction = NetworkEditAction.AddPoint;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Removes every case when the closed datasource is the network layer's own datasource or
		/// the temporary datasource named by String_TempData. If reading the layer's datasource
		/// alias throws, the cases are cleared at once. For the temporary datasource, the layer's
		/// TempDatasource reference is dropped before clearing.
		/// </summary>
		private void Datasources_Closed(object sender, DatasourceClosedEventArgs args)
		{
			try
			{
				if (this.ActiveNetInstance != null && this.ActiveNetInstance.NetLayer != null)
				{
					string datasourceAlias = "";
					try
					{
						datasourceAlias = this.ActiveNetInstance.NetLayer.Layer.Dataset.Datasource.Alias;
					}
					catch
					{
						this.ClearAllInstance();
					}
					if (this.m_comboBoxNetInstances.Items.Count > 0 && (args.Alias.Equals(datasourceAlias) || args.Alias.Equals(NetworkAnalystResources.String_TempData)))
					{
						if (args.Alias.Equals(NetworkAnalystResources.String_TempData))
						{
							this.ActiveNetInstance.NetLayer.TempDatasource = null;
						}
						this.ClearAllInstance();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Closing the active layer's network dataset removes every case listed in the panel.
		/// </summary>
		private void NetDataset_Closed(object sender, DatasetClosedEventArgs args)
		{
			this.ClearAllInstance();
		}

		/// <summary>
		/// Closing the network form removes every case listed in the panel and disables the
		/// buttons.
		/// </summary>
		private void m_netForm_Closed(object sender, EventArgs e)
		{
			this.ClearAllInstance();
		}

		/// <summary>
		/// Toggles point adding. From unchecked it checks Add Stop, unchecks Move Stop and sets
		/// AddPoint; from checked it unchecks Add Stop and sets None.
		/// </summary>
		private void m_toolStripButtonAddStop_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.m_toolStripButtonAddStop.Checked)
				{
					this.m_toolStripButtonAddStop.CheckState = CheckState.Checked;
					this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
					this.m_netForm.EditAction = NetworkEditAction.AddPoint;
				}
				else
				{
					this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
					this.m_netForm.EditAction = NetworkEditAction.None;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Toggles stop moving. From unchecked it checks Move Stop, unchecks Add Stop and sets
		/// MovePoint; from checked it unchecks Move Stop and sets None.
		/// </summary>
		private void m_toolStripButtonMoveStop_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.m_toolStripButtonMoveStop.Checked)
				{
					this.m_toolStripButtonMoveStop.CheckState = CheckState.Checked;
					this.m_toolStripButtonAddStop.CheckState = CheckState.Unchecked;
					this.m_netForm.EditAction = NetworkEditAction.MovePoint;
				}
				else
				{
					this.m_toolStripButtonMoveStop.CheckState = CheckState.Unchecked;
					this.m_netForm.EditAction = NetworkEditAction.None;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Replaces the designer images and texts with images and tooltips from the resource
		/// classes.
		/// </summary>
		private void InitializeResources()
		{
			this.m_toolStripButtonAddStop.Image = NetworkAnalystResources.Image_AddStop3D;
			this.m_toolStripButtonMoveStop.Image = NetworkAnalystResources.Image_MoveStop3D;
			this.m_toolStripButtonRun.Image = NetworkAnalystResources.Image_Excute3D;
			this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
			this.m_toolStripButtonSetting.Image = NetworkAnalystResources.Image_ParameterSetting3D;
			this.m_toolStripButtonAddStop.ToolTipText = NetworkAnalystResources.String_AddPointByMouse;
			this.m_toolStripButtonMoveStop.ToolTipText = NetworkAnalystResources.String_MouseMoveStop;
			this.m_toolStripButtonRun.ToolTipText = UI.Properties.ControlsResources.String_Execute;
			this.m_toolStripButtonSetting.ToolTipText = UI.Properties.ControlsResources.String_FormEdgeCount_Text;
			this.m_toolStripButtonRemove.ToolTipText = NetworkAnalystResources.String_DeleteInstance;
		}

		/// <summary>
		/// Picks a node's icon key. Group nodes use ParentClosed, and centers use OptionalCenter or
		/// FixedCenter by supply type. Result points in a location case, result routes and result
		/// regions get a 16x16 image drawn in the element's color and stored under the element's
		/// ID, replacing any earlier image under that ID. Every other element uses its ElementType
		/// name. SelectedImageKey copies ImageKey so the icon does not change when selected.
		/// </summary>
		private void UpdateNodeImage(NetElement childElement, TreeNode childNode)
		{
			try
			{
				if (childElement.Parent == null)
				{
					childNode.ImageKey = "ParentClosed";
				}
				else if (childElement.ElementType == ElementType.Center)
				{
					NetElementCenter netElementCenter = childElement as NetElementCenter;
					if (netElementCenter.SupplyCenterType == SupplyCenterType.OptionalCenter)
					{
						childNode.ImageKey = "OptionalCenter";
					}
					else
					{
						childNode.ImageKey = "FixedCenter";
					}
				}
				else if (childElement.ElementType == ElementType.ResultPoint && this.ActiveNetInstance.InstanceType == InstanceType.FindLocation)
				{
					if (this.m_treeNodeImageList.Images.ContainsKey(childElement.ID.ToString()))
					{
						this.m_treeNodeImageList.Images.RemoveByKey(childElement.ID.ToString());
					}
					// For example, a location result point with ID 7 gets key "7" with a circle in
					// its color. Redrawing it replaces the old image under "7".
					this.m_treeNodeImageList.Images.Add(childElement.ID.ToString(), this.GetPointStyleMap(childElement.Color));
					childNode.ImageKey = childElement.ID.ToString();
				}
				else if (childElement.ElementType == ElementType.ResultRoute)
				{
					if (this.m_treeNodeImageList.Images.ContainsKey(childElement.ID.ToString()))
					{
						this.m_treeNodeImageList.Images.RemoveByKey(childElement.ID.ToString());
					}
					this.m_treeNodeImageList.Images.Add(childElement.ID.ToString(), this.GetRouteStyleMap(childElement.Color));
					childNode.ImageKey = childElement.ID.ToString();
				}
				else if (childElement.ElementType == ElementType.ResultRegion)
				{
					if (this.m_treeNodeImageList.Images.ContainsKey(childElement.ID.ToString()))
					{
						this.m_treeNodeImageList.Images.RemoveByKey(childElement.ID.ToString());
					}
					this.m_treeNodeImageList.Images.Add(childElement.ID.ToString(), this.GetRegionStyleMap(childElement.Color));
					childNode.ImageKey = childElement.ID.ToString();
				}
				else
				{
					childNode.ImageKey = childElement.ElementType.ToString();
				}
				childNode.SelectedImageKey = childNode.ImageKey;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// With resetNodes true, it clears the tree and the image list, then adds one node per
		/// top-level element of the active case. Each node's name and text come from the caption
		/// and its checkbox from Visiable, and its children are added through AddChildElement. The
		/// node of the first active element is selected. With false it keeps the nodes and only
		/// refreshes group texts and child icons. The form is redrawn in both cases, even without
		/// an active case.
		/// </summary>
		internal void UpdateTree(bool resetNodes)
		{
			try
			{
				if (this.ActiveNetInstance != null)
				{
					NetElementCollection netElements = this.ActiveNetInstance.NetElements;
					if (resetNodes)
					{
						this.m_treeViewParameter.Nodes.Clear();
						this.InitializeImageList();
						foreach (NetElement netElement in netElements)
						{
							TreeNode treeNode = new TreeNode();
							treeNode.Name = netElement.Caption;
							treeNode.Text = netElement.Caption;
							treeNode.Tag = netElement;
							treeNode.Checked = netElement.Visiable;
							this.UpdateNodeImage(netElement, treeNode);
							this.m_treeViewParameter.Nodes.Add(treeNode);
							if (netElement.Parent == null && netElement.NetElements.Count > 0)
							{
								foreach (NetElement current in netElement.NetElements)
								{
									// Children are matched to their group by caption, which equals
									// the group node's Text set just above.
									this.AddChildElement(netElement.Caption, current, true);
								}
							}
							// ActiveElements[0] is read for every element, so the case must hold
							// at least one active element during a rebuild. An exception here is
							// caught below and ends the rebuild.
							if (this.ActiveNetInstance.ActiveElements[0].Equals(netElement))
							{
								this.m_treeViewParameter.SelectedNode = treeNode;
							}
						}
					}
					else
					{
						foreach (TreeNode topNode in this.m_treeViewParameter.Nodes)
						{
							topNode.Text = (topNode.Tag as NetElement).Caption;
							foreach (TreeNode childNode in topNode.Nodes)
							{
								NetElement childElement = childNode.Tag as NetElement;
								this.UpdateNodeImage(childElement, childNode);
							}
						}
					}
				}
				this.m_netForm.Refresh();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Draws a 16x16 bitmap holding a filled circle 10 pixels across, placed at (3,3) so it
		/// sits centered with a 3-pixel margin on each side.
		/// </summary>
		private Bitmap GetPointStyleMap(Color color)
		{
			Bitmap bitmap = new Bitmap(16, 16);
			try
			{
				Brush brush = new SolidBrush(color);
				Graphics graphics = Graphics.FromImage(bitmap);
				graphics.FillEllipse(brush, 3, 3, 10, 10);
				brush.Dispose();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return bitmap;
		}

		/// <summary>
		/// Draws a light blue "m" at the top-left corner and a 2-pixel line in the given color
		/// running from bottom-left (0,16) through (8,8) and (10,10) to top-right (16,0).
		/// </summary>
		private Bitmap GetRouteStyleMap(Color color)
		{
			Bitmap bitmap = new Bitmap(16, 16);
			try
			{
				Brush brush = new SolidBrush(Color.LightBlue);
				Graphics graphics = Graphics.FromImage(bitmap);
				graphics.DrawString("m", this.Font, brush, new PointF(0f, 0f));
				Pen pen = new Pen(color, 2f);
				graphics.DrawLine(pen, 0, 16, 8, 8);
				graphics.DrawLine(pen, 8, 8, 10, 10);
				graphics.DrawLine(pen, 10, 10, 16, 0);
				pen.Dispose();
				brush.Dispose();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return bitmap;
		}

		/// <summary>
		/// Fills a five-sided shape in the given color through (0,16), (0,6), (8,2), (16,10) and
		/// (16,16), covering the lower part of the 16x16 bitmap with a peaked top.
		/// </summary>
		private Bitmap GetRegionStyleMap(Color color)
		{
			Bitmap bitmap = new Bitmap(16, 16);
			try
			{
				Graphics graphics = Graphics.FromImage(bitmap);
				GraphicsPath graphicsPath = new GraphicsPath();
				graphicsPath.AddLine(0, 16, 0, 6);
				graphicsPath.AddLine(0, 6, 8, 2);
				graphicsPath.AddLine(8, 2, 16, 10);
				graphicsPath.AddLine(16, 10, 16, 16);
				graphicsPath.AddLine(16, 16, 0, 16);
				Brush brush = new SolidBrush(color);
				graphics.FillPath(brush, graphicsPath);
				brush.Dispose();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return bitmap;
		}

		/// <summary>
		/// Finds the first top-level node whose Text equals parentName; if none matches, nothing
		/// happens. With canAdd true it appends a new child node carrying the element's caption,
		/// Tag and icon, selects it when it is the case's first active element, and expands the
		/// group if the group element recorded isExpanded. With canAdd false it updates the Tag,
		/// text and icon of the child whose element equals childElement.
		/// </summary>
		private void InvokeAddChildElement(string parentName, NetElement childElement, bool canAdd)
		{
			try
			{
				foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
				{
					if (treeNode.Text.Equals(parentName))
					{
						if (canAdd)
						{
							TreeNode childNode = new TreeNode();
							childNode.Name = childElement.Caption;
							childNode.Text = childElement.Caption;
							childNode.Tag = childElement;
							this.UpdateNodeImage(childElement, childNode);
							treeNode.Nodes.Add(childNode);
							if (this.ActiveNetInstance.ActiveElements[0].Equals(childElement))
							{
								this.m_treeViewParameter.SelectedNode = childNode;
							}
							// Restores the expansion saved by SaveNetInstanceState, so switching
							// cases or rebuilding does not collapse groups the user had open.
							if ((treeNode.Tag as NetElement).isExpanded)
							{
								treeNode.Expand();
							}
							break;
						}
						foreach (TreeNode childNode in treeNode.Nodes)
						{
							if ((childNode.Tag as NetElement).Equals(childElement))
							{
								childNode.Tag = childElement;
								childNode.Text = childElement.Caption;
								this.UpdateNodeImage(childElement, childNode);
								break;
							}
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Element events may arrive from a thread other than the tree's, so the call is marshalled
		/// with Invoke, which blocks until the UI thread has run it. Otherwise the work is done
		/// directly.
		/// </summary>
		private void AddChildElement(string parentName, NetElement childElement, bool canAdd)
		{
			try
			{
				if (this.m_treeViewParameter.InvokeRequired)
				{
					this.m_treeViewParameter.Invoke(new Action<string, NetElement, bool>(this.InvokeAddChildElement), new object[]
					{
						parentName,
						childElement,
						canAdd
					});
				}
				else
				{
					this.InvokeAddChildElement(parentName, childElement, canAdd);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// Copies each group node's expanded state into its element's isExpanded flag, which
		/// InvokeAddChildElement reads to reopen the group after a rebuild.
		/// </summary>
		private void SaveNetInstanceState()
		{
			try
			{
				foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
				{
					NetElement netElement = treeNode.Tag as NetElement;
					if (netElement != null)
					{
						netElement.isExpanded = treeNode.IsExpanded;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Switches to the case whose name equals the combo's Text, searching the active case's own
		/// layer; an active case is therefore needed to find the layer. The old case hides its
		/// temporary datasets, the new one becomes active (the setter hooks its events) and shows
		/// its own. When no name matches, the active case stays. The tree is rebuilt either way.
		/// </summary>
		private void ChangeActiveNetInstance()
		{
			try
			{
				if (this.m_netForm != null)
				{
					this.m_netForm.ClearSelectedElements();
					this.SaveNetInstanceState();
					if (this.ActiveNetInstance != null)
					{
						foreach (NetInstance netInstance in this.ActiveNetInstance.NetLayer.NetInstances)
						{
							if (netInstance.Name.Equals(this.m_comboBoxNetInstances.Text))
							{
								this.ActiveNetInstance.UpdateTempDatasets(false);
								this.ActiveNetInstance = netInstance;
								this.ActiveNetInstance.UpdateTempDatasets(true);
								break;
							}
						}
						this.UpdateTree(true);
						this.m_netForm.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Empties the child nodes of the first group whose element is ResultRoute, leaving its
		/// elements untouched. It is called on RunFinished, so route nodes from the previous run
		/// leave the tree.
		/// </summary>
		private void ClearRoute()
		{
			try
			{
				foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
				{
					NetElement netElement = treeNode.Tag as NetElement;
					if (netElement != null && netElement.ElementType == ElementType.ResultRoute)
					{
						treeNode.Nodes.Clear();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Disposes the given case, removes it from its layer's case list and sets that layer's
		/// form edit action to None. Exceptions are written to output.
		/// </summary>
		private bool RemoveNetInstance(NetInstance instance)
		{
			bool result = false;
			try
			{
				if (instance != null)
				{
					instance.Dispose();
					instance.NetLayer.NetInstances.Remove(instance);
					instance.NetLayer.NetForm.EditAction = NetworkEditAction.None;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// Removes the active case. Its name is taken from the combo and the case from its layer,
		/// the tree is emptied, the edit action is reset, the case is disposed and the layer's
		/// active case cleared. When names remain, the first one becomes active and
		/// ChangeActiveNetInstance rebuilds around it. The function log records run, start and
		/// success.
		/// </summary>
		private void RemoveNetInstance()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkAnalystDeleteInstance);
				if (this.ActiveNetInstance != null)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NetworkAnalystDeleteInstance);
					this.m_comboBoxNetInstances.Items.Remove(this.ActiveNetInstance.Name);
					this.ActiveNetInstance.NetLayer.NetInstances.Remove(this.ActiveNetInstance);
					this.m_treeViewParameter.SelectedNode = null;
					this.m_treeViewParameter.SelectedNodes = null;
					this.m_treeViewParameter.Nodes.Clear();
					this.ActiveNetInstance.NetLayer.NetForm.EditAction = NetworkEditAction.None;
					this.ActiveNetInstance.Dispose();
					// The setter stores null on the layer and hooks no events for a null case.
					this.ActiveNetInstance = null;
					if (this.m_comboBoxNetInstances.Items.Count != 0)
					{
						this.m_comboBoxNetInstances.SelectedIndex = 0;
						// SelectedIndexChanged switches cases only while the combo has focus, so
						// the case is looked up by the combo's text and set here explicitly.
						this.ActiveNetInstance = this.m_netForm.ActiveNetLayer.NetInstances[this.m_comboBoxNetInstances.Text];
						this.ChangeActiveNetInstance();
					}
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetworkAnalystDeleteInstance);
				}
			}
			catch (Exception arg)
			{
				Application.ActiveApplication.Output.Output(arg, InfoType.Exception, FunctionID.NetworkAnalystDeleteInstance);
			}
		}

		/// <summary>
		/// Builds the path guide dock bar and hands it the case. The transportation part of the
		/// result is passed on only when present, so other results set just the case. Nothing
		/// happens when no dock bar of that type exists.
		/// </summary>
		private void SetPathGuide(NetAnalystResult result, NetInstance instance)
		{
			try
			{
				_ControlPathGuide _ControlPathGuide = null;
				IDockBar iDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlPathGuideContainer)];
				if (iDockBar != null && result != null)
				{
					iDockBar.Build();
					_ControlPathGuide = (iDockBar.Control as _ControlPathGuideContainer).ParameterControl;
					_ControlPathGuide.Instance = instance;
					if (result.TransportationAnalystResult != null)
					{
						_ControlPathGuide.Result = result.TransportationAnalystResult;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void ActiveNetInstance_RunFinished(object sender, EventArgs e)
		{
			this.ClearRoute();
		}

		/// <summary>
		/// Builds a context menu by element type and by whether the element is a group (Parent
		/// null) or a child. Most stop-like groups get add points, separator, remove, import and
		/// export. Their children get remove, rename for a single selection, and export. Stop
		/// children also get the four move items, and TSP children get TSP role items in TSP cases.
		/// Types with no case here give an empty menu, which the caller does not show.
		/// </summary>
		private ToolStripMenuItemCollection GetToolStripMenuItems(NetElement element, int selectCount)
		{
			ToolStripMenuItemCollection result = new ToolStripMenuItemCollection();
			try
			{
				switch (element.ElementType)
				{
				case ElementType.Stop:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddMoveToolStripItems(result, selectCount, element);
						// The separator follows the move items, which are added only for a single
						// selection.
						if (selectCount == 1)
						{
							result.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Separator]);
						}
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.ResultRoot:
				case ElementType.ResultPoint:
				case ElementType.ResultLine:
				case ElementType.ResultRoute:
				case ElementType.ResultRegion:
				{
					if (element.Parent == null)
					{
						// Save Result on a result group is enabled only when the group holds
						// results, for example disabled right after an empty run.
						ToolStripItem toolStripItem = this.m_toolStripMenuItems[ToolStripMenuItemType.SaveResult];
						if (element.NetElements.Count > 0)
						{
							toolStripItem.Enabled = true;
						}
						else
						{
							toolStripItem.Enabled = false;
						}
						result.Add(toolStripItem);
						result.Add(this.GetRemoveToolStripItem(element));
					}
					else
					{
						// The pool item is shared, so a disable left by an empty result group is
						// undone before it is shown for a result child.
						ToolStripItem saveResultItem = this.m_toolStripMenuItems[ToolStripMenuItemType.SaveResult];
						if (!saveResultItem.Enabled)
						{
							saveResultItem.Enabled = true;
						}
						result.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.SaveResult]);
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				}
				case ElementType.BarrierStop:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.TSPRoot:
				case ElementType.TSPBegin:
				case ElementType.TSPEnd:
				case ElementType.TSPBeginandEnd:
				case ElementType.TSPMiddle:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddTSPStops(result, selectCount, element);
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.Service:
				case ElementType.ServiceCenter:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.Event:
				case ElementType.BeginStop:
				case ElementType.EndStop:
				case ElementType.NodeStop:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.BeginEdge:
				case ElementType.EndEdge:
				case ElementType.Edge:
					if (element.Parent == null)
					{
						this.AddEdgeStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.MTSPCenter:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.MTSPGoal:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.Center:
					if (element.Parent == null)
					{
						result.Add(this.GetAddPointsToolStripItem(element));
						result.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Separator]);
					}
					// Center elements always get the center manager. Groups also get add points
					// above it, and children get rename below remove when selected alone.
					result.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.CenterManager]);
					if (element.Parent == null)
					{
						result.Add(this.GetRemoveToolStripItem(element));
					}
					else
					{
						result.Add(this.GetRemoveToolStripItem(element));
						if (selectCount == 1)
						{
							result.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Rename]);
						}
					}
					break;
				case ElementType.ClosestElement:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.ClosestNode:
				case ElementType.ClosestEdge:
					if (element.Parent == null)
					{
						result.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.SaveResult]);
						result.Add(this.GetRemoveToolStripItem(element));
					}
					else
					{
						result.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.SaveResult]);
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				case ElementType.CRTBegin:
				case ElementType.CRTEnd:
					if (element.Parent == null)
					{
						this.AddParentStopStripItems(result, selectCount, element);
					}
					else
					{
						this.AddRemoveAndRenameToolStripItems(result, selectCount, element);
					}
					break;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// Disables Remove for an empty group and enables it for a non-empty group or any child.
		/// The shared item's state is set on every call because the previous menu may have changed
		/// it.
		/// </summary>
		private ToolStripItem GetRemoveToolStripItem(NetElement element)
		{
			ToolStripItem toolStripItem = null;
			try
			{
				toolStripItem = this.m_toolStripMenuItems[ToolStripMenuItemType.Remove];
				if (toolStripItem != null)
				{
					if (element.Parent == null && element.NetElements.Count <= 0)
					{
						toolStripItem.Enabled = false;
					}
					else
					{
						toolStripItem.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return toolStripItem;
		}

		private ToolStripItem GetAddPointsToolStripItem(NetElement element)
		{
			return this.m_toolStripMenuItems[ToolStripMenuItemType.AddPoints];
		}

		/// <summary>
		/// Disables Move To Start for the first child of a group; in every other case the item is
		/// enabled.
		/// </summary>
		private ToolStripItem GetMoveToStartToolStripItem(NetElement element)
		{
			ToolStripItem toolStripItem = null;
			try
			{
				toolStripItem = this.m_toolStripMenuItems[ToolStripMenuItemType.MoveToStart];
				if (toolStripItem != null)
				{
					if (element.Parent != null && element.ID == element.Parent.NetElements[0].ID)
					{
						toolStripItem.Enabled = false;
					}
					else
					{
						toolStripItem.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return toolStripItem;
		}

		/// <summary>
		/// Disables Move Up for the first child; this keeps MoveUpSelectedTreeNode off the first
		/// element.
		/// </summary>
		private ToolStripItem GetMoveUpToolStripItem(NetElement element)
		{
			ToolStripItem toolStripItem = null;
			try
			{
				toolStripItem = this.m_toolStripMenuItems[ToolStripMenuItemType.MoveUp];
				if (toolStripItem != null)
				{
					if (element.Parent != null && element.ID == element.Parent.NetElements[0].ID)
					{
						toolStripItem.Enabled = false;
					}
					else
					{
						toolStripItem.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return toolStripItem;
		}

		/// <summary>
		/// Disables Move To End for the last child of a group, compared by ID with the group's last
		/// element.
		/// </summary>
		private ToolStripItem GetMoveToEndToolStripItem(NetElement element)
		{
			ToolStripItem toolStripItem = null;
			try
			{
				toolStripItem = this.m_toolStripMenuItems[ToolStripMenuItemType.MoveToEnd];
				if (toolStripItem != null)
				{
					if (element.Parent != null && element.ID == element.Parent.NetElements[element.Parent.NetElements.Count - 1].ID)
					{
						toolStripItem.Enabled = false;
					}
					else
					{
						toolStripItem.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return toolStripItem;
		}

		/// <summary>
		/// Disables Move Down for the last child; this keeps MoveDownSelectedTreeNode off the last
		/// element.
		/// </summary>
		private ToolStripItem GetMoveDownToolStripItem(NetElement element)
		{
			ToolStripItem toolStripItem = null;
			try
			{
				toolStripItem = this.m_toolStripMenuItems[ToolStripMenuItemType.MoveDown];
				if (toolStripItem != null)
				{
					if (element.Parent != null && element.ID == element.Parent.NetElements[element.Parent.NetElements.Count - 1].ID)
					{
						toolStripItem.Enabled = false;
					}
					else
					{
						toolStripItem.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return toolStripItem;
		}

		/// <summary>
		/// Disables Export for an empty group and for child elements that are edges, enabling it
		/// otherwise.
		/// </summary>
		private ToolStripItem GetExportToolStripItem(NetElement element)
		{
			ToolStripItem toolStripItem = null;
			try
			{
				toolStripItem = this.m_toolStripMenuItems[ToolStripMenuItemType.Export];
				if (toolStripItem != null)
				{
					if (element.Parent == null && element.NetElements.Count <= 0)
					{
						toolStripItem.Enabled = false;
					}
					else if (element.Parent != null && (element.ElementType == ElementType.BeginEdge || element.ElementType == ElementType.EndEdge || element.ElementType == ElementType.Edge))
					{
						toolStripItem.Enabled = false;
					}
					else
					{
						toolStripItem.Enabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return toolStripItem;
		}

		/// <summary>
		/// Move items are offered only for a single selection, since the move methods act on
		/// SelectedNode alone.
		/// </summary>
		private void AddMoveToolStripItems(ToolStripMenuItemCollection toolStripMenuItems, int selectCount, NetElement element)
		{
			if (selectCount == 1)
			{
				toolStripMenuItems.Add(this.GetMoveToStartToolStripItem(element));
				toolStripMenuItems.Add(this.GetMoveUpToolStripItem(element));
				toolStripMenuItems.Add(this.GetMoveDownToolStripItem(element));
				toolStripMenuItems.Add(this.GetMoveToEndToolStripItem(element));
			}
		}

		/// <summary>
		/// TSP role items appear only in TSP cases with one node selected. Each is checked when it
		/// matches the element's type; for example, a TSPMiddle stop shows only the middle item
		/// checked.
		/// </summary>
		private void AddTSPStops(ToolStripMenuItemCollection toolStripMenuItems, int selectCount, NetElement element)
		{
			try
			{
				if (this.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath && selectCount == 1)
				{
					ToolStripMenuItem tspStartItem = this.m_toolStripMenuItems[ToolStripMenuItemType.TSPStart] as ToolStripMenuItem;
					tspStartItem.Checked = (element.ElementType == ElementType.TSPBegin);
					ToolStripMenuItem tspEndItem = this.m_toolStripMenuItems[ToolStripMenuItemType.TSPEnd] as ToolStripMenuItem;
					tspEndItem.Checked = (element.ElementType == ElementType.TSPEnd);
					ToolStripMenuItem tspMiddleItem = this.m_toolStripMenuItems[ToolStripMenuItemType.TSPMiddle] as ToolStripMenuItem;
					tspMiddleItem.Checked = (element.ElementType == ElementType.TSPMiddle);
					ToolStripMenuItem tspStartEndItem = this.m_toolStripMenuItems[ToolStripMenuItemType.TSPStartEnd] as ToolStripMenuItem;
					tspStartEndItem.Checked = (element.ElementType == ElementType.TSPBeginandEnd);
					toolStripMenuItems.Add(tspStartItem);
					toolStripMenuItems.Add(tspEndItem);
					toolStripMenuItems.Add(tspMiddleItem);
					toolStripMenuItems.Add(tspStartEndItem);
					toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Separator]);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Export is added for a child only when its parent group is neither the result root nor an
		/// edge group.
		/// </summary>
		private void AddRemoveAndRenameToolStripItems(ToolStripMenuItemCollection toolStripMenuItems, int selectCount, NetElement element)
		{
			try
			{
				toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
				if (selectCount == 1)
				{
					toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Rename]);
				}
				if (element.Parent != null && element.Parent.ElementType != ElementType.ResultRoot && element.Parent.ElementType != ElementType.BeginEdge && element.Parent.ElementType != ElementType.EndEdge && element.Parent.ElementType != ElementType.Edge)
				{
					toolStripMenuItems.Add(this.GetExportToolStripItem(element));
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Group menu for stop-like elements: add points, separator, remove, import and export,
		/// with remove and export enabled by the group's contents.
		/// </summary>
		private void AddParentStopStripItems(ToolStripMenuItemCollection toolStripMenuItems, int selectCount, NetElement element)
		{
			try
			{
				toolStripMenuItems.Add(this.GetAddPointsToolStripItem(element));
				toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Separator]);
				toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
				toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Import]);
				toolStripMenuItems.Add(this.GetExportToolStripItem(element));
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Edge groups get add points, separator and remove, without import or export.
		/// </summary>
		private void AddEdgeStripItems(ToolStripMenuItemCollection toolStripMenuItems, int selectCount, NetElement element)
		{
			toolStripMenuItems.Add(this.GetAddPointsToolStripItem(element));
			toolStripMenuItems.Add(this.m_toolStripMenuItems[ToolStripMenuItemType.Separator]);
			toolStripMenuItems.Add(this.GetRemoveToolStripItem(element));
		}

		private void ClearAllInstance()
		{
			try
			{
				// RemoveNetInstance shrinks the combo list by one on each call and stops once the
				// list is empty. When no active case can be reached, the remaining items are cleared.
				while (this.m_comboBoxNetInstances.Items.Count > 0)
				{
					if (this.ActiveNetInstance == null)
					{
						this.m_comboBoxNetInstances.Items.Clear();
						break;
					}
					this.RemoveNetInstance();
				}
				// After all cases are gone the toolbar is disabled, whatever state the loop left
				// it in.
				this.m_toolStripButtonAddStop.Enabled = false;
				this.m_toolStripButtonMoveStop.Enabled = false;
				this.m_toolStripButtonRun.Enabled = false;
				this.m_toolStripButtonSetting.Enabled = false;
				this.m_toolStripButtonRemove.Enabled = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Acts only on selections made by the user (Action not Unknown), so selections set by
		/// code, as in UpdateTree or ElementSelectChanged, do not clear map selections. Otherwise
		/// it does what a node click does.
		/// </summary>
		private void m_treeViewParameter_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown)
			{
				if (e.Node.Parent != null)
				{
					this.selectNode();
					return;
				}
				foreach (TreeNode treeNode in this.m_treeViewParameter.Nodes)
				{
					NetElement netElement = treeNode.Tag as NetElement;
					DatasetVector tempDataset = this.ActiveNetInstance.GetTempDataset(netElement.ElementType);
					Layer layer = this.NetForm.GetLayer(tempDataset) as Layer;
					if (layer != null && layer.Selection != null && layer.Selection.Count > 0)
					{
						layer.Selection.Clear();
						this.ActiveNetInstance.NetLayer.Layer.Selection.Clear();
						this.m_netForm.GetNodeLayer<Layer>().Selection.Clear();
					}
				}
				this.m_netForm.ClearSelectedElements();
				this.m_netForm.ShowUpdateWeightGeo();
			}
		}

		/// <summary>
		/// Gives the toolstrip focus as soon as the pointer enters it.
		/// </summary>
		private void m_toolStripParameter_MouseEnter(object sender, EventArgs e)
		{
			this.m_toolStripParameter.Focus();
		}

		/// <summary>
		/// Disposes the designer components container along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the toolstrip at the top, the combo below it at y=31 and the tree from y=54,
		/// the tree anchored on all sides so it grows with the panel. Button, tree and combo events
		/// are wired here, the rest in the constructor and in Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(_AnalystParameter));
			this.m_toolStripParameter = new UIToolStrip(this.components);
			this.m_toolStripButtonAddStop = new ToolStripButton();
			this.m_toolStripButtonMoveStop = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.m_toolStripButtonRun = new ToolStripButton();
			this.m_toolStripButtonSetting = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.m_toolStripButtonRemove = new ToolStripButton();
			this.m_treeViewParameter = new MultiSelectTreeView();
			this.m_contextMenu = new ContextMenuStrip(this.components);
			this.m_comboBoxNetInstances = new UIComboBox();
			this.m_toolStripParameter.SuspendLayout();
			base.SuspendLayout();
			this.m_toolStripParameter.AutoSize = false;
			this.m_toolStripParameter.GripStyle = ToolStripGripStyle.Hidden;
			this.m_toolStripParameter.ImageScalingSize = new Size(24, 24);
			this.m_toolStripParameter.Items.AddRange(new ToolStripItem[]
			{
				this.m_toolStripButtonAddStop,
				this.m_toolStripButtonMoveStop,
				this.toolStripSeparator1,
				this.m_toolStripButtonRun,
				this.m_toolStripButtonSetting,
				this.toolStripSeparator2,
				this.m_toolStripButtonRemove
			});
			this.m_toolStripParameter.Location = new Point(0, 0);
			this.m_toolStripParameter.Name = "m_toolStripParameter";
			this.m_toolStripParameter.Size = new Size(235, 30);
			this.m_toolStripParameter.TabIndex = 0;
			this.m_toolStripParameter.Text = "uiToolStrip1";
			this.m_toolStripParameter.MouseEnter += new EventHandler(this.m_toolStripParameter_MouseEnter);
			this.m_toolStripButtonAddStop.AutoSize = false;
			this.m_toolStripButtonAddStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAddStop.ImageTransparentColor = Color.Magenta;
			this.m_toolStripButtonAddStop.Name = "m_toolStripButtonAddStop";
			this.m_toolStripButtonAddStop.Size = new Size(28, 28);
			this.m_toolStripButtonAddStop.Text = "AddStop";
			this.m_toolStripButtonAddStop.Click += new EventHandler(this.m_toolStripButtonAddStop_Click);
			this.m_toolStripButtonMoveStop.AutoSize = false;
			this.m_toolStripButtonMoveStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMoveStop.ImageTransparentColor = Color.Magenta;
			this.m_toolStripButtonMoveStop.Name = "m_toolStripButtonMoveStop";
			this.m_toolStripButtonMoveStop.Size = new Size(28, 28);
			this.m_toolStripButtonMoveStop.Text = "MoveStop";
			this.m_toolStripButtonMoveStop.Click += new EventHandler(this.m_toolStripButtonMoveStop_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 30);
			this.m_toolStripButtonRun.AutoSize = false;
			this.m_toolStripButtonRun.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRun.Image = (Image)componentResourceManager.GetObject("m_toolStripButtonRun.Image");
			this.m_toolStripButtonRun.ImageTransparentColor = Color.Magenta;
			this.m_toolStripButtonRun.Name = "m_toolStripButtonRun";
			this.m_toolStripButtonRun.Size = new Size(28, 28);
			this.m_toolStripButtonRun.Text = "Excute";
			this.m_toolStripButtonRun.Click += new EventHandler(this.m_toolStripButtonRun_Click);
			this.m_toolStripButtonSetting.AutoSize = false;
			this.m_toolStripButtonSetting.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSetting.ImageTransparentColor = Color.Magenta;
			this.m_toolStripButtonSetting.Name = "m_toolStripButtonSetting";
			this.m_toolStripButtonSetting.Size = new Size(28, 28);
			this.m_toolStripButtonSetting.Text = "Setting";
			this.m_toolStripButtonSetting.Click += new EventHandler(this.m_toolStripButtonSetting_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 30);
			this.m_toolStripButtonRemove.AutoSize = false;
			this.m_toolStripButtonRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRemove.ImageTransparentColor = Color.Magenta;
			this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
			this.m_toolStripButtonRemove.Size = new Size(28, 28);
			this.m_toolStripButtonRemove.Text = "Remove";
			this.m_toolStripButtonRemove.Click += new EventHandler(this.m_toolStripButtonRemove_Click);
			this.m_treeViewParameter.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.m_treeViewParameter.ContextMenuStrip = this.m_contextMenu;
			this.m_treeViewParameter.Location = new Point(3, 54);
			this.m_treeViewParameter.Name = "m_treeViewParameter";
			this.m_treeViewParameter.SelectedNodes = (List<TreeNode>)componentResourceManager.GetObject("m_treeViewParameter.SelectedNodes");
			this.m_treeViewParameter.Size = new Size(229, 272);
			this.m_treeViewParameter.TabIndex = 1;
			this.m_treeViewParameter.AfterLabelEdit += new NodeLabelEditEventHandler(this.m_treeViewParameter_AfterLabelEdit);
			this.m_treeViewParameter.AfterCheck += new TreeViewEventHandler(this.m_treeViewParameter_AfterCheck);
			this.m_treeViewParameter.AfterSelect += new TreeViewEventHandler(this.m_treeViewParameter_AfterSelect);
			this.m_treeViewParameter.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.m_treeViewParameter_NodeMouseDoubleClick);
			this.m_treeViewParameter.KeyDown += new KeyEventHandler(this.m_treeViewParameter_KeyDown);
			this.m_contextMenu.Name = "m_contextMenuStop";
			this.m_contextMenu.Size = new Size(61, 4);
			this.m_comboBoxNetInstances.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_comboBoxNetInstances.BackColor = SystemColors.Control;
			this.m_comboBoxNetInstances.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxNetInstances.FormattingEnabled = true;
			this.m_comboBoxNetInstances.Information = "";
			this.m_comboBoxNetInstances.Location = new Point(3, 31);
			this.m_comboBoxNetInstances.Name = "m_comboBoxNetInstances";
			this.m_comboBoxNetInstances.Size = new Size(229, 20);
			this.m_comboBoxNetInstances.TabIndex = 2;
			this.m_comboBoxNetInstances.SelectedIndexChanged += new EventHandler(this.m_comboBoxNetInstances_SelectedIndexChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.m_toolStripParameter);
			base.Controls.Add(this.m_treeViewParameter);
			base.Controls.Add(this.m_comboBoxNetInstances);
			base.Name = "_AnalystParameter";
			base.Size = new Size(235, 329);
			base.Load += new EventHandler(this._AnalystParameter_Load);
			this.m_toolStripParameter.ResumeLayout(false);
			this.m_toolStripParameter.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
