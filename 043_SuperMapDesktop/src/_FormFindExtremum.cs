/*
 * Collects how many maximum and minimum points to look for in a grid dataset within a region, plus
 * the datasource and dataset name for the result, then runs the search and saves and draws what it
 * finds. Callers set GridDataset and TrackedRegion, and pressing OK runs DoFind inside a progress
 * form. DoFind subscribes CalculationTerrain_Stepped for the length of the call, so progress and
 * cancellation go through the m_progressForm field set just before. When at least one point
 * survives trimming to the requested counts, SaveExtremumReslut writes them to a new point
 * dataset, which is added to the active map, and the points are drawn by a ribbon action. Every
 * input change goes through CheckOkButtonEnable, which keeps OK enabled only while all inputs are
 * valid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 极值分析窗口
	/// </summary>
	[Obsolete]
	internal partial class _FormFindExtremum : UIForm
	{
		/// <summary>
		/// 作为最大值最小值计算范围的矩形对象
		/// </summary>
		GeoRegion m_trackedRegion;

		/// <summary>
		/// 进行极值分析的栅格数据
		/// </summary>
		DatasetGrid m_gridDataset;

		/// <summary>
		/// 用于计算过程的进度条
		/// </summary>
		FormProgressAsyn<ExtremumInfo> m_progressForm = null;

		/// <summary>
		/// 最小值的个数，由文本框中获取，只读属性
		/// </summary>
		public int MinValueCount
		{
			get
			{
				// The cast truncates the box value. Load configures the box as Int32 with MinValue
				// 0, so in practice this is a non-negative whole number.
				return (int)m_textBoxMinPointCount.Value;
			}
		}

		/// <summary>
		/// 最大值的个数，由文本框中获取，只读属性
		/// </summary>
		public int MaxValueCount
		{
			get
			{
				// Serves as the upper bound on how many maximum points are saved, reported and
				// drawn.
				return (int)m_textBoxMaxPointCount.Value;
			}
		}

		/// <summary>
		/// 要计算最大值最小值的区域
		/// </summary>
		[DefaultValueAttribute(null)]
		public GeoRegion TrackedRegion
		{
			get
			{
				return m_trackedRegion;
			}
			set
			{
				// Apart from the constructor's null, this setter is the only place the region is
				// assigned here. It is passed unchanged to FindExtremum.
				m_trackedRegion = value;
			}
		}

		/// <summary>
		/// 进行极值分析的栅格数据集
		/// </summary>
		[DefaultValueAttribute(null)]
		public DatasetGrid GridDataset
		{
			get
			{
				return m_gridDataset;
			}
			set
			{
				m_gridDataset = value;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public _FormFindExtremum()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it writes text into controls that method
			// creates.
			InitializeResources();
			m_trackedRegion = null;
			m_gridDataset = null;
			// Numeric settings are applied on Load rather than here, so they run once the form is
			// shown.
			this.Load += new EventHandler(_FormFindExtremum_Load);
		}

		/// <summary>
		/// 窗体加载方法 
		/// </summary>
		private void _FormFindExtremum_Load(object sender, EventArgs e)
		{
			try
			{
				m_textBoxMaxPointCount.ValueType = TextBoxNumeric.NumericType.Int32;
				m_textBoxMaxPointCount.MinValue = 0;
				// Both counts default to 256, with 0 as the lowest accepted value.
				m_textBoxMaxPointCount.Value = 256;
				m_textBoxMinPointCount.ValueType = TextBoxNumeric.NumericType.Int32;
				m_textBoxMinPointCount.MinValue = 0;
				m_textBoxMinPointCount.Value = 256;
				m_comboBoxResultDatasource.IncludeReadOnly = false;
				m_textBoxResultDatasetName.Text = "Extremum";
				// The handler ignores sender and e, so nulls are fine here. It binds the name box
				// to the current datasource and sets the initial OK state.
				m_comboBoxResultDatasource_SelectedIndexChanged(null, null);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获取资源
		/// </summary>
		private void InitializeResources()
		{
			this.Text = SpatialAnalystResources.String_FindExtremum;
			this.m_labelMaxPointCount.Text = SpatialAnalystResources.String_Label_FindExtremum_Max;
			this.m_labelMinPointCount.Text = SpatialAnalystResources.String_Label_FindExtremum_Min;
			this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
			this.m_labelResultDatasoure.Text = SpatialAnalystResources.String_Label_Datasource;
			this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
			this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
			this.m_buttonOk.Text = Resources.String_Button_OK;
			this.m_buttonCancel.Text = Resources.String_Button_Cancel;
		}

		/// <summary>
		/// 执行极值分析，可通过进度条类进度条的执行
		/// </summary>
		/// <returns>极值分析分析返回的结果</returns>
		private ExtremumInfo DoFind()
		{
			ExtremumInfo extremumInfo = null;
			try
			{
				//时间统计：极值分析
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ExtremumAnalyst);

				//输出极值分析开始
				Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_FindExtremum_Begin);
				//设置CalculationTerrain类的事件，当CalculationTerrain类发生事件时，调用设置好的事件进行相应的操作
				CalculationTerrain.Stepped += new SteppedEventHandler(CalculationTerrain_Stepped);
				// A single call asks for the larger of the two counts, so one run covers both
				// lists. For example, Min 10 and Max 256 requests 256, and each list is trimmed to
				// its own count later.
				extremumInfo = CalculationTerrain.FindExtremum(m_gridDataset, m_trackedRegion, Math.Max(MinValueCount, MaxValueCount));
				//判断是否分析成功，成功则输出对应信息，无所得最大值最小值，也输出对应的信息
				if ((extremumInfo != null) && 
				    ((Math.Min(extremumInfo.MaxPoints.Count, MaxValueCount) > 0) 
				  || (Math.Min(extremumInfo.MinPoints.Count, MinValueCount) > 0)))
				{
					// Reached when the result is non-null and at least one list has a point within
					// a positive requested count. For example, MaxValueCount 0 with no min points
					// counts as failed even if max points exist.
					Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_FindExtremum_End);
					//时间统计：极值分析
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ExtremumAnalyst);
				}
				else
				{
					Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_FindExtremum_Failed);
					//时间统计：极值分析
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ExtremumAnalyst);
				}
			}
			catch (Exception ex)
			{
				// 输出信息：极值分析失败
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ExtremumAnalyst);
			}
			finally
			{
				//不再使用
				CalculationTerrain.Stepped -= new SteppedEventHandler(CalculationTerrain_Stepped);
			}
			// Returns null if FindExtremum threw. The finally block removes the Stepped handler,
			// so repeated runs do not pile up subscriptions.
			return extremumInfo;
		}

		/// <summary>
		/// 确定按钮点击事件响应函数
		/// </summary>
		private void m_buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				//最大值最小值个数都为0时不进行计算，报提示，返回
				if (Math.Max(this.MaxValueCount, this.MinValueCount) == 0)
				{
					// With both counts at zero there is nothing to search for, so the dialog stays
					// open.
					MessageBox.Show(SpatialAnalystResources.String_FindExtremum_ValueCountError, UI.CommonToolkit.GetMessageBoxTitle());
					return;
				}
				//进行运算
				this.Cursor = Cursors.WaitCursor;
				// The form is stored in the field before DoWork so CalculationTerrain_Stepped can
				// report progress to it and read its cancel flag.
				m_progressForm = UI.CommonToolkit.CreateProgressForm<ExtremumInfo>(this.Text, true);
				ExtremumInfo extremumInfo = m_progressForm.DoWork(DoFind);
				// Repeats DoFind's success test, so on failure nothing is saved or drawn and the
				// dialog stays open.
				if ((extremumInfo != null)
				&& ((Math.Min(extremumInfo.MaxPoints.Count, MaxValueCount) > 0)
				    || (Math.Min(extremumInfo.MinPoints.Count, MinValueCount) > 0)))
				{
					// Assumes the active form is a map window. Its map's projection becomes the
					// result dataset's projection.
					SaveExtremumReslut(extremumInfo, (((Application.ActiveForm as IFormMap).MapControl) as SuperMap.UI.MapControl).Map.PrjCoordSys);
					//将结果显示到地图中
					IFormMap ifm = Application.ActiveForm as IFormMap;
					// Looks up the dataset by the name SaveExtremumReslut just used to create it.
					CommonToolkit.MapWrap.AddDatasetToMap(((SuperMap.UI.MapControl)ifm.MapControl).Map, m_comboBoxResultDatasource.SelectedDatasource.Datasets[m_textBoxResultDatasetName.Text], true);

					// Gets the drawing action from the ribbon. Maximum points are drawn red and
					// minimum points blue, each capped by its own count.
					IBaseItem drawExtremumItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionDrawRegionFindExtremum)];
					//绘制极值点对象
					((drawExtremumItem.CtrlAction) as _CtrlActionDrawRegionFindExtremum).DrawExtremumPoint(extremumInfo.MaxPoints, MaxValueCount, Color.Red);
					((drawExtremumItem.CtrlAction) as _CtrlActionDrawRegionFindExtremum).DrawExtremumPoint(extremumInfo.MinPoints, MinValueCount, Color.Blue);
					// Setting DialogResult closes the dialog with OK only on success.
					this.DialogResult = DialogResult.OK;
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ExtremumAnalyst);
			}
			finally
			{
				// Runs even on the early return for zero counts, so the wait cursor is always
				// cleared.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 进度条滚动事件响应方法
		/// </summary>
		private void CalculationTerrain_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (m_progressForm != null)
				{
					m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
				}

				// Cancels the computation when there is no progress form or the user pressed
				// cancel in it.
				if (m_progressForm == null || m_progressForm.IsCancel)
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
		/// 最大值文本框内容修改响应函数
		/// </summary>
		private void m_textBoxMaxPointCount_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Each input handler funnels into CheckOkButtonEnable, so the OK state is
				// re-evaluated on every edit.
				CheckOkButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 最小值文本框内容修改响应函数
		/// </summary>
		private void m_textBoxMinPointCount_TextChanged(object sender, EventArgs e)
		{
			try
			{
				CheckOkButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 计算结果存储的数据源下拉框的选中项修改响应函数
		/// </summary>
		private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Rebinds the name box to the newly chosen datasource before the OK state is
				// re-evaluated.
				m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
				CheckOkButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 计算结果数据集文本框文本修改响应函数方法
		/// </summary>
		private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				CheckOkButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 判断确定按钮是否可用
		/// </summary>
		private void CheckOkButtonEnable()
		{
			try
			{
				// Starts enabled and is cleared by any failing condition: an error in either count
				// box, no datasource selected, or a name box in error.
				bool canOk = true;
				//最大值最小值文本框内都是有效值
				if (((TextBoxNumeric.ErrorType)this.m_textBoxMaxPointCount.CurrentErrorType != TextBoxNumeric.ErrorType.NoError) ||
				    ((TextBoxNumeric.ErrorType)this.m_textBoxMinPointCount.CurrentErrorType != TextBoxNumeric.ErrorType.NoError))
				{
					canOk = false;
				}

				if ((this.m_comboBoxResultDatasource.SelectedDatasource == null) ||
				    (this.m_textBoxResultDatasetName.IsError))
				{
					canOk = false;
				}
				this.m_buttonOk.Enabled = canOk;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// 将计算结果存储到数据源中
		/// </summary>
		/// <param name="info">分析结果信息</param>
		/// <param name="resultPrjCoordSys">结果坐标系</param>
		public void SaveExtremumReslut(ExtremumInfo info, PrjCoordSys resultPrjCoordSys)
		{
			try
			{
				// Nothing is created when both lists are empty.
				if ((info != null) && (Math.Max(info.MaxPoints.Count, info.MinPoints.Count) > 0))
				{
					// Local copies act as countdown budgets for the two write loops, leaving the
					// properties untouched.
					int minValueCount = MinValueCount;
					int maxValueCount = MaxValueCount;

					// A 3D point type is used so each point's Z can carry the extreme grid value.
					DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(m_textBoxResultDatasetName.Text, DatasetType.Point3D);
					DatasetVector datasetVector = m_comboBoxResultDatasource.SelectedDatasource.Datasets.Create(datasetVectorInfo);
					datasetVector.PrjCoordSys = resultPrjCoordSys;
					// This text field marks each record as "Max" or "Min".
					datasetVector.FieldInfos.Add(new FieldInfo("ExtremumType", FieldType.Text));
					Recordset recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
					//添加空间查询模式下的批量更新设置
					if (recordset.Batch != null)
					{
						// In batch mode, records accumulate and are committed by Batch.Update at
						// the end. Otherwise each AddNew is followed by its own Update.
						recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
						recordset.Batch.Begin();
					}

					Dictionary<string, object> fieldValues = new Dictionary<string, object>();

					//添加最大值最小值点
					String message;
					if (Math.Min(info.MaxPoints.Count, maxValueCount) > 0)
					{
						// Reports the smaller of found and requested. For example, 300 found with
						// 256 requested reports 256.
						message = string.Format(SpatialAnalystResources.String_FindExtremum_MaxValueInfo, Math.Min(info.MaxPoints.Count, maxValueCount), info.MaxValue);
						Application.ActiveApplication.Output.Output(message);
					}
					if (Math.Min(info.MinPoints.Count, minValueCount) > 0)
					{
						message = string.Format(SpatialAnalystResources.String_FindExtremum_MinValueInfo, Math.Min(info.MinPoints.Count, minValueCount), info.MinValue);
						Application.ActiveApplication.Output.Output(message);
					}

					// Writes at most maxValueCount points in list order. A count of 2 writes only
					// the first two entries.
					foreach (Point2D pnt in info.MaxPoints)
					{
						if (maxValueCount <= 0)
						{
							break;
						}
						// All maximum points share the single MaxValue as their Z.
						GeoPoint3D geoPoint3D = new GeoPoint3D(pnt.X, pnt.Y, info.MaxValue);

						fieldValues.Clear();
						fieldValues.Add("ExtremumType", "Max");
						recordset.AddNew(geoPoint3D,fieldValues);
						//批量更新模式取消
						if (recordset.Batch == null)
						{
							recordset.Update();
						}
							// The geometry is released once AddNew has used it.
							CommonToolkit.ReleaseGeometry(ref geoPoint3D);
						maxValueCount--;
					}
					foreach (Point2D pnt in info.MinPoints)
					{
						if (minValueCount <= 0)
						{
							break;
						}
						// Likewise, all minimum points take MinValue as their Z.
						GeoPoint3D geoPoint3D = new GeoPoint3D(pnt.X, pnt.Y, info.MinValue);
						
						fieldValues.Clear();
						fieldValues.Add("ExtremumType", "Min");
						recordset.AddNew(geoPoint3D,fieldValues);
						if (recordset.Batch == null)
						{
							recordset.Update();
						}
						CommonToolkit.ReleaseGeometry(ref geoPoint3D);
						minValueCount--;
					}
					//批量更新
					if (recordset.Batch != null)
					{
						// Commits everything gathered in batch mode in one step.
						recordset.Batch.Update();
					}
					CommonToolkit.ReleaseRecordset(ref recordset);
				}
			}
			catch (Exception ex)
			{
				// Only the stack trace is logged here, and the exception does not reach the
				// caller.
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}
	}
}
