/*
 * Builds and shows a fixed workflow diagram for dynamic segmentation in a process-container form,
 * and enables the command only when the workspace has a writable, connected datasource. Run gets
 * the form from a static accessor and creates every connector line. If the work window is new, it
 * calls AddCommonNode, AddLinkNode, AddArrowLine and AddLinkLine in that order. The first two
 * place nodes and the last two wire lines between them, so nodes must exist before lines read
 * their locations and sizes. Solid lines carry the same route, event table and spatial
 * dependencies that AddCommonNode registers as pre-process nodes, while dashed lines carry none.
 */
using SuperMap.Desktop.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop;
namespace SuperMap.Desktop
{
	internal class _CtrlActionDynamicSegmentManagement : CtrlAction
	{
		/// <summary>
		/// Container form shared by every method here; it is set in Run, and Enable also uses it
		/// once Run has been called.
		/// </summary>
		private FormProcessContainer m_form;
		/// <summary>
		/// Real process nodes are taken from the application's process manager by their ProcessType
		/// string; a field stays null if no node of that type is found.
		/// </summary>
		private IProcess m_nodeGenerateRoute;
		private IProcess m_nodeCalibrateRoute;
		private IProcess m_nodeGenerateEventTab;
		private IProcess m_nodeOverlayEventTab;
		private IProcess m_nodeDissolveEventTab;
		private IProcess m_nodeGenerateSpatial;
		private IProcess m_nodemanagement;
		/// <summary>
		/// Link nodes are plain ProcessBase instances of type LinkNode that serve as bend points,
		/// so one connection can be drawn as several straight segments through them.
		/// </summary>
		private IProcess m_linkNode1;
		private IProcess m_linkNode2;
		private IProcess m_linkNode3;
		private IProcess m_linkNode4;
		private IProcess m_linkNode5;
		private IProcess m_linkNode6;
		private IProcess m_linkNode7;
		private IProcess m_linkNode8;
		private IProcess m_linkNode9;
		private IProcess m_linkNode10;
		/// <summary>
		/// Fields named as arrows keep the default IsArrowLine value; the fields from
		/// m_lineRouteToNode2 onward have IsArrowLine set to false in Run.
		/// </summary>
		private ProcessLine m_arrowNode1ToCalibrate;
		private ProcessLine m_arrowRouteToTable;
		private ProcessLine m_arrowNode4ToOverlay;
		private ProcessLine m_arrowNode5ToDissolve;
		private ProcessLine m_arrowNode9ToSpatial;
		private ProcessLine m_arrowNode10ToSpatial;
		private ProcessLine m_arrowSpatialToManage;
		private ProcessLine m_lineRouteToNode2;
		private ProcessLine m_lineNode2ToNode1;
		private ProcessLine m_lineCalibrateToNode6;
		private ProcessLine m_lineTableToNode3;
		private ProcessLine m_lineNode3ToNode5;
		private ProcessLine m_lineOverlayToNode7;
		private ProcessLine m_lineDissolveToNode8;
		private ProcessLine m_lineNode8ToNode7;
		private ProcessLine m_lineRouteToNode9;
		private ProcessLine m_lineTableToNode10;
		private ProcessLine m_lineNode6ToRoute;
		private ProcessLine m_lineNode7ToTable;
		public _CtrlActionDynamicSegmentManagement()
		{
		}
		public _CtrlActionDynamicSegmentManagement(IBaseItem caller, IForm formClass) : base(caller, formClass)
		{
		}
		/// <summary>
		/// Creates all lines first, then opens or reuses the work window. It populates the diagram
		/// only when the window did not already exist, so repeated runs do not add the nodes and
		/// lines a second time.
		/// </summary>
		public override void Run()
		{
			try
			{
				// Every later step, and each Add* method, reaches the container and its active
				// work window through this field.
				this.m_form = FormProcessContainer.GetFormProcessContainer();
				this.m_arrowNode1ToCalibrate = new ProcessLine(this.m_form.ProcessContainer);
				this.m_arrowRouteToTable = new ProcessLine(this.m_form.ProcessContainer);
				this.m_arrowNode4ToOverlay = new ProcessLine(this.m_form.ProcessContainer);
				this.m_arrowNode5ToDissolve = new ProcessLine(this.m_form.ProcessContainer);
				this.m_arrowNode9ToSpatial = new ProcessLine(this.m_form.ProcessContainer);
				this.m_arrowNode10ToSpatial = new ProcessLine(this.m_form.ProcessContainer);
				this.m_arrowSpatialToManage = new ProcessLine(this.m_form.ProcessContainer);
				// Each segment that ends at a link node is drawn without an arrowhead; only
				// segments ending at a real process node, and the Route-to-EventTable line, keep
				// their arrow.
				this.m_lineRouteToNode2 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineRouteToNode2.IsArrowLine = false;
				this.m_lineNode2ToNode1 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineNode2ToNode1.IsArrowLine = false;
				this.m_lineCalibrateToNode6 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineCalibrateToNode6.IsArrowLine = false;
				this.m_lineTableToNode3 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineTableToNode3.IsArrowLine = false;
				this.m_lineNode3ToNode5 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineNode3ToNode5.IsArrowLine = false;
				this.m_lineOverlayToNode7 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineOverlayToNode7.IsArrowLine = false;
				this.m_lineDissolveToNode8 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineDissolveToNode8.IsArrowLine = false;
				this.m_lineNode8ToNode7 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineNode8ToNode7.IsArrowLine = false;
				this.m_lineRouteToNode9 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineRouteToNode9.IsArrowLine = false;
				this.m_lineTableToNode10 = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineTableToNode10.IsArrowLine = false;
				this.m_lineNode6ToRoute = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineNode6ToRoute.IsArrowLine = false;
				this.m_lineNode7ToTable = new ProcessLine(this.m_form.ProcessContainer);
				this.m_lineNode7ToTable.IsArrowLine = false;
				// Hides the container's tool strip for this diagram.
				this.m_form.ProcessContainer.ToolStripVisible = false;
				WorkWindow aNewWindow = new WorkWindow(this.m_form);
				aNewWindow.Caption = LinearReferencingResources.String_DynamicSegment;
				aNewWindow.Icon = this.m_form.Icon;
				// The new window is marked active before it is added, and the Add* methods below
				// all write to ActiveWorkWindow, so AddWorkWindow must come before them.
				aNewWindow.IsActive = true;
				// If an equal work window is already open, the whole population block is skipped
				// and only the layout check, redraw and show below run again.
				if (!this.m_form.IsWorkWindowExsit(aNewWindow))
				{
					this.m_form.AddWorkWindow(aNewWindow);
					// Order is required here: the lines take node locations and sizes, and
					// AddCommonNode links pre-process nodes by reading fields that earlier
					// iterations have set.
					this.AddCommonNode();
					this.AddLinkNode();
					this.AddArrowLine();
					this.AddLinkLine();
				}
				// Runs on every call, whether the window is new or reused, and only then is the
				// container drawn and the form shown.
				this.m_form.ActiveWorkWindow.CheckNodesLocation();
				this.m_form.ProcessContainer.Draw();
				this.m_form.Show();
				// Show alone may not bring an existing form to the front, so the form is activated
				// explicitly when it is not already active.
				if (!this.m_form.Actived)
				{
					this.m_form.Activate();
				}
			}
			catch (Exception ex)
			{
				// Any failure during building is reported to the application output as an
				// exception-type message containing only the stack trace; the form may then be
				// left partly populated.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Returns true as soon as one datasource is both writable and connected. An empty
		/// workspace, or one with only read-only or disconnected sources, yields false, and in that
		/// case an already created form is closed.
		/// </summary>
		public override bool Enable()
		{
			bool bEnable = false;
			try
			{
				for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
				{
					if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly && Application.ActiveApplication.Workspace.Datasources[i].IsConnected)
					{
						bEnable = true;
						break;
					}
				}
				// m_form is null until Run has been called at least once, so before that a
				// disabled state closes nothing.
				if (this.m_form != null && !bEnable)
				{
					this.m_form.Close();
				}
			}
			catch
			{
			}
			return bEnable;
		}
		/// <summary>
		/// Always returns the default CheckState, which is Unchecked (value 0), so the command is
		/// never shown as checked.
		/// </summary>
		public override CheckState Check()
		{
			CheckState state = default(CheckState);
			return state;
		}
		/// <summary>
		/// Walks every registered process node, deactivates it, then picks the six workflow nodes
		/// by exact ProcessType string and places each at a fixed position. Types that match none
		/// of the strings are only deactivated and are not added to the form.
		/// </summary>
		private void AddCommonNode()
		{
			foreach (IProcess node in Application.ActiveApplication.ProcessManager.ProcessNodes)
			{
				// Every node is deactivated first, so only GenerateRoutes ends up active after
				// this loop.
				node.IsActive = false;
				if (node.ProcessType.Equals("GenerateRoutes"))
				{
					this.m_nodeGenerateRoute = node;
					this.m_nodeGenerateRoute.IsActive = true;
					this.m_nodeGenerateRoute.NodeLocation = new Point(140, 200);
					this.m_form.AddProcessNode(this.m_nodeGenerateRoute);
					// The position is recorded right after it is set, so the work window keeps
					// this layout as each node's starting location.
					this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_nodeGenerateRoute);
				}
				else
				{
					if (node.ProcessType.Equals("GenerateEventTable"))
					{
						this.m_nodeGenerateEventTab = node;
						this.m_nodeGenerateEventTab.NodeLocation = new Point(340, 200);
						// m_nodeGenerateRoute holds only what earlier iterations or an earlier Run
						// assigned. This dependency therefore needs GenerateRoutes to be
						// enumerated before GenerateEventTable.
						this.m_nodeGenerateEventTab.AddPreProcessNode(this.m_nodeGenerateRoute);
						this.m_form.AddProcessNode(this.m_nodeGenerateEventTab);
						this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_nodeGenerateEventTab);
					}
					else
					{
						if (node.ProcessType.Equals("CalibrateRoutes"))
						{
							this.m_nodeCalibrateRoute = node;
							// CalibrateRoutes sits at (80,140), up and to the left of
							// GenerateRoutes at (140,200), so the round trip to it and back is
							// drawn through link nodes 1, 2 and 6.
							this.m_nodeCalibrateRoute.NodeLocation = new Point(80, 140);
							this.m_form.AddProcessNode(this.m_nodeCalibrateRoute);
							this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_nodeCalibrateRoute);
						}
						else
						{
							if (node.ProcessType.Equals("OverlayRouteEvents"))
							{
								this.m_nodeOverlayEventTab = node;
								this.m_nodeOverlayEventTab.NodeLocation = new Point(400, 140);
								this.m_form.AddProcessNode(this.m_nodeOverlayEventTab);
								this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_nodeOverlayEventTab);
							}
							else
							{
								if (node.ProcessType.Equals("DissolveRouteEvents"))
								{
									this.m_nodeDissolveEventTab = node;
									this.m_nodeDissolveEventTab.NodeLocation = new Point(480, 140);
									this.m_form.AddProcessNode(this.m_nodeDissolveEventTab);
									this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_nodeDissolveEventTab);
								}
								else
								{
									if (node.ProcessType.Equals("GenerateSpatialData"))
									{
										this.m_nodeGenerateSpatial = node;
										this.m_nodeGenerateSpatial.NodeLocation = new Point(240, 280);
										this.m_nodeGenerateSpatial.AddPreProcessNode(this.m_nodeGenerateRoute);
										this.m_nodeGenerateSpatial.AddPreProcessNode(this.m_nodeGenerateEventTab);
										this.m_form.AddProcessNode(this.m_nodeGenerateSpatial);
										this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_nodeGenerateSpatial);
									}
									else
									{
										// The string compared is exactly
										// "DynamicSegementManagement"; a node whose type is
										// spelled any other way is not matched.
										if (node.ProcessType.Equals("DynamicSegementManagement"))
										{
											this.m_nodemanagement = node;
											this.m_nodemanagement.NodeLocation = new Point(240, 370);
											// The management node is placed at the bottom of the
											// diagram but cannot be executed.
											this.m_nodemanagement.CanExecute = false;
											this.m_form.AddProcessNode(this.m_nodemanagement);
											this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_nodemanagement);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Creates ten link nodes at fixed coordinates and registers each one. Their coordinates
		/// line up so that connected segments are horizontal or vertical. For example, nodes 1 and
		/// 2 share y=159, and nodes 3, 4 and 5 share y=120.
		/// </summary>
		private void AddLinkNode()
		{
			this.m_linkNode1 = new ProcessBase();
			this.m_linkNode1.NodeType = NodeType.LinkNode;
			this.m_linkNode1.NodeLocation = new Point(130, 159);
			this.m_form.AddProcessNode(this.m_linkNode1);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode1);
			this.m_linkNode2 = new ProcessBase();
			this.m_linkNode2.NodeType = NodeType.LinkNode;
			this.m_linkNode2.NodeLocation = new Point(159, 159);
			this.m_form.AddProcessNode(this.m_linkNode2);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode2);
			this.m_linkNode3 = new ProcessBase();
			this.m_linkNode3.NodeType = NodeType.LinkNode;
			// Nodes 3, 4 and 5 lie in one row at y=120 with x=359, 419 and 499. The segment from
			// node 3 to node 5 passes node 4's x, while node 4 itself only feeds the dashed arrow
			// to the overlay node.
			this.m_linkNode3.NodeLocation = new Point(359, 120);
			this.m_form.AddProcessNode(this.m_linkNode3);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode3);
			this.m_linkNode4 = new ProcessBase();
			this.m_linkNode4.NodeType = NodeType.LinkNode;
			this.m_linkNode4.NodeLocation = new Point(419, 120);
			this.m_form.AddProcessNode(this.m_linkNode4);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode4);
			this.m_linkNode5 = new ProcessBase();
			this.m_linkNode5.NodeType = NodeType.LinkNode;
			this.m_linkNode5.NodeLocation = new Point(499, 120);
			this.m_form.AddProcessNode(this.m_linkNode5);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode5);
			this.m_linkNode6 = new ProcessBase();
			this.m_linkNode6.NodeType = NodeType.LinkNode;
			// Nodes 6, 7 and 8 share y=219, the return row: node 6 leads back to the route node,
			// and nodes 7 and 8 lead back to the event table.
			this.m_linkNode6.NodeLocation = new Point(99, 219);
			this.m_form.AddProcessNode(this.m_linkNode6);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode6);
			this.m_linkNode7 = new ProcessBase();
			this.m_linkNode7.NodeType = NodeType.LinkNode;
			this.m_linkNode7.NodeLocation = new Point(419, 219);
			this.m_form.AddProcessNode(this.m_linkNode7);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode7);
			this.m_linkNode8 = new ProcessBase();
			this.m_linkNode8.NodeType = NodeType.LinkNode;
			this.m_linkNode8.NodeLocation = new Point(499, 219);
			this.m_form.AddProcessNode(this.m_linkNode8);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode8);
			this.m_linkNode9 = new ProcessBase();
			this.m_linkNode9.NodeType = NodeType.LinkNode;
			// Nodes 9 and 10 share y=299 and collect the route and event table outputs before the
			// arrows into the spatial data node.
			this.m_linkNode9.NodeLocation = new Point(159, 299);
			this.m_form.AddProcessNode(this.m_linkNode9);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode9);
			this.m_linkNode10 = new ProcessBase();
			this.m_linkNode10.NodeType = NodeType.LinkNode;
			this.m_linkNode10.NodeLocation = new Point(359, 299);
			this.m_form.AddProcessNode(this.m_linkNode10);
			this.m_form.ActiveWorkWindow.SaveOriginalNodeLocation(this.m_linkNode10);
		}
		/// <summary>
		/// Adds the seven arrowed lines. In every line here and in AddLinkLine, AdjustFromPoint
		/// receives the center of InputNode and AdjustToPoint receives the center of OutputNode.
		/// Each center is the node location plus half its size, using integer division: a node at
		/// (140,200) with size 75x40 gives (177,220).
		/// </summary>
		private void AddArrowLine()
		{
			// All the line fields were just constructed in Run, so these checks pass whenever this
			// is called from Run.
			if (this.m_arrowNode1ToCalibrate != null)
			{
				// Dashed lines here set no logic nodes; only the solid lines carry OutputLogicNode
				// and input logic nodes.
				this.m_arrowNode1ToCalibrate.IsDash = true;
				this.m_arrowNode1ToCalibrate.OutputNode = this.m_linkNode1;
				this.m_arrowNode1ToCalibrate.InputNode = this.m_nodeCalibrateRoute;
				// Dereferences m_nodeCalibrateRoute, so a process manager without a
				// CalibrateRoutes node makes this throw, and Run then reports the exception.
				this.m_arrowNode1ToCalibrate.AdjustFromPoint(new Point(this.m_nodeCalibrateRoute.NodeLocation.X + this.m_nodeCalibrateRoute.NodeSize.Width / 2, this.m_nodeCalibrateRoute.NodeLocation.Y + this.m_nodeCalibrateRoute.NodeSize.Height / 2));
				this.m_arrowNode1ToCalibrate.AdjustToPoint(new Point(this.m_linkNode1.NodeLocation.X + this.m_linkNode1.NodeSize.Width / 2, this.m_linkNode1.NodeLocation.Y + this.m_linkNode1.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_arrowNode1ToCalibrate);
			}
			if (this.m_arrowRouteToTable != null)
			{
				this.m_arrowRouteToTable.OutputNode = this.m_nodeGenerateRoute;
				this.m_arrowRouteToTable.InputNode = this.m_nodeGenerateEventTab;
				this.m_arrowRouteToTable.OutputLogicNode = this.m_nodeGenerateRoute;
				this.m_arrowRouteToTable.AddInputLogicNodes(this.m_nodeGenerateEventTab);
				this.m_arrowRouteToTable.AdjustFromPoint(new Point(this.m_nodeGenerateEventTab.NodeLocation.X + this.m_nodeGenerateEventTab.NodeSize.Width / 2, this.m_nodeGenerateEventTab.NodeLocation.Y + this.m_nodeGenerateEventTab.NodeSize.Height / 2));
				this.m_arrowRouteToTable.AdjustToPoint(new Point(this.m_nodeGenerateRoute.NodeLocation.X + this.m_nodeGenerateRoute.NodeSize.Width / 2, this.m_nodeGenerateRoute.NodeLocation.Y + this.m_nodeGenerateRoute.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_arrowRouteToTable);
			}
			if (this.m_arrowNode4ToOverlay != null)
			{
				this.m_arrowNode4ToOverlay.IsDash = true;
				this.m_arrowNode4ToOverlay.OutputNode = this.m_linkNode4;
				this.m_arrowNode4ToOverlay.InputNode = this.m_nodeOverlayEventTab;
				this.m_arrowNode4ToOverlay.AdjustFromPoint(new Point(this.m_nodeOverlayEventTab.NodeLocation.X + this.m_nodeOverlayEventTab.NodeSize.Width / 2, this.m_nodeOverlayEventTab.NodeLocation.Y + this.m_nodeOverlayEventTab.NodeSize.Height / 2));
				this.m_arrowNode4ToOverlay.AdjustToPoint(new Point(this.m_linkNode4.NodeLocation.X + this.m_linkNode4.NodeSize.Width / 2, this.m_linkNode4.NodeLocation.Y + this.m_linkNode4.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_arrowNode4ToOverlay);
			}
			if (this.m_arrowNode5ToDissolve != null)
			{
				this.m_arrowNode5ToDissolve.IsDash = true;
				this.m_arrowNode5ToDissolve.OutputNode = this.m_linkNode5;
				this.m_arrowNode5ToDissolve.InputNode = this.m_nodeDissolveEventTab;
				this.m_arrowNode5ToDissolve.AdjustFromPoint(new Point(this.m_nodeDissolveEventTab.NodeLocation.X + this.m_nodeDissolveEventTab.NodeSize.Width / 2, this.m_nodeDissolveEventTab.NodeLocation.Y + this.m_nodeDissolveEventTab.NodeSize.Height / 2));
				this.m_arrowNode5ToDissolve.AdjustToPoint(new Point(this.m_linkNode5.NodeLocation.X + this.m_linkNode5.NodeSize.Width / 2, this.m_linkNode5.NodeLocation.Y + this.m_linkNode5.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_arrowNode5ToDissolve);
			}
			if (this.m_arrowNode9ToSpatial != null)
			{
				this.m_arrowNode9ToSpatial.OutputNode = this.m_linkNode9;
				this.m_arrowNode9ToSpatial.InputNode = this.m_nodeGenerateSpatial;
				this.m_arrowNode9ToSpatial.OutputLogicNode = this.m_nodeGenerateRoute;
				this.m_arrowNode9ToSpatial.AddInputLogicNodes(this.m_nodeGenerateSpatial);
				this.m_arrowNode9ToSpatial.AdjustFromPoint(new Point(this.m_nodeGenerateSpatial.NodeLocation.X + this.m_nodeGenerateSpatial.NodeSize.Width / 2, this.m_nodeGenerateSpatial.NodeLocation.Y + this.m_nodeGenerateSpatial.NodeSize.Height / 2));
				this.m_arrowNode9ToSpatial.AdjustToPoint(new Point(this.m_linkNode9.NodeLocation.X + this.m_linkNode9.NodeSize.Width / 2, this.m_linkNode9.NodeLocation.Y + this.m_linkNode9.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_arrowNode9ToSpatial);
			}
			if (this.m_arrowNode10ToSpatial != null)
			{
				this.m_arrowNode10ToSpatial.OutputNode = this.m_linkNode10;
				this.m_arrowNode10ToSpatial.InputNode = this.m_nodeGenerateSpatial;
				this.m_arrowNode10ToSpatial.OutputLogicNode = this.m_nodeGenerateEventTab;
				this.m_arrowNode10ToSpatial.AddInputLogicNodes(this.m_nodeGenerateSpatial);
				this.m_arrowNode10ToSpatial.AdjustFromPoint(new Point(this.m_nodeGenerateSpatial.NodeLocation.X + this.m_nodeGenerateSpatial.NodeSize.Width / 2, this.m_nodeGenerateSpatial.NodeLocation.Y + this.m_nodeGenerateSpatial.NodeSize.Height / 2));
				this.m_arrowNode10ToSpatial.AdjustToPoint(new Point(this.m_linkNode10.NodeLocation.X + this.m_linkNode10.NodeSize.Width / 2, this.m_linkNode10.NodeLocation.Y + this.m_linkNode10.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_arrowNode10ToSpatial);
			}
			if (this.m_arrowSpatialToManage != null)
			{
				// The arrow into the management node is dashed and sets no logic nodes, consistent
				// with that node having CanExecute false.
				this.m_arrowSpatialToManage.IsDash = true;
				this.m_arrowSpatialToManage.OutputNode = this.m_nodeGenerateSpatial;
				this.m_arrowSpatialToManage.InputNode = this.m_nodemanagement;
				this.m_arrowSpatialToManage.AdjustFromPoint(new Point(this.m_nodemanagement.NodeLocation.X + this.m_nodemanagement.NodeSize.Width / 2, this.m_nodemanagement.NodeLocation.Y + this.m_nodemanagement.NodeSize.Height / 2));
				this.m_arrowSpatialToManage.AdjustToPoint(new Point(this.m_nodeGenerateSpatial.NodeLocation.X + this.m_nodeGenerateSpatial.NodeSize.Width / 2, this.m_nodeGenerateSpatial.NodeLocation.Y + this.m_nodeGenerateSpatial.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_arrowSpatialToManage);
			}
		}
		/// <summary>
		/// Adds the twelve segments that end at or leave link nodes; together with the arrows they
		/// form each connection. Dashed chains have no logic nodes, and only the two solid segments
		/// into nodes 9 and 10 repeat the spatial data dependencies.
		/// </summary>
		private void AddLinkLine()
		{
			// Route to node 2 to node 1, then the dashed arrow into CalibrateRoutes, draws the
			// path out to calibration; the calibrate-to-node-6-to-route segments below draw the
			// path back.
			if (this.m_lineRouteToNode2 != null)
			{
				this.m_lineRouteToNode2.IsDash = true;
				this.m_lineRouteToNode2.OutputNode = this.m_nodeGenerateRoute;
				this.m_lineRouteToNode2.InputNode = this.m_linkNode2;
				this.m_lineRouteToNode2.AdjustFromPoint(new Point(this.m_linkNode2.NodeLocation.X + this.m_linkNode2.NodeSize.Width / 2, this.m_linkNode2.NodeLocation.Y + this.m_linkNode2.NodeSize.Height / 2));
				this.m_lineRouteToNode2.AdjustToPoint(new Point(this.m_nodeGenerateRoute.NodeLocation.X + this.m_nodeGenerateRoute.NodeSize.Width / 2, this.m_nodeGenerateRoute.NodeLocation.Y + this.m_nodeGenerateRoute.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineRouteToNode2);
			}
			if (this.m_lineNode2ToNode1 != null)
			{
				this.m_lineNode2ToNode1.IsDash = true;
				this.m_lineNode2ToNode1.OutputNode = this.m_linkNode2;
				this.m_lineNode2ToNode1.InputNode = this.m_linkNode1;
				this.m_lineNode2ToNode1.AdjustFromPoint(new Point(this.m_linkNode1.NodeLocation.X + this.m_linkNode1.NodeSize.Width / 2, this.m_linkNode1.NodeLocation.Y + this.m_linkNode1.NodeSize.Height / 2));
				this.m_lineNode2ToNode1.AdjustToPoint(new Point(this.m_linkNode2.NodeLocation.X + this.m_linkNode2.NodeSize.Width / 2, this.m_linkNode2.NodeLocation.Y + this.m_linkNode2.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineNode2ToNode1);
			}
			if (this.m_lineCalibrateToNode6 != null)
			{
				this.m_lineCalibrateToNode6.IsDash = true;
				this.m_lineCalibrateToNode6.OutputNode = this.m_nodeCalibrateRoute;
				this.m_lineCalibrateToNode6.InputNode = this.m_linkNode6;
				this.m_lineCalibrateToNode6.AdjustFromPoint(new Point(this.m_linkNode6.NodeLocation.X + this.m_linkNode6.NodeSize.Width / 2, this.m_linkNode6.NodeLocation.Y + this.m_linkNode6.NodeSize.Height / 2));
				this.m_lineCalibrateToNode6.AdjustToPoint(new Point(this.m_nodeCalibrateRoute.NodeLocation.X + this.m_nodeCalibrateRoute.NodeSize.Width / 2, this.m_nodeCalibrateRoute.NodeLocation.Y + this.m_nodeCalibrateRoute.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineCalibrateToNode6);
			}
			// The event table output goes up to node 3 and along the y=120 row to node 5, where
			// the dashed arrow drops into the dissolve node.
			if (this.m_lineTableToNode3 != null)
			{
				this.m_lineTableToNode3.IsDash = true;
				this.m_lineTableToNode3.OutputNode = this.m_nodeGenerateEventTab;
				this.m_lineTableToNode3.InputNode = this.m_linkNode3;
				this.m_lineTableToNode3.AdjustFromPoint(new Point(this.m_linkNode3.NodeLocation.X + this.m_linkNode3.NodeSize.Width / 2, this.m_linkNode3.NodeLocation.Y + this.m_linkNode3.NodeSize.Height / 2));
				this.m_lineTableToNode3.AdjustToPoint(new Point(this.m_nodeGenerateEventTab.NodeLocation.X + this.m_nodeGenerateEventTab.NodeSize.Width / 2, this.m_nodeGenerateEventTab.NodeLocation.Y + this.m_nodeGenerateEventTab.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineTableToNode3);
			}
			if (this.m_lineNode3ToNode5 != null)
			{
				this.m_lineNode3ToNode5.IsDash = true;
				this.m_lineNode3ToNode5.OutputNode = this.m_linkNode3;
				this.m_lineNode3ToNode5.InputNode = this.m_linkNode5;
				this.m_lineNode3ToNode5.AdjustFromPoint(new Point(this.m_linkNode5.NodeLocation.X + this.m_linkNode5.NodeSize.Width / 2, this.m_linkNode5.NodeLocation.Y + this.m_linkNode5.NodeSize.Height / 2));
				this.m_lineNode3ToNode5.AdjustToPoint(new Point(this.m_linkNode3.NodeLocation.X + this.m_linkNode3.NodeSize.Width / 2, this.m_linkNode3.NodeLocation.Y + this.m_linkNode3.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineNode3ToNode5);
			}
			if (this.m_lineOverlayToNode7 != null)
			{
				this.m_lineOverlayToNode7.IsDash = true;
				this.m_lineOverlayToNode7.OutputNode = this.m_nodeOverlayEventTab;
				this.m_lineOverlayToNode7.InputNode = this.m_linkNode7;
				this.m_lineOverlayToNode7.AdjustFromPoint(new Point(this.m_linkNode7.NodeLocation.X + this.m_linkNode7.NodeSize.Width / 2, this.m_linkNode7.NodeLocation.Y + this.m_linkNode7.NodeSize.Height / 2));
				this.m_lineOverlayToNode7.AdjustToPoint(new Point(this.m_nodeOverlayEventTab.NodeLocation.X + this.m_nodeOverlayEventTab.NodeSize.Width / 2, this.m_nodeOverlayEventTab.NodeLocation.Y + this.m_nodeOverlayEventTab.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineOverlayToNode7);
			}
			if (this.m_lineDissolveToNode8 != null)
			{
				this.m_lineDissolveToNode8.IsDash = true;
				this.m_lineDissolveToNode8.OutputNode = this.m_nodeDissolveEventTab;
				this.m_lineDissolveToNode8.InputNode = this.m_linkNode8;
				this.m_lineDissolveToNode8.AdjustFromPoint(new Point(this.m_linkNode8.NodeLocation.X + this.m_linkNode8.NodeSize.Width / 2, this.m_linkNode8.NodeLocation.Y + this.m_linkNode8.NodeSize.Height / 2));
				this.m_lineDissolveToNode8.AdjustToPoint(new Point(this.m_nodeDissolveEventTab.NodeLocation.X + this.m_nodeDissolveEventTab.NodeSize.Width / 2, this.m_nodeDissolveEventTab.NodeLocation.Y + this.m_nodeDissolveEventTab.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineDissolveToNode8);
			}
			if (this.m_lineNode8ToNode7 != null)
			{
				this.m_lineNode8ToNode7.IsDash = true;
				this.m_lineNode8ToNode7.OutputNode = this.m_linkNode8;
				this.m_lineNode8ToNode7.InputNode = this.m_linkNode7;
				this.m_lineNode8ToNode7.AdjustFromPoint(new Point(this.m_linkNode7.NodeLocation.X + this.m_linkNode7.NodeSize.Width / 2, this.m_linkNode7.NodeLocation.Y + this.m_linkNode7.NodeSize.Height / 2));
				this.m_lineNode8ToNode7.AdjustToPoint(new Point(this.m_linkNode8.NodeLocation.X + this.m_linkNode8.NodeSize.Width / 2, this.m_linkNode8.NodeLocation.Y + this.m_linkNode8.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineNode8ToNode7);
			}
			// Solid segment whose logic nodes duplicate those of the arrow from node 9, so both
			// halves of the route-to-spatial connection carry the same dependency.
			if (this.m_lineRouteToNode9 != null)
			{
				this.m_lineRouteToNode9.OutputNode = this.m_nodeGenerateRoute;
				this.m_lineRouteToNode9.InputNode = this.m_linkNode9;
				this.m_lineRouteToNode9.OutputLogicNode = this.m_nodeGenerateRoute;
				this.m_lineRouteToNode9.AddInputLogicNodes(this.m_nodeGenerateSpatial);
				this.m_lineRouteToNode9.AdjustFromPoint(new Point(this.m_linkNode9.NodeLocation.X + this.m_linkNode9.NodeSize.Width / 2, this.m_linkNode9.NodeLocation.Y + this.m_linkNode9.NodeSize.Height / 2));
				this.m_lineRouteToNode9.AdjustToPoint(new Point(this.m_nodeGenerateRoute.NodeLocation.X + this.m_nodeGenerateRoute.NodeSize.Width / 2, this.m_nodeGenerateRoute.NodeLocation.Y + this.m_nodeGenerateRoute.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineRouteToNode9);
			}
			// Same pattern for the event table: both the segment to node 10 and the arrow from
			// node 10 register the event table as logic source and the spatial data node as input.
			if (this.m_lineTableToNode10 != null)
			{
				this.m_lineTableToNode10.OutputNode = this.m_nodeGenerateEventTab;
				this.m_lineTableToNode10.InputNode = this.m_linkNode10;
				this.m_lineTableToNode10.OutputLogicNode = this.m_nodeGenerateEventTab;
				this.m_lineTableToNode10.AddInputLogicNodes(this.m_nodeGenerateSpatial);
				this.m_lineTableToNode10.AdjustFromPoint(new Point(this.m_linkNode10.NodeLocation.X + this.m_linkNode10.NodeSize.Width / 2, this.m_linkNode10.NodeLocation.Y + this.m_linkNode10.NodeSize.Height / 2));
				this.m_lineTableToNode10.AdjustToPoint(new Point(this.m_nodeGenerateEventTab.NodeLocation.X + this.m_nodeGenerateEventTab.NodeSize.Width / 2, this.m_nodeGenerateEventTab.NodeLocation.Y + this.m_nodeGenerateEventTab.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineTableToNode10);
			}
			// Closes the calibration loop: node 6 at (99,219) connects back to the route node. It
			// is dashed, so no dependency of the route node on calibration is recorded.
			if (this.m_lineNode6ToRoute != null)
			{
				this.m_lineNode6ToRoute.IsDash = true;
				this.m_lineNode6ToRoute.OutputNode = this.m_linkNode6;
				this.m_lineNode6ToRoute.InputNode = this.m_nodeGenerateRoute;
				this.m_lineNode6ToRoute.AdjustFromPoint(new Point(this.m_nodeGenerateRoute.NodeLocation.X + this.m_nodeGenerateRoute.NodeSize.Width / 2, this.m_nodeGenerateRoute.NodeLocation.Y + this.m_nodeGenerateRoute.NodeSize.Height / 2));
				this.m_lineNode6ToRoute.AdjustToPoint(new Point(this.m_linkNode6.NodeLocation.X + this.m_linkNode6.NodeSize.Width / 2, this.m_linkNode6.NodeLocation.Y + this.m_linkNode6.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineNode6ToRoute);
			}
			// Last segment of the overlay and dissolve loop, back into the event table node. Like
			// the other dashed segments, it adds no logic dependency.
			if (this.m_lineNode7ToTable != null)
			{
				this.m_lineNode7ToTable.IsDash = true;
				this.m_lineNode7ToTable.OutputNode = this.m_linkNode7;
				this.m_lineNode7ToTable.InputNode = this.m_nodeGenerateEventTab;
				this.m_lineNode7ToTable.AdjustFromPoint(new Point(this.m_nodeGenerateEventTab.NodeLocation.X + this.m_nodeGenerateEventTab.NodeSize.Width / 2, this.m_nodeGenerateEventTab.NodeLocation.Y + this.m_nodeGenerateEventTab.NodeSize.Height / 2));
				this.m_lineNode7ToTable.AdjustToPoint(new Point(this.m_linkNode7.NodeLocation.X + this.m_linkNode7.NodeSize.Width / 2, this.m_linkNode7.NodeLocation.Y + this.m_linkNode7.NodeSize.Height / 2));
				this.m_form.ActiveWorkWindow.AddProcessLine(this.m_lineNode7ToTable);
			}
		}
	}
}
