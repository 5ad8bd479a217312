/*
 * Records map-drawing timings per scale and shows them as a scale list and two stacked-column
 * charts, from which the user can revisit a recorded view or activate a layer.
 * AddPerformanceResult and the PerformanceResults setter feed m_mapPerformanceResults, and the
 * setter rebuilds the tree. The tree's nodes stay in the same order as that list, so a node index
 * doubles as a record index. Tree selection, view-mode changes and setting changes all lead to
 * UpdateStaticsInfo, which redraws the scale chart from every record and the layer chart from the
 * selected record. Chart points carry name=value strings in CustomProperties, and the click
 * handlers parse these back to select a node or find a layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 地图视图性能分析窗口
	/// <remarks>描绘过程中的性能跟踪记录.</remarks>
	/// </summary>
	internal partial class FormMapPerformance : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// Options from the setting dialog: maximum record count, merging of equal scales, map
		/// linkage, and the query and drawing colours used by the charts. The constructor starts it
		/// with the arguments 20, false, false.
		/// </summary>
		private MapPerformanceSetting m_mapPerformanceSetting;

		/// <summary>
		/// Map window assigned through FormMap; assigning null there empties the records.
		/// </summary>
		private IFormMap m_formMap;

		/// <summary>
		/// Records, oldest first, since new ones are appended and the cap removes index 0. Its
		/// order must match the nodes of m_treeViewScale, because handlers use a node index
		/// directly as an index into this list.
		/// </summary>
		private List<MapPerformanceResult> m_mapPerformanceResults;

		/// <summary>
		/// 该指示现在是否需要跟树的选择改变来联动地图。
		/// </summary>
		private bool m_needLinkMap = true;

		/// <summary>
		/// 初始化<see cref="FormMapPerformance"/>的新实例.
		/// </summary>
		public FormMapPerformance()
		{
			// The designer controls must exist before InitializeResources replaces their texts,
			// images and chart titles with localized resources.
			InitializeComponent();
			this.InitializeResources();

			// 初始化鹰眼控制框
			this.m_pictureBoxEagle.SizeMode = PictureBoxSizeMode.Zoom;

			// 初始化图片列表
			var imgListMain = new ImageList();
			// Index 0 holds the batch image and index 1 the default-scale image; UpdateScalesTree
			// gives every node index 1.
			imgListMain.ImageSize = new System.Drawing.Size(16, 16);
			imgListMain.Images.Add(global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SetBatch);
			imgListMain.Images.Add(global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_DefaultScale);
			this.m_treeViewScale.ImageList = imgListMain;
			this.m_treeViewScale.BackColor = System.Drawing.Color.White;

			//默认配置
			this.m_mapPerformanceSetting = new MapPerformanceSetting(20, false, false);
			this.m_treeViewScale.BackColorChanged += new EventHandler(m_treeViewScale_BackColorChanged);

			this.m_mapPerformanceResults = new List<MapPerformanceResult>();

			// 初始化下拉菜单
			this.m_toolStripComboBoxViewMode.Items.Add(MapViewResources.String_MapPerformance_ViewMode_Separator);
			// The item order fixes the view-mode indices tested in ResetChartView and both
			// UpdateChartView overloads: 0 stacks query and drawing, 1 shows their sum, 2 shows
			// query only, 3 shows drawing only.
			this.m_toolStripComboBoxViewMode.Items.Add(MapViewResources.String_MapPerformance_ViewMode_Union);
			this.m_toolStripComboBoxViewMode.Items.Add(MapViewResources.String_MapPerformance_ViewMode_Query);
			this.m_toolStripComboBoxViewMode.Items.Add(MapViewResources.String_MapPerformance_ViewMode_Drawing);
			// Starts in mode 0, with two stacked series, which matches the two series the designer
			// creates in each chart.
			this.m_toolStripComboBoxViewMode.SelectedIndex = 0;
			this.Load += new EventHandler(FormMapPerformance_Load);
		}

		/// <summary>
		/// 获取或设置关联的地图窗口。
		/// </summary>
		public IFormMap FormMap
		{
			get
			{
				return this.m_formMap;
			}
			set
			{
				try
				{
					this.m_formMap = value;
					// Detaching the map drops every record through the PerformanceResults setter,
					// which rebuilds the tree and resets both charts.
					if (this.m_formMap == null)
					{
						this.PerformanceResults = new MapPerformanceResult[0];
					}

					// Also runs for a non-null map, redrawing the charts from the records already
					// held.
					this.UpdateStaticsInfo();
					this.UpdateControlStatus();
				}
				catch (Exception ex)
				{
					// Failures are written to the application output as a stack trace and not
					// rethrown, as in the other methods here that wrap their work in try/catch.
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		/// <summary>
		/// 获取或设置性能记录。
		/// </summary>
		public MapPerformanceResult[] PerformanceResults
		{
			get
			{
				// Each read copies the list into a new array, so changing the returned array
				// leaves the records unchanged.
				return this.m_mapPerformanceResults.ToArray();
			}
			set
			{
				// The list is refilled in place, and value must not be null because AddRange
				// rejects it. The tree rebuild then selects the newest record and redraws the
				// charts, and the toolbar states follow the new count.
				this.m_mapPerformanceResults.Clear();
				this.m_mapPerformanceResults.AddRange(value);
				this.UpdateScalesTree();
				this.UpdateControlStatus();
			}
		}

		private void m_treeViewScale_BackColorChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 初始化资源
		/// </summary>
		private void InitializeResources()
		{
			this.m_toolStripLabelViewMode.Text = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_ViewMode;
			this.m_toolStripButtonClear.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
			this.m_toolStripButtonClear.ToolTipText = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_Remove;
			this.m_toolStripMenuClear.Text = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_Remove;
			this.m_toolStripMenuClearAll.Text = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_RemoveAll;
			this.m_toolStripButtonExport.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Export;
			this.m_toolStripButtonExport.ToolTipText = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_Export;
			this.m_toolStripButtonSetting.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Setting;
			this.m_toolStripButtonSetting.ToolTipText = global::SuperMap.Desktop.Properties.Resources.String_Button_Setting;

			// Each chart was given exactly one title in the designer, so index 0 is that title.
			this.m_chartLayers.Titles[0].Text = global::SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Title_Layers;
			this.m_chartScales.Titles[0].Text = global::SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Title_Scale;

			this.Text = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_FormTitle;

			this.m_buttonClose.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;
			this.m_checkBoxIsRealTime.Text = global::SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_IsRealTime;
			this.m_buttonPreformance.Text = global::SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Performance;
		}

		/// <summary>
		/// 注册测试类型切换事件.
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void FormMapPerformance_Load(object sender, EventArgs e)
		{
			try
			{
				// Attached here and not in the constructor, so setting SelectedIndex there does
				// not trigger a chart redraw before the form loads.
				this.m_toolStripComboBoxViewMode.SelectedIndexChanged += new EventHandler(m_toolStripComboBoxViewMode_SelectedIndexChanged);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 添加性能记录.
		/// </summary>
		/// <param name="mapResult">添加的记录.</param>
		/// <returns>是否添加成功.</returns>
		public bool AddPerformanceResult(MapPerformanceResult mapResult)
		{
			bool isAdded = false;
			try
			{
				// A record equal to the last one, as judged by MapPerformanceResult.Equals, is
				// ignored and the method returns false. An empty list always accepts the record.
				if (this.PerformanceResults.Length == 0 || !this.PerformanceResults[this.PerformanceResults.Length - 1].Equals(mapResult))
				{
					// Edits a copy and then assigns it back through PerformanceResults, so the
					// tree and charts are rebuilt once.
					List<MapPerformanceResult> updatedResults = new List<MapPerformanceResult>();
					updatedResults.AddRange(this.PerformanceResults);
					bool isExist = false;
					// With merging on, a record whose scale matches an existing one (difference
					// tested by _Toolkit.IsZero) replaces it only when it took longer, and nothing
					// new is appended. Example: an existing record at that scale with TotalTime
					// 120 is replaced by one with 150, but one with 90 is dropped.
					if (this.m_mapPerformanceSetting.UnionSameScale)
					{
						for (int i = 0; i < updatedResults.Count; i++)
						{
							if (_Toolkit.IsZero(updatedResults[i].MapScale - mapResult.MapScale))
							{
								if (updatedResults[i].TotalTime < mapResult.TotalTime)
								{
									updatedResults[i] = mapResult;
								}
								isExist = true;
								break;
							}
						}
					}

					if (!isExist)
					{
						// The cap drops the oldest record first. With MaxCount 20 and 20 records,
						// index 0 is removed and the new record becomes the 20th.
						if (this.PerformanceResults.Length >= this.m_mapPerformanceSetting.MaxCount)
						{
							updatedResults.RemoveAt(0);
						}

						updatedResults.Add(mapResult);
					}

					this.PerformanceResults = updatedResults.ToArray();
					// Also true when a merged record was dropped for being faster. It is false
					// only for a repeat of the last record or when an exception was logged.
					isAdded = true;
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}

			return isAdded;
		}

		/// <summary>
		/// 改变节点选中变化前，将先前选中节点回复未选中状态
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_treeViewScale_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Restores the default colours on the node being left, undoing the colours AfterSelect
			// painted.
			if (this.m_treeViewScale.SelectedNode != null)
			{
				this.m_treeViewScale.SelectedNode.BackColor = this.m_treeViewScale.BackColor;
				this.m_treeViewScale.SelectedNode.ForeColor = System.Drawing.SystemColors.WindowText;
			}
		}

		/// <summary>
		/// 树的当前节点改变的时候，根据当前节点的比例尺更新统计信息，和联动地图
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_treeViewScale_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (this.m_treeViewScale.SelectedNode != null)
			{
				// Selection colours are painted by hand so the chosen scale stays marked when
				// focus moves to the charts; BeforeSelect removes them again.
				this.m_treeViewScale.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
				this.m_treeViewScale.SelectedNode.ForeColor = System.Drawing.SystemColors.HighlightText;
			}

			// Redraws the layer chart for the newly selected record and rebuilds the scale chart
			// as well.
			this.UpdateStaticsInfo();

			// The node index equals the record index because UpdateScalesTree adds one node per
			// record in list order.
			int selectIndex = this.m_treeViewScale.Nodes.IndexOf(this.m_treeViewScale.SelectedNode);
			// False while UpdateScalesTree selects the newest node from code, so rebuilding the
			// tree does not move the map.
			if (this.m_needLinkMap)
			{
				this.LinkMap(this.PerformanceResults[selectIndex]);
			}
		}

		/// <summary>
		/// 下拉切换测试类型,根据选择的测试类型更新统计信息.
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_toolStripComboBoxViewMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A view-mode change only rebinds the charts; the records and the tree stay as they
			// are.
			this.UpdateStaticsInfo();
		}

		/// <summary>
		/// 导出按钮的 Click 事件，点击导出地图性能记录 xml 文件.
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_toolStripButtonExport_Click(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				// Only .xml is offered, and cancelling the dialog writes nothing.
				saveFileDialog.Filter = "XML File (*.xml)|*.xml";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string filePath = saveFileDialog.FileName;
					XmlDocument xmlDocument = new XmlDocument();
					XmlElement xmlMapProfile = xmlDocument.CreateElement("MapProfile");
					// Results are written in list order, oldest first.
					for (int i = 0; i < this.PerformanceResults.Length; i++)
					{
						MapPerformanceResult mapResult = this.PerformanceResults[i];
						// The MapProfile root is attached and named after the first record only,
						// so the MapName of later records is not written.
						if (i == 0)
						{
							xmlMapProfile.SetAttribute("MapName", mapResult.MapName);
							xmlDocument.AppendChild(xmlMapProfile);
						}

						XmlElement xmlResult = xmlDocument.CreateElement("Result");
						// MapScaleFormat is the same display text the tree nodes show.
						xmlResult.SetAttribute("MapScale", mapResult.MapScaleFormat);

						XmlElement xmlMapCenter = xmlDocument.CreateElement("MapCenter");
						// Numeric values are written with plain ToString(), which follows the
						// current culture's number format.
						xmlMapCenter.SetAttribute("X", mapResult.MapCenter.X.ToString());
						xmlMapCenter.SetAttribute("Y", mapResult.MapCenter.Y.ToString());
						xmlResult.AppendChild(xmlMapCenter);

						XmlElement xmlMapViewBounds = xmlDocument.CreateElement("MapViewBounds");
						xmlMapViewBounds.SetAttribute("Left", mapResult.MapViewBounds.Left.ToString());
						xmlMapViewBounds.SetAttribute("Top", mapResult.MapViewBounds.Top.ToString());
						xmlMapViewBounds.SetAttribute("Right", mapResult.MapViewBounds.Right.ToString());
						xmlMapViewBounds.SetAttribute("Bottom", mapResult.MapViewBounds.Bottom.ToString());
						xmlResult.AppendChild(xmlMapViewBounds);

						XmlElement xmlLayers = xmlDocument.CreateElement("Layers");
						// Map totals are summed from the layers and not read from the record.
						// Example: layers with query/drawing 2/3 and 1/4 give QueryTime 3,
						// DrawingTime 7 and TotalTime 10.
						double mapQueryTime = 0;
						double mapDrawingTime = 0;
						foreach (MapPerformanceResultLayer resultLayer in mapResult.ResultLayers)
						{
							XmlElement xmlLayer = xmlDocument.CreateElement("Layer");
							xmlLayer.SetAttribute("LayerName", resultLayer.LayerName);
							xmlLayer.SetAttribute("LayerCaption", resultLayer.LayerCaption);
							xmlLayer.SetAttribute("LayerType", resultLayer.LayerType.ToString());
							xmlLayer.SetAttribute("LayerQueryTime", resultLayer.LayerQueryTime.ToString());
							xmlLayer.SetAttribute("LayerDrawingTime", resultLayer.LayerDrawingTime.ToString());
							xmlLayer.SetAttribute("LayerTotalTime", (resultLayer.LayerQueryTime + resultLayer.LayerDrawingTime).ToString());
							xmlLayers.AppendChild(xmlLayer);

							mapQueryTime += resultLayer.LayerQueryTime;
							mapDrawingTime += resultLayer.LayerDrawingTime;
						}

						// Appended before Layers, so each Result lists MapCenter, MapViewBounds,
						// MapTimeConsuming and then Layers.
						XmlElement xmlMapTimeConsuming = xmlDocument.CreateElement("MapTimeConsuming");
						xmlMapTimeConsuming.SetAttribute("QueryTime", mapQueryTime.ToString());
						xmlMapTimeConsuming.SetAttribute("DrawingTime", mapDrawingTime.ToString());
						xmlMapTimeConsuming.SetAttribute("TotalTime", (mapQueryTime + mapDrawingTime).ToString());
						xmlResult.AppendChild(xmlMapTimeConsuming);

						xmlResult.AppendChild(xmlLayers);
						xmlMapProfile.AppendChild(xmlResult);
					}

					// Save writes over an existing file; the SaveFileDialog asks before
					// overwriting by default.
					xmlDocument.Save(filePath);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 地图性能配置窗口,可以设置联动、最大记忆数目及相同比例尺调用统计的显示方式
		/// </summary>
		/// <param name="sender">控件</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonSetting_Click(object sender, EventArgs e)
		{
			try
			{
				FormMapPerformanceSetting formSetting = new FormMapPerformanceSetting();
				// The dialog is handed the current setting object; its MaxCount is read back below
				// once the user confirms.
				formSetting.MapPerformanceSetting = this.m_mapPerformanceSetting;
				if (formSetting.ShowDialog(this) == DialogResult.OK)
				{
					// When the new maximum is below the current count, only the newest records are
					// kept. Example: 25 records with MaxCount 20 keep indices 5 to 24, since the
					// source index is 25 - 20 + i.
					if (formSetting.MapPerformanceSetting.MaxCount < this.PerformanceResults.Length)
					{
						MapPerformanceResult[] results = new MapPerformanceResult[formSetting.MapPerformanceSetting.MaxCount];
						for (int i = 0; i < formSetting.MapPerformanceSetting.MaxCount; i++)
						{
							results[i] = this.PerformanceResults[this.PerformanceResults.Length - formSetting.MapPerformanceSetting.MaxCount + i];
						}

						this.PerformanceResults = results;
					}

					// Merging reruns over the kept records in order. The first record of each
					// scale takes a slot, and a later record at that scale with a larger TotalTime
					// replaces it, the same rule AddPerformanceResult applies.
					if (this.m_mapPerformanceSetting.UnionSameScale)
					{
						List<MapPerformanceResult> mergedResults = new List<MapPerformanceResult>();
						for (int i = 0; i < this.PerformanceResults.Length; i++)
						{
							bool isExist = false;
							for (int j = 0; j < mergedResults.Count; j++)
							{
								if (_Toolkit.IsZero(mergedResults[j].MapScale - this.PerformanceResults[i].MapScale))
								{
									if (mergedResults[j].TotalTime < this.PerformanceResults[i].TotalTime)
									{
										mergedResults[j] = this.PerformanceResults[i];
									}

									isExist = true;
									break;
								}
							}

							if (!isExist)
							{
								mergedResults.Add(this.PerformanceResults[i]);
							}
						}

						// The assignment rebuilds the tree and selects the newest remaining
						// record.
						this.PerformanceResults = mergedResults.ToArray();
					}

					// Redraws the charts with the current setting's colours even when no record
					// was trimmed or merged.
					this.UpdateStaticsInfo();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// ToolStripSplitButton_ButtonClick，清除当前树选中窗口信息
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_toolStripButtonClear_ButtonClick(object sender, EventArgs e)
		{
			try
			{
				// Removes the record at the selected node's index. After the rebuild the newest
				// record, not a neighbour, becomes selected.
				int index = this.m_treeViewScale.Nodes.IndexOf(this.m_treeViewScale.SelectedNode);
				this.m_mapPerformanceResults.RemoveAt(index);
				this.UpdateScalesTree();
				this.UpdateControlStatus();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 移除当前树选中窗口
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_toolStripMenuClear_Click(object sender, EventArgs e)
		{
			try
			{
				// Same removal as the main click of the split button.
				int index = this.m_treeViewScale.Nodes.IndexOf(this.m_treeViewScale.SelectedNode);
				this.m_mapPerformanceResults.RemoveAt(index);
				this.UpdateScalesTree();
				this.UpdateControlStatus();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 移除全部树节点
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_toolStripMenuClearAll_Click(object sender, EventArgs e)
		{
			try
			{
				// Empties all records. UpdateScalesTree then selects nothing and resets both
				// charts, and UpdateControlStatus disables export and the clear items.
				this.m_mapPerformanceResults.Clear();
				this.UpdateScalesTree();
				this.UpdateControlStatus();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 勾选是否实时
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_checkBoxIsRealTime_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Looks up the ribbon entry for _CtrlActionMapPerformance and copies the box's
				// state into its IsRealTime flag.
				var item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMapPerformance)];
				(item.CtrlAction as _CtrlActionMapPerformance).IsRealTime = this.m_checkBoxIsRealTime.Checked;

				// The manual Performance button is disabled while real-time mode is on.
				this.m_buttonPreformance.Enabled = !this.m_checkBoxIsRealTime.Checked;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 执行探测
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_buttonPreformance_Click(object sender, EventArgs e)
		{
			try
			{
				// Enables the static map profiling flag if it is off, before the refresh below.
				if (!Map.IsMapProfileingEnable)
				{
					Map.IsMapProfileingEnable = true;
				}

				// Only the active form is refreshed, and only when it is a map window; a wait
				// cursor is set on this form before the refresh.
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap != null)
				{
					Cursor = Cursors.WaitCursor;
					formMap.MapControl.Map.Refresh();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 关闭窗口
		/// </summary>
		/// <param name="sender">控件对象。</param>
		/// <param name="e">事件参数。</param>
		private void m_buttonClose_Click(object sender, EventArgs e)
		{
			try
			{
				// Cancel matches the DialogResult and CancelButton the designer set up for this
				// button.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 比例尺图表的鼠标单击事件
		/// </summary>
		/// <param name="sender">发送者。</param>
		/// <param name="e">事件参数。</param>
		private void ChartScales_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// The hit test uses the current mouse position, converted to chart coordinates,
				// and not e.Location.
				System.Drawing.Point pt = this.m_chartScales.PointToClient(Control.MousePosition);
				HitTestResult hitResult = this.m_chartScales.HitTest(pt.X, pt.Y);

				if (hitResult.ChartElementType == ChartElementType.DataPoint)
				{
					DataPoint dataPoint = (DataPoint)hitResult.Object;
					// CustomProperties holds the text built in UpdateScalesChart, e.g.
					// index=2,MapScale=...,MapCenterX=...,MapCenterY=...; only the index pair is
					// used, and splitting "index=2" on '=' gives node 2.
					string[] customPropertyArray = dataPoint.CustomProperties.Split(',');
					foreach (string customProperty in customPropertyArray)
					{
						string trimmedProperty = customProperty.Trim();
						if (trimmedProperty.StartsWith("index", StringComparison.CurrentCultureIgnoreCase))
						{
							string[] index = trimmedProperty.Split('=');
							int indexOfItem = Convert.ToInt32(index[1]);
							// Selecting the node runs AfterSelect, which redraws the layer chart
							// for that record; LinkMap then shows the record's view when linkage
							// is on.
							this.m_treeViewScale.SelectedNode = this.m_treeViewScale.Nodes[indexOfItem];
							this.LinkMap(this.PerformanceResults[indexOfItem]);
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
		/// 比例尺图表的鼠标移动事件
		/// </summary>
		/// <param name="sender">发送者。</param>
		/// <param name="e">事件参数。</param>
		private void ChartScales_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				System.Drawing.Point pt = this.m_chartScales.PointToClient(Control.MousePosition);
				HitTestResult hitResult = this.m_chartScales.HitTest(pt.X, pt.Y);
				// A hand cursor marks the columns that respond to a click.
				if (hitResult.ChartElementType == ChartElementType.DataPoint)
				{
					Cursor = Cursors.Hand;
				}
				else
				{
					Cursor = Cursors.Arrow;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 图层图表的鼠标点击事件
		/// </summary>
		/// <param name="sender">发送者。</param>
		/// <param name="e">事件参数。</param>
		private void ChartLayers_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				System.Drawing.Point pt = this.m_chartLayers.PointToClient(Control.MousePosition);
				HitTestResult hitResult = this.m_chartLayers.HitTest(pt.X, pt.Y);

				if (hitResult.ChartElementType == ChartElementType.DataPoint)
				{
					DataPoint dataPoint = (DataPoint)hitResult.Object;
					// Points here carry LayerName=<name> from UpdateLayerChart. Splitting on '='
					// gives exactly two parts only when the name contains no '='.
					string[] customProperty = dataPoint.CustomProperties.Split('=');

					Layer[] targetLayers = null;
					if (customProperty.Length == 2)
					{
						string layerName = customProperty[1];

						// 激活该图层
						IFormMap activeFormMap = Application.ActiveForm as IFormMap;
						// The layer is looked up in whichever map window is active. When it is
						// found, it becomes that window's only active layer.
						Layer targetLayer = CommonToolkit.MapWrap.FindLayer(activeFormMap.MapControl.Map, layerName);
						if (targetLayer != null)
						{
							targetLayers = new Layer[1];
							targetLayers[0] = targetLayer;
							activeFormMap.ActiveLayers = targetLayers;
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
		/// 图层图表的鼠标移动事件
		/// </summary>
		/// <param name="sender">发送者。</param>
		/// <param name="e">事件参数。</param>
		private void ChartLayers_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				System.Drawing.Point pt = this.m_chartLayers.PointToClient(Control.MousePosition);
				HitTestResult hitResult = this.m_chartLayers.HitTest(pt.X, pt.Y);
				if (hitResult.ChartElementType == ChartElementType.DataPoint)
				{
					Cursor = Cursors.Hand;
				}
				else
				{
					Cursor = Cursors.Arrow;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新树节点数
		/// </summary>
		private void UpdateScalesTree()
		{
			// Nodes are rebuilt from scratch in list order, which keeps the node index equal to
			// the record index.
			this.m_treeViewScale.Nodes.Clear();
			foreach (MapPerformanceResult mapResult in this.m_mapPerformanceResults)
			{
				TreeNode node = this.m_treeViewScale.Nodes.Add(mapResult.MapScaleFormat);
				node.ImageIndex = 1;
				node.SelectedImageIndex = 1;
			}

			if (this.m_treeViewScale.Nodes.Count > 0)
			{
				// Suppresses LinkMap in AfterSelect while the newest node is selected from code,
				// then turns it back on.
				this.m_needLinkMap = false;
				this.m_treeViewScale.SelectedNode = this.m_treeViewScale.Nodes[this.m_treeViewScale.Nodes.Count - 1];
				this.m_needLinkMap = true;
			}

			// Runs even when the list is empty, which resets both charts.
			this.UpdateStaticsInfo();
		}

		/// <summary>
		/// 更新右侧统计信息
		/// </summary>
		private void UpdateStaticsInfo()
		{
			try
			{
				// The scale chart depends only on the records and the layer chart only on the
				// selected node, so both are redrawn together after any change.
				this.UpdateScalesChart();
				this.UpdateLayerChart();
				this.UpdateEagle();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新外观控件的可用性
		/// </summary>
		private void UpdateControlStatus()
		{
			try
			{
				bool enable = this.PerformanceResults.Length > 0;
				this.m_toolStripButtonExport.Enabled = enable;

				// Because UpdateScalesTree selects the newest node whenever records exist, the
				// clear items are normally enabled exactly when the list is non-empty.
				enable = this.m_treeViewScale.SelectedNode != null;
				this.m_toolStripButtonClear.Enabled = enable;
				this.m_toolStripMenuClear.Enabled = enable;
				this.m_toolStripMenuClearAll.Enabled = enable;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新比例尺图表
		/// </summary>
		private void UpdateScalesChart()
		{
			try
			{
				try
				{
					int count = this.m_mapPerformanceResults.Count;
					// With no records, the chart's series are cleared through ResetChartView.
					if (count > 0)
					{
						List<string> xTitleList = new List<string>();
						double[] queryTimes = new double[count];
						double[] drawingTimes = new double[count];
						double[] sumTimes = new double[count];
						string[] properties = new string[count];
						string[] propertiesQuery = new string[count];
						string[] propertiesDrawing = new string[count];
						string[] toolTips = new string[count];
						string[] toolTipsQuery = new string[count];
						string[] toolTipsDrawing = new string[count];

						for (int i = 0; i < this.m_mapPerformanceResults.Count; i++)
						{
							MapPerformanceResult mapResult = this.m_mapPerformanceResults[i];
							xTitleList.Add(mapResult.MapScaleFormat);
							queryTimes[i] = mapResult.QueryTime;
							drawingTimes[i] = mapResult.DrawingTime;

							// 集合图表计算各比例尺总时间
							sumTimes[i] += mapResult.TotalTime;

							// 集合图表左侧树节点选中和定位地图所需信息
							properties[i] = String.Format("index={0},MapScale={1},MapCenterX={2},MapCenterY={3}", i, mapResult.MapScale, mapResult.MapCenter.X, mapResult.MapCenter.Y);
							// The same index string goes to every series, so a click on either
							// stacked part selects the same record; ChartScales_MouseClick parses
							// its index entry back.
							propertiesQuery[i] = properties[i];
							propertiesDrawing[i] = properties[i];

							// 集合图表工具提示
							toolTips[i] = string.Format(SuperMap.Desktop.Properties.MapViewResources.String_MapPreformance_Tip_AllScales, mapResult.MapName, mapResult.MapScaleFormat, mapResult.MapCenter.X, mapResult.MapCenter.Y, mapResult.ResultLayers.Length);
							toolTipsQuery[i] = toolTips[i];
							toolTipsDrawing[i] = toolTips[i];
						}

						// The three property arrays hold identical strings, as do the three
						// tooltip arrays, so their order against the overload's parameter names
						// does not change the result.
						this.UpdateChartView(this.m_chartScales, xTitleList.ToArray(), queryTimes, drawingTimes, sumTimes, properties, propertiesQuery, propertiesDrawing, toolTips, toolTipsQuery, toolTipsDrawing);
					}
					else
					{
						this.ResetChartView(this.m_chartScales);
					}
				}
				catch (Exception e)
				{
					Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新图层图表。
		/// </summary>
		private void UpdateLayerChart()
		{
			try
			{
				// IndexOf returns -1 when no node is selected, and the layer chart is then reset.
				int index = this.m_treeViewScale.Nodes.IndexOf(this.m_treeViewScale.SelectedNode);
				if (index != -1)
				{
					MapPerformanceResult mapResult = this.m_mapPerformanceResults[index];
					int count = mapResult.ResultLayers.Length;
					List<string> layerTitleList = new List<string>();

					// 视图中最下方图层的耗时信息在左边，视图中最上方图层的耗时信息在右边
					double[] queryTimes = new double[count];
					double[] drawingTimes = new double[count];
					double[] sumTimes = new double[count];
					string[] properties = new string[count];
					string[] propertiesQuery = new string[count];
					string[] propertiesDrawing = new string[count];
					string[] toolTips = new string[count];
					string[] toolTipsQuery = new string[count];
					string[] toolTipsDrawing = new string[count];

					// Walking backwards while inserting titles at the front leaves the titles in
					// the same order as the value arrays, so title i labels ResultLayers[i].
					for (int i = count - 1; i >= 0; i--)
					{
						MapPerformanceResultLayer resultLayer = mapResult.ResultLayers[i];
						layerTitleList.Insert(0, resultLayer.LayerCaption);
						queryTimes[i] = resultLayer.LayerQueryTime;
						drawingTimes[i] = resultLayer.LayerDrawingTime;
						// The sum uses the stored LayerTotalTime, whereas the export adds the
						// query and drawing times itself.
						sumTimes[i] = resultLayer.LayerTotalTime;
						// ChartLayers_MouseClick splits this string on '=' to find the layer.
						properties[i] = string.Format("LayerName={0}", resultLayer.LayerName);
						propertiesQuery[i] = properties[i];
						propertiesDrawing[i] = properties[i];
						toolTips[i] = string.Format(SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Tip_Scale, resultLayer.LayerCaption, resultLayer.LayerDrawingTime, resultLayer.LayerQueryTime);
						toolTipsQuery[i] = toolTips[i];
						toolTipsDrawing[i] = toolTips[i];
					}

					this.UpdateChartView(this.m_chartLayers, layerTitleList.ToArray(), queryTimes, drawingTimes, sumTimes, properties, propertiesQuery, propertiesDrawing, toolTips, toolTipsQuery, toolTipsDrawing);
				}
				else
				{
					this.ResetChartView(this.m_chartLayers);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 重置图表
		/// </summary>
		/// <param name="chart">图表。</param>
		private void ResetChartView(System.Windows.Forms.DataVisualization.Charting.Chart chart)
		{
			try
			{
				// Mode 0 sets Series[1], so it relies on two series being present; the other modes
				// only label and colour Series[0].
				if (this.m_toolStripComboBoxViewMode.SelectedIndex == 0) // 当前比例尺下，查询和描绘
				{
					chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_QueryTime;
					chart.Series[1].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_DrawingTime;
					chart.Series[0].Color = this.m_mapPerformanceSetting.QueryTimeColor;
					chart.Series[1].Color = this.m_mapPerformanceSetting.DrawingTimeColor;
				}
				else if (this.m_toolStripComboBoxViewMode.SelectedIndex == 1) // 当前比例尺下，合并
				{
					chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_SumTime;
					chart.Series[0].Color = this.m_mapPerformanceSetting.DrawingTimeColor;
				}
				else if (this.m_toolStripComboBoxViewMode.SelectedIndex == 2) // 当前比例尺下，查询
				{
					chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_QueryTime;
					chart.Series[0].Color = this.m_mapPerformanceSetting.QueryTimeColor;
				}
				else if (this.m_toolStripComboBoxViewMode.SelectedIndex == 3) // 当前比例尺下，描绘
				{
					chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_DrawingTime;
					chart.Series[0].Color = this.m_mapPerformanceSetting.DrawingTimeColor;
				}

				// 清空数据再去加载
				string[] xTitleList = new string[] { };
				double[] values = new double[] { };
				for (int i = 0; i < chart.Series.Count; i++)
				{
					// Binding empty arrays removes every point from each series but keeps the
					// legend texts and colours set above.
					chart.Series[i].Points.DataBindXY(xTitleList, new[] { values });
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		// ReSharper disable RedundantNameQualifier
		/// <summary>
		/// 更新图表的视图
		/// </summary>
		/// <param name="chart"> 图表 </param>
		/// <param name="xTitles"> X轴标题 </param>
		/// <param name="valueQuery"> 查询耗时数组 </param>
		/// <param name="valueDrawing"> 描绘耗时数组 </param>
		/// <param name="valueSum"> 查询和描绘耗时之和数组 </param>
		/// <param name="propertiesQuery"> 地图查询性能属性数组 </param>
		/// <param name="propertiesDrawing"> 地图描绘性能属性数组 </param>
		/// <param name="propertiesSum"> 地图查询描绘性能之和属性数组 </param>
		/// <param name="toolTipsQuery"> 地图查询性能工具提示数组 </param>
		/// <param name="toolTipsDrawing"> 地图描绘性能工具提示数组 </param>
		/// <param name="toolTipsSum"> 地图查询描绘性能之和工具提示数组 </param>
		private void UpdateChartView(System.Windows.Forms.DataVisualization.Charting.Chart chart, string[] xTitles, double[] valueQuery, double[] valueDrawing, double[] valueSum, string[] propertiesQuery, string[] propertiesDrawing, string[] propertiesSum, string[] toolTipsQuery, string[] toolTipsDrawing, string[] toolTipsSum)
		{
			try
			{
				List<double[]> values = new List<double[]>();
				List<string[]> propertiesList = new List<string[]>();
				List<string[]> toolTipList = new List<string[]>();

				// Mode 0 needs two stacked series and the other modes need one. The series count
				// is adjusted here so the lists built below have one entry per series.
				if (this.m_toolStripComboBoxViewMode.SelectedIndex == 0) // 当前比例尺下，查询和描绘
				{
					if (chart.Series.Count == 1)
					{
						// 切换了类型，所以必须再补上一个 series
						Series series = new Series();
						// Recreated with the designer's names, ChartArea1 and Series2, so index 1
						// matches the layout the designer built.
						series.ChartArea = "ChartArea1";
						series.ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
						series.Legend = "Legend1";
						series.Name = "Series2";
						chart.Series.Add(series);
					}

					chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_QueryTime;
					chart.Series[1].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_DrawingTime;
					values.Add(valueQuery);
					values.Add(valueDrawing);
					propertiesList.Add(propertiesQuery);
					propertiesList.Add(propertiesDrawing);
					toolTipList.Add(toolTipsQuery);
					toolTipList.Add(toolTipsDrawing);
				}
				else
				{
					if (chart.Series.Count == 2)
					{
						// 切换了类型，所以必须把之前那个 series 去掉
						chart.Series.RemoveAt(1);
					}

					if (this.m_toolStripComboBoxViewMode.SelectedIndex == 1) // 当前比例尺下，合并
					{
						chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_SumTime;
						values.Add(valueSum);
						propertiesList.Add(propertiesSum);
						toolTipList.Add(toolTipsSum);
					}
					else if (this.m_toolStripComboBoxViewMode.SelectedIndex == 2) // 当前比例尺下，查询
					{
						chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_QueryTime;
						values.Add(valueQuery);
						propertiesList.Add(propertiesQuery);
						toolTipList.Add(toolTipsQuery);
					}
					else if (this.m_toolStripComboBoxViewMode.SelectedIndex == 3) // 当前比例尺下，描绘
					{
						chart.Series[0].LegendText = SuperMap.Desktop.Properties.MapViewResources.String_MapPerformance_Legend_DrawingTime;
						values.Add(valueDrawing);
						propertiesList.Add(propertiesDrawing);
						toolTipList.Add(toolTipsDrawing);
					}
				}

				// The lists line up by index: entry i feeds chart.Series[i].
				this.UpdateChartView(chart, xTitles, values, propertiesList, toolTipList);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		// ReSharper restore RedundantNameQualifier

		/// <summary>
		/// 更新图像显示
		/// </summary>
		/// <param name="chart">图表。</param>
		/// <param name="xTitles">X 轴标题。</param>
		/// <param name="values">数值列表。</param>
		/// <param name="propertiesList">属性。</param>
		/// <param name="toolTipList">提示列表。</param>
		private void UpdateChartView(System.Windows.Forms.DataVisualization.Charting.Chart chart, string[] xTitles, List<double[]> values, List<string[]> propertiesList, List<string[]> toolTipList)
		{
			// ReSharper disable PossiblyMistakenUseOfParamsMethod
			try
			{
				// Series[0] takes the query colour in modes 0 and 2 and the drawing colour in
				// modes 1 and 3; in mode 0 the second series shows drawing time in the drawing
				// colour.
				if (this.m_toolStripComboBoxViewMode.SelectedIndex == 0 || this.m_toolStripComboBoxViewMode.SelectedIndex == 2) // 当前比例尺下，查询和描绘
				{
					chart.Series[0].Color = this.m_mapPerformanceSetting.QueryTimeColor;
				}
				else if (this.m_toolStripComboBoxViewMode.SelectedIndex == 1 || this.m_toolStripComboBoxViewMode.SelectedIndex == 3) // 当前比例尺下，合并和描绘
				{
					chart.Series[0].Color = this.m_mapPerformanceSetting.DrawingTimeColor;
				}

				if (chart.Series.Count == 2)
				{
					chart.Series[1].Color = this.m_mapPerformanceSetting.DrawingTimeColor;
				}

				// 设置背景网格线为虚线
				chart.ChartAreas[0].BackHatchStyle = ChartHatchStyle.DashedHorizontal;

				// 根据数据绑定图表
				for (int i = 0; i < values.Count; i++)
				{
					// DataBindXY replaces the series' points with one point per title, using the
					// title as the x value and values[i] as the single y array.
					chart.Series[i].Points.DataBindXY(xTitles, new[] { values[i] });
					// Properties and tooltips are read by point index, so each array must be at
					// least as long as xTitles.
					for (int j = 0; j < chart.Series[i].Points.Count; j++)
					{
						chart.Series[i].Points[j].CustomProperties = propertiesList[i][j];
						chart.Series[i].Points[j].ToolTip = toolTipList[i][j];
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// ReSharper restore PossiblyMistakenUseOfParamsMethod
		}

		/// <summary>
		/// 更新鹰眼
		/// </summary>
		private void UpdateEagle()
		{
		}

		/// <summary>
		/// 联动地图视图
		/// <remarks>将可视范围与当前选中的树节点绑定在一起,以对应的比例尺和中心点显示地图.</remarks>
		/// </summary>
		/// <param name="mapPerformanceResult"> 地图性能对象</param>
		private void LinkMap(MapPerformanceResult mapPerformanceResult)
		{
			var FormMapPerformanceItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMapPerformance)];
			try
			{
				// Does nothing unless the linkage option is on.
				if (this.m_mapPerformanceSetting.LinkageMapView)
				{
					(FormMapPerformanceItem.CtrlAction as _CtrlActionMapPerformance).NeedPerformance = false;
					// NeedPerformance on the _CtrlActionMapPerformance instance has just been
					// cleared. Setting the recorded ViewBounds then restores that record's extent
					// in the active map window before the refresh.
					IFormMap activeFormMap = Application.ActiveForm as IFormMap;
					activeFormMap.MapControl.Map.ViewBounds = mapPerformanceResult.MapViewBounds;
					activeFormMap.MapControl.Map.Refresh();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
