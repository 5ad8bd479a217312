/*
 * Extracts isolines from a point or 3D point dataset and writes them as a new dataset in a chosen
 * datasource. Load fills the interpolation and smoothing combo boxes before FillControl, because
 * FillControl reads the selected smoothing item. Choosing a source datasource, then a dataset,
 * then a field passes down through the SelectedIndexChanged handlers. A new field recomputes the
 * default interval and the preview of the highest level, lowest level and line count. Every change
 * re-checks whether OK can be pressed. OK runs DoWork inside a progress form. DoWork listens to
 * the static SurfaceAnalyst.Stepped event for progress and cancellation, and picks the field-based
 * or the coordinate-based ExtractIsoline overload by dataset type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
	public partial class _FormSurfaceExtractDatasetPoint : UIForm
	{
		/// <summary>
		/// Holds the field from the previous field change. The field handler recomputes only when
		/// this is non-null and differs from the new field, so the first selection is only
		/// recorded.
		/// </summary>
		FieldInfo m_preFieldInfo;//上次选择的字段

		/// <summary>
		/// Set only while m_buttonOK_Click runs. SurfaceAnalyst_Stepped reports progress to it and
		/// asks for cancellation when it is null.
		/// </summary>
		FormProgressAsyn<bool> m_progressForm;

		public _FormSurfaceExtractDatasetPoint()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The order matters. FillControl casts the selected smoothing item, so
		/// InitializeSmoothMethod must run first. Without a selection the cast throws, and
		/// FillControl's catch then skips the preview and the OK check.
		/// </summary>
		private void _FormSurfaceExtractDatasetPoint_Load(object sender, System.EventArgs e)
		{
			try
			{
				//初始化资源
				this.InitializeResources();

				//初始化插值类型
				this.InitializeInterpolateType();

				//初始化光滑方法
				this.InitializeSmoothMethod();

				//填充控件
				this.FillControl();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeResources()
		{
			try
			{
				//初始化窗体
				this.Text = SpatialAnalystResources.String_Title_SurfaceExtractDatasetPoint;
				this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
				this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
				this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
				this.m_labelSrcDatasource.Text = Resources.String_Label_Datasource;
				this.m_labelSrcDataset.Text = Resources.String_Label_Dataset;
				this.m_labelSrcField.Text = SpatialAnalystResources.String_Label_FieldName;
				// Placeholder text. For PointZ datasets the dataset handler replaces it with the
				// caption of the single remaining field.
				this.m_textBoxFieldName.Text = "SmZ";
				this.m_labelTarDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelTarDataset.Text = Resources.String_Label_Dataset;
                this.m_labelMaxValue.Text = SpatialAnalystResources.String_SurfaceAnalyst_MaxIsoLine;
                this.m_labelMinValue.Text = SpatialAnalystResources.String_SurfaceAnalyst_MinIsoLine;
                this.m_labelLineCount.Text = SpatialAnalystResources.String_SurfaceAnalyst_IsoCount;
                this.m_labelInterpolateType.Text = SpatialAnalystResources.String_Label_TerrainInterpolateType;
				this.m_labelResolution.Text = Resources.String_Label_Resolution;
				this.m_labelDatumValue.Text = SpatialAnalystResources.String_Label_DatumValue;
				this.m_labelInterval.Text = SpatialAnalystResources.String_Label_Interval;
				this.m_labelResampleTolerance.Text = SpatialAnalystResources.String_Label_ResampleTolerance;
				this.m_labelSmoothMethod.Text = SpatialAnalystResources.String_Label_SmoothMethod;
				this.m_labelSmoothness.Text = SpatialAnalystResources.String_Label_Smoothness;
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void FillControl()
		{
			try
			{
				this.m_comboBoxSrcDatasource.AutoSelectActiveDatasource = true;
				this.m_comboBoxSrcDatasource.AutoDropDownWidth = true;
				this.m_comboBoxSrcDatasource.IncludeReadOnly = true;
				this.m_comboBoxSrcDataset.Datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
				// Only these two types are offered, and the dataset handler and DoWork branch on
				// exactly these two.
				this.m_comboBoxSrcDataset.DatasetTypes = new DatasetType[] { DatasetType.Point, DatasetType.PointZ };
				this.m_comboBoxSrcDataset.AutoSelectActiveDataset = true;
				this.m_comboBoxSrcDataset.AutoDropDownWidth = true;

				this.m_comboBoxTarDatasource.AutoSelectActiveDatasource = true;
				this.m_comboBoxTarDatasource.AutoDropDownWidth = true;
				// Read-only datasources are left out here because the result dataset is created in
				// the target datasource.
				this.m_comboBoxTarDatasource.IncludeReadOnly = false;

				// The target datasource combo is handed to the name box. The box's IsError state
				// is one of the conditions in CheckButtonOKEnabled.
				this.m_textBoxDatasetName.ComboboxDatasource = this.m_comboBoxTarDatasource;
				this.m_textBoxDatasetName.Text = "IsoLine";

				this.m_comboBoxSrcField.ComboboxFieldMode = ComboBoxField.FieldMode.NumberFieldsOnly;
				this.m_comboBoxSrcField.Dataset = this.m_comboBoxSrcDataset.SelectedDataset;
				// The handler is called directly (it ignores sender and args) to set up field
				// visibility and selection for the dataset chosen at start. Any field change it
				// triggers only records m_preFieldInfo, so the interval is set explicitly below.
				this.m_comboBoxSrcDataset_SelectedIndexChanged(null, null);

				this.m_textBoxDatumValue.Value = 0;
				// Bounds-based default; see GetResulation.
				this.m_textBoxResolution.Value = this.GetResulation();
				this.m_textBoxResolution.MinValue = 0;
				this.m_textBoxResolution.RangeType = RangeType.Greater;
				this.m_textBoxInterval.MinValue = 0;
				// The default comes from the field's value range; the interval is also the divisor
				// in SetResultInfo.
				this.m_textBoxInterval.Value = this.GetDefaultInterval();
				this.m_textBoxInterval.RangeType = RangeType.NotEqual;
                this.m_textBoxResampleTolerance.Value = 0;
                this.m_textBoxResampleTolerance.MinValue = 0;
                this.m_textBoxResampleTolerance.RangeType = RangeType.Greater;
				// Smoothness is an integer from 2 to 5 and starts at 2.
				this.m_textBoxSmoothness.Value = 2;
				this.m_textBoxSmoothness.MinValue = 2;
				this.m_textBoxSmoothness.MaxValue = 5;
				this.m_textBoxSmoothness.ValueType = TextBoxNumeric.NumericType.Int;
				this.m_textBoxSmoothness.RangeType = RangeType.Range;
                // Same rule as the smoothing handler: smoothness can be edited only when a method
                // other than None is selected.
                this.m_textBoxSmoothness.Enabled = !((SuperMap.Analyst.SpatialAnalyst.SmoothMethod)(((ComboBoxItem)this.m_comboBoxSmoothMethod.SelectedItem).Data)).Equals(SuperMap.Analyst.SpatialAnalyst.SmoothMethod.None);

				// Run last, after every default has been set, so the preview and the OK state use
				// final values.
				this.SetResultInfo();
				this.CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeInterpolateType()
		{
			try
			{
				this.m_comboBoxInterpolateType.Items.Clear();
				// Data holds the enum and Name the display text. Putting IDW at index 0 makes it
				// the default, and that selection fires the interpolation handler.
				this.m_comboBoxInterpolateType.Items.Add(new ComboBoxItem() { Data = TerrainInterpolateType.IDW, Name = Resources.String_TerrainInterpolateType_IDW });
				this.m_comboBoxInterpolateType.Items.Add(new ComboBoxItem() { Data = TerrainInterpolateType.Kriging, Name = Resources.String_TerrainInterpolateType_Kriging });
				this.m_comboBoxInterpolateType.Items.Add(new ComboBoxItem() { Data = TerrainInterpolateType.TIN, Name = Resources.String_TerrainInterpolateType_TIN });
				this.m_comboBoxInterpolateType.SelectedIndex = 0;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeSmoothMethod()
		{
			try
			{
				this.m_comboBoxSmoothMethod.Items.Clear();
                // None is first, so smoothing is off by default.
                this.m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem() { Data = SmoothMethod.None, Name = SpatialAnalystResources.String_SmoothMethod_None });
                this.m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem() { Data = SmoothMethod.BSpline, Name = SpatialAnalystResources.String_SmoothMethod_BSpline });
                this.m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem() { Data = SmoothMethod.Polish, Name = SpatialAnalystResources.String_SmoothMethod_Polish });
				this.m_comboBoxSmoothMethod.SelectedIndex = 0;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

        /// <summary>
        /// Returns [min, max] of the selected field over every record: [0, 0] for an empty dataset,
        /// [v, v] for a single record. Values 3, 10 and 7 sort to 3, 7, 10 and give [3, 10]. The
        /// list is empty when no vector dataset is selected or when anything throws. Results are
        /// added only after the scan, and the empty catch swallows the error. Callers check Count
        /// before reading index 1.
        /// </summary>
        private List<decimal> GetMinAndMaxValue()
		{
            List<decimal> listResult = new List<decimal>();
			try
			{
				DatasetVector datasetvector = this.m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
				if (datasetvector != null)
				{
					int fieldIndex = -1;
					FieldInfos fieldInfos = datasetvector.FieldInfos;
					FieldInfo fieldInfoSel = this.m_comboBoxSrcField.SelectedField;
					List<decimal> listValue = new List<decimal>();
					// Linear search for the selected field's index. If no field matches, the index
					// stays -1.
					for (int i = 0; i < fieldInfos.Count; i++)
					{
						if (fieldInfos[i].Equals(fieldInfoSel))
						{
							fieldIndex = i;
							break;
						}
					}
					// A static cursor over all records, released in the finally block whether the
					// scan succeeds or throws.
					Recordset recordset = datasetvector.GetRecordset(false, CursorType.Static);
					try
					{
						if (recordset != null && recordset.RecordCount > 0)
						{
							recordset.MoveFirst();
							while (!recordset.IsEOF)
							{
								decimal val = Convert.ToDecimal(recordset.GetFieldValue(fieldIndex));
								listValue.Add(val);
								recordset.MoveNext();
							}
						}
					}
					finally
					{
						if (recordset != null)
						{
							recordset.Dispose();
						}
					}
					// Sorting puts the smallest value first and the largest last.
					listValue.Sort();
					if (listValue.Count == 0)
					{
                        listResult.Add(0);
                        listResult.Add(0);
					}
					else if (listValue.Count == 1)
					{
						listResult.Add(listValue[0]);
						listResult.Add(listValue[0]);
					}
					else
					{
						listResult.Add(listValue[0]);
						listResult.Add(listValue[listValue.Count - 1]);
					}
				}
			}
			catch
			{
			}
            return listResult;
		}

		/// <summary>
		/// Returns the smallest value of the selected field, or 0 when no vector dataset is
		/// selected. With no records, listValue[0] throws; the exception is logged and 0 is
		/// returned.
		/// </summary>
		private decimal GetDatumValue()
		{
			decimal result = 0;
			try
			{
				DatasetVector datasetvector = this.m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
				if (datasetvector != null)
				{
					int fieldIndex = -1;
					FieldInfos fieldInfos = datasetvector.FieldInfos;
					FieldInfo fieldInfoSel = this.m_comboBoxSrcField.SelectedField;
					List<decimal> listValue = new List<decimal>();
					for (int i = 0; i < fieldInfos.Count; i++)
					{
						if (fieldInfos[i].Equals(fieldInfoSel))
						{
							fieldIndex = i;
							break;
						}
					}
					Recordset recordset = datasetvector.GetRecordset(false, CursorType.Static);
					if (recordset != null && recordset.RecordCount > 0)
					{
						recordset.MoveFirst();
						while (!recordset.IsEOF)
						{
							decimal val = Convert.ToDecimal(recordset.GetFieldValue(fieldIndex));
							listValue.Add(val);
							recordset.MoveNext();
						}
					}
					listValue.Sort();
					result = listValue[0];
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// Defaults to 1 when no dataset is selected or when its bounds have zero width or height.
		/// For example, a single point gives 1.
		/// </summary>
		private double GetResulation()
		{
			double resolution = 1;
			try
			{
				// 分辨率默认值为地图对应的长或者宽中大数据的数值除以500
				Dataset datateset = this.m_comboBoxSrcDataset.SelectedDataset;
				if (datateset != null)
				{
					Rectangle2D rectangle2D = datateset.Bounds;
					if (datateset.Bounds.Height > 0 && datateset.Bounds.Width > 0)
					{
						rectangle2D = datateset.Bounds;
						// Bounds of 10000 by 4000 give 20 and 8, so the resolution is 20, the
						// larger of the two.
						double width = rectangle2D.Width / 500;
						double height = rectangle2D.Height / 500;
						resolution = width > height ? width : height;
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return resolution;
		}

		/// <summary>
		/// Aims for about 12 lines across the data range, rounding range/12 down to a round step. A
		/// range of 500 gives 41.67, then 40. A range of 30 gives 2.5, then 2. A range of 6000
		/// gives 500. A range of 6 gives 0.5, kept as is. A zero range or no dataset gives 1.
		/// </summary>
		private double GetDefaultInterval()
		{
			double defaultInterval = 1;
			try
			{
				double defaultCount = 12;
                List<decimal> listMinMax = this.GetMinAndMaxValue();
                if (listMinMax.Count > 0)
                {
                    double dataValue = (double)listMinMax[1] - (double)listMinMax[0];
                    if (dataValue > 0)
                    {
                        double result = dataValue / defaultCount;
                        // A quotient of exactly 1 or below falls to the else branch and is used
                        // unrounded.
                        if (result > 1 && result <= 10)
                        {
                            defaultInterval = (int)result;
                        }
                        else if (result > 10 && result <= 100)
                        {
                            defaultInterval = ((int)(result / 10)) * 10;
                        }
                        else if (result > 100)
                        {
                            defaultInterval = ((int)(result / 100)) * 100;
                        }
                        else
                        {
                            defaultInterval = result;
                        }
                    }
                }
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return defaultInterval;
		}

		/// <summary>
		/// Copies X, Y and Z from each record's geometry. A geometry that is not a GeoPoint3D
		/// becomes null and throws on the next line. The exception is logged and the points
		/// gathered so far are returned.
		/// </summary>
		private Point3Ds GetPoint3Ds(DatasetVector datasetvector)
		{
			Point3Ds result = new Point3Ds();
			try
			{
				Recordset recordset = datasetvector.GetRecordset(false, CursorType.Static);
				if (recordset != null && recordset.RecordCount > 0)
				{
					recordset.MoveFirst();
					while (!recordset.IsEOF)
					{
						GeoPoint3D geoPoint3D = recordset.GetGeometry() as GeoPoint3D;
						Point3D point3d = new Point3D(geoPoint3D.X, geoPoint3D.Y, geoPoint3D.Z);
						result.Add(point3d);
						recordset.MoveNext();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return result;
		}

        /// <summary>
        /// Preview of the levels. With data 3.2 to 47.9, datum 0 and interval 10, the highest level
        /// is 40, the lowest is 10 and the count is 4. With datum 5, the levels run from 5 to 45
        /// and the count is 5.
        /// </summary>
        private void SetResultInfo()
        {
            try
            {
                List<decimal> listMinMax = this.GetMinAndMaxValue();
                if (listMinMax.Count > 0)
                {
                    //计算结果数据
                    double minDatav = (double)listMinMax[0];
                    double maxDatav = (double)listMinMax[1];
                    double datumv= this.m_textBoxDatumValue.Value;
                    double interv = this.m_textBoxInterval.Value;

                    int resultCount = 0;
                    double maxValue = 0;
                    double minValue = 0;
                    // The offset aligns the level grid with the datum. Datum 25 with interval 10
                    // gives offset 5, the same levels as datum 5.
                    double countv = (datumv % interv);
                    // Math.Truncate rounds toward zero and Math.Ceiling rounds up, which pulls
                    // both ends inside the data range in the usual case.
                    maxValue = (Math.Truncate((maxDatav - countv) / interv)) * interv + countv;
                    minValue = (Math.Ceiling((minDatav - countv) / interv)) * interv + countv;
                    resultCount = (int)((maxValue - minValue) / interv) + 1;
                    // Truncating toward zero can overshoot with negative data. For example, max
                    // -3, interval 10 and datum 0 give a highest level of 0. In that case the
                    // three boxes are blanked instead of showing values.
                    if (maxValue > maxDatav || minValue < minDatav)
                    {
                        m_textBoxMaxValue.Text = string.Empty;
                        m_textBoxMinValue.Text = string.Empty;
                        m_textBoxLineCount.Text = string.Empty;
                    }
                    else
                    {
                        m_textBoxMaxValue.Value = maxValue;
                        m_textBoxMinValue.Value = minValue;
                        m_textBoxLineCount.Value = resultCount;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// Called from every handler. OK is enabled only when a dataset, a field and a target
		/// datasource are chosen, the name is valid and all five numeric boxes report NoError. The
		/// resolution box counts even while TIN has disabled it.
		/// </summary>
		private void CheckButtonOKEnabled()
		{
			try
			{
				if ((this.m_comboBoxSrcDataset.SelectedDataset == null) ||
					(this.m_comboBoxSrcField.SelectedField == null) ||
					(this.m_comboBoxTarDatasource.SelectedDatasource == null) ||
					(this.m_textBoxDatasetName.IsError == true) ||
					(this.m_textBoxResolution.CurrentErrorType != TextBoxNumeric.ErrorType.NoError) ||
					(this.m_textBoxDatumValue.CurrentErrorType != TextBoxNumeric.ErrorType.NoError) ||
					(this.m_textBoxInterval.CurrentErrorType != TextBoxNumeric.ErrorType.NoError) ||
					(this.m_textBoxResampleTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.NoError)||
                    (this.m_textBoxSmoothness.CurrentErrorType != TextBoxNumeric.ErrorType.NoError))
				{
					this.m_buttonOK.Enabled = false;
				}
				else
				{
					this.m_buttonOK.Enabled = true;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Rebinds the dataset list to the new datasource and selects its first dataset, if
				// there is one.
				this.m_comboBoxSrcDataset.Datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
				if (this.m_comboBoxSrcDataset.Items != null && this.m_comboBoxSrcDataset.Items.Count > 0)
				{
					this.m_comboBoxSrcDataset.SelectedIndex = 0;
				}
				this.CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// For Point datasets the user picks a non-system numeric field, preferring one captioned
		/// "value" or "z" (case-insensitive) and otherwise taking the first. For PointZ datasets
		/// the combo box is hidden and trimmed to the SmZ field. The resolution is recomputed
		/// afterwards from the new bounds.
		/// </summary>
		private void m_comboBoxSrcDataset_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				Dataset dataset = this.m_comboBoxSrcDataset.SelectedDataset;
				this.m_comboBoxSrcField.Dataset = dataset;
				if (dataset != null)
				{
					if (dataset.Type == DatasetType.Point)
					{
						this.m_textBoxFieldName.Visible = false;
						this.m_comboBoxSrcField.Visible = true;
						this.m_comboBoxSrcField.IncludeSystemFields = false;

						if (this.m_comboBoxSrcField.Items != null && this.m_comboBoxSrcField.Items.Count > 0)
						{
							int selectIndex = 0;
							for (int iii = 0; iii < this.m_comboBoxSrcField.Items.Count; iii++)
							{
								ComboBoxItem item = this.m_comboBoxSrcField.Items[iii] as ComboBoxItem;
								if ((item.Data as FieldInfo).Caption.Equals("value", StringComparison.OrdinalIgnoreCase) ||
									(item.Data as FieldInfo).Caption.Equals("z", StringComparison.OrdinalIgnoreCase))
								{
									selectIndex = iii;
									break;
								}
							}
							this.m_comboBoxSrcField.SelectedIndex = selectIndex;
						}
					}
					else if (dataset.Type == DatasetType.PointZ)
					{
						this.m_textBoxFieldName.Visible = true;
						this.m_comboBoxSrcField.Visible = false;
						this.m_comboBoxSrcField.IncludeSystemFields = true;
						// Goes backwards so that RemoveAt does not shift the items still to be
						// visited. Only the SmZ system field survives.
						for (int iii = this.m_comboBoxSrcField.Items.Count - 1; iii >= 0; iii--)
						{
							FieldInfo fieldInfo = (FieldInfo)(this.m_comboBoxSrcField.Items[iii] as ComboBoxItem).Data;
							if (fieldInfo.IsSystemField && !fieldInfo.Name.Equals("smz", StringComparison.OrdinalIgnoreCase))
							{
								this.m_comboBoxSrcField.Items.RemoveAt(iii);
							}
						}
						if (this.m_comboBoxSrcField.Items != null && this.m_comboBoxSrcField.Items.Count > 0)
						{
							this.m_comboBoxSrcField.SelectedIndex = 0;
						}
						// If no field is left, SelectedField is null and this throws. The catch
						// then skips the resolution update below.
						this.m_textBoxFieldName.Text = this.m_comboBoxSrcField.SelectedField.Caption;
					}
				}
				this.m_textBoxResolution.Value = this.GetResulation();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The interval is recomputed before SetResultInfo, because the preview divides by the
		/// interval. Picking the same field again changes nothing.
		/// </summary>
		private void m_comboBoxSrcField_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				FieldInfo fieldInfo = this.m_comboBoxSrcField.SelectedField;
				if (this.m_preFieldInfo != null && !this.m_preFieldInfo.Equals(fieldInfo))
				{
					this.m_textBoxInterval.Value = this.GetDefaultInterval();
					this.SetResultInfo();
					this.CheckButtonOKEnabled();
					this.m_preFieldInfo = fieldInfo;
				}
				else
				{
					this.m_preFieldInfo = fieldInfo;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxInterpolateType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				TerrainInterpolateType terrainInterpolateType = (TerrainInterpolateType)(this.m_comboBoxInterpolateType.SelectedItem as ComboBoxItem).Data;
                // TIN disables the resolution box. DoWork then uses GetResulation instead of the
                // box's value.
                this.m_textBoxResolution.Enabled = (terrainInterpolateType != TerrainInterpolateType.TIN);
				this.CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxSmoothMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
                SmoothMethod smoothMethod = (SmoothMethod)(this.m_comboBoxSmoothMethod.SelectedItem as ComboBoxItem).Data;
                // Smoothness is editable only when a method other than None is chosen.
                this.m_textBoxSmoothness.Enabled = !((SmoothMethod)smoothMethod).Equals(SmoothMethod.None);
				this.CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void TextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Fires on edits to the result dataset name, which can make the name invalid.
				this.CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Shared by all five numeric boxes. Only interval and datum feed the preview, and only
		/// when the changed box reports no error, so an invalid value never reaches the division.
		/// </summary>
		private void NumbericTextBox_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (sender == this.m_textBoxInterval || sender == this.m_textBoxDatumValue)
				{
					if ((sender as TextBoxNumeric).CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
					{
						this.SetResultInfo();
					}
				}
				this.CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Runs DoWork under a progress form and refreshes the workspace tree for the target
		/// datasource on success. The finally block closes the form and clears the field, so any
		/// late Stepped call cancels. DialogResult is set only on success, so a failed run leaves
		/// the dialog open.
		/// </summary>
		private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			bool result = false;
			try
			{
				this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
				result = this.m_progressForm.DoWork(this.DoWork);
				if (result)
				{
					SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxTarDatasource.SelectedDatasource);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (this.m_progressForm != null)
				{
					this.m_progressForm.Close();
					this.m_progressForm = null;
				}
				if (result)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
		}

		private bool DoWork()
		{
			bool result = false;
			try
			{
				// Stepped is a static event, so the handler is removed in the finally block to
				// stop it from reaching this form after the run.
				SurfaceAnalyst.Stepped += SurfaceAnalyst_Stepped;

				SurfaceExtractParameter parameter = new SurfaceExtractParameter();
				parameter.DatumValue = this.m_textBoxDatumValue.Value;
				parameter.Interval = this.m_textBoxInterval.Value;
                parameter.ResampleTolerance = this.m_textBoxResampleTolerance.Value;
				parameter.SmoothMethod = (SmoothMethod)(this.m_comboBoxSmoothMethod.SelectedItem as ComboBoxItem).Data;
				// Smoothness is sent as 0 when the method's integer value is -1. Otherwise the
				// box's value is cast to int.
				parameter.Smoothness = (int)parameter.SmoothMethod == -1 ? 0 : (int)this.m_textBoxSmoothness.Value;
				Dataset dataSource = this.m_comboBoxSrcDataset.SelectedDataset;
				string fieldName = this.m_comboBoxSrcField.SelectedField.Name;
				Datasource targetDatasource = this.m_comboBoxTarDatasource.SelectedDatasource;
				string targetDataset = this.m_textBoxDatasetName.Text;
				TerrainInterpolateType interpolateType = (TerrainInterpolateType)(this.m_comboBoxInterpolateType.SelectedItem as ComboBoxItem).Data;
				// Under TIN the resolution box is disabled, so the bounds-based value is used
				// instead.
				double resolution = interpolateType == TerrainInterpolateType.TIN ? this.GetResulation() : this.m_textBoxResolution.Value;
				GeoRegion extractRegion = null;
				DatasetVector datasetResult = null;

				// 实现等值线提取
				string message = string.Empty;
				DateTime startTime = DateTime.Now;

				if (dataSource.Type == DatasetType.Point)
				{
					datasetResult = SurfaceAnalyst.ExtractIsoline(parameter, dataSource as DatasetVector, fieldName, interpolateType, targetDatasource, targetDataset, resolution, extractRegion);
				}
				else if (dataSource.Type == DatasetType.PointZ)
				{
					// An empty coordinate list skips extraction, which leaves the result null and
					// reports failure.
					Point3Ds point3Ds = GetPoint3Ds(dataSource as DatasetVector);
					if (point3Ds != null && point3Ds.Count > 0)
					{
						datasetResult = SurfaceAnalyst.ExtractIsoline(parameter, point3Ds, interpolateType, targetDatasource, targetDataset, resolution, extractRegion);
					}
				}

				DateTime endTime = DateTime.Now;
				// Elapsed time is truncated to whole seconds for the success message.
				int seconds=(int)(endTime-startTime).TotalSeconds;

				if (datasetResult != null)
				{
					result = true;
					message = string.Format(SpatialAnalystResources.String_Message_ExtractDatasetPointSuccess, dataSource.Name, seconds);
				}
				else
				{
					result = false;
					message = string.Format(SpatialAnalystResources.String_Message_ExtractDatasetPointFailed, dataSource.Name);
				}
				Application.ActiveApplication.Output.Output(message);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			finally
			{
				SurfaceAnalyst.Stepped -= SurfaceAnalyst_Stepped;
			}
			return result;
		}

		/// <summary>
		/// Passes each progress step to the progress form and asks the analysis to cancel when the
		/// user cancelled or no progress form exists.
		/// </summary>
		private void SurfaceAnalyst_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (this.m_progressForm != null)
				{
					this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
				}
				if (this.m_progressForm == null || this.m_progressForm.IsCancel)
				{
					e.Cancel = true;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
	}
}
