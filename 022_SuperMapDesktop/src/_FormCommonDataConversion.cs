/*
 * Dialog that converts each dataset listed in a shared conversion control into a new dataset of
 * another kind, with one kind of conversion per dialog selected through ConversionType. The caller
 * must set ConversionType before the form loads: the setter stores it on the control and retitles
 * the form, and Load maps it to the FunctionID used for usage tracking, then fills the control's
 * grid from the active datasets. The OK handler calls Conversion. Conversion snapshots the
 * control's ConversionList into m_conversionList, runs DoConversion inside a progress form, and
 * refreshes the workspace tree once for each destination datasource. DoConversion hands the list
 * to one Conversion_* loop. For each item, that loop creates the destination dataset, calls a
 * _DataConversion routine, logs a success, failure or cancel message and recomputes bounds. A
 * cancel seen at the top of a loop sets m_isSuspend, which keeps the dialog open and suppresses
 * the elapsed-time message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 数据转换的窗体
	/// </summary>
	internal partial class _FormCommonDataConversion : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// Set to true only by the cancel check at the top of a Conversion_* loop. The OK handler
		/// reads it to decide whether to auto-close and whether to log the elapsed time, then
		/// resets it to false so the next run starts clean.
		/// </summary>
		private bool m_isSuspend;
		/// <summary>
		/// Progress dialog for the current run, created anew in Conversion each time OK is clicked.
		/// Every loop, UpdataProcess, UpdateProgress and the Stepped handlers dereference it, so
		/// none of them may run before Conversion has assigned it.
		/// </summary>
		private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm;
		/// <summary>
		/// Tracking identifier derived from ConversionType on Load. It is used for FunctionStart
		/// calls, passed to every _DataConversion routine, and attached to most exception outputs.
		/// </summary>
		private FunctionID funID;
		/// <summary>
		/// Snapshot of the control's ConversionList, taken by Conversion just before the work
		/// starts. DoConversion reads this field rather than the control, so the list stays fixed
		/// for the whole run.
		/// </summary>
		private List<DataConversionResultInfo> m_conversionList;

		/// <summary>
		/// InitializeResource must follow InitializeComponent, because it overwrites the
		/// placeholder button and checkbox texts that the designer code sets.
		/// </summary>
		public _FormCommonDataConversion()
		{
			InitializeComponent();
			this.InitializeResource();
			this.Load += new System.EventHandler(this._FormCommonDataConversion_Load);
			this.m_isSuspend = false;
		}

		/// <summary>
		/// Runs once when the form is first shown, so ConversionType has to be assigned between
		/// construction and Show/ShowDialog for funID and the grid to match the chosen conversion.
		/// </summary>
		private void _FormCommonDataConversion_Load(object sender, EventArgs e)
		{
			try
			{
				// If ConversionType is a value that GetFunID does not map, funID stays at the
				// default FunctionID value, and that value is what gets reported from then on.
				funID = this.GetFunID(ConversionType);
				Application.ActiveApplication.UserInfoManage.FunctionRun(funID);

				// The handler is attached before the grid is filled, so any EnableButtonOK that
				// the control raises while InitializeDataGridView runs already updates the OK
				// button.
				this.m_dataConversionCommonControl.EnableButtonOK += new EventHandler(this.m_dataConversionCommonControl_EnableButtonOK);
				this.m_dataConversionCommonControl.InitializeDataGridView(Application.ActiveDatasets);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// Maps each of the 17 conversion kinds that DoConversion handles to its tracking
		/// FunctionID. For example, DCT_TABULAR_POINT yields ConvertTableToPoint. Any other value
		/// falls through the switch and returns the default-constructed FunctionID from the first
		/// line.
		/// </summary>
		private FunctionID GetFunID(DataConversionType type)
		{
			FunctionID result = new FunctionID();

			switch (type)
			{
				case DataConversionType.DCT_LINE_REGION:
					result = FunctionID.ConvertLineToRegion;
					break;
				case DataConversionType.DCT_REGION_LINE:
					result = FunctionID.ConvertRegionToLine;
					break;
				case DataConversionType.DCT_NETWORK_LINE:
					result = FunctionID.ConvertNetToLine;
					break;
				case DataConversionType.DCT_NETWORK_POINT:
					result = FunctionID.ConvertNetToPoint;
					break;
				case DataConversionType.DCT_REGION_POINT:
					result = FunctionID.ConvertRegionToPoint;
					break;
				case DataConversionType.DCT_LINE_POINT:
					result = FunctionID.ConvertLineToPoint;
					break;
				case DataConversionType.DCT_TEXT_POINT:
					result = FunctionID.ConvertTextToPoint;
					break;
				case DataConversionType.DCT_TABULAR_POINT:
					result = FunctionID.ConvertTableToPoint;
					break;
				case DataConversionType.DCT_FIELD_TEXT:
					result = FunctionID.SuperMapConvertFieldToText;
					break;
				case DataConversionType.DCT_2DPOINT_3DPOINT:
					result = FunctionID.ConvertPnt2DToPnt3D;
					break;
				case DataConversionType.DCT_3DPOINT_2DPOINT:
					result = FunctionID.ConvertPnt3DToPnt2D;
					break;
				case DataConversionType.DCT_2DLINE_3DLINE:
					result = FunctionID.ConvertLine2DToLine3D;
					break;
				case DataConversionType.DCT_3DLINE_2DLINE:
					result = FunctionID.ConvertLine3DToLine2D;
					break;
				case DataConversionType.DCT_2DREGION_3DREGION:
					result = FunctionID.ConvertRegion2DToRegion3D;
					break;
				case DataConversionType.DCT_3DREGION_2DREGION:
					result = FunctionID.ConvertRegion3DToRegion2D;
					break;
                case DataConversionType.DCT_LINEM_LINE:
                    result = FunctionID.ConvertLineMToLine;
                    break;
                case DataConversionType.DCT_POINT_LINE:
                    result = FunctionID.SuperMapConvertPointToLine;
                    break;
			}

			return result;
		}

		#region method
		/// <summary>
		/// 数据转换类型
		/// </summary>
		public DataConversionType ConversionType
		{
			// Reads straight from the shared control, so the form and the control can never
			// disagree about the conversion kind.
			get
			{
				return m_dataConversionCommonControl.ConversionType;
			}
			set
			{
				// The value is stored on the control before SetFormTitle runs, because
				// SetFormTitle switches on this same getter. Reversing the two lines would title
				// the form for the previous kind.
				m_dataConversionCommonControl.ConversionType = value;
				this.SetFormTitle();
			}
		}

		/// <summary>
		/// Chooses the localized title for the current kind and widens the form for kinds whose
		/// control needs extra columns: +100 for the 2D-to-3D kinds, field-to-text and
		/// point-to-line, and +200 for tabular-to-point. The width is added to the current Width,
		/// so setting one of these kinds twice widens the form twice. Any exception, such as a
		/// missing resource, is swallowed and leaves the title as it was.
		/// </summary>
		private void SetFormTitle()
		{
			// 设置窗体标题
			try
			{
				switch (ConversionType)
				{
					case DataConversionType.DCT_LINE_POINT: // 线转点
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_LINE_POINT;
						break;
					case DataConversionType.DCT_LINE_REGION: // 线转面
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_LINE_REGION;
						break;
					case DataConversionType.DCT_REGION_LINE: // 面转线
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_REGION_LINE;
						break;
					case DataConversionType.DCT_REGION_POINT: // 面转点
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_REGION_POINT;
						break;
					case DataConversionType.DCT_NETWORK_LINE: // 网络转线
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_NETWORK_LINE;
						break;
					case DataConversionType.DCT_NETWORK_POINT: // 网络转点
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_NETWORK_POINT;
						break;
					case DataConversionType.DCT_TEXT_POINT: // 文本转点
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_TEXT_POINT;
						break;
					case DataConversionType.DCT_2DREGION_3DREGION:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_2DREGION_3DREGION;
						// Height is fixed by the FixedSingle border, but Width can still be
						// changed from code. An extra 100 pixels here leaves room for the Z
						// coordinate input that this kind needs.
						base.Width = base.Width + 100;
						break;
					case DataConversionType.DCT_2DLINE_3DLINE:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_2DLINE_3DLINE;
						base.Width = base.Width + 100;
						break;
					case DataConversionType.DCT_2DPOINT_3DPOINT:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_2DPOINT_3DPOINT;
						base.Width = base.Width + 100;
						break;
					case DataConversionType.DCT_3DLINE_2DLINE:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_3DLINE_2DLINE;
						break;
					case DataConversionType.DCT_3DREGION_2DREGION:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_3DREGION_2DREGION;
						break;
					case DataConversionType.DCT_3DPOINT_2DPOINT:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_3DPOINT_2DPOINT;
						break;
					case DataConversionType.DCT_TABULAR_POINT:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_TabularToPoint;
						// Tabular-to-point gets the largest increase, 200, because its rows carry
						// X, Y and Z coordinates; Conversion_TabularToPoint passes CoordinateX,
						// CoordinateY and CoordinateZ.
						base.Width = base.Width + 200;
						break;
					case DataConversionType.DCT_FIELD_TEXT:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Conversion_FieldToText;
						base.Width = base.Width + 100;
						break;
                    case DataConversionType.DCT_LINEM_LINE://线对象转普通线对象
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_LINEM_LINE;
						break;
					case DataConversionType.DCT_POINT_LINE:
						this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_DCT_POINT_LINE;
						base.Width = base.Width + 100;
						break;
					// Kinds without a case keep the designer title "_FormCommonDataConversion" or
					// whatever title an earlier set produced.
					default:
						break;
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// 国际化资源
		/// </summary>
		private void InitializeResource()
		{
			// A failure here is logged as a stack trace only, and the remaining designer texts
			// ("Ok", "Cancel", "AutoCloseDialog") stay visible.
			try
			{
				this.m_buttonOK.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_buttonMConvert;
				this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;

				this.m_checkBoxAutoCloseDialog.Text = SuperMap.Desktop.Properties.Resources.String_CheckBox_CloseDialog;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化数据转换
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			// The wait cursor covers the whole run, including the progress form and the tree
			// refresh. The finally block restores it even when an exception escapes.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				this.StartConversionMessage();
				// The start time is taken after the start message is written, so the reported
				// duration covers only Conversion and the optional close.
				DateTime beginTime = System.DateTime.Now;

				// All conversion errors are caught inside Conversion and the per-type loops, so
				// execution normally reaches the close/keep-open decision below even when
				// individual datasets fail.
				this.Conversion();

				// The dialog closes only if the user ticked auto-close and no loop saw a cancel. A
				// cancelled run always leaves the dialog open with the list intact.
				if (this.m_checkBoxAutoCloseDialog.Checked && !this.m_isSuspend)
				{
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				}
				else
				{
					// When the dialog stays open, the control is asked to reset its available
					// names. The destination names just used now exist in their datasources, and a
					// second OK would otherwise target them again.
					m_dataConversionCommonControl.ResetAvailableName();
				}

				// The end message is written after any Close, which still works because it goes to
				// the application's output rather than to this form.
				if (!this.m_isSuspend)
				{
					DateTime endTime = System.DateTime.Now;
					TimeSpan timeSpan = endTime - beginTime;
					// The TimeSpan is formatted by _Toolkit.FormatTimeSpan inside
					// EndConversionMessage. For example, a run that starts at 10.0 s and ends at
					// 12.5 s on the clock passes a 2.5-second span.
					this.EndConversionMessage(timeSpan);
				}

                // 重置变量
                this.m_isSuspend = false;
			}
			catch (Exception ex)
			{
                // If an exception escapes here, m_isSuspend is not reset, because the reset line
                // sits inside the try. A true value would then carry into the next click.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
            finally
            {
                this.Cursor = Cursors.Default;
            }
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel and makes it the form's
			// CancelButton. Setting DialogResult on the form ends a modal dialog, and the Escape
			// key takes the same path.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void m_dataConversionCommonControl_EnableButtonOK(object sender, EventArgs e)
		{
			try
			{
				// Mirrors the control's ButtonOK flag onto the real button each time the control
				// raises EnableButtonOK, so the control alone decides when a conversion can start.
				this.m_buttonOK.Enabled = this.m_dataConversionCommonControl.ButtonOK;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 开始转换
		/// </summary>
		private void StartConversionMessage()
		{
			try
			{
				// Written to the application's output window before the timer starts. It pairs
				// with EndConversionMessage, which is skipped when the run was cancelled.
				string message = SuperMap.Desktop.Properties.AssistanceResources.String_StartConversionMessage;
				Application.ActiveApplication.Output.Output(message, InfoType.Normal);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 完成转换
		/// </summary>
		private void EndConversionMessage(TimeSpan timeSpan)
		{
			try
			{
				// The formatted duration fills the single placeholder of
				// String_EndConversionMessage.
				string strTime = _Toolkit.FormatTimeSpan(timeSpan);
				string message = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_EndConversionMessage, strTime);
				Application.ActiveApplication.Output.Output(message, InfoType.Normal);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 删除数据集
		/// </summary>
		private void DeleteDatasets()
		{
			// Walks the control's current ConversionList and deletes every destination dataset
			// that exists in its destination datasource. On a successful delete it clears
			// info.DesDataset, so later bounds computation or reuse does not touch a removed
			// dataset.
			try
			{
				//删除数据后会将结果窗口清空，为使用户可以通过结果窗口查看数据转换的结果信息，
				//此时若删除数据，可将输出元素类型中的清空当前数据项禁用
				Application.ActiveApplication.Output.Outputting += new OutputtingEventHandler(Output_Outputting);

				// Guards against the control having already been disposed to null. If it is null,
				// nothing is deleted, but the handler is still detached below.
				if (null != this.m_dataConversionCommonControl)
				{
					List<DataConversionResultInfo> infos = this.m_dataConversionCommonControl.ConversionList;

					foreach (DataConversionResultInfo info in infos)
					{
						// A destination is skipped when it has no datasource or no name, or when
						// no dataset of that name exists. Repeated or stale entries are therefore
						// harmless.
						if (info.DesDatasource != null && info.DesDatasetName != "" &&
							info.DesDatasource.Datasets.Contains(info.DesDatasetName))
						{
							if (info.DesDatasource.Datasets.Delete(info.DesDatasetName))
							{
								// The reference is cleared only when Delete reports success. A
								// failed delete leaves info.DesDataset pointing at the
								// still-existing dataset.
								info.DesDataset = null;
							}
						}
					}
				}

				// Detaching here ends the suppression of output. If an exception occurs between
				// attach and detach, the catch below logs through Output while the handler is
				// still attached, so that log entry is cancelled too.
				Application.ActiveApplication.Output.Outputting -= new OutputtingEventHandler(Output_Outputting);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void Output_Outputting(object sender, OutputtingEventArgs e)
		{
			// Cancels every output event raised while the handler is attached, which is exactly
			// the span of the delete loop in DeleteDatasets.
			e.Cancel = true;
		}


		/// <summary>
		/// 根据由父类定义的进度条中的数值，更新信息文本框，以显示当前数据集转换状况
		/// 同时对原数据集中的子数据集的转换情况也进行更新
		/// </summary>
		private void UpdataProcess(string desDataset, string srcDataset, int nCurrent, int nTotal)
		{
			// TimeMessage names the dataset being created, and Message names the source with its
			// position. For example, the second of five items gives nCurrent 2 and nTotal 5 in
			// String_ConversionDatasetMessage.
			try
			{
				// 设置当前数据集转换的相关信息
				m_progressForm.TimeMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_ConversionCreatDatasetMessage, desDataset);
				m_progressForm.Message = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_ConversionDatasetMessage, srcDataset, nCurrent, nTotal);
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 数据转换

		/// <summary>
		/// 数据转换
		/// </summary>
		private bool DoConversion()
		{
			// The return value only satisfies the Func<bool> signature that the progress form's
			// DoWork expects. Each loop reports its own per-dataset outcome to the output window.
			bool result = false;

			try
			{
				// The list comes from the field that Conversion filled, not from the control, so
				// DoConversion does nothing if it is called without going through Conversion
				// first.
				List<DataConversionResultInfo> conversionList = this.m_conversionList;

				// A null or empty list skips every branch, and no dataset is created.
				if (conversionList != null && conversionList.Count > 0)
				{
					// Exactly one branch runs for each of the 17 kinds that GetFunID maps. An
					// unmatched kind does nothing and still returns false.
					if (this.ConversionType == DataConversionType.DCT_LINE_REGION)
					{
						this.Conversion_LineToRegion(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_REGION_LINE)
					{
						this.Conversion_RegionToLine(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_NETWORK_LINE)
					{
						this.Conversion_NetworkToLine(conversionList);

					}
					else if (this.ConversionType == DataConversionType.DCT_NETWORK_POINT)
					{
						this.Conversion_NetworkToPoint(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_LINE_POINT)
					{
						this.Conversion_LineToPoint(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_TEXT_POINT)
					{
						this.Conversion_TextToPoint(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_REGION_POINT)
					{
						this.Conversion_RegionToPoint(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_3DPOINT_2DPOINT)
					{
						this.Conversion_Point3DTo2D(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_3DLINE_2DLINE)
					{
						this.Conversion_Line3DTo2D(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_3DREGION_2DREGION)
					{
						this.Conversion_Region3DTo2D(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_2DPOINT_3DPOINT)
					{
						this.Conversion_Point2DTo3D(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_2DLINE_3DLINE)
					{
						this.Conversion_Line2DTo3D(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_2DREGION_3DREGION)
					{
						this.Conversion_Region2DTo3D(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_TABULAR_POINT)
					{
						this.Conversion_TabularToPoint(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_FIELD_TEXT)
					{
						this.Conversion_FieldToText(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_LINEM_LINE)
					{
						this.Conversion_LineMToLine(conversionList);
					}
					else if (this.ConversionType == DataConversionType.DCT_POINT_LINE)
					{
						this.Conversion_PointToLine(conversionList);
					}
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return result;
		}

		/// <summary>
		/// 在进度窗体中执行转换，并刷新目标数据源的工作空间树
		/// </summary>
		private void Conversion()
		{
			try
			{
				// The control's list is copied into the field once per click. That same snapshot
				// drives both the conversion and the datasource refresh below.
				this.m_conversionList = this.m_dataConversionCommonControl.ConversionList;

				if (this.m_conversionList != null && this.m_conversionList.Count > 0)
				{
					// A new progress form is created on every run, titled with the form's current
					// caption. The loops poll its IsCancel, and the Stepped handlers push
					// percentages into it.
					this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
					// _DataConversion.FormProgress is static, so it is assigned before DoWork to
					// let the conversion routines report into this run's progress form.
					_DataConversion.FormProgress = this.m_progressForm;
					// Conversion proceeds straight from DoWork to the refresh below, so the tree
					// is refreshed after the conversion call returns.
					this.m_progressForm.DoWork(new Func<bool>(this.DoConversion));

					// Collects distinct destination datasources, using a linear Contains check to
					// skip repeats. For example, three items targeting datasources A, A and B
					// produce the list [A, B], and only two refreshes run.
					List<Datasource> datasources = new List<Datasource>(this.m_conversionList.Count);
					for (int i = 0; i < this.m_conversionList.Count; i++)
					{
						if (!datasources.Contains(this.m_conversionList[i].DesDatasource))
						{
							datasources.Add(this.m_conversionList[i].DesDatasource);
						}
					}

					for (int j = 0; j < datasources.Count; j++)
					{
						// The refresh goes through CommonToolkit.InvokeRefreshWorkspaceTree for
						// each distinct destination datasource, so new datasets appear in the
						// workspace tree even when the dialog stays open.
						SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(datasources[j]);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        #region 数据转换方法

        /// <summary>
		/// 线转面
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_LineToRegion(List<DataConversionResultInfo> conversionList)
		{
			// Converts line datasets to region datasets one item at a time. Each item's
			// destination is created by CommonToolkit.DatasetWrap.CreatDatasetVector with
			// DatasetType.Region, and _DataConversion.LineToRegion then fills it.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					// Cancel is checked before each item starts, so the item in progress always
					// finishes. Only the remaining items are abandoned and m_isSuspend is raised.
					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					// The progress form is updated before the destination dataset is created, so
					// its text already names the dataset being made.
					UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Region);

					// Only a non-null creation result replaces info.DesDataset. The following
					// check decides whether the conversion runs at all.
					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

                    m_progressForm.Value = 1;//该类型转换无明确进度，无法触发进度事件
					// 将线数据集转换为区数据集
					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// funID is passed along so the routine can attribute its own logging to
						// the same tracked function.
						bool success = _DataConversion.LineToRegion(info.SrcDataset, info.DesDataset, funID);
						String message = "";

						// A cancel raised during the conversion takes precedence over its result.
						// Neither FunctionSuccess nor FunctionFailed is recorded, and the cancel
						// message is logged instead.
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							// The message placeholders are filled in order with the source name,
							// the destination name and the destination datasource alias, and the
							// region-to-line and point loops use the same order.
							message = string.Format(AssistanceResources.String_LineToRegionSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertLineToRegion);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_LineToRegionFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertLineToRegion);
						}

						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							// Bounds are recomputed after writing so the new dataset's extent
							// covers the objects that were just added. This also runs after a
							// failure or a cancel, as long as the dataset exists.
							info.DesDataset.ComputeBounds();
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 面转线
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_RegionToLine(List<DataConversionResultInfo> conversionList)
		{
			// Mirrors Conversion_LineToRegion with the direction reversed. The destination is
			// created as DatasetType.Line, and _DataConversion.RegionToLine fills it.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}       
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    //创建线数据集
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Line);

                    if (desDataset != null && desDataset != null)
					{
						info.DesDataset = desDataset;
					}

                    // Like line-to-region, this kind sets the progress value to 1 by hand. None of
                    // the other loops set Value.
                    m_progressForm.Value = 1;//该类型转换无明确进度，无法触发进度事件
					// 将面数据集转换为线数据集
					if (info.SrcDataset != null && info.DesDataset != null)
					{
						bool success = _DataConversion.RegionToLine(info.SrcDataset, info.DesDataset, funID);
						String message = "";
						// Success and failure are tracked against the fixed ConvertRegionToLine
						// id, while FunctionStart above uses funID. The two are the same when
						// ConversionType is DCT_REGION_LINE.
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_RegionToLineSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertRegionToLine);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_RegionToLineFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertRegionToLine);
						}

						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 网络转线
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_NetworkToLine(List<DataConversionResultInfo> conversionList)
		{
			// The recordset is declared outside the try so the finally block can dispose it if an
			// exception interrupts an item between GetRecordset and ReleaseRecordset.
			Recordset srcRecordset = null;
			DatasetVector desDataset = null;

			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					#region 线网转线
					// Unlike the _DataConversion-based loops, this one copies records itself: it
					// appends a static recordset of the source into a new line dataset.
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);
					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
					// 将线网数据集转换为线数据集
                    desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Line);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}
					// If the destination cannot be created, the item is skipped entirely. No
					// message is logged and no success or failure is recorded for it.
					if (desDataset == null)
					{
						continue;
					}
                    // A static cursor gives a fixed snapshot of the source records to append.
                    srcRecordset = info.SrcDataset.GetRecordset(false, CursorType.Static);
                    // The Stepped handler is attached only for the duration of Append, so progress
                    // events from this dataset reach the progress form only while records are
                    // being copied.
                    desDataset.Stepped += new SteppedEventHandler(this.desDataset_Stepped);
					bool success = desDataset.Append(srcRecordset);
                    desDataset.Stepped -= new SteppedEventHandler(this.desDataset_Stepped);

					// Releasing by ref lets the helper update the local variable itself, so the
					// finally block does not act on a recordset that has already been released.
					CommonToolkit.ReleaseRecordset(ref srcRecordset);

					String message = "";

					// Success here is simply the Boolean returned by Append, with a user cancel
					// overriding it as in the other loops.
					if (this.m_progressForm.IsCancel)
					{
						message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
					}
					else if (success)
					{
						message = string.Format(AssistanceResources.String_NetworkToLineSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertNetToLine);//添加成功调用接口
					}
					else
					{
						message = string.Format(AssistanceResources.String_NetworkToLineFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertNetToLine);
					}
					Application.ActiveApplication.Output.Output(message, InfoType.Normal);
					#endregion

					if (info.DesDataset != null)//数据集创建成功，计算范围
					{
						info.DesDataset.ComputeBounds();
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
			finally
			{
				//释放资源
				if (srcRecordset != null)
				{
					// Covers the case where an exception leaves a recordset unreleased. In a
					// normal run this branch only sees a recordset that ReleaseRecordset left
					// non-null.
					srcRecordset.Dispose();
				}
			}
		}

		/// <summary>
		/// 线网转点
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_NetworkToPoint(List<DataConversionResultInfo> conversionList)
		{
			// Produces a point dataset by copying the source's ChildDataset into the destination
			// datasource under the chosen name, keeping the child's own encode type. No geometry
			// conversion routine is involved.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					// UpdateProgress is used here instead of UpdataProcess, so only Message is
					// set, and no dataset-creation text appears in TimeMessage.
					this.UpdateProgress(info.SrcDataset.Name, i + 1, datasetCount);

					// Names made only of spaces are rejected. For example, "  " becomes "" after
					// Replace, so its length is 0 and the item is skipped without a message.
					if (info.SrcDataset != null &&
						info.DesDatasource != null &&
						info.DesDatasetName.Replace(" ", "").Length > 0)
					{
						// The datasource's Stepped events drive the progress bar only while
						// CopyDataset runs. Detaching immediately afterwards stops later
						// operations on the same datasource from reporting here.
						info.DesDatasource.Stepped += new SteppedEventHandler(this.DesDatasource_Stepped);
						DatasetVector desDataset = info.DesDatasource.CopyDataset(info.SrcDataset.ChildDataset, info.DesDatasetName, info.SrcDataset.ChildDataset.EncodeType) as DatasetVector;
						info.DesDatasource.Stepped -= new SteppedEventHandler(this.DesDatasource_Stepped);
						
						if (desDataset != null)
						{
							info.DesDataset = desDataset;
						}

						// Success means that CopyDataset returned a vector dataset. A null result,
						// or a copy that is not a DatasetVector, counts as failure.
						bool success = desDataset != null;
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_NetworkToPointSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertNetToPoint);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_NetworkToPointFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertNetToPoint);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// Forwards each step of a DatasetVector.Append to the progress form, passing the message
		/// and the percentage through unchanged.
		/// </summary>
		private void desDataset_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				m_progressForm.UpdateProgress(e.Message, e.Percent);
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The same forwarding as desDataset_Stepped, but for events raised by a Datasource during
		/// CopyDataset.
		/// </summary>
		private void DesDatasource_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				m_progressForm.UpdateProgress(e.Message, e.Percent);
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Simplified form of UpdataProcess that sets only Message, used where no new dataset is
		/// created beforehand.
		/// </summary>
		private void UpdateProgress(string srcDataset, int nCurrent, int nTotal)
		{
			try
			{
				// 设置当前数据集转换的相关信息
				m_progressForm.Message = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_ConversionDatasetMessage, srcDataset, nCurrent, nTotal);
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 线转点
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_LineToPoint(List<DataConversionResultInfo> conversionList)
		{
			// Creates a point dataset for each line dataset and fills it through
			// _DataConversion.LineToPoint. The progress value is left to the routine or to
			// FormProgress.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
					// 将线数据集转换为点数据集
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Point);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// Runs only when both the source and the destination are non-null, so a
						// failed creation produces no message for this item.
						bool success = _DataConversion.LineToPoint(info.SrcDataset, info.DesDataset, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_LineToPointSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertLineToPoint);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_LineToPointFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertLineToPoint);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 文本转点
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_TextToPoint(List<DataConversionResultInfo> conversionList)
		{
			// Same per-item pattern as line-to-point. The destination is again DatasetType.Point,
			// and it is filled by _DataConversion.TextToPoint.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Point);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将文本数据集转换为点数据集
						bool success = _DataConversion.TextToPoint(info.SrcDataset, info.DesDataset, funID);
						String message = "";
						// The cancel check after the call decides between the cancel text and the
						// result text. Tracking is recorded against ConvertTextToPoint.
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_TextToPointSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertTextToPoint);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_TextToPointFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertTextToPoint);
						}

						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 面转点
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_RegionToPoint(List<DataConversionResultInfo> conversionList)
		{
			// Region-to-point follows the same pattern, with a point destination filled by
			// _DataConversion.RegionToPoint.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Point);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将面数据集转换为点数据集
						bool success = _DataConversion.RegionToPoint(info.SrcDataset, info.DesDataset, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_RegionToPointSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertRegionToPoint);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_RegionToPointFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertRegionToPoint);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 三维点转二维点
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_Point3DTo2D(List<DataConversionResultInfo> conversionList)
		{
			// 3D-to-2D point conversion creates a plain 2D Point dataset, and
			// _DataConversion.Point3DToPoint2D writes into it. No Z input is needed in this
			// direction.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Point);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将三维点转二维点
						bool success = _DataConversion.Point3DToPoint2D(info.SrcDataset, info.DesDataset, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_Point3DTo2DSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertPnt3DToPnt2D);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_Point3DTo2DFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertPnt3DToPnt2D);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 三维线转二维线
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_Line3DTo2D(List<DataConversionResultInfo> conversionList)
		{
			// The destination is a 2D Line dataset, filled by _DataConversion.Line3DToLine2D. The
			// structure is otherwise identical to the point case.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Line);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将三维线数据集转换为二维线数据集
						bool success = _DataConversion.Line3DToLine2D(info.SrcDataset, info.DesDataset, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_Line3DTo2DSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertLine3DToLine2D);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_Line3DTo2DFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertLine3DToLine2D);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 三维面转二维面
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_Region3DTo2D(List<DataConversionResultInfo> conversionList)
		{
			// The destination is a 2D Region dataset, filled by
			// _DataConversion.Region3DToRegion2D.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Region);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将三维面数据集转换为二维面数据集
						bool success = _DataConversion.Region3DToRegion2D(info.SrcDataset, info.DesDataset, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_Region3DTo2DSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertRegion3DToRegion2D);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_Region3DTo2DFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertRegion3DToRegion2D);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 二维点转三维点
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_Point2DTo3D(List<DataConversionResultInfo> conversionList)
		{
			// The destination is created as Point3D. The Z value comes from info.CoordinateZ,
			// which the shared control collects for each row.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Point3D);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将二维点数据集转换为三维点数据集
						bool success = _DataConversion.Point2DToPoint3D(info.SrcDataset, info.DesDataset, info.CoordinateZ, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_Point2DTo3DSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertPnt2DToPnt3D);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_Point2DTo3DFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertPnt2DToPnt3D);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 二维线转三维线
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_Line2DTo3D(List<DataConversionResultInfo> conversionList)
		{
			// The destination is created as Line3D. Each item supplies two Z values,
			// CoordinateFromZ and CoordinateToZ, instead of the single Z used for points and
			// regions.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Line3D);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将二维线数据集转换为三维线数据集
						bool success = _DataConversion.Line2DToLine3D(info.SrcDataset, info.DesDataset, info.CoordinateFromZ, info.CoordinateToZ, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_Line2DTo3DSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertLine2DToLine3D);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_Line2DTo3DFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertLine2DToLine3D);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 二维面转三维面
		/// </summary>
		/// <param name="conversionList">数据转换集合</param>
		private void Conversion_Region2DTo3D(List<DataConversionResultInfo> conversionList)
		{
			// The destination is created as Region3D, with a single CoordinateZ for the item, as
			// in the point case.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Region3D);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}

					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将二维面数据集转换为三维面数据集
						bool success = _DataConversion.Region2DToRegion3D(info.SrcDataset, info.DesDataset, info.CoordinateZ, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_Region2DTo3DSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertRegion2DToRegion3D);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_Region2DTo3DFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertRegion2DToRegion3D);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 属性表转点
		/// </summary>
		private void Conversion_TabularToPoint(List<DataConversionResultInfo> conversionList)
		{
			// Builds a point dataset from a tabular source. The X, Y and Z coordinate settings
			// from the row are passed to _DataConversion.TabularToPoint along with the datasets.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Point);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}


					if (info.SrcDataset != null && info.DesDataset != null)
					{
						// 将属性表数据集转换为点数据集
						bool success = _DataConversion.TabularToPoint(info.SrcDataset, info.DesDataset, info.CoordinateX, info.CoordinateY, info.CoordinateZ, funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_TabularToPointSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertTableToPoint);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_TabularToPointFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertTableToPoint);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

		/// <summary>
		/// 字段转文本
		/// </summary>
		private void Conversion_FieldToText(List<DataConversionResultInfo> conversionList)
		{
			// Creates a Text dataset and fills it through _DataConversion.FiledToText from the
			// chosen field. A freshly constructed TextStyle is passed as the style for the
			// generated text.
			try
			{
				int datasetCount = conversionList.Count;

				for (int i = 0; i < datasetCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

					if (this.m_progressForm.IsCancel)
					{
						this.m_isSuspend = true;
						break;
					}
					
					DataConversionResultInfo info = conversionList[i];
					this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Text);

					if (desDataset != null)
					{
						info.DesDataset = desDataset;
					}


					// This kind also needs info.ConversionField. Without it, the item produces no
					// message and no tracking record, even though the destination dataset has
					// already been created.
					if (info.SrcDataset != null && info.DesDataset != null && info.ConversionField != null)
					{
						// 将字段值转换为文本数据集
						bool success = _DataConversion.FiledToText(info.SrcDataset, info.DesDataset, info.ConversionField, new TextStyle(), funID);
						String message = "";
						if (this.m_progressForm.IsCancel)
						{
							message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
						}
						else if (success)
						{
							message = string.Format(AssistanceResources.String_FieldToTextSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SuperMapConvertFieldToText);//添加成功调用接口
						}
						else
						{
							message = string.Format(AssistanceResources.String_FieldToTextFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SuperMapConvertFieldToText);
						}
						Application.ActiveApplication.Output.Output(message, InfoType.Normal);

						if (info.DesDataset != null)//数据集创建成功，计算范围
						{
							info.DesDataset.ComputeBounds();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
		}

        /// <summary>
        /// 线对象转普通线对象
        /// </summary>
        private void Conversion_LineMToLine(List<DataConversionResultInfo> conversionList)
        {
            // Creates a Line dataset and fills it through _DataConversion.LineMToLine. The shared
            // control's rows drive it in the same way as the other kinds.
            try
            {
                int datasetCount = conversionList.Count;

                for (int i = 0; i < datasetCount; i++)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

                    if (this.m_progressForm.IsCancel)
                    {
                        this.m_isSuspend = true;
                        break;
                    }
					
                    DataConversionResultInfo info = conversionList[i];
                    this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);
                    DatasetVector desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(info.SrcDataset, info.DesDatasource, info.DesDatasetName, DatasetType.Line);

                    if (desDataset != null)
                    {
                        info.DesDataset = desDataset;
                    }


                    // The call runs only when info.ConversionField is set, in addition to both
                    // datasets. The field itself is not passed to LineMToLine.
                    if (info.SrcDataset != null && info.DesDataset != null && info.ConversionField != null)
                    {
                        // 线对象转普通线对象
                        bool success = _DataConversion.LineMToLine(info.SrcDataset, info.DesDataset, funID);


                        String message = "";
                        if (this.m_progressForm.IsCancel)
                        {
                            message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
                        }
                        else if (success)
                        {
                            message = string.Format(AssistanceResources.String_LineMToLineSuccess, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConvertLineMToLine);//添加成功调用接口
                        }
                        else
                        {
                            message = string.Format(AssistanceResources.String_LineMToLineFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConvertLineMToLine);
                        }
                        Application.ActiveApplication.Output.Output(message, InfoType.Normal);

                        if (info.DesDataset != null)//数据集创建成功，计算范围
                        {
                            info.DesDataset.ComputeBounds();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch logs only the stack trace, without funID, so an error here is not
                // attributed to the tracked function the way the other loops' errors are.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 点转线
        /// </summary>
       private void Conversion_PointToLine(List<DataConversionResultInfo> conversionList)
        {
            // Unlike the other loops, this one builds the destination itself: a Line dataset with
            // the source's encode type and coordinate system. _DataConversion.PointToLine then
            // connects points using the connection field and smoothness, and receives the row
            // itself so its results are available through info.
            try
            {
                int datasetCount = conversionList.Count;

                for (int i = 0; i < datasetCount; i++)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

                    if (this.m_progressForm.IsCancel)
                    {
                        this.m_isSuspend = true;
                        break;
                    }
					
                    DataConversionResultInfo info = conversionList[i];
                    this.UpdataProcess(info.DesDatasetName, info.SrcDataset.Name, i + 1, datasetCount);

                    // The name and type go into a DatasetVectorInfo, and the source's encode type
                    // is copied onto it before Create, so the output uses the same encoding as the
                    // input.
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(info.DesDatasetName, DatasetType.Line);
                    datasetVectorInfo.EncodeType = info.SrcDataset.EncodeType;
                    DatasetVector desDataset = info.DesDatasource.Datasets.Create(datasetVectorInfo);
                    // A failed Create skips the item silently, before any progress value or
                    // message is produced.
                    if (desDataset == null)
                    {
                        continue;
                    }
                    // The projection is copied after creation, so the new line dataset is in the
                    // same coordinate system as the source points.
                    desDataset.PrjCoordSys = info.SrcDataset.PrjCoordSys;
                    if (desDataset != null)
                    {
                        info.DesDataset = desDataset;
                    }
                    if (info.SrcDataset != null && info.ConversionField != null)
                    {
                        // The whole info object is passed in as well. The success message below
                        // reads info.ErrorCount, and this call is the only place in the loop that
                        // could have set it.
                        bool success = _DataConversion.PointToLine(info.SrcDataset, info.DesDataset, info.ConnectionField,
                                                                  info.Smoothness, info, funID);
                        String message = "";
                        if (this.m_progressForm.IsCancel)
                        {
                            message = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
                        }
                        else if (success)
                        {
                            // The success text takes five arguments. The source name appears
                            // twice, and ErrorCount comes last.
                            message = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_PointToLineSucceed,
                                                    info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias, info.SrcDataset.Name,
                                                    info.ErrorCount);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SuperMapConvertPointToLine);//添加成功调用接口
                        }
                        else
                        {
							// On failure the freshly created dataset is deleted, so a failed
							// point-to-line leaves no empty line dataset behind. The name check
							// avoids deleting when it is already gone.
							if (info.DesDatasource != null && info.DesDatasource.Datasets.Contains(info.DesDatasetName))
							{
								info.DesDatasource.Datasets.Delete(info.DesDatasetName);
							}
							message = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_PointToLineFailed, info.SrcDataset.Name, info.DesDatasetName, info.DesDatasource.Alias);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SuperMapConvertPointToLine);
                        }
                        Application.ActiveApplication.Output.Output(message, InfoType.Normal);

                        // IsDisposed is checked because the failure branch may have just deleted
                        // the dataset that info.DesDataset still references, and computing bounds
                        // on it must be avoided.
                        if (info.DesDataset != null && !info.DesDataset.IsDisposed)//数据集创建成功，计算范围
                        {
                            info.DesDataset.ComputeBounds();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
		#endregion
		#endregion
    }
}
