/*
 * Shows the result of a dynamic segmentation as a map next to its event table, and keeps the
 * selections in the two views in step. The constructor builds the split container, then the map
 * and table controls, then attaches the event handlers, and last loads the datasets from the
 * DynamicSegmentInfo. Releasing a left click on the map reads the Event_SMID values of the
 * selected result objects and selects those rows in the table. Selecting rows in the table finds
 * the result records with matching Event_SMID values, selects them on the map, and centres the map
 * on them.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.Collections.Generic;
using System.Drawing;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 交换查看数据窗口
	/// </summary>
	public class _FormEventLinkSpatial : FormBaseChild
	{
		private MapControl m_mapControlSpatialData;//交换查看地图窗口
		private TabularControl m_tabularControlEventtable;//交互查看属性信息表窗口
		/// <summary>
		/// Taken from the segment info by role: the event table feeds the table view, and the route
		/// and spatial-result datasets become map layers.
		/// </summary>
		private Dataset m_eventTable, m_routeDataset, m_eventResult;
		/// <summary>
		/// When false, a left press on the map clears every layer selection before the map control
		/// makes its own selection.
		/// </summary>
		private bool m_IsShiftKeyDown;
		private bool m_showRoute;//是否显示路由线
		private SuperMap.UI.Action m_currentAction;
		/// <summary>
		/// Looked up by key from the main form's context menu manager and shown on a right press
		/// over the map.
		/// </summary>
		private ContextMenuStrip m_mapsContextMenu;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="segmentInfo"></param>
		public _FormEventLinkSpatial(DynamicSegmentInfo segmentInfo)
		{
			InitializeComponent();

			// Must run after InitializeComponent, which creates the split container panels, and
			// before the event subscriptions and InitializeSegmentInfo, which use the controls
			// created here.
			InitializeControl();

			this.m_tabularControlEventtable.SelectionChanged += new EventHandler(m_tabularControlEventtable_SelectionChanged);
			this.m_mapControlSpatialData.KeyDown += new KeyEventHandler(m_mapControlSpatialData_KeyDown);
			this.m_mapControlSpatialData.MouseDown += new MouseEventHandler(m_mapControlSpatialData_MouseDown);
			this.m_mapControlSpatialData.MouseUp += new MouseEventHandler(m_mapControlSpatialData_MouseUp);

			InitializeSegmentInfo(segmentInfo);

			// The title is formatted only when both the event table and the result dataset were
			// found.
			if (m_eventTable != null && m_eventResult != null)
			{
				this.Text = string.Format(LinearReferencingResources.String_EventTableLinkSpatialData, m_routeDataset.Name, m_eventTable.Name, m_eventResult.Name);
			}

			// Starts as true, so a left press on the map does not clear the selection.
			m_IsShiftKeyDown = true;

			_ContextMenuManager contextMenuManager = Application.ActiveApplication.MainForm.ContextMenuManager as _ContextMenuManager;

			this.m_mapsContextMenu = contextMenuManager["SuperMap.Desktop._FormEventLinkSpatial.EventLinkMapsContextMenu"] as _ContextMenu;

			this.m_showRoute = true;
		}

		private void m_mapControlSpatialData_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Shift)
			{
				this.m_IsShiftKeyDown = true;
			}
		}

		/// <summary>
		/// 获取关联查看地图的右键菜单
		/// </summary>
		public System.Windows.Forms.ContextMenuStrip EventLinkMapsContextMenu
		{
			get
			{
				return m_mapsContextMenu;
			}
		}

		/// <summary>
		/// 获取或设置是否显示路由线
		/// </summary>
		internal bool ShowRoute
		{
			get
			{
				return m_showRoute;
			}

			set
			{
				m_showRoute = value;
				// Rebuilds the layer list from scratch. The route layer is added first, only when
				// it is shown, and the event result layer is added after it.
				m_mapControlSpatialData.Map.Layers.Clear();

				if (m_showRoute == true)
				{
					CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlSpatialData.Map, m_routeDataset, true);
				}

				CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlSpatialData.Map, m_eventResult, true);
				m_mapControlSpatialData.Map.Refresh();
			}
		}

		/// <summary>
		/// 获取或设置当前地图控件的操作状态
		/// </summary>
		internal SuperMap.UI.Action CurrentAction
		{
			get
			{
				return m_currentAction;
			}

			set
			{
				// The getter returns this stored value, not the map control's current Action.
				m_currentAction = value;
				m_mapControlSpatialData.Action = value;
			}
		}

		/// <summary>
		/// 全幅显示
		/// </summary>
		internal void ViewEntire()
		{
			// The cursor's screen position is converted to the map control's client coordinates,
			// and the whole-extent view is applied only when that point falls inside the control's
			// Bounds.
			Point p = m_mapControlSpatialData.PointToClient(Cursor.Position);
			if (m_mapControlSpatialData.Bounds.Contains(p))
			{
				this.m_mapControlSpatialData.Map.ViewEntire();
			}
		}

		/// <summary>
		/// 处理关联查看地图鼠标上下事件
		/// 添加目标是当鼠标单击地图对象时，同时选中数据表中对应的记录
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_mapControlSpatialData_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					MapControl mapControl = sender as MapControl;

					if (mapControl != null)
					{
						// This list is assigned even when it is empty, so a click that leaves
						// nothing selected also clears the table selection.
						List<int> lstEventSmid = new List<int>();

						List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
						foreach (Layer layer in layers)
						{
							// Only the layer showing the event result dataset is read, and only
							// when it has selected objects.
							if (layer.Dataset == m_eventResult && layer.Selection.Count > 0)
							{
								bool isContinue = false;
								foreach (FieldInfo info in (layer.Dataset as DatasetVector).FieldInfos)
								{
									// The field name is compared case-insensitively, so the
									// Event_SMID read below is not looked up on datasets that lack
									// the field.
									if (info.Name.ToLower().Equals("event_smid"))
									{
										isContinue = true;
										break;
									}
								}
								if (isContinue)
								{
									Recordset resultRecordset = layer.Selection.ToRecordset();
									resultRecordset.MoveFirst();

									while (!resultRecordset.IsEOF)
									{
										object fieldValue = resultRecordset.GetFieldValue("Event_SMID");
										int eventSmid;
										// Values that are null or cannot be parsed as int are
										// skipped. For example, selected objects with Event_SMID
										// values 3 and 7 make the table select rows 3 and 7.
										if (fieldValue != null && int.TryParse(fieldValue.ToString(), out eventSmid))
										{
											lstEventSmid.Add(eventSmid);
										}
										resultRecordset.MoveNext();
									}
									CommonToolkit.ReleaseRecordset(ref resultRecordset);
								}
							}
						}

						m_tabularControlEventtable.SelectionIDs = lstEventSmid.ToArray();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_mapControlSpatialData_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				//是鼠标操作而不是框选操作
				if (!m_IsShiftKeyDown)
				{
					ClearMapSelection();
				}
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// The click location is converted to screen coordinates because the menu's Show(x,
				// y) overload places the menu in screen space.
				Point location = this.m_mapControlSpatialData.PointToScreen(e.Location);
				this.EventLinkMapsContextMenu.Show(location.X, location.Y);
			}
		}

		private void m_tabularControlEventtable_SelectionChanged(object sender, EventArgs e)
		{
			Recordset recordset = null;
			try
			{
				TabularControl tabularControl = sender as TabularControl;

				// An empty table selection leaves the map untouched.
				if (tabularControl != null && tabularControl.SelectionIDs.Length > 0)
				{
					List<int> lstSmID = new List<int>();

					ClearMapSelection();

					Rectangle2D bounds = Rectangle2D.Empty;

					List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControlSpatialData.Map);
					// Only the first layer that has a non-null Selection is processed, because of
					// the break at the end of this block.
					foreach (Layer layer in layers)
					{
						if (layer != null && layer.Selection != null)
						{
							// Every record of the layer's dataset is scanned. A record's SmID is
							// kept when its Event_SMID is one of the selected table IDs. For
							// example, a table selection of {2, 5} matched by records with SmID 10
							// and 11 gives a map selection of {10, 11}.
							Recordset tempRecordset = (layer.Dataset as DatasetVector).GetRecordset(false, CursorType.Dynamic);
							tempRecordset.MoveFirst();
							while (!tempRecordset.IsEOF)
							{
								object eventSmID = tempRecordset.GetFieldValue("Event_SMID");
								object smID = tempRecordset.GetFieldValue("SmID");
								int tempEventSmID = 0;
								int tempSmID = 0;
								if (eventSmID != null && int.TryParse(eventSmID.ToString(), out tempEventSmID) && int.TryParse(smID.ToString(), out tempSmID))
								{
									if (EventSmIDInSelection(tempEventSmID, tabularControl.SelectionIDs))
									{
										lstSmID.Add(tempSmID);
									}
								}
								tempRecordset.MoveNext();
							}
							CommonToolkit.ReleaseRecordset(ref tempRecordset);

							// Turns off the default selection style so that the custom style set
							// below is used for the highlighted objects: blue outline, pink fill
							// at 50 percent opacity.
							layer.Selection.IsDefaultStyleEnabled = false;
							GeoStyle style = layer.Selection.Style;
							style.FillSymbolID = 0;
							style.LineColor = Color.Blue;
							style.FillForeColor = Color.Pink;
							style.LineWidth = 0.8;
							style.FillBackOpaque = false;
							style.FillOpaqueRate = 50;

							// Clears the old selection before adding the new IDs, so the map shows
							// only the current match rather than adding to earlier selections.
							layer.Selection.Clear();

							layer.Selection.AddRange(lstSmID.ToArray());

							recordset = layer.Selection.ToRecordset();
							UnionRectangle(recordset, ref bounds);

							CommonToolkit.ReleaseRecordset(ref recordset);

							m_mapControlSpatialData.Map.Refresh();
							break;
						}
					}

					// bounds stays Empty when no matched record has a geometry. The map is always
					// centred on the matched objects, but it zooms out to their extent only when
					// they are wider than the current view.
					if (bounds != Rectangle2D.Empty)
					{
						m_mapControlSpatialData.Map.Center = bounds.Center;
						if (bounds.Width > this.m_mapControlSpatialData.Map.ViewBounds.Width)
						{
							m_mapControlSpatialData.Map.ViewBounds = bounds;
							m_mapControlSpatialData.Refresh();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			// Placed outside the try so that a recordset still held when an exception broke off
			// the layer loop is also released.
			CommonToolkit.ReleaseRecordset(ref recordset);
		}

		/// <summary>
		/// A linear search. It returns false for an empty array and stops at the first match.
		/// </summary>
		private bool EventSmIDInSelection(int eventSmID, int[] SelectionSmID)
		{
			bool inSelection = false;
			for (int i = 0; i < SelectionSmID.Length; i++)
			{
				if (eventSmID == SelectionSmID[i])
				{
					inSelection = true;
					break;
				}
			}

			return inSelection;
		}

		/// <summary>
		/// 清除地图上的选择集
		/// </summary>
		private void ClearMapSelection()
		{
			try
			{
				List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControlSpatialData.Map);
				foreach (Layer layer in layers)
				{
					if (layer != null && layer.Selection != null)
					{
						layer.Selection.Clear();
					}
				}
				m_mapControlSpatialData.Map.RefreshTrackingLayer();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据结果得到包含所有结果对象外接矩形
		/// 注：最后返回的 rectangle 可能为原始的 Rectangle2D.Empty
		/// </summary>
		/// <param name="recordset">要计算的结果集</param>
		/// <param name="rectangle">存储返回的外接矩形包含区域并返回的 Rectangle2D 对象（如果设为 Rectangle2D.Empty，将算出该结果集对象的最小外接矩形）</param>
		private void UnionRectangle(Recordset recordset, ref Rectangle2D rectangle)
		{
			// Rectangle2D.Empty serves as the "nothing yet" marker: the first geometry's bounds
			// replace it, and later bounds are unioned in. Records with null geometry are skipped,
			// and each geometry is disposed once its bounds have been read.
			recordset.MoveFirst();
			while (!recordset.IsEOF)
			{
				Geometry geometry = recordset.GetGeometry();
				if (geometry != null)
				{
					if (rectangle == Rectangle2D.Empty)
					{
						rectangle = geometry.Bounds;
					}
					else
					{
						rectangle.Union(geometry.Bounds);
					}

					geometry.Dispose();
				}
				recordset.MoveNext();
			}
		}

		/// <summary>
		/// 关联查看控件中的地图窗口
		/// </summary>
		public MapControl MapControlSpatialData
		{
			get
			{
				return m_mapControlSpatialData;
			}
		}

		/// <summary>
		/// 关联查看控件中的事件属性表窗口
		/// </summary>
		public TabularControl TabularControlEventtable
		{
			get
			{
				return m_tabularControlEventtable;
			}
		}

		private void InitializeControl()
		{
			try
			{
				// 初始化地图控件
				m_mapControlSpatialData = new SuperMap.UI.MapControl();
				m_mapControlSpatialData.Dock = DockStyle.Fill;
				m_mapControlSpatialData.TrackMode = TrackMode.Track;
				
				this.m_splitContainerLink.Panel1.Controls.Add(m_mapControlSpatialData);
				// Points the map at the application's workspace, the workspace the datasets are
				// taken from.
				this.m_mapControlSpatialData.Map.Workspace = Application.ActiveApplication.Workspace;

				// 初始化表格控件
				m_tabularControlEventtable = new TabularControl();
				m_tabularControlEventtable.Dock = DockStyle.Fill;
				this.m_splitContainerLink.Panel2.Controls.Add(m_tabularControlEventtable);
			}
			catch
			{
				// ignored
			}
		}

		private void InitializeSegmentInfo(DynamicSegmentInfo segmentInfo)
		{
			// 地图中添加数据集
			this.m_eventTable = segmentInfo.GetDataset(DynamicSegmentRole.EventTable);
			this.m_routeDataset = segmentInfo.GetDataset(DynamicSegmentRole.RouteData);
			this.m_eventResult = segmentInfo.GetDataset(DynamicSegmentRole.SpatialData);
			// The layers are added in the same order that the ShowRoute setter uses when it shows
			// the route.
			CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlSpatialData.Map, m_routeDataset, true);
			CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlSpatialData.Map, m_eventResult, true);

			// 设置表格控件的数据源
			Recordset recordset = (m_eventTable as DatasetVector).GetRecordset(false, CursorType.Static);
			if (recordset != null)
			{
				m_tabularControlEventtable.Recordset = recordset;
				// Starts with the record whose ID is 1 selected. The SelectionChanged handler is
				// already attached at this point, so any event this assignment raises is handled.
				m_tabularControlEventtable.SelectionIDs = new int[] { 1 };
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows 窗体设计器生成的代码

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.SplitContainer m_splitContainerLink;

		/// <summary>
		/// Creates only the split container, which fills the form with its splitter at 249 pixels.
		/// InitializeControl later places the map in Panel1 and the table in Panel2.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_splitContainerLink = new System.Windows.Forms.SplitContainer();
			this.m_splitContainerLink.SuspendLayout();
			this.SuspendLayout();
			//
			// m_splitContainerLink
			//
			this.m_splitContainerLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_splitContainerLink.Location = new System.Drawing.Point(0, 0);
			this.m_splitContainerLink.Name = "m_splitContainerLink";
			this.m_splitContainerLink.Size = new System.Drawing.Size(592, 405);
			this.m_splitContainerLink.SplitterDistance = 249;
			this.m_splitContainerLink.TabIndex = 0;
			// 
			// _FormEventLinkSpatial
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 405);
			this.Controls.Add(this.m_splitContainerLink);
			this.Name = "_FormEventLinkSpatial";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "_FormEventLinkSpatial";
			this.m_splitContainerLink.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
