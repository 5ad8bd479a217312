/*
 * Drives a spatial query panel bound to one map or scene window. Layers with a current selection
 * fill the searching-layer combo box, and each queryable layer of the window becomes a grid row
 * paired with the SpatialQuerySetting at the same index in m_spatialQuerySettings. Setting
 * CurrentForm rebuilds the combo box, rows and event hookups, and later map or scene events keep
 * them in step. Grid edits write the chosen mode and attribute filter into each row's
 * QueryParameter, and ticked rows with a mode form the target list. Query runs each target against
 * the searching selection, then saves, tabulates, highlights and links the results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using System.ComponentModel;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 空间查询播放器控件
	/// </summary>
	public partial class SpatialQuerySettingControl : UIUserControl
	{
		#region 变量

		/// <summary>
		/// 查询结果是否发生改变，如果想知道查询结果是否已经改变，可以侦听该事件。
		/// </summary>
		public event EventHandler IsCanQueryChanged;

		/// <summary>
		/// 发布空间查询参数发生改变的事件
		/// </summary>
		public event EventHandler CurrentSpatialQuerySettingChanged;

		/// <summary>
		/// 重置空间查询参数的事件
		/// </summary>
		public event EventHandler SpatialQuerySettingsReseted;
		/// <summary>
		/// Passed to the SQL expression dialog as its starting sentence in ExpressionColumnChanged.
		/// </summary>
		private string m_beforeExpression = String.Empty;

		/// <summary>
		/// 保存当前选中的三维和二维图层
		/// </summary>
		private List<object> m_selectedGeoLayers;

		/// <summary>
		/// 可空间查询的数据集类型
		/// </summary>
		private List<DatasetType> m_searchingDatasetType;

		/// <summary>
		/// 可被空间查询的数据类型
		/// </summary>
		private List<DatasetType> m_searchedDatasetType;

		/// <summary>
		/// 空间查询模式图片
		/// </summary>
		private Dictionary<string, System.Drawing.Image> m_dicQueryModeImage;

		/// <summary>
		/// 空间查询模式名称
		/// </summary>
		private Dictionary<string, SpatialQueryMode> m_dicQueryModeName;

		/// <summary>
		/// 显示结果窗口
		/// </summary>
		private List<Form> m_showForms;

		/// <summary>
		/// 保存每次查询时，查询结果显示窗口名称
		/// </summary>
		private Dictionary<int, List<IForm>> m_dicForms;

		/// <summary>
		/// 每次查询结果的ID集合
		/// </summary>
		private Dictionary<int, List<int>> m_dicShowSmID;

		/// <summary>
		/// Settings of the rows currently selected in the grid. SelectionChanged rebuilds this list
		/// and publishes it through CurrentSpatialQuerySettings, which raises
		/// CurrentSpatialQuerySettingChanged.
		/// </summary>
		private List<SpatialQuerySetting> m_currentSpatialQuerySettings = new List<SpatialQuerySetting>();
		/// <summary>
		/// Settings that Query actually runs. GetTargetSpatialQuerySettings rebuilds the list: a
		/// row is included when its check box is ticked and its stored mode is not None.
		/// ButtonOKEnabled requires the list to be non-empty.
		/// </summary>
		private List<SpatialQuerySetting> m_targetSpatialQuerySetting = new List<SpatialQuerySetting>();
		/// <summary>
		/// One setting per grid row, kept in row order. Every handler indexes this list with a grid
		/// row index, so a row and its setting must always be added, replaced or removed together,
		/// or later lookups hit the wrong layer.
		/// </summary>
		private List<SpatialQuerySetting> m_spatialQuerySettings;

		/// <summary>
		/// 保存结果数据集的命名参数，用来拼接结果数据集名称。如果是
		/// 第一次空间查询，则获取"SpatialQuery"，如果是第二次
		/// 命名为"SpatialQuery_1"，第N次则为"SpatialQuery_N-1"
		/// </summary>
		private int m_datasetNameIndex;

		/// <summary>
		/// 当前选中的窗口
		/// </summary>
		private IForm m_currentForm;

		#endregion

		#region 公共属性

		/// <summary>
		/// Reading returns the bound window. Writing it switches the whole control to another map
		/// or scene window and rebuilds every list that depends on it.
		/// </summary>
		public IForm CurrentForm
		{
			get
			{
				return m_currentForm;
			}
			set
			{
				try
				{
					// UnRegisterEvent reads m_currentForm to find the old window, so handlers must
					// be detached before the field is overwritten. Otherwise the old window would
					// keep calling into this control.
					if (m_currentForm != null)
					{
						UnRegisterEvent();
					}
					m_currentForm = value;
					// Order matters here. The selected layers must be known before the combo box
					// is filled. The combo selection must exist before the count label reads it.
					// InitializeSpatialQuerySettings then reads that selection through
					// InitialIsReadOnly to decide whether the new rows' mode cells start
					// read-only.
					SetSelectedGeoLayers();
					FillSelectingLayerCmb();
					SetLabelCountOfSelected();
					InitializeSpatialQuerySettings();
					// Drops any row selection the grid made while rows were being added. The
					// description area is then reset to the intersect picture and text as a
					// neutral starting state.
					this.m_dataGridViewObjectSearched.ClearSelection();
					this.m_pictureBox.Image = global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_LL;
					this.m_labelDescriptionOfQueryMethod.Text = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Intersect;
					// Handlers are attached only after the rebuild, so events from the new window
					// are handled against a fully populated grid and combo box.
					RegistrEvent();
				}
				catch (System.Exception ex)
				{
					// A failure during the switch is only written to the output window as a stack
					// trace. The control keeps whatever partial state it had reached, which can
					// include detached events.
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		/// <summary>
		/// 根据设置的空间查询模式以及查询对象计算出来的查询设置
		/// </summary>
		public List<SpatialQuerySetting> CurrentSpatialQuerySettings
		{
			set
			{
				// List<T>.Equals compares references, not contents. So assigning any newly built
				// list raises the change event even when it holds the same settings;
				// SelectionChanged builds a new list every time.
				if (!m_currentSpatialQuerySettings.Equals(value))
				{
					m_currentSpatialQuerySettings = value;
					// Raises CurrentSpatialQuerySettingChanged only after the field holds the new
					// list, so listeners reading the property see the new value.
					OnSpatialQuerySettingsChanged();
				}
			}
			get { return m_currentSpatialQuerySettings; }
		}

		/// <summary>
		/// 获取所有的空间查询参数
		/// </summary>
		public List<SpatialQuerySetting> SpatialQuerySettings
		{
			get
			{
				// Returns the live row list itself. Callers that add to it or remove from it
				// change what the grid rows map to.
				return m_spatialQuerySettings;
			}
		}

		/// <summary>
		/// 用来查询的参数
		/// </summary>
		public List<SpatialQuerySetting> TargetSpatialQuerySetting
		{
			set 
			{ 
				// Replaced as a whole. GetTargetSpatialQuerySettings overwrites this list with a
				// fresh one whenever a cell value changes or a layer is removed, so a value set
				// from outside lasts only until then.
				m_targetSpatialQuerySetting = value;
			}
			get { return m_targetSpatialQuerySetting; }
		}

		/// <summary>
		/// 是否可以执行当前操作
		/// </summary>
		public bool ButtonOKEnabled
		{
			get
			{
				// True only when at least one ticked row has a mode and a searching layer is
				// chosen. An empty combo box reports SelectedIndex -1, so the OK state is off
				// whenever no layer has a selection.
				return m_targetSpatialQuerySetting.Count > 0 && m_toolStripComboBoxSearchingLayer.SelectedIndex != -1;
			}	
		}

		#endregion

		#region 生命周期函数

		/// <summary>
		/// 空间查询控件的构造函数
		/// </summary>
		public SpatialQuerySettingControl()
		{
			// InitializeComponent must run first so every control exists before the localized
			// texts and column styles below are applied to it.
			InitializeComponent();
			InitializeResource();
			// Enables the header check box that the designer leaves off, and centres the check
			// column's header and cells.
			this.m_ColumnCheck.HaveHeaderCheckBox = true;
			this.m_ColumnCheck.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_ColumnCheck.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Handlers on the bound window are removed when this control is disposed; see
			// SpatialQuerySettingControl_Disposed.
			this.Disposed += new EventHandler(SpatialQuerySettingControl_Disposed);
			// With owner drawing, each searching-layer item is painted with its dataset type icon
			// before the caption; see ComboBox_DrawItem.
			this.m_toolStripComboBoxSearchingLayer.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			this.m_toolStripComboBoxSearchingLayer.ComboBox.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
			// All collections are created before InitializeVariable fills the dataset type lists.
			// The CurrentForm setter and the event handlers assume none of these fields is null.
			m_searchingDatasetType = new List<DatasetType>();
			m_searchedDatasetType = new List<DatasetType>();
			m_dicQueryModeImage = new Dictionary<string, Image>();
			m_dicQueryModeName = new Dictionary<string, SpatialQueryMode>();
			m_showForms = new List<Form>();
			m_dicForms = new Dictionary<int, List<IForm>>();
			m_dicShowSmID = new Dictionary<int, List<int>>();
			m_selectedGeoLayers = new List<object>();
			m_spatialQuerySettings = new List<SpatialQuerySetting>();
			// The name suffix counter starts at zero, so the first result dataset name tried is
			// the plain base name.
			m_datasetNameIndex = 0;
			InitializeVariable();
		}

		/// <summary>
		/// Runs when this control is disposed. Detaching handlers from the bound window stops the
		/// map or scene from calling into a disposed control; the toolbar is disposed explicitly as
		/// well.
		/// </summary>
		private void SpatialQuerySettingControl_Disposed(object sender, System.EventArgs e)
		{
			try
			{
				UnRegisterEvent();
				this.m_toolStrip.Dispose();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 绘制ComboBox每项选项。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			try
			{
				// Index -1 arrives when there is no item to draw, for example when the list is
				// empty. Nothing is painted in that case.
				if (e.Index > -1)
				{
					e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

					// Paints the item background first, so a highlighted (selected) item gets its
					// selection colour under the icon and text.
					e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
					//绘制图层类型图标
					DatasetType type = DatasetType.Region;
					string layerCaption = string.Empty;
					// Item data is a Layer in a map window and a Layer3D in a scene window,
					// matching how FillSelectingLayerCmb built the items. A scene item is cast to
					// Layer3DDataset to reach its dataset and type.
					if (m_currentForm is IFormMap)
					{
						Layer layer2D = ((m_toolStripComboBoxSearchingLayer.Items[e.Index] as ComboBoxItem).Data as Layer);
						type = layer2D.Dataset.Type;
						layerCaption = layer2D.Caption;
					}
					else
					{
						Layer3D layer3D = ((m_toolStripComboBoxSearchingLayer.Items[e.Index] as ComboBoxItem).Data as Layer3D);
						type = ((layer3D as Layer3DDataset)).Dataset.Type;
						layerCaption = layer3D.Caption;
					}
					// Looks up the icon image by a key derived from the dataset type, so a point
					// layer and a region layer show different icons.
					string imageKey = WorkspaceManagerImageList.GetImageKeyDataset(type);
					Image image = Properties.ControlsResources.ResourceManager.GetObject(imageKey) as Image;

					// The icon is a square whose side equals the item height, placed at the item's
					// left edge. The caption is drawn 2 pixels right of it and 2 pixels below the
					// item top.
					Rectangle rec = new Rectangle();
					rec.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
					rec.Width = e.Bounds.Height;
					rec.Height = e.Bounds.Height;
					e.Graphics.DrawImage(image, rec);

					//绘制图层名
					if (m_toolStripComboBoxSearchingLayer.DropDownWidth < layerCaption.Length * 7 + 20)
					{
						m_toolStripComboBoxSearchingLayer.DropDownWidth = layerCaption.Length * 7 + 20;
					}

					TextRenderer.DrawText(e.Graphics, layerCaption, e.Font, new Point(rec.Right + 2, e.Bounds.Top + 2), e.ForeColor);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Runs once when the control loads. It turns the grid's current cell into a full-row
		/// selection and disables the toolbar buttons when there is nothing to act on.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				base.OnLoad(e);

				if (this.m_dataGridViewObjectSearched.CurrentCell != null)
				{
					// With EditOnEnter, a current combo cell opens its editor. Moving the current
					// cell to the layer name cell of the same row keeps the row selected without
					// starting an edit.
					if (this.m_dataGridViewObjectSearched.CurrentCell.ColumnIndex == this.m_ColumnSpatialQueryMode.Index)
					{
						int rowIndex = this.m_dataGridViewObjectSearched.CurrentCell.RowIndex;
						this.m_dataGridViewObjectSearched.CurrentCell = this.m_dataGridViewObjectSearched[this.m_ColumnSearchedLayers.Index, rowIndex];
					}
					this.m_dataGridViewObjectSearched.Rows[this.m_dataGridViewObjectSearched.CurrentCell.RowIndex].Selected = true;
				}
				// With no rows at load time, select all, invert and reset have nothing to act on,
				// so the three buttons are disabled.
				if (this.m_dataGridViewObjectSearched.Rows.Count == 0)
				{
					this.m_toolStripButtonReset.Enabled = false;
					this.m_toolStripButtonSelectAll.Enabled = false;
					this.m_toolStripButtonSelectInvert.Enabled = false;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#endregion

		#region 工具栏事件

		/// <summary>
		/// Ticks the check box in every row. Nothing happens when the grid is empty.
		/// </summary>
		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewObjectSearched.Rows.Count > 0)
				{
					if (this.m_dataGridViewObjectSearched.CurrentCell != null)
					{
						// If a check cell is current, the current cell moves to the layer name
						// cell of the same row before the loop. This way no check cell is being
						// edited while its value is set from code.
						if (this.m_dataGridViewObjectSearched.CurrentCell.ColumnIndex == this.m_ColumnCheck.Index)
						{
							int rowIndex = this.m_dataGridViewObjectSearched.CurrentCell.RowIndex;
							this.m_dataGridViewObjectSearched.CurrentCell = this.m_dataGridViewObjectSearched[this.m_ColumnSearchedLayers.Index, rowIndex];
						}
					}
					for (int i = 0; i < this.m_dataGridViewObjectSearched.Rows.Count; i++)
					{
						// The check column creates DataGridViewCheckBoxImageAndTextCell cells, so
						// the cast matches every row of that column.
						DataGridViewCheckBoxImageAndTextCell cell = this.m_dataGridViewObjectSearched[this.m_ColumnCheck.Index, i] as DataGridViewCheckBoxImageAndTextCell;
						cell.Checked = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same flow as select all, but each row's check state is flipped. For example, ticked,
		/// clear, ticked becomes clear, ticked, clear.
		/// </summary>
		private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewObjectSearched.Rows.Count > 0)
				{
					if (this.m_dataGridViewObjectSearched.CurrentCell != null)
					{
						if (this.m_dataGridViewObjectSearched.CurrentCell.ColumnIndex == this.m_ColumnCheck.Index)
						{
							int rowIndex = this.m_dataGridViewObjectSearched.CurrentCell.RowIndex;
							this.m_dataGridViewObjectSearched.CurrentCell = this.m_dataGridViewObjectSearched[this.m_ColumnSearchedLayers.Index, rowIndex];
						}
					}
					for (int i = 0; i < this.m_dataGridViewObjectSearched.Rows.Count; i++)
					{
						DataGridViewCheckBoxImageAndTextCell cell = this.m_dataGridViewObjectSearched[this.m_ColumnCheck.Index, i] as DataGridViewCheckBoxImageAndTextCell;
						cell.Checked = !cell.Checked;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Returns every row to its defaults. Result options are switched off except tabular
		/// display, the check box is cleared, the mode and condition cells are emptied, and the
		/// row's setting is replaced. Listeners are told through SpatialQuerySettingsReseted.
		/// </summary>
		private void m_toolStripButtonReset_Click(object sender, EventArgs e)
		{
			try
			{
				SpatialQueryResultInfo queryResultInfo = null;
				this.m_dataGridViewObjectSearched.ClearSelection();
				// Restarting the counter makes the new result names begin again from the base
				// name. Each GetAvaliableDatasetName call in the loop advances it, so with a
				// datasource present the rows draw SpatialQuery, SpatialQuery_1, SpatialQuery_2
				// and so on, skipping names already taken.
				m_datasetNameIndex = 0;
				foreach (DataGridViewRow row in this.m_dataGridViewObjectSearched.Rows)
				{
					// Flags are reset on a result info object stored in the check cell's Tag. Rows
					// without one skip this step.
					queryResultInfo = row.Cells[this.m_ColumnCheck.Index].Tag as SpatialQueryResultInfo;
					if (queryResultInfo != null)
					{
						queryResultInfo.IsSaveResult = false;
						queryResultInfo.IsOnlySaveSpatialObjects = false;
						queryResultInfo.IsShowTabular = true;
						queryResultInfo.IsMapHighLight = false;
						queryResultInfo.IsSceneHighLight = false;
					}
					DataGridViewCheckBoxImageAndTextCell cell = row.Cells[this.m_ColumnCheck.Index] as DataGridViewCheckBoxImageAndTextCell;
					cell.Checked = false;
					row.Cells[this.m_ColumnSpatialQueryMode.Index].Value = null;
					row.Cells[this.m_ColumnTabularQueryCondition.Index].Value = null;
					// Refreshes the editing control so that a combo cell currently being edited
					// shows the cleared value instead of its old item.
					this.m_dataGridViewObjectSearched.RefreshEdit();

					// A new setting is built from the old layer name and source dataset, with a
					// fresh QueryParameter and result info. Replacing the object drops the
					// previous mode, filter and result options all at once.
					string layerName = m_spatialQuerySettings[row.Index].LayerName;
					DatasetVector sourDataset= m_spatialQuerySettings[row.Index].SourceDataset;
					SpatialQueryResultInfo resultInfo = new SpatialQueryResultInfo();
					resultInfo.SaveAsDatasetName = GetAvaliableDatasetName("SpatialQuery", resultInfo.Datasource);
					m_spatialQuerySettings[row.Index] = new SpatialQuerySetting(layerName, resultInfo, sourDataset, new QueryParameter());
				}
				OnSpatialQuerySettingsReseted();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#endregion

		#region 控件事件

		/// <summary>
		/// Refreshes everything that depends on the searching layer: the selected-count label,
		/// every row's mode list (the offered modes depend on the searching layer's geometry kind),
		/// and whether the mode cells may be edited.
		/// </summary>
		private void m_toolStripComboBoxSearchingLayer_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Mode cells are locked by default. They are unlocked only when the selected
				// item's data is a Layer whose selection holds at least one object.
				bool reset = true;
				SetLabelCountOfSelected();
				SetRowSpatialQueryMode();
				if (this.m_toolStripComboBoxSearchingLayer.SelectedIndex != -1)
				{
					ComboBoxItem item = m_toolStripComboBoxSearchingLayer.SelectedItem as ComboBoxItem;
					if (item != null)
					{
						Layer layer = item.Data as Layer;
						if (layer != null && layer.Selection != null && layer.Selection.Count > 0)
						{
							reset = false;
						}
					}
				}
				// Applies the lock state to every row's mode cell, then tells listeners that the
				// query availability may have changed.
				SetDgvCmbIsReadOnly(reset);
				OnCanQueryChanged();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 如果允许用户设置空间查询参数，则播放器空间查询模式和查询工式两项为灰，不允许单击并输出错误信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewObjectSearched_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Only a click on the mode column of a real row is handled; the header row has
				// index -1. A click on a read-only mode cell writes an information message from
				// the resources to the output window.
				if (e.ColumnIndex == this.m_ColumnSpatialQueryMode.Index && (e.RowIndex > -1 && e.RowIndex < this.m_dataGridViewObjectSearched.Rows.Count))
				{
					if (this.m_dataGridViewObjectSearched[m_ColumnSpatialQueryMode.Index, e.RowIndex].ReadOnly)
					{
						Application.ActiveApplication.Output.Output(global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_SetSearchingDataset, SuperMap.Desktop.InfoType.Information);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 如果鼠标点击的区域不是有效的单元格，则清除选择并取消当前单元格
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewObjectSearched_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// A click on empty grid area (hit type None) clears both the selection and the
				// current cell. That raises SelectionChanged, which publishes an empty
				// CurrentSpatialQuerySettings.
				DataGridView.HitTestInfo hitTest = this.m_dataGridViewObjectSearched.HitTest(e.X, e.Y);
				if (hitTest.Type == DataGridViewHitTestType.None)
				{
					this.m_dataGridViewObjectSearched.ClearSelection();
					this.m_dataGridViewObjectSearched.CurrentCell = null;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewObjectSearched_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Header and out-of-range indexes are skipped. A valid row index also indexes
				// m_spatialQuerySettings.
				if (e.RowIndex > -1 && e.RowIndex < this.m_dataGridViewObjectSearched.Rows.Count)
				{
					if (e.ColumnIndex == this.m_ColumnSpatialQueryMode.Index)
					{
						// Updates the picture and description first. The displayed item text is
						// then mapped back to a SpatialQueryMode through m_dicQueryModeName, which
						// AddDgvCmbItem filled when the item was offered.
						SpatialQueryColumnChanged(e.RowIndex);
						if (this.m_dataGridViewObjectSearched[e.ColumnIndex, e.RowIndex].Value != null)
						{
							string modeName = this.m_dataGridViewObjectSearched[e.ColumnIndex, e.RowIndex].Value.ToString();
							// A null value leaves the stored mode unchanged. A cell becomes null
							// when Reset clears it or when a refill no longer offers its old item.
							SpatialQueryMode mode = this.m_dicQueryModeName[modeName];
							this.m_spatialQuerySettings[e.RowIndex].Param.SpatialQueryMode = mode;
						}
					}
					else if (e.ColumnIndex == this.m_ColumnTabularQueryCondition.Index)
					{
						// ExpressionColumnChanged may open the SQL dialog and rewrite this cell.
						// That rewrite raises this handler again with the new text, and because
						// the new text is not the expression entry, no second dialog opens. The
						// value read below is whatever the cell holds afterwards.
						ExpressionColumnChanged(e.RowIndex);
						if (this.m_dataGridViewObjectSearched[e.ColumnIndex, e.RowIndex].Value != null)
						{
							
							// The chosen text becomes the row's attribute filter. Choosing the
							// empty first item also gives an empty filter, the same as a null
							// cell.
							this.m_spatialQuerySettings[e.RowIndex].Param.AttributeFilter = this.m_dataGridViewObjectSearched[e.ColumnIndex, e.RowIndex].Value.ToString();
						}
						else
						{
							this.m_spatialQuerySettings[e.RowIndex].Param.AttributeFilter = string.Empty;
						}
					}
					// Any change to a mode or filter can change which rows count as targets, so
					// the target list is rebuilt and listeners are told.
					GetTargetSpatialQuerySettings();
					OnCanQueryChanged();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Commits combo and check edits as soon as the cell turns dirty. This makes
		/// CellValueChanged fire on each pick instead of only when the cell loses focus.
		/// </summary>
		private void m_dataGridViewObjectSearched_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewObjectSearched.IsCurrentCellDirty)
				{
					this.m_dataGridViewObjectSearched.CommitEdit(DataGridViewDataErrorContexts.Commit);
					this.m_dataGridViewObjectSearched.RefreshEdit();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 数据源视图中选择的行改变
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		private void m_dataGridViewObjectSearched_SelectionChanged(object sender, EventArgs e)
		{
			// Gathers the distinct rows that hold selected cells. The first one in SelectedCells
			// order drives the picture and description, and all of them become
			// CurrentSpatialQuerySettings. An empty selection publishes an empty list.
			try
			{
				List<SpatialQuerySetting> selectedRowLayers = new List<SpatialQuerySetting>();
				List<DataGridViewRow> selectRows = GetSelectedRows();
				if (selectRows != null && selectRows.Count > 0)
				{
					SpatialQueryColumnChanged(selectRows[0].Index);
					foreach (DataGridViewRow row in selectRows)
					{
						selectedRowLayers.Add(m_spatialQuerySettings[row.Index]);
					}
				}
				this.CurrentSpatialQuerySettings = selectedRowLayers;
				OnCanQueryChanged();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Before a datasource closes, settings whose results point at it are moved to another
		/// datasource; see SetDatasource.
		/// </summary>
		private void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
		{
			SetDatasource(e.Datasource);
		}

		/// <summary>
		/// Renames only the first row whose displayed layer name equals the old caption, in the
		/// grid and in its setting at the same index. Equal captions leave everything unchanged.
		/// </summary>
		private void Layers_Layer3DCaptionChanged(object sender, Layer3DCaptionChangedEventArgs args)
		{
			try
			{
				if (!args.OldCaption.Equals(args.NewCaption))
				{
					for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
					{
						string name = m_dataGridViewObjectSearched.Rows[i].Cells[this.m_ColumnSearchedLayers.Index].Value.ToString();
						if (name.Equals(args.OldCaption))
						{
							m_spatialQuerySettings[i].LayerName = args.NewCaption;
							m_dataGridViewObjectSearched.Rows[i].Cells[this.m_ColumnSearchedLayers.Index].Value = args.NewCaption;
							break;
						}
					}
					// The owner-drawn combo box reads captions from the layer objects themselves,
					// so a repaint is enough to show the new name.
					if (m_toolStripComboBoxSearchingLayer.Text.Equals(args.OldCaption))
					{
						m_toolStripComboBoxSearchingLayer.Invalidate();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 如果删除的图层对象是要被查询图层，则让继续fill被查询图层的cmb
		/// 反之，判断该图层是否是正在被查询的图层，如果是，则让正在查询的cmb清空并且禁用；如果还存在正在查询的图层，则计算播放器中查询方式的下拉项
		/// </summary>
		private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
		{
			// Handles a layer removed from the bound scene. It is dropped from the searching combo
			// and the tracked selected layers, and the first grid row with the same name is
			// dropped together with its setting.
			try
			{
				int removeIndex = -1;
				if (m_selectedGeoLayers != null && m_selectedGeoLayers.Count > 0)
				{
					if (m_selectedGeoLayers.Contains(args.Layer))
					{
						// FindString returns the first item whose text begins with the given name,
						// ignoring case, or -1 when none does. Nothing is removed from the combo
						// on -1.
						removeIndex = m_toolStripComboBoxSearchingLayer.FindString(args.Name);
						if (removeIndex > -1)
						{
							m_toolStripComboBoxSearchingLayer.Items.RemoveAt(removeIndex);
						}
						m_toolStripComboBoxSearchingLayer.Invalidate();
						m_selectedGeoLayers.Remove(args.Layer);
					}
				}
				if (m_dataGridViewObjectSearched.Rows.Count > 0)
				{
					string name = string.Empty;
					foreach (DataGridViewRow row in m_dataGridViewObjectSearched.Rows)
					{
						name = row.Cells[this.m_ColumnSearchedLayers.Index].Value.ToString();
						if (name == args.Name)
						{
							// The setting is removed before its row, at the same index. The break
							// is needed because the foreach enumerates the row collection that was
							// just changed.
							this.m_spatialQuerySettings.RemoveAt(row.Index);
							this.m_dataGridViewObjectSearched.Rows.Remove(row);
							break;
						}
					}
				}

				// Keeps a selection while searching items remain by choosing the first one. An
				// empty combo is set to -1.
				if (m_toolStripComboBoxSearchingLayer.Items.Count > 0)
				{
					if (m_toolStripComboBoxSearchingLayer.SelectedItem == null)
					{
						m_toolStripComboBoxSearchingLayer.SelectedIndex = 0;
					}
				}
				else
				{
					m_toolStripComboBoxSearchingLayer.SelectedIndex = -1;
				}

				SetLabelCountOfSelected();
				GetTargetSpatialQuerySettings();
				OnCanQueryChanged();
				// Calls the selection-changed handler directly, because assigning an unchanged
				// SelectedIndex does not raise the event. The mode lists and lock state still need
				// refreshing after a removal.
				m_toolStripComboBoxSearchingLayer_SelectedIndexChanged(null, null);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 如果添加的图层对象存在于被控件可查询的数据类型中，那么就将其新增到查询窗口中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
		{
			// Handles a layer added to the bound scene. Only layers whose dataset type is in the
			// searched list get a setting and a row. The new mode cell is read-only unless a
			// searching layer is already selected.
			try
			{
				// The added layer is cast to Layer3DDataset. Any other kind of layer makes the
				// cast null, and the exception from reading Dataset is only logged.
				Dataset dataset = (args.Layer as Layer3DDataset).Dataset;
				if (m_searchedDatasetType.Contains(dataset.Type))
				{
					bool isReadOnly = InitialIsReadOnly();
					SpatialQuerySetting querySetting = new SpatialQuerySetting(args.Layer.Caption, new SpatialQueryResultInfo(), dataset as DatasetVector, new QueryParameter());
					this.m_spatialQuerySettings.Add(querySetting);
					AddDataGridViewRow(querySetting, isReadOnly);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Runs after an object is picked in the bound scene; other window kinds only refresh the
		/// query state. With no selected layer left, the combo is emptied and mode cells are
		/// locked. Otherwise the combo is refilled, which selects its first item, and the cells are
		/// unlocked.
		/// </summary>
		private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
		{
			try
			{
				if (this.m_currentForm != null && this.m_currentForm is IFormScene)
				{
					SetSelectedGeoLayers();
					if (this.m_selectedGeoLayers == null || this.m_selectedGeoLayers.Count == 0)
					{
						m_toolStripComboBoxSearchingLayer.Items.Clear();
						SetDgvCmbIsReadOnly(true);
					}
					else
					{
						FillSelectingLayerCmb();
						SetDgvCmbIsReadOnly(false);
					}
					SetLabelCountOfSelected();
				}
				OnCanQueryChanged();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Map counterpart of Layers_Layer3DCaptionChanged, with the same first-match renaming of
		/// the grid row and its setting.
		/// </summary>
		private void Layers_LayerCaptionChanged(object sender, LayerCaptionChangedEventArgs args)
		{
			try
			{
				if (!args.OldCaption.Equals(args.NewCaption))
				{
					for (int i = 0; i < m_dataGridViewObjectSearched.Rows.Count; i++)
					{
						string name = m_dataGridViewObjectSearched.Rows[i].Cells[this.m_ColumnSearchedLayers.Index].Value.ToString();
						if (name.Equals(args.OldCaption))
						{
							m_spatialQuerySettings[i].LayerName = args.NewCaption;
							m_dataGridViewObjectSearched.Rows[i].Cells[this.m_ColumnSearchedLayers.Index].Value = args.NewCaption;
							break;
						}
					}
					if (m_toolStripComboBoxSearchingLayer.Text.Equals(args.OldCaption))
					{
						m_toolStripComboBoxSearchingLayer.Invalidate();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 如果删除的图层对象是要被查询图层，则让继续fill被查询图层的cmb
		/// 反之，判断该图层是否是正在被查询的图层，如果是，则让正在查询的cmb清空并且禁用；如果还存在正在查询的图层，则计算播放器中查询方式的下拉项
		/// </summary>
		private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
		{
			// Map counterpart of Layers_Layer3DRemoved. It removes the combo item, the tracked
			// layer, and the first row and setting with the removed name, in the same order.
			try
			{
				int removeIndex = -1;
				if (m_selectedGeoLayers != null && m_selectedGeoLayers.Count > 0)
				{
					if (m_selectedGeoLayers.Contains(args.Layer))
					{
						removeIndex = m_toolStripComboBoxSearchingLayer.FindString(args.Name);
						if (removeIndex > -1)
						{
							m_toolStripComboBoxSearchingLayer.Items.RemoveAt(removeIndex);
						}
						m_toolStripComboBoxSearchingLayer.Invalidate();
						m_selectedGeoLayers.Remove(args.Layer);
					}
				}
				if (m_dataGridViewObjectSearched.Rows.Count > 0)
				{
					string name = string.Empty;
					foreach (DataGridViewRow row in m_dataGridViewObjectSearched.Rows)
					{
						name = row.Cells[this.m_ColumnSearchedLayers.Index].Value.ToString();
						if (name == args.Name)
						{
							m_spatialQuerySettings.RemoveAt(row.Index);
							this.m_dataGridViewObjectSearched.Rows.Remove(row);
							break;
						}
					}
				}

				if (m_toolStripComboBoxSearchingLayer.Items.Count > 0)
				{
					if (m_toolStripComboBoxSearchingLayer.SelectedItem == null)
					{
						m_toolStripComboBoxSearchingLayer.SelectedIndex = 0;
					}
				}
				else
				{
					m_toolStripComboBoxSearchingLayer.SelectedIndex = -1;
				}

				SetLabelCountOfSelected();
				GetTargetSpatialQuerySettings();
				OnCanQueryChanged();
				m_toolStripComboBoxSearchingLayer_SelectedIndexChanged(null, null);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 如果添加的图层对象存在于被控件可查询的数据类型中，那么就将其新增到查询窗口中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
		{
			// Map counterpart of Layers_Layer3DAdded. A layer whose dataset type is in the
			// searched list gets a new setting and row at the end.
			try
			{
				Dataset dataset = args.Layer.Dataset;
				if (m_searchedDatasetType.Contains(dataset.Type))
				{
					bool isReadOnly = InitialIsReadOnly();
					SpatialQuerySetting querySetting = new SpatialQuerySetting(args.Layer.Caption, new SpatialQueryResultInfo(), args.Layer.Dataset as DatasetVector, new QueryParameter());
					this.m_spatialQuerySettings.Add(querySetting);
					AddDataGridViewRow(querySetting, isReadOnly);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Runs after the map selection changes in the bound map window. It follows the same steps
		/// as SceneControl_ObjectSelected: no selected layers empties the combo and locks the mode
		/// cells, otherwise the combo is refilled and the cells unlocked.
		/// </summary>
		private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
		{
			try
			{
				if (this.m_currentForm != null && this.m_currentForm is IFormMap)
				{
					SetSelectedGeoLayers();
					if (this.m_selectedGeoLayers == null || this.m_selectedGeoLayers.Count == 0)
					{
						m_toolStripComboBoxSearchingLayer.Items.Clear();
						SetDgvCmbIsReadOnly(true);
					}
					else
					{
						FillSelectingLayerCmb();
						SetDgvCmbIsReadOnly(false);
					}
					SetLabelCountOfSelected();
				}
				OnCanQueryChanged();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 公共方法

		/// <summary>
		/// 空间查询的方法
		/// </summary>
		public void Query()
		{
			// Records the start of the spatial query function for usage statistics, then moves
			// focus to this control before the settings are read.
			Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SpatialQuery);
			base.Focus();
			Recordset resultRecord = null;
			try
			{
				// Both maps are rebuilt on every run and keyed by the index in
				// m_targetSpatialQuerySetting. One holds the result IDs of each target; the other
				// holds the windows showing its results.
				m_dicShowSmID.Clear();
				m_dicForms.Clear();
				// Nothing is queried and no end message is written when the window has no
				// queryable rows.
				if (m_spatialQuerySettings.Count > 0)
				{
					Application.ActiveApplication.Output.Output(global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQueryStart, InfoType.Information);

					if (this.m_toolStripComboBoxSearchingLayer.SelectedIndex != -1)
					{
						// The count label's Tag holds the searching layer's Selection for a map,
						// or its Selection3D for a scene, as set by SetLabelCountOfSelected. A
						// missing or empty selection leaves resultRecord null, and no target is
						// queried.
						Selection selection = (this.m_toolStripLabelSearchedCount.Tag) as Selection;
						if (selection != null && selection.Count > 0)
						{
							resultRecord = selection.ToRecordset();
						}
						else
						{
							Selection3D  selection3D= (this.m_toolStripLabelSearchedCount.Tag) as Selection3D;
							if(selection3D!=null && selection3D.Count>0)
							{
								resultRecord = selection3D.ToRecordset();
							}
						}
						// The source recordset must hold at least one record. Each target whose
						// source dataset is vector is then queried against those selected objects.
						if (resultRecord != null && !resultRecord.IsEOF)
						{
							for (int i = 0; i < m_targetSpatialQuerySetting.Count; i++)
							{
								Dataset dataset = m_targetSpatialQuerySetting[i].SourceDataset;
								if (dataset != null && dataset is DatasetVector)
								{
									// A non-empty result may be saved, shown and highlighted. An
									// empty or null result still records an empty ID list for that
									// target index.
									Recordset resultRecordset = m_targetSpatialQuerySetting[i].QueryRecordset(resultRecord);
									if (resultRecordset != null && !resultRecordset.IsEOF)
									{

										// Saving happens before the tabular hand-off, so the saved
										// dataset gets the same records the tabular window shows.
										if (m_targetSpatialQuerySetting[i].QueryResultInfo.IsSaveResult)
										{
											//保存查询结果到指定的数据源上
											m_targetSpatialQuerySetting[i].SaveResult(resultRecordset, m_targetSpatialQuerySetting[i].QueryResultInfo, m_targetSpatialQuerySetting[i].SourceDataset);
										}
										// A recordset passed to a tabular window must stay open
										// there, so it is released only when no tabular display
										// was requested. Its IDs are read first in either case.
										bool isNeedToReleaseRecordset = true;
										if (m_targetSpatialQuerySetting[i].QueryResultInfo.IsShowTabular)
										{
											ShowResultInTabular(resultRecordset, m_targetSpatialQuerySetting[i].QueryResultInfo, i);
											isNeedToReleaseRecordset = false;
										}
										// GetShowSmID rewinds to the first record before walking,
										// so reading IDs works even after the recordset was handed
										// to the tabular window.
										m_dicShowSmID.Add(i, GetShowSmID(resultRecordset));
										if (isNeedToReleaseRecordset)
										{
											resultRecordset.ReleaseHandle();
											resultRecordset.Dispose();
											resultRecordset = null;
										}
									}
									else
									{
										m_dicShowSmID.Add(i, new List<int>());
									}
								}
							}
						}
					}
					//高亮结果查询
					if (m_dicShowSmID != null && m_dicShowSmID.Count > 0)
					{
						// Highlighting runs when at least one target was queried. One target
						// asking for scene or map highlight is enough to call the matching method
						// once for the whole list; those methods check each setting's own flag.
						foreach (SpatialQuerySetting setting in m_targetSpatialQuerySetting)
						{
							if (setting.QueryResultInfo.IsSceneHighLight)
							{
								ShowResultInScene(m_targetSpatialQuerySetting);
								break;
							}
						}
						foreach (SpatialQuerySetting setting in m_targetSpatialQuerySetting)
						{
							if (setting.QueryResultInfo.IsMapHighLight)
							{
								ShowResultInMap(m_targetSpatialQuerySetting);
								break;
							}
						}
						// Windows collected in m_dicForms while displaying results are bound for
						// linked browsing, and the run is counted as a success.
						RelatingBrowse();
						Application.ActiveApplication.Output.Output(global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQueryEnd, InfoType.Information);
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SpatialQuery);
					}
					else
					{
						// Reached when no target produced an entry, for example when there is no
						// searching selection or no ticked vector target. The run is then counted
						// as failed.
						Application.ActiveApplication.Output.Output(global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQueryEndWithNoresult, InfoType.Information);
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SpatialQuery);
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// The source recordset built from the selection is closed and disposed in finally,
				// so it is released even when a step above throws.
				if (resultRecord != null)
				{
					resultRecord.Close();
					resultRecord.Dispose();
					resultRecord = null;
				}
			}
		}
		#endregion

		#region 私有方法

		/// <summary>
		/// 初始化界面资源
		/// </summary>
		private void InitializeResource()
		{
			// Replaces the designer's placeholder texts and images with localized resource strings
			// and toolbar images.
			try
			{
				this.m_toolStripButtonReset.Text = global::SuperMap.Desktop.Properties.AssistanceResources.String_ToolStripButtonReset;
				this.m_toolStripButtonSelectAll.Text = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
				this.m_toolStripButtonSelectInvert.Text = global::SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
				this.m_toolStripLabelSearchingLayer.Text = global::SuperMap.Desktop.Properties.AssistanceResources.String__LabelSearchingLayer;
				this.m_toolStripLabelSearchedCount.Text = global::SuperMap.Desktop.Properties.AssistanceResources.String_labelCountOfSelected;
				this.m_ColumnType.HeaderText = global::SuperMap.Desktop.Properties.AssistanceResources.String_CacheBuilder3D_ColumnDatasetType;
				this.m_ColumnSpatialQueryMode.HeaderText = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQueryMode;
				this.m_ColumnTabularQueryCondition.HeaderText = global::SuperMap.Desktop.Properties.AssistanceResources.String_TabularQueryCondition;
				this.m_ColumnSearchedLayers.HeaderText = global::SuperMap.Desktop.Properties.AssistanceResources.String__SearchedLayerName;
				this.m_groupBoxDescriptionOfQueryMethod.Text = global::SuperMap.Desktop.Properties.AssistanceResources.String_GroupBoxSQModeDescription;
				this.m_toolStripButtonSelectAll.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
				this.m_toolStripButtonSelectInvert.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
				this.m_toolStripButtonReset.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_UndoSysDefault;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 注册事件
		/// </summary>
		private void RegistrEvent()
		{
			try
			{
				// A map window is watched for selection changes and for layers being added,
				// removed or renamed; a scene window is watched for the 3D counterparts. A window
				// of any other kind gets no layer handlers.
				if (m_currentForm != null && this.m_currentForm is IFormMap)
				{
					IFormMap formMap = this.m_currentForm as IFormMap;
					formMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
					formMap.MapControl.Map.Layers.LayerAdded += new LayerAddedEventHandler(Layers_LayerAdded);
					formMap.MapControl.Map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
					formMap.MapControl.Map.Layers.LayerCaptionChanged += new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
				}
				else if (m_currentForm != null && this.m_currentForm is IFormScene)
				{
					IFormScene formScene = this.m_currentForm as IFormScene;
					formScene.SceneControl.ObjectSelected += new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
					formScene.SceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded);
					formScene.SceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
					formScene.SceneControl.Scene.Layers.Layer3DCaptionChanged += Layers_Layer3DCaptionChanged;
				}
				// Datasource closing is subscribed only when the workspace holds at least one
				// datasource at this moment.
				if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
				{
					Application.ActiveApplication.Workspace.Datasources.Closing += Datasources_Closing;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 解除事件注册
		/// </summary>
		private void UnRegisterEvent()
		{
			try
			{
				if (m_currentForm != null && this.m_currentForm is IFormMap)
				{
					IFormMap formMap = this.m_currentForm as IFormMap;
					// Map handlers are removed only while the map control exists and is not
					// disposed. The same check guards the scene branch below.
					if (formMap.MapControl != null && !formMap.MapControl.IsDisposed)
					{
						formMap.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
						formMap.MapControl.Map.Layers.LayerAdded -= new LayerAddedEventHandler(Layers_LayerAdded);
						formMap.MapControl.Map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
						formMap.MapControl.Map.Layers.LayerCaptionChanged -= new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
					}
				}
				else if (m_currentForm != null && this.m_currentForm is IFormScene)
				{
					IFormScene formScene = this.m_currentForm as IFormScene;
					if (formScene.SceneControl != null && !formScene.SceneControl.IsDisposed)
					{
						formScene.SceneControl.ObjectSelected -= new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
						formScene.SceneControl.Scene.Layers.Layer3DAdded -= new Layer3DAddedEventHandler(Layers_Layer3DAdded);
						formScene.SceneControl.Scene.Layers.Layer3DRemoved -= new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
						formScene.SceneControl.Scene.Layers.Layer3DCaptionChanged -= Layers_Layer3DCaptionChanged;
					}
				}
				// Uses the same datasource-count condition as RegistrEvent when removing the
				// closing handler.
				if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
				{
					Application.ActiveApplication.Workspace.Datasources.Closing -= Datasources_Closing;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 遍历当前数据底图中的二维图层和三维图层
		/// </summary>
		private void SetSelectedGeoLayers()
		{
			try
			{
				// Rebuilt from scratch on every call, so layers whose selection has become empty
				// drop out.
				m_selectedGeoLayers.Clear();

				if (this.m_currentForm != null && m_currentForm is IFormMap)
				{
					IFormMap formMap = this.m_currentForm as IFormMap;
					List<Layer> layers = Desktop.CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						// A map layer qualifies when its selection is non-empty and its dataset
						// type is point, line, network or region. A themed layer qualifies only
						// with a label, unique or range theme.
						if (layer != null && layer.Selection != null && layer.Selection.Count > 0 && m_searchingDatasetType.Contains(layer.Dataset.Type))
						{
							if (layer.Theme == null || layer.Theme.Type == ThemeType.Label || layer.Theme.Type == ThemeType.Unique || layer.Theme.Type == ThemeType.Range)
							{
								m_selectedGeoLayers.Add(layer);
							}
						}
					}
				}
				else if (this.m_currentForm != null && this.m_currentForm is IFormScene)
				{
					IFormScene formScene = this.m_currentForm as IFormScene;
					foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
					{
						// A scene layer qualifies when it is a dataset layer with a non-empty
						// selection and a dataset type in the same searching list.
						if (layer3D != null && layer3D.Selection != null && layer3D.Selection.Count > 0 && layer3D.Type == Layer3DType.DATASETLAYER3D)
						{
							Layer3DDataset layerDataset = layer3D as Layer3DDataset;
							if (m_searchingDatasetType.Contains(layerDataset.Dataset.Type))
							{
								m_selectedGeoLayers.Add(layer3D);
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 向查询图层的COMBOBOX填数据
		/// </summary>
		private void FillSelectingLayerCmb()
		{
			try
			{
				// Refills the combo with one item per selected layer. Selecting index 0 raises
				// SelectedIndexChanged, which refreshes the rows' mode lists and lock state. With
				// no selected layers the box stays empty.
				m_toolStripComboBoxSearchingLayer.Items.Clear();
				if (m_selectedGeoLayers != null && m_selectedGeoLayers.Count > 0)
				{
					ComboBoxItem item = null;
					foreach (object selectedLayer in m_selectedGeoLayers)
					{
						if (selectedLayer is Layer)
						{
							// The item keeps the layer object itself as its data, which
							// ComboBox_DrawItem, SetLabelCountOfSelected and
							// FillSpatialQueryModeColumn read back.
							item = new ComboBoxItem(selectedLayer, (selectedLayer as Layer).Caption);
						}
						else
						{
							item = new ComboBoxItem(selectedLayer, (selectedLayer as Layer3D).Caption);
						}
						m_toolStripComboBoxSearchingLayer.Items.Add(item);
					}
					m_toolStripComboBoxSearchingLayer.SelectedIndex = 0;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 得到用户选中的行的索引
		/// </summary>
		/// <returns></returns>
		private List<DataGridViewRow> GetSelectedRows()
		{
			// In CellSelect mode, SelectedCells can hold several cells of the same row. The
			// Contains check keeps each row once, in the order first seen.
			List<DataGridViewRow> rows = new List<DataGridViewRow>();
			try
			{
				DataGridViewRow row = null;
				foreach (DataGridViewCell cell in this.m_dataGridViewObjectSearched.SelectedCells)
				{
					row = this.m_dataGridViewObjectSearched.Rows[cell.RowIndex];
					if (!rows.Contains(row))
					{
						rows.Add(row);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return rows;
		}

		/// <summary>
		/// 初始化空间查询设置
		/// </summary>
		private void InitializeSpatialQuerySettings()
		{
			try
			{
				// The lock state is decided before any row is rebuilt: mode cells start editable
				// only when a searching layer is selected.
				bool isReadOnly = InitialIsReadOnly();
				// Rows and settings are cleared together and refilled in step, so row i always
				// maps to setting i.
				this.m_dataGridViewObjectSearched.Rows.Clear();
				this.m_spatialQuerySettings.Clear();
				if (m_currentForm != null && this.m_currentForm is IFormMap)
				{
					IFormMap formMap = this.m_currentForm as IFormMap;
					List<Layer> layers = Desktop.CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						// Every layer whose dataset type is in the searched list gets a row,
						// whether or not it has a selection. A themed layer qualifies only with a
						// label, unique or range theme.
						if (layer != null && layer.Dataset != null && m_searchedDatasetType.Contains(layer.Dataset.Type))
						{
							if (layer.Theme == null || layer.Theme.Type == ThemeType.Label || layer.Theme.Type == ThemeType.Unique || layer.Theme.Type == ThemeType.Range)
							{
								SpatialQueryResultInfo queryResultInfo = new SpatialQueryResultInfo();
								// Each row gets its own result dataset name. With a datasource
								// present, successive rows draw SpatialQuery, SpatialQuery_1 and
								// so on from the shared counter.
								queryResultInfo.SaveAsDatasetName = GetAvaliableDatasetName("SpatialQuery", queryResultInfo.Datasource);
								SpatialQuerySetting querySetting = new SpatialQuerySetting(layer.Caption, queryResultInfo, layer.Dataset as DatasetVector, new QueryParameter());
								m_spatialQuerySettings.Add(querySetting);
								AddDataGridViewRow(querySetting, isReadOnly);
							}
						}

					}

				}
				else if (this.m_currentForm != null && this.m_currentForm is IFormScene)
				{
					IFormScene formScene = this.m_currentForm as IFormScene;
					Layer3DDataset l3d = null;
					foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
					{
						// In a scene, only dataset layers are considered, with the same dataset
						// type and 3D theme rules as the map branch.
						if (layer3D.Type == Layer3DType.DATASETLAYER3D)
						{
							l3d = layer3D as Layer3DDataset;
							if (l3d != null && l3d.Dataset != null && m_searchedDatasetType.Contains(l3d.Dataset.Type))
							{
								if (l3d.Theme == null || l3d.Theme.Type == Theme3DType.LABEL || l3d.Theme.Type == Theme3DType.Unique || l3d.Theme.Type == Theme3DType.Range)
								{
									SpatialQueryResultInfo queryResultInfo = new SpatialQueryResultInfo();
									queryResultInfo.SaveAsDatasetName = GetAvaliableDatasetName("SpatialQuery", queryResultInfo.Datasource);
									SpatialQuerySetting querySetting = new SpatialQuerySetting(l3d.Caption, queryResultInfo, l3d.Dataset as DatasetVector, new QueryParameter());
									m_spatialQuerySettings.Add(querySetting);
									AddDataGridViewRow(querySetting, isReadOnly);
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Adds one grid row for a setting that has already been added to m_spatialQuerySettings,
		/// so the new row's index matches the setting's index.
		/// </summary>
		private void AddDataGridViewRow(SpatialQuerySetting item,bool isReadOnly)
		{
			try
			{
				// The row is appended first so its cells exist. Type icon, layer name and lock
				// state are then set, the mode list is built from the current searching layer, and
				// the condition list is filled.
				int rowIndex = this.m_dataGridViewObjectSearched.Rows.Add();
				int imageIndex = CommonToolkit.ImageWrap.GetDatasetImageIndexByType((item.SourceDataset as Dataset).Type);
				Image image = CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];
				this.m_dataGridViewObjectSearched[this.m_ColumnType.Index, rowIndex].Value = image;
				this.m_dataGridViewObjectSearched[this.m_ColumnSearchedLayers.Index, rowIndex].Value = item.LayerName;
				this.m_dataGridViewObjectSearched[this.m_ColumnSpatialQueryMode.Index, rowIndex].ReadOnly = isReadOnly;
				FillSpatialQueryModeColumn(item.SourceDataset, rowIndex);
				FillExpressionColumn(item.SourceDataset, rowIndex);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds every row from m_spatialQuerySettings in order. Unlike AddDataGridViewRow, it
		/// does not set the mode cells' read-only state.
		/// </summary>
		private void FillDataGridView()
		{
			try
			{
				this.m_dataGridViewObjectSearched.Rows.Clear();
				if (this.m_spatialQuerySettings != null && this.m_spatialQuerySettings.Count > 0)
				{
					int rowIndex = 0;
					int imageIndex;
					foreach (SpatialQuerySetting spatialQuerySetting in this.m_spatialQuerySettings)
					{
						rowIndex = this.m_dataGridViewObjectSearched.Rows.Add();
                        imageIndex = CommonToolkit.ImageWrap.GetDatasetImageIndexByType(spatialQuerySetting.SourceDataset.Type);
						Image image = CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];
						this.m_dataGridViewObjectSearched[this.m_ColumnType.Index, rowIndex].Value = image;
						this.m_dataGridViewObjectSearched[this.m_ColumnSearchedLayers.Index, rowIndex].Value = spatialQuerySetting.LayerName;
						FillSpatialQueryModeColumn(spatialQuerySetting.SourceDataset, rowIndex);
						FillExpressionColumn(spatialQuerySetting.SourceDataset, rowIndex);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化变量
		/// </summary>
		private void InitializeVariable()
		{
			//可被查询的数据集类型
			this.m_searchingDatasetType.Add(DatasetType.Point);
			// Searching types are the layers whose selection can drive a query: point, line,
			// network and region.
			this.m_searchingDatasetType.Add(DatasetType.Line);
			this.m_searchingDatasetType.Add(DatasetType.Network);
			this.m_searchingDatasetType.Add(DatasetType.Region);

			//被查询的数据类型
			this.m_searchedDatasetType.Add(DatasetType.Point);
			// Searched types are the searching types plus Text and CAD. Text and CAD layers can be
			// queried, but they never supply the searching selection.
			this.m_searchedDatasetType.Add(DatasetType.Line);
			this.m_searchedDatasetType.Add(DatasetType.Network);
			this.m_searchedDatasetType.Add(DatasetType.Region);
			this.m_searchedDatasetType.Add(DatasetType.Text);
			this.m_searchedDatasetType.Add(DatasetType.CAD);
		}

		/// <summary>
		/// 填充DataGridView中的空间查询方式列
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="rowIndex"></param>
		private void FillSpatialQueryModeColumn(Dataset dataset, int rowIndex)
		{
			try
			{
				// Clearing the current cell ends any active edit before the item list changes. The
				// old cell is made current again and put back into edit mode afterwards.
				DataGridViewCell oldCell = this.m_dataGridViewObjectSearched.CurrentCell;
				this.m_dataGridViewObjectSearched.CurrentCell = null;
				// Without a selected searching layer no list is built, and the current cell stays
				// null.
				if (this.m_toolStripComboBoxSearchingLayer.SelectedItem != null)
				{
					Dataset to = null;
					object tag = (this.m_toolStripComboBoxSearchingLayer.SelectedItem as ComboBoxItem).Data;
					if (tag is Layer)
					{
						to = ((Layer)tag).Dataset;
					}
					else if (tag is Layer3DDataset)
					{
						to = ((Layer3DDataset)tag).Dataset;
					}
					// The searching layer's geometry kind picks one of three fill methods (point,
					// line or network, region). Each method then chooses items from the row's own
					// dataset type. Other searching types leave the list untouched.
					switch (to.Type)
					{
						case DatasetType.Point:
							FillDgvWhenPoint(dataset, rowIndex);
							break;
						case DatasetType.Line:
						case DatasetType.Network:
							FillDgvWhenLine(dataset, rowIndex);
							break;
						case DatasetType.Region:
							FillDgvWhenRegion(dataset, rowIndex);
							break;
						default:
							break;
					}
					if (oldCell != null)
					{
						this.m_dataGridViewObjectSearched.CurrentCell = oldCell;
						this.m_dataGridViewObjectSearched.BeginEdit(false);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 填充datagridview中的表达式列
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="rowIndex"></param>
		private void FillExpressionColumn(Dataset dataset, int rowIndex)
		{
			try
			{
				// Item 0 is the empty string, meaning no filter, and the last item is the
				// expression entry that opens the SQL dialog. ExpressionColumnChanged inserts
				// accepted sentences just before that last item.
				if (dataset != null && dataset is DatasetVector)
				{
					DataGridViewComboBoxCell dgvCmb = this.m_dataGridViewObjectSearched[this.m_ColumnTabularQueryCondition.Index, rowIndex] as DataGridViewComboBoxCell;
					if (dgvCmb != null)
					{
						dgvCmb.Items.Add(string.Empty);
						string exp = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_strExp;
						dgvCmb.Items.Add(exp);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当查询图层为点图层时，结果数据集的名字拼接方式为：结果图层+选项的类型（点点、点线、点面）
		/// </summary>
		private void FillDgvWhenPoint(Dataset dataset, int rowIndex)
		{
			try
			{
				// The cell value is saved and cleared before the items are cleared, because a
				// combo cell holding a value missing from its item list is invalid. After the
				// refill, SetDgvCmbValue restores the value only if it is offered again.
				DataGridViewComboBoxCell dgvCmb = this.m_dataGridViewObjectSearched[this.m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
				string dgvCmbItem = string.Empty;
				if (dgvCmb != null)
				{
					object cellValue = null;
					if (dgvCmb.Value != null)
					{
						cellValue = dgvCmb.Value;
						dgvCmb.Value = null;
					}
					dgvCmb.Items.Clear();
					// Each item text is a localized mode name followed by an underscore and the
					// two geometry kinds, searching kind first. The same text becomes the key for
					// both mode dictionaries, and the picture passed alongside is the one the
					// description area shows.
					if (dataset != null && dataset.Type == DatasetType.Point)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Point
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Point;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_PP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_PP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IdentityCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Identity, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Identity_PP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_PP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_PP);
					}
					else if (dataset != null && (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network))
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Point
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Line;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_PL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_PL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_PL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_PL);
					}
					else if (dataset != null && dataset.Type == DatasetType.Region)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Point 
						+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Region;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_PR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_PR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_PR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_PR);
					}
					else if (dataset != null && dataset.Type == DatasetType.Text)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Point
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Text;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_PP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_PP);
					}
					else if (dataset != null && dataset.Type == DatasetType.CAD)
					{
						// CAD rows use bare mode names without a suffix, and they offer six modes
						// for a point searching layer.
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_PP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_PR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IdentityCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Identity, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Identity_PP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_PR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_PR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_PR);
					}
					// Restores the previous choice when the new list still contains that exact
					// text. Otherwise the cell becomes empty.
					SetDgvCmbValue(cellValue, dgvCmb);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当查询图层为线图层时，结果数据集的名字拼接方式为：结果图层+选项的类型（线点、线线、线面）
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="rowIndex"></param>
		private void FillDgvWhenLine(Dataset dataset, int rowIndex)
		{
			try
			{
				// Same save, clear, refill and restore steps as FillDgvWhenPoint, for a line or
				// network searching layer.
				DataGridViewComboBoxCell dgvCmb = this.m_dataGridViewObjectSearched[this.m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
				string dgvCmbItem = string.Empty;
				if (dgvCmb != null)
				{
					object cellValue = null;
					if (dgvCmb.Value != null)
					{
						cellValue = dgvCmb.Value;
						dgvCmb.Value = null;
					}
					dgvCmb.Items.Clear();
					if (dataset != null && dataset.Type == DatasetType.Point)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Line
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Point;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_LP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_LP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_LP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_LP);
					}
					else if (dataset != null && (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network))
					{
						// Line against line or network offers the most modes here: contain, cross,
						// disjoint, identity, intersect, overlap, touch and within.
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Line
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Line;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_CrossCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Cross, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Cross_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IdentityCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Identity, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Identity_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_OverlapCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Overlap, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Overlap_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_LL);
					}
					else if (dataset != null && dataset.Type == DatasetType.Region)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Line
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Region;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_CrossCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Cross, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Cross_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_LR);
					}
					else if (dataset != null && dataset.Type == DatasetType.Text)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Line
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Text;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_LP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_LP);
					}
					else if (dataset != null && dataset.Type == DatasetType.CAD)
					{
						// CAD rows again get bare mode names; with a line searching layer they
						// offer eight modes.
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_CrossCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Cross, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Cross_LR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IdentityCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Identity, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Identity_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_OverlapCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Overlap, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Overlap_LL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_LR);
					}
					SetDgvCmbValue(cellValue, dgvCmb);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当查询图层为面图层时，结果数据集的名字拼接方式为：结果图层+选项的类型（面点、面线、面面）
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="rowIndex"></param>
		private void FillDgvWhenRegion(Dataset dataset, int rowIndex)
		{
			try
			{
				// Same save, clear, refill and restore steps, for a region searching layer.
				DataGridViewComboBoxCell dgvCmb = this.m_dataGridViewObjectSearched[this.m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
				string dgvCmbItem = string.Empty;
				if (dgvCmb != null)
				{
					object cellValue = null;
					if (dgvCmb.Value != null)
					{
						cellValue = dgvCmb.Value;
						dgvCmb.Value = null;
					}
					dgvCmb.Items.Clear();
					if (dataset != null && dataset.Type == DatasetType.Point)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Region
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Point;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_RP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_RP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_RP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_RP);
					}
					else if (dataset != null && (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network))
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Region
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Line;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_RL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_RL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_RL);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_RL);
					}
					else if (dataset != null && dataset.Type == DatasetType.Region)
					{
						// Region against region offers seven modes, each with its region-region
						// picture.
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Region
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Region;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IdentityCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Identity, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Identity_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_OverlapCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Overlap, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Overlap_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_RR);
					}
					else if (dataset != null && dataset.Type == DatasetType.Text)
					{
						string end = "_" + global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Region
							+ global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Text;
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_RP);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS + end;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_RP);
					}
					else if (dataset != null && dataset.Type == DatasetType.CAD)
					{
						// With a region searching layer, CAD rows get seven bare mode names.
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_ContainCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Contain, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Contain_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_DisjointCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Disjoint, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Disjoint_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IntersectCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Intersect, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Intersect_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_TouchCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Touch, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Touch_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_IdentityCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Identity, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Identity_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_OverlapCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Overlap, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Overlap_RR);
						dgvCmbItem = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_WithinCHS;
						AddDgvCmbItem(dgvCmb, SpatialQueryMode.Within, dgvCmbItem, global::SuperMap.Desktop.Properties.AssistanceResources.Within_RR);
					}
					SetDgvCmbValue(cellValue, dgvCmb);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 向DataGridViewComboBoxCell中添加一项，该项为空间查询模式的描述。
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="mode"></param>
		/// <param name="modeName"></param>
		/// <param name="bitmap"></param>
		private void AddDgvCmbItem(DataGridViewComboBoxCell cell, SpatialQueryMode mode, string modeName, Bitmap bitmap)
		{
			try
			{
				// Both dictionaries are keyed by display text, and only the first mode and picture
				// registered for a text are kept. Bare CAD names repeat across searching kinds, so
				// their picture is whichever kind registered that text first.
				cell.Items.Add(modeName);
				if (!this.m_dicQueryModeName.ContainsKey(modeName))
				{
					this.m_dicQueryModeName.Add(modeName, mode);
				}
				//如果dgvcmb项对应的模式名称，在dictionary中不存在，则添加key值和对应的图片
				if (!m_dicQueryModeImage.ContainsKey(modeName))
				{
					m_dicQueryModeImage.Add(modeName, bitmap);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据原有的值设置当前cell的值
		/// </summary>
		/// <param name="cellOldValue"></param>
		/// <param name="cell"></param>
		private void SetDgvCmbValue(object cellOldValue, DataGridViewComboBoxCell cell)
		{
			try
			{
				// The old value is put back only when the refilled list contains that exact text.
				// A null, absent or empty-list case sets the cell to null.
				if (cellOldValue != null && cell.Items.Count > 0 && cell.Items.Contains(cellOldValue))
				{
					cell.Value = cellOldValue;
				}
				else
				{
					cell.Value = null;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当指定行的SpatialQueryMode列发生改变，则将picturebox和对应的描述相应改变
		/// </summary>
		/// <param name="rowIndex"></param>
		private void SpatialQueryColumnChanged(int rowIndex)
		{
			try
			{
				// A row index past the last row is ignored. A cell with no value leaves the
				// picture and description as they are.
				if (this.m_dataGridViewObjectSearched.Rows.Count > rowIndex)
				{
					DataGridViewComboBoxCell cell = this.m_dataGridViewObjectSearched[this.m_ColumnSpatialQueryMode.Index, rowIndex] as DataGridViewComboBoxCell;
					if (cell != null && cell.Value != null)
					{
						// A text not registered by AddDgvCmbItem throws KeyNotFoundException,
						// which the catch only logs.
						SpatialQueryMode mode = this.m_dicQueryModeName[cell.Value.ToString()];
						this.m_pictureBox.Image = SetSpatialQueryImage(cell.Value.ToString());
						this.m_labelDescriptionOfQueryMethod.Text = SetSpatialQueryDescription(mode);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据查询模式设置查询图层
		/// </summary>
		/// <param name="modeName"></param>
		/// <returns></returns>
		private Image SetSpatialQueryImage(string modeName)
		{
			Image image = null;
			try
			{
				// An empty or unregistered name returns null, which blanks the picture box.
				if (!modeName.Equals(string.Empty))
				{
					if (this.m_dicQueryModeImage.ContainsKey(modeName))
					{
						image = this.m_dicQueryModeImage[modeName] as Image;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return image;
		}

		/// <summary>
		/// 根据查询模式设置查询模式描述
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		private string SetSpatialQueryDescription(SpatialQueryMode mode)
		{
			string describle = string.Empty;
			try
			{
				// Maps each mode to its localized description. A mode not listed here returns the
				// empty string.
				if (SpatialQueryMode.Contain == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Contain;
				}
				else if (SpatialQueryMode.Cross == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Cross;
				}
				else if (SpatialQueryMode.Disjoint == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Disjoint;
				}
				else if (SpatialQueryMode.Identity == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Identity;
				}
				else if (SpatialQueryMode.Intersect == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Intersect;
				}
				else if (SpatialQueryMode.Overlap == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Overlap;
				}
				else if (SpatialQueryMode.Touch == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Touch;
				}
				else if (SpatialQueryMode.Within == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_Within;
				}
				else if (SpatialQueryMode.None == mode)
				{
					describle = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_None;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return describle;
		}

		/// <summary>
		/// 当图层表达式列编辑器发生改变时
		/// </summary>
		/// <param name="rowIndex"></param>
		private void ExpressionColumnChanged(int rowIndex)
		{
			try
			{
				// Acts only when the row's condition cell holds the expression entry. It then
				// opens the SQL dialog over the row's source dataset, if there is one.
				DataGridViewComboBoxCell dgvCmb = this.m_dataGridViewObjectSearched[this.m_ColumnTabularQueryCondition.Index, rowIndex] as DataGridViewComboBoxCell;
				if (dgvCmb != null && dgvCmb.Value != null)
				{
					string selectedCondition = dgvCmb.Value.ToString();
					if (selectedCondition.Equals(global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialQuery_strExp))
					{
						Dataset dataset = this.m_spatialQuerySettings[rowIndex].SourceDataset;
						string oldValue = string.Empty;

						if (dataset != null)
						{
							SQLExpressionForm form = new SQLExpressionForm(new Dataset[] { dataset });

							form.SQLSentence = m_beforeExpression;
							if (form.ShowDialog(this.Parent) == DialogResult.OK)
							{

								// Spaces are stripped only for the emptiness test and the
								// duplicate lookup. A sentence of nothing but spaces therefore
								// counts as empty and sets the cell and its Tag to the empty
								// string.
								oldValue = form.SQLSentence.Replace(" ", "");
								if (oldValue.Length > 0)
								{
									if (!dgvCmb.Items.Contains(oldValue))
									{
										// Inserted before the last item, so the expression entry
										// stays at the end. Tag remembers the last accepted
										// sentence for use after a later cancel.
										dgvCmb.Items.Insert(dgvCmb.Items.Count - 1, form.SQLSentence);
										if (form.SQLSentence.Length > dgvCmb.DropDownWidth)
										{
											dgvCmb.DropDownWidth = form.SQLSentence.Length;
										}
										dgvCmb.Value = form.SQLSentence;
										dgvCmb.Tag = form.SQLSentence;
									}
									else
									{
										// An already listed sentence is selected again instead of
										// being added a second time.
										int index = dgvCmb.Items.IndexOf(oldValue);
										dgvCmb.Value = dgvCmb.Items[index];
									}
								}
								else
								{
									dgvCmb.Value = string.Empty;
									dgvCmb.Tag = string.Empty;
								}
							}
							else
							{
								// On cancel, the cell goes back to the last accepted sentence from
								// Tag, or to null if that sentence is no longer listed. With no
								// Tag, exp is the empty string, which matches item 0, so the cell
								// shows no filter.
								string exp = string.Empty;
								if (dgvCmb.Tag != null)
								{
									exp = dgvCmb.Tag as string;
								}
								if (dgvCmb.Items.Contains(exp))
								{
									dgvCmb.Value = exp;
								}
								else
								{
									dgvCmb.Value = null;
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置查询图层的个数
		/// </summary>
		private void SetLabelCountOfSelected()
		{
			try
			{
				// The flag becomes true once a selection is found. The label Tag is what Query
				// reads: the selected layer's Selection or 3D selection, or null when none was
				// found.
				bool isNullSelection = false;
				if (this.m_toolStripComboBoxSearchingLayer.SelectedItem != null)
				{
					ComboBoxItem item = m_toolStripComboBoxSearchingLayer.SelectedItem as ComboBoxItem;
					if (item != null)
					{
						if (m_currentForm != null && this.m_currentForm is IFormMap)
						{
							Layer layer = item.Data as Layer;
							if (layer != null && layer.Selection != null)
							{
								int count = layer.Selection.Count;
								// Shows the selection count in the localized format. With no
								// selection, the text uses 0 and Tag is cleared below.
								this.m_toolStripLabelSearchedCount.Text = string.Format(global::SuperMap.Desktop.Properties.AssistanceResources.String_CountofFeaturesSelecte, count);
								this.m_toolStripLabelSearchedCount.Tag = layer.Selection;
								isNullSelection = true;
							}
						}
						else if (m_currentForm != null && this.m_currentForm is IFormScene)
						{
							Layer3D layerName = item.Data as Layer3D;
							if (layerName != null && layerName.Selection != null)
							{
								int count = layerName.Selection.Count;
								this.m_toolStripLabelSearchedCount.Text = string.Format(global::SuperMap.Desktop.Properties.AssistanceResources.String_CountofFeaturesSelecte, count);
								this.m_toolStripLabelSearchedCount.Tag = layerName.Selection;
								isNullSelection = true;
							}
						}
					}
				}
				if (!isNullSelection)
				{
					this.m_toolStripLabelSearchedCount.Text = string.Format(global::SuperMap.Desktop.Properties.AssistanceResources.String_CountofFeaturesSelecte, 0);
					this.m_toolStripLabelSearchedCount.Tag = null;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		///  当设定查询条件时，会导致播放器中的查询方式改变
		/// </summary>
		private void SetRowSpatialQueryMode()
		{
			try
			{
				// Refills every row's mode list for the current searching layer, taking each row's
				// dataset from the setting at the same index.
				if (this.m_dataGridViewObjectSearched.Rows.Count > 0)
				{
					Dataset dataset = null;
					foreach (DataGridViewRow row in this.m_dataGridViewObjectSearched.Rows)
					{
						dataset = m_spatialQuerySettings[row.Index].SourceDataset;
						FillSpatialQueryModeColumn(dataset, row.Index);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置SpatialQueryMode是否被禁用
		/// </summary>
		/// <param name="isReadOnly"></param>
		private void SetDgvCmbIsReadOnly(bool isReadOnly)
		{
			try
			{
				// Applies one read-only state to the mode cell of every row; other columns are
				// untouched.
				if (this.m_dataGridViewObjectSearched.Rows.Count > 0)
				{
					for (int i = 0; i < this.m_dataGridViewObjectSearched.Rows.Count; i++)
					{
						this.m_dataGridViewObjectSearched[this.m_ColumnSpatialQueryMode.Index, i].ReadOnly = isReadOnly;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 用来初始化是否可以进行空间查询。如果所有图层均未勾选出需要查询那些对象，则允许用户设置空间查询参数
		/// </summary>
		private bool InitialIsReadOnly()
		{
			// Mode cells start read-only unless a searching layer is selected in the combo box.
			bool isReadOnly = true;
			try
			{
				if (this.m_toolStripComboBoxSearchingLayer.SelectedItem != null)
				{
					isReadOnly = false;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return isReadOnly;
		}

		/// <summary>
		/// 在用户点击空间查询按钮时，查询结果集的名字与原有的结果集名字重复，则重新赋值
		/// </summary>
		/// <param name="datasetName"></param>
		/// <param name="datasource"></param>
		/// <returns></returns>
		private string GetAvaliableDatasetName(string datasetName, Datasource datasource)
		{
			// Returns the first name of the form base or base_N that the datasource reports as
			// free, advancing the shared counter on each try. With the counter at 0 and
			// SpatialQuery free, the result is SpatialQuery and the counter becomes 1, so the next
			// call starts at SpatialQuery_1.
			string dataName = datasetName;
			string oldDatasetName = datasetName;
			try
			{
				// With no datasource the base name is returned unchanged and the counter does not
				// move.
				if (datasource != null)
				{
					do
					{
						if (m_datasetNameIndex > 0)
						{
							oldDatasetName = datasetName + "_" + m_datasetNameIndex.ToString();
						}
						// When the tried name is taken, the datasource returns a different name,
						// so the loop moves to the next suffix. For example, if SpatialQuery_1 is
						// taken, the next try is SpatialQuery_2.
						dataName = datasource.Datasets.GetAvailableDatasetName(oldDatasetName);
						m_datasetNameIndex++;
					} while (!dataName.Equals(oldDatasetName));
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return dataName;
		}

		private void ShowResultInTabular(Recordset recordset, SpatialQueryResultInfo resultInfo, int rowIndex)
		{
			try
			{
				if (resultInfo != null && resultInfo.IsShowTabular)
				{
					// The recordset is sent to be opened in a tabular window, which is then taken
					// to be the active form. It is recorded under the target index so
					// RelatingBrowse can link it.
					CommonToolkit.SendOpenRecordsetToTabularEnvent(recordset,false);
					if (Application.ActiveForm is IFormSuperTabular)
					{
						if (m_dicForms.ContainsKey(rowIndex))
						{
							m_dicForms[rowIndex].Add(Application.ActiveForm);
						}
						else
						{
							m_dicForms.Add(rowIndex, new List<IForm>());
							m_dicForms[rowIndex].Add(Application.ActiveForm);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在二维窗口中高亮显示查询结果
		/// </summary>
		/// <param name="spatialQuerySettings"></param>
		private void ShowResultInMap(List<SpatialQuerySetting> spatialQuerySettings)
		{
			try
			{
				// Uses the bound window when it is a map, else the first map window in the form
				// manager, else a newly created one. An existing map has its layer selections
				// cleared first, so only query results stay highlighted.
				IFormMap formMap = this.m_currentForm as IFormMap;
				int i = 0;
				if (formMap == null)
				{
					for (i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
					{
						if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
						{
							formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
							break;
						}
					}
				}
				bool isNeedNew = false;
				if (formMap != null)
				{
					List<Layer> layers = Desktop.CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						if (layer.Selection != null)
						{
							layer.Selection.Clear();
						}
					}
				}
				else
				{
					formMap = Application.ActiveApplication.CreateMapWindow();
					isNeedNew = true;
				}

				if (formMap != null)
				{
					String newCaption = string.Empty;
					SpatialQueryResultInfo queryResultInfo;
					Dataset dataset;
					List<int> smIDs;
					for (i = 0; i < spatialQuerySettings.Count; i++)
					{
						queryResultInfo = spatialQuerySettings[i].QueryResultInfo;
						if (queryResultInfo.IsMapHighLight)
						{
							dataset = spatialQuerySettings[i].SourceDataset;
							smIDs = new List<int>();
							if (dataset != null)
							{

								// 表示没有创建过，要创建
								if (string.IsNullOrEmpty(newCaption))
								{
									if (isNeedNew)
									{
										// A newly created window is titled once, from the first
										// highlighted dataset as name@alias, made unique by
										// GetAvailableMapName.
										newCaption = Desktop.CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), true);
										(formMap as Form).Text = newCaption;
									}
								}
								// Reads the IDs stored by Query for this target index. Only
								// targets with at least one ID are added to the map and recorded
								// for linking.
								smIDs = m_dicShowSmID[i];
								if (smIDs.Count > 0)
								{
									AddLayerToCurrentMap(formMap, dataset, spatialQuerySettings[i].LayerName, smIDs);
									if (m_dicForms.ContainsKey(i))
									{
										m_dicForms[i].Add(formMap);
									}
									else
									{
										m_dicForms.Add(i, new List<IForm>());
										m_dicForms[i].Add(formMap);
									}
								}
							}
						}
					}
					// The tracking layer is refreshed once after all targets, and the window is
					// remembered among the result display forms.
					formMap.MapControl.Map.RefreshTrackingLayer();
					this.m_showForms.Add(formMap as Form);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在三维窗口中高亮显示查询结果
		/// </summary>
		/// <param name="spatialQuerySettings"></param>
		private void ShowResultInScene(List<SpatialQuerySetting> spatialQuerySettings)
		{
			try
			{
				// Prefers the application's active form when it is a scene, then the first scene
				// window in the form manager, else a newly created one. Existing scene layer
				// selections are cleared first.
				IFormScene formScene = Application.ActiveForm as IFormScene;
				int i;
				if (formScene == null)
				{
					for (i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
					{
						if (Application.ActiveApplication.MainForm.FormManager[i] is IFormScene)
						{
							formScene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
							break;
						}
					}
				}
				bool isNeedNew = false;
				if (formScene != null)
				{
					foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
					{
						if (layer.Selection != null)
						{
							layer.Selection.Clear();
						}
					}
				}
				else
				{
					formScene = Application.ActiveApplication.CreateSceneWindow();
					isNeedNew = true;
				}

				if (formScene != null)
				{
					String newCaption = string.Empty;
					SpatialQueryResultInfo queryResultInfo;
					Dataset dataset;
					List<int> smIDs;
					for (i = 0; i < spatialQuerySettings.Count; i++)
					{
						queryResultInfo = spatialQuerySettings[i].QueryResultInfo;
						if (queryResultInfo.IsSceneHighLight)
						{
							dataset = spatialQuerySettings[i].SourceDataset;
							smIDs = new List<int>();
							if (dataset != null)
							{

								// 表示没有创建过，要创建
								if (string.IsNullOrEmpty(newCaption))
								{
									if (isNeedNew)
									{
										newCaption = Desktop.CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), true);
										(formScene as Form).Text = newCaption;
									}
								}
								smIDs = m_dicShowSmID[i];
								// Every highlighted target is added to the scene and recorded for
								// linking, whether or not it has IDs.
								AddLayer3DToCurrentScene(formScene, dataset, spatialQuerySettings[i].LayerName, smIDs);
								if (m_dicForms.ContainsKey(i))
								{
									m_dicForms[i].Add(formScene);
								}
								else
								{
									m_dicForms.Add(i, new List<IForm>());
									m_dicForms[i].Add(formScene);
								}
							}
						}
					}
					this.m_showForms.Add(formScene as Form);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 窗口联动：将显示窗口绑定起来
		/// </summary>
		private void RelatingBrowse()
		{
			try
			{
				// Collects the distinct windows recorded for all targets and binds them only when
				// at least two kinds among tabular, map and scene are present. For example, one
				// map plus one tabular window gives bindNumber 2 and they are bound, while two
				// tabular windows alone give 0 and nothing is bound.
				List<IForm> bindingForms = new List<IForm>();
				if (this.m_dicForms != null && this.m_dicForms.Count > 0)
				{
					int bindNumber = 0;
					bool isContainTabular = false;
					bool isContainMap = false;
					bool isContainScene = false;
					foreach (KeyValuePair<int, List<IForm>> item in this.m_dicForms)
					{
						List<IForm> itemValue = item.Value;
						if (itemValue.Count >= 1)
						{
							for (int j = 0; j < itemValue.Count; j++)
							{
								if (!bindingForms.Contains(itemValue[j]))
								{
									bindingForms.Add(itemValue[j]);
									if (itemValue[j] is IFormTabular || itemValue[j] is IFormSuperTabular)
									{
										isContainTabular = true;
									}
									else if (itemValue[j] is IFormMap)
									{
										isContainMap = true;
									}
									else if (itemValue[j] is IFormScene)
									{
										isContainScene = true;
									}
								}
							}
						}
					}
					if (isContainTabular && isContainMap != false && isContainScene != false)
					{
						bindNumber = 3;
					}
					else if ((isContainTabular && isContainMap != false) || isContainMap && isContainScene != false || isContainTabular && isContainScene != false)
					{
						bindNumber = 2;
					}

					if (bindNumber >= 2)
					{
						// Binds all collected windows together, including several windows of the
						// same kind.
						_Toolkit.BindForms(bindingForms.ToArray(), true, true, true);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在当前二维窗口中增加高亮图层
		/// </summary>
		/// <param name="formMap"></param>
		/// <param name="searchedDataset"></param>
		/// <param name="layerName"></param>
		/// <param name="smIDs">查询得到的结果数据集的ID数据</param>
		private void AddLayerToCurrentMap(IFormMap formMap, Dataset searchedDataset, string layerName, List<int> smIDs)
		{
			try
			{
				if (formMap != null)
				{
					Layer layer = null;
					// Reuses a map layer that has the given name and the same dataset. Otherwise
					// the dataset is added to the map as a new layer. Highlighting is applied only
					// when IDs exist.
					List<Layer> layers = Desktop.CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer l in layers)
					{
						if (l.Name.Equals(layerName) && searchedDataset == l.Dataset)
						{
							layer = l;
							break;
						}
					}
					if (layer == null)
					{
						layer = Desktop.CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, searchedDataset, true);
					}
					if (layer != null && smIDs.Count > 0)
					{
						HightLightResultsOnMapWnd(layer, smIDs);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在当前三维窗口中增加高亮图层
		/// </summary>
		/// <param name="formScene"></param>
		/// <param name="searchedDataset"></param>
		/// <param name="layerName"></param>
		/// <param name="smIDs"></param>
		private void AddLayer3DToCurrentScene(IFormScene formScene, Dataset searchedDataset, string layerName, List<int> smIDs)
		{
			try
			{
				if (formScene != null)
				{
					Layer3D l3D = null;
					// Finds a dataset layer with the given name and dataset. The loop does not
					// stop early, so the last match wins.
					foreach (Layer3D l in formScene.SceneControl.Scene.Layers)
					{
						if (l.Type == Layer3DType.DATASETLAYER3D && l.Name.Equals(layerName) && ((l as Layer3DDataset).Dataset) == searchedDataset)
						{
							l3D = l;
						}
					}
					if (l3D == null)
					{
						// A dataset in a non-earth coordinate system is not added to the scene. A
						// message naming it is written instead, and nothing is highlighted.
						if (searchedDataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
						{
							Application.ActiveApplication.Output.Output(string.Format(global::SuperMap.Desktop.Properties.AssistanceResources.String_Message_PrjIsNoneEarth, searchedDataset.Name));
						}
						else
						{
							Layer3DSettingVector l3S = new Layer3DSettingVector();

							// New scene layers get the result style, with a thin outline for
							// regions and a thicker line for other types.
							l3S.Style = NewLayerStyle(searchedDataset.Type == DatasetType.Region);
							l3D = formScene.SceneControl.Scene.Layers.Add(searchedDataset, l3S, false);
						}
					}
					if (l3D != null)
					{
						HightLightResultsOnSceneWnd(l3D, smIDs);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 三维查询高亮显示
		/// </summary>
		/// <param name="layer3D"></param>
		/// <param name="smIDs"></param>
		private void HightLightResultsOnSceneWnd(Layer3D layer3D, List<int> smIDs)
		{
			try
			{
				if (layer3D != null)
				{
					// Replaces the layer's selection with exactly the result IDs, then forces the
					// selection data to update.
					layer3D.Selection.Clear();
					layer3D.Selection.AddRange(smIDs.ToArray());
					//强制进行Update，暂时不知道为什么不会立即更新
					layer3D.Selection.UpdateData();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 二维查询结果高亮显示
		/// </summary>
		/// <param name="layer"></param>
		/// <param name="smIDs"></param>
		private void HightLightResultsOnMapWnd(Layer layer, List<int> smIDs)
		{
			try
			{
				if (layer != null)
				{
					layer.Selection.Clear();
					// The default selection style is switched off while the IDs are added and
					// switched back on afterwards; the selection then holds exactly the result
					// IDs.
					layer.Selection.IsDefaultStyleEnabled = false;
					//添加id范围集合进选择集里面
					layer.Selection.AddRange(smIDs.ToArray());
					layer.Selection.IsDefaultStyleEnabled = true;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// 创建新的显示风格
		/// </summary>
		///<param name="isRegion">数据类型是否是面</param>
		/// <returns></returns>
		private SuperMap.Data.GeoStyle3D NewLayerStyle(bool isRegion)
		{
			// Builds the style for result layers added to a scene: solid fill with frame, in a
			// light colour at alpha 230 of 255.
			SuperMap.Data.GeoStyle3D layer3DStyle = new SuperMap.Data.GeoStyle3D();
			try
			{
				// 初始化风格
				layer3DStyle.FillMode = SuperMap.Data.FillMode3D.SOLIDANDFRAME;
				layer3DStyle.FillForeColor = Color.FromArgb(230, 190, 255, 232);
				// Regions get a 1-pixel light gray outline; other types get a 3-pixel yellow-green
				// line. Markers are medium sea green at size 6 for every type.
				if (isRegion)
				{
					layer3DStyle.LineColor = Color.FromArgb(233, 233, 233);
					layer3DStyle.LineWidth = 1;
				}
				else
				{
					layer3DStyle.LineColor = Color.YellowGreen;
					layer3DStyle.LineWidth = 3;
				}
				layer3DStyle.MarkerColor = Color.MediumSeaGreen;
				layer3DStyle.MarkerSize = 6;
			}
			catch (System.Exception ex)
			{
				// Unlike the other handlers, this one logs the exception message rather than the
				// stack trace.
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}

			return layer3DStyle;
		}

		/// <summary>
		/// 获取查询的结果数据集集合
		/// </summary>
		/// <param name="resultRecord"></param>
		/// <returns></returns>
		private List<int> GetShowSmID(Recordset resultRecord)
		{
			List<int> allSmID = new List<int>();
			try
			{
				// Rewinds first, because the recordset may already have been read by the tabular
				// window or by saving. It then collects each record's ID in order.
				resultRecord.MoveFirst();
				while (!resultRecord.IsEOF)
				{
					allSmID.Add(resultRecord.GetID());
					resultRecord.MoveNext();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return allSmID;
		}

		/// <summary>
		/// 得到质检查询方法中选中的参数(选中的行并且查询模式不等于none的行)
		/// </summary>
		private void GetTargetSpatialQuerySettings()
		{
			try
			{
				// Built as a new list on each call. Row i qualifies when its check cell is ticked
				// and setting i has a mode other than None.
				m_targetSpatialQuerySetting = new List<SpatialQuerySetting>();
				for (int i = 0; i < m_dataGridViewObjectSearched.RowCount; i++)
				{
					if ((m_dataGridViewObjectSearched[this.m_ColumnCheck.Index, i] as DataGridViewCheckBoxImageAndTextCell).Checked
						&& m_spatialQuerySettings[i].Param.SpatialQueryMode != SpatialQueryMode.None)
					{
						m_targetSpatialQuerySetting.Add(m_spatialQuerySettings[i]);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在数据源关闭前，如果该面板中定义的结果数据集的数据源准备关闭，则将结果数据集的数据源替换成数据管理器的第一个数据源
		/// </summary>
		/// <param name="preDatasource"></param>
		private void SetDatasource(Datasource preDatasource)
		{
			try
			{
				if (m_spatialQuerySettings.Count > 0)
				{
					// The replacement is the workspace's first datasource. Each setting whose
					// results point at the closing datasource is moved there and given a dataset
					// name that is free in it.
					Datasource newSource = Application.ActiveApplication.Workspace.Datasources[0];
					for (int i = 0; i < m_spatialQuerySettings.Count; i++)
					{
						if (preDatasource == m_spatialQuerySettings[i].QueryResultInfo.Datasource)
						{
							m_spatialQuerySettings[i].QueryResultInfo.Datasource = newSource;
							// The name is made free only when a replacement exists. A null
							// replacement leaves the old name in place.
							if (newSource != null)
							{
								m_spatialQuerySettings[i].QueryResultInfo.SaveAsDatasetName = newSource.Datasets.GetAvailableDatasetName(m_spatialQuerySettings[i].QueryResultInfo.SaveAsDatasetName);
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 发布是否可以查询发生改变的事件
		/// </summary>
		private void OnCanQueryChanged()
		{
			// Raised with null event args; listeners read the control's properties, such as
			// ButtonOKEnabled, for the new state.
			if (IsCanQueryChanged != null)
			{
				IsCanQueryChanged(this, null);
			}
		}

		/// <summary>
		/// 发布空间查询参数发生改变的事件
		/// </summary>
		private void OnSpatialQuerySettingsChanged()
		{
			// Raised from the CurrentSpatialQuerySettings setter with null event args.
			if (CurrentSpatialQuerySettingChanged != null)
			{
				CurrentSpatialQuerySettingChanged(this, null);
			}
		}

		/// <summary>
		/// 发布重置空间查询参数的事件
		/// </summary>
		private void OnSpatialQuerySettingsReseted()
		{
			// Raised once after all rows have been reset, with null event args.
			if (SpatialQuerySettingsReseted != null)
			{
				SpatialQuerySettingsReseted(this, null);
			}
		}
		#endregion
	}
}
