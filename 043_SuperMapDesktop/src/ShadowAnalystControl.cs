/*
 * Binds a panel of shadow-analysis settings to one or more ShadowAnalystInstance objects. The
 * AnalystInstances setter caches a typed copy of the instances, and UpdateData copies the first
 * instance's values into the controls. Each change handler then writes edits back and, where it
 * changes a query parameter, calls Build on the visibility query. The m_isFocus flag is false
 * while UpdateData fills the controls, so the handlers ignore those programmatic changes, and it
 * turns true afterwards. Validation failures appear as ErrorProvider icons rather than exceptions,
 * and caught exceptions are written as stack traces to the application output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop
{
	internal partial class ShadowAnalystControl : RealspaceSpatialAnalystControl
	{
		/// <summary>
		/// Guard read by every value-change handler. It is false while the constructor and
		/// UpdateData assign control values, so those assignments do not write back into the
		/// instances. UpdateData sets it to true in its finally block, even if loading failed.
		/// </summary>
		private bool m_isFocus;
		/// <summary>
		/// Typed copy of the bound instances, filled by the AnalystInstances setter. It stays null
		/// until that setter runs, which the handlers check before using it. An element is null
		/// when the matching base instance is not a ShadowAnalystInstance, because the setter casts
		/// with as.
		/// </summary>
		private List<ShadowAnalystInstance> m_instances;
		//定义错误提示控件
		private ErrorProvider m_errorProviderInterval, m_errorProviderStartTime, m_errorProviderEndTime;

		/// <summary>
		/// 设置或返回阴影分析实例对象串
		/// </summary>
		public override List<RealspaceAnalystInstance> AnalystInstances
		{
			// Returns the base class's list rather than the typed copy kept in m_instances.
			get
			{
				return base.AnalystInstances;
			}
			set
			{
				// A new list is built on every assignment so the typed copy matches the assigned
				// list; iterating a null value throws before the base list is set.
				m_instances = new List<ShadowAnalystInstance>();
				foreach (RealspaceAnalystInstance realspaceAnalystInstance in value)
				{
					m_instances.Add(realspaceAnalystInstance as ShadowAnalystInstance);
				}
				// The setter does not refresh the controls; UpdateData reads the new m_instances
				// when it is next called.
				base.AnalystInstances = value;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ShadowAnalystControl()
		{
			// The controls must exist before resource text and ranges are applied, so
			// InitializeComponent runs first. InitializeControls also creates the error providers
			// that UpdateData later clears.
			InitializeComponent();
			InitializeResources();
			InitializeControls();
			// 设置配色
			this.m_comboBoxColorScheme.InitializeColorScheme();
			// Handlers stay inert until UpdateData finishes, so any change event raised while
			// filling the color scheme list is ignored.
			m_isFocus = false;
		}

		/// <summary>
		/// 初始化资源
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				// If any resource lookup throws, the remaining labels keep their designer text and
				// the exception is only logged.
				this.m_groupBoxParamSetting.Text = Properties.Resources.String_GroupBox_ParamSetting;
				//ParamSetting
				this.m_labelColorScheme.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_ShodowColorScheme;
				this.m_labelMinAltitude.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_MinHeight;
				this.m_labelMaxAltitude.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_MaxHeight;
				this.m_labelSpacing.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Interval;
				//TimeSetting
				this.m_groupBoxTimeSetting.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_GroupBox_TimeSetting;
				this.m_labelStartTime.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_StartTime;
				this.m_labelEndTime.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_EndTime;
				this.m_labelInterval.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_TimeInterval;

				//MousePickUpShadowInfo
				this.m_labelMousePickUpShadowInfo.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_PickUpShadowInfo;
				// The 24-pixel pick-up button shows only an image, and its meaning is given by the
				// tooltip text.
				this.m_buttonPickUp.Image = SpatialAnalystResources.Image_QueryValueByMouse;
				this.m_buttonPickUp.TipText = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Message_PickUpShadowInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化控件
		/// </summary>
		private void InitializeControls()
		{
			try
			{
				// 设置日期选择器的格式
				this.m_dateTimePickerStartTime.ShowUpDown = true;
				this.m_dateTimePickerStartTime.ShowCheckBox = false;
				// A custom format with seconds lets the pickers edit the time of day as well as
				// the date; the interval check in minutes uses that time of day.
				this.m_dateTimePickerStartTime.Format = DateTimePickerFormat.Custom;
				this.m_dateTimePickerStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";

				this.m_dateTimePickerEndTime.ShowUpDown = true;
				this.m_dateTimePickerEndTime.ShowCheckBox = false;
				this.m_dateTimePickerEndTime.Format = DateTimePickerFormat.Custom;
				this.m_dateTimePickerEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";

				// MinExclusive with a minimum of 0 makes the spacing box reject 0 and negative
				// values. The upper bound is narrowed later to the altitude span by UpdateData and
				// the altitude handlers.
				this.m_textBoxSpacing.MinValue = 0;
				this.m_textBoxSpacing.MaxValue = int.MaxValue;
				this.m_textBoxSpacing.RangeType = RangeType.MinExclusive;

				// The spinner itself allows 0 up to int.MaxValue minutes. The limit set by the
				// chosen time span is checked separately through m_errorProviderInterval.
				this.m_numericUpDownInterval.Minimum = 0;
				this.m_numericUpDownInterval.Maximum = int.MaxValue;

				//定义错误提示控件
				this.m_errorProviderInterval = new System.Windows.Forms.ErrorProvider();
				// Each of the three controls has its own provider, so clearing the interval error
				// leaves a start or end time error in place.
				this.m_errorProviderStartTime = new System.Windows.Forms.ErrorProvider();
				this.m_errorProviderEndTime = new System.Windows.Forms.ErrorProvider();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Builds tooltip text for a range error: the tooltip prefix with the MoreThanMax or
		/// LessThanMin message, a blank line, the number type, the interval spinner's decimal
		/// places, then the range in interval notation. All gives [min,max], MaxExclusive gives
		/// [min,max), MinExclusive gives (min,max], and None or any other range type gives
		/// (min,max). For example, MoreThanMax with MinExclusive, "0" and "120" ends with (0,120].
		/// Any other error type returns an empty string.
		/// </summary>
		private string GetErrorInfo(TextBoxNumeric.ErrorType errorType, RangeType rangeType, string minValue, string maxValue)
		{
			string errorInfo = string.Empty;
			try
			{
				string wrapToStr = "\r\n";
				// The decimal places always come from m_numericUpDownInterval, including when the
				// message is for the start or end time picker.
				string formatString = string.Format(ControlsResources.String_NumberType, ControlsResources.String_NumberType_Double) + wrapToStr
					+ string.Format(ControlsResources.String_DecimalPlaces, this.m_numericUpDownInterval.DecimalPlaces) + wrapToStr;
				string rangeStr = ControlsResources.String_NumberRange + "(" + minValue + "," + maxValue + ")";
				switch (rangeType)
				{
					case RangeType.All:
						rangeStr = ControlsResources.String_NumberRange + "[" + minValue + "," + maxValue + "]";
						break;
					case RangeType.MaxExclusive:
						rangeStr = ControlsResources.String_NumberRange + "[" + minValue + "," + maxValue + ")";
						break;
					case RangeType.MinExclusive:
						rangeStr = ControlsResources.String_NumberRange + "(" + minValue + "," + maxValue + "]";
						break;
					default:
						break;
				}
				formatString += rangeStr;

				if (errorType == TextBoxNumeric.ErrorType.MoreThanMax)
				{
					errorInfo = ControlsResources.String_ToolTip + ControlsResources.String_MoreThanMax + "\r\n\r\n" + formatString;
				}
				else if (errorType == TextBoxNumeric.ErrorType.LessThanMin)
				{
					errorInfo = ControlsResources.String_ToolTip + ControlsResources.String_LessThanMin + "\r\n\r\n" + formatString;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return errorInfo;
		}

		/// <summary>
		/// 加载数据更新视窗
		/// </summary>
		public override void UpdateData()
		{
			try
			{
				// Dropping the guard first stops the value assignments below from firing handlers
				// that would write back into the instances or rebuild queries.
				m_isFocus = false;
				// Old error icons are cleared so errors from an earlier binding do not linger;
				// only the interval can get a new icon below.
				this.m_errorProviderInterval.Clear();
				this.m_errorProviderStartTime.Clear();
				this.m_errorProviderEndTime.Clear();
				// With no instances bound, the controls keep their previous values and enabled
				// state.
				if (m_instances != null && m_instances.Count > 0)
				{
					bool isSameColorScheme = true;
					bool isSameBaseUtcOffset = true;
					ShadowAnalystInstance instance = m_instances[0];
					// 设置是否可用
					this.m_textBoxMinAltitude.Enabled = m_instances.Count == 1 && instance.ShadowVisiblityQuery != null;
					this.m_textBoxMaxAltitude.Enabled = m_instances.Count == 1 && instance.ShadowVisiblityQuery != null;
					this.m_textBoxSpacing.Enabled = m_instances.Count == 1 && instance.ShadowVisiblityQuery != null;
					this.m_dateTimePickerStartTime.Enabled = m_instances.Count == 1 && instance.ShadowVisiblityQuery != null;
					this.m_dateTimePickerEndTime.Enabled = m_instances.Count == 1 && instance.ShadowVisiblityQuery != null;
					this.m_numericUpDownInterval.Enabled = m_instances.Count == 1 && instance.ShadowVisiblityQuery != null;
					this.m_panelMousePickUpShadowInfo.Enabled = m_instances.Count == 1 && instance.ShadowVisiblityQuery != null;

					// When the first instance has no visibility query, nothing is loaded and the
					// disabled controls keep their earlier values.
					if (instance.ShadowVisiblityQuery != null)
					{
						// 判断两个分析结果色域映射方式是否相同
						for (int i = 1; i < m_instances.Count; i++)
						{
							// isSameColorScheme turns false when the value GetProperty returns for
							// any later instance differs from the first instance's
							// ColorSchemeName.
							if (!instance.ColorSchemeName.Equals(GetProperty(m_instances[i], "ColorSchemeName")))
							{
								if (isSameColorScheme)
								{
									isSameColorScheme = false;
								}
							}
							if (!instance.ShadowVisiblityQuery.BaseUtcOffset.Equals(GetProperty(instance.ShadowVisiblityQuery, "BaseUtcOffset")))
							{
								if (isSameBaseUtcOffset)
								{
									isSameBaseUtcOffset = false;
								}
							}

						}

						// 色域映射方式不同，则combobox的项不被选中
						if (isSameColorScheme)
						{
							this.m_comboBoxColorScheme.SelectedIndex = ColorSchemeManager.Manager.GetColorSchemeIndexByName(instance.ColorSchemeName);
						}
						else
						{
							this.m_comboBoxColorScheme.SelectedIndex = -1;
						}

						if (m_instances.Count == 1)
						{
							this.m_textBoxMinAltitude.Value = instance.MinAltitude;
							this.m_textBoxMaxAltitude.Value = instance.MaxAltitude;
							// Each altitude box bounds the other. For example, min 10 and max 110
							// give the min box an upper limit of 110 and the max box a lower limit
							// of 10.
							this.m_textBoxMinAltitude.MaxValue = m_textBoxMaxAltitude.Value;
							this.m_textBoxMaxAltitude.MinValue = m_textBoxMinAltitude.Value;
							this.m_textBoxSpacing.Value = instance.ShadowVisiblityQuery.Spacing;
							if (!string.IsNullOrEmpty(this.m_textBoxMinAltitude.Text) && !string.IsNullOrEmpty(this.m_textBoxMaxAltitude.Text))
							{
								// Spacing may not exceed the altitude span: with min 10 and max
								// 110 the spacing limit is 100, and the MinExclusive range also
								// keeps it above 0. An empty altitude box removes the span limit.
								m_textBoxSpacing.MaxValue = m_textBoxMaxAltitude.Value - m_textBoxMinAltitude.Value;
							}
							else
							{
								m_textBoxSpacing.MaxValue = int.MaxValue;
							}
							this.m_dateTimePickerStartTime.Value = instance.ShadowVisiblityQuery.StartTime;
							this.m_dateTimePickerEndTime.Value = instance.ShadowVisiblityQuery.EndTime;
							// The interval is shown in minutes, so a TimeInterval of 1.5 hours
							// appears as 90.
							this.m_numericUpDownInterval.Value = (decimal)(instance.ShadowVisiblityQuery.TimeInterval.TotalMinutes);

							// maxValue is the span between the pickers in minutes. For example,
							// start 08:00 and end 10:00 give 120, so an interval of 150 gets the
							// MoreThanMax icon with the range (0,120].
							if (this.m_dateTimePickerStartTime.Value != DateTime.MinValue && this.m_dateTimePickerEndTime.Value != DateTime.MaxValue)
							{
								double maxValue = (m_dateTimePickerEndTime.Value - m_dateTimePickerStartTime.Value).TotalMinutes;
								//设置错误提示
								if ((double)this.m_numericUpDownInterval.Value > maxValue)
								{
									string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.MoreThanMax, RangeType.MinExclusive, "0", maxValue.ToString());
									this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
									this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
								}
								else if (this.m_numericUpDownInterval.Value < 0)
								{
									string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.LessThanMin, RangeType.MinExclusive, "0", maxValue.ToString());
									this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
									this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
								}
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			finally
			{
				m_isFocus = true;
			}
		}

		#region 事件

		private void m_buttonPickUp_Click(object sender, EventArgs e)
		{
			try
			{
				// Other tools in the container lose their checked state first. The first
				// instance's shadow info is then closed before being shown again, which matches
				// UpdateData enabling this button only for a single instance.
				RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
				container.CancelCheckedState();
				m_instances[0].CloseShadowInfo();
				m_instances[0].ShowShadowInfo();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_dateTimePickerStartTime_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Only the first instance's query is updated here, consistent with this picker
				// being enabled only when one instance is bound.
				if (m_isFocus && m_instances != null && m_instances.Count > 0)
				{
					// A start later than the query's stored EndTime shows an error with the range
					// [DateTime.MinValue, EndTime) and leaves StartTime unchanged. An equal or
					// earlier start is stored, and Build is called so the query uses it.
					if (this.m_dateTimePickerStartTime.Value > m_instances[0].ShadowVisiblityQuery.EndTime)
					{
						string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.MoreThanMax, RangeType.MaxExclusive, DateTime.MinValue.ToString(), m_instances[0].ShadowVisiblityQuery.EndTime.ToString());
						this.m_errorProviderStartTime.SetIconAlignment(this.m_dateTimePickerStartTime, ErrorIconAlignment.MiddleLeft);
						this.m_errorProviderStartTime.SetError(this.m_dateTimePickerStartTime, errorInfo);
					}
					else
					{
						this.m_errorProviderStartTime.Clear();
						m_instances[0].ShadowVisiblityQuery.StartTime = this.m_dateTimePickerStartTime.Value;
						m_instances[0].ShadowVisiblityQuery.Build();

					}

					// The interval is rechecked against the span between the two pickers rather
					// than the query's stored times, so a rejected start still changes the limit.
					// RangeType.None makes the message show (0,max).
					if (this.m_dateTimePickerStartTime.Value != DateTime.MinValue && this.m_dateTimePickerEndTime.Value != DateTime.MaxValue)
					{
						double maxValue = (m_dateTimePickerEndTime.Value - m_dateTimePickerStartTime.Value).TotalMinutes;
						//设置错误提示
						if ((double)this.m_numericUpDownInterval.Value > maxValue)
						{
							string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.MoreThanMax, RangeType.None, "0", maxValue.ToString());
							this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
							this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
						}
						else if (this.m_numericUpDownInterval.Value < 0)
						{
							string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.LessThanMin, RangeType.None, "0", maxValue.ToString());
							this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
							this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
						}
						else
						{
							this.m_errorProviderInterval.Clear();
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_dateTimePickerEndTime_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_isFocus && m_instances != null && m_instances.Count > 0)
				{
					// Mirrors the start check: an end earlier than the query's StartTime shows an
					// error with the range (StartTime, DateTime.MaxValue] and leaves EndTime
					// unchanged, while an equal end is accepted.
					if (this.m_dateTimePickerEndTime.Value < m_instances[0].ShadowVisiblityQuery.StartTime)
					{
						string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.LessThanMin, RangeType.MinExclusive, m_instances[0].ShadowVisiblityQuery.StartTime.ToString(), DateTime.MaxValue.ToString());
						this.m_errorProviderEndTime.SetIconAlignment(this.m_dateTimePickerEndTime, ErrorIconAlignment.MiddleLeft);
						this.m_errorProviderEndTime.SetError(this.m_dateTimePickerEndTime, errorInfo);
					}
					else
					{
						this.m_errorProviderEndTime.Clear();
						m_instances[0].ShadowVisiblityQuery.EndTime = this.m_dateTimePickerEndTime.Value;
						m_instances[0].ShadowVisiblityQuery.Build();
					}

					// Same interval recheck as in the start handler, again using the picker
					// values.
					if (this.m_dateTimePickerStartTime.Value != DateTime.MinValue && this.m_dateTimePickerEndTime.Value != DateTime.MaxValue)
					{
						double maxValue = (m_dateTimePickerEndTime.Value - m_dateTimePickerStartTime.Value).TotalMinutes;
						//设置错误提示
						if ((double)this.m_numericUpDownInterval.Value > maxValue)
						{
							string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.MoreThanMax, RangeType.None, "0", maxValue.ToString());
							this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
							this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
						}
						else if (this.m_numericUpDownInterval.Value < 0)
						{
							string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.LessThanMin, RangeType.None, "0", maxValue.ToString());
							this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
							this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
						}
						else
						{
							this.m_errorProviderInterval.Clear();
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_numericUpDownInterval_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Only a valid interval is written back. An out-of-range value shows an icon and
				// leaves TimeInterval as it was.
				if (m_isFocus && m_instances != null && m_instances.Count > 0 && m_dateTimePickerStartTime.Value != DateTime.MinValue && m_dateTimePickerEndTime.Value != DateTime.MaxValue)
				{
					double maxValue = (m_dateTimePickerEndTime.Value - m_dateTimePickerStartTime.Value).TotalMinutes;
					//设置错误提示
					if ((double)this.m_numericUpDownInterval.Value > maxValue)
					{
						string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.MoreThanMax, RangeType.None, "0", maxValue.ToString());
						this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
						this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
					}
					else if (this.m_numericUpDownInterval.Value < 0)
					{
						string errorInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.LessThanMin, RangeType.None, "0", maxValue.ToString());
						this.m_errorProviderInterval.SetIconAlignment(this.m_numericUpDownInterval, ErrorIconAlignment.MiddleLeft);
						this.m_errorProviderInterval.SetError(this.m_numericUpDownInterval, errorInfo);
					}
					else
					{
						this.m_errorProviderInterval.Clear();
						// Unlike the start and end times, the interval goes to every bound
						// instance, and each query is rebuilt. For example, 30 in the box becomes
						// TimeSpan.FromMinutes(30).
						for (int i = 0; i < m_instances.Count; i++)
						{
							m_instances[i].ShadowVisiblityQuery.TimeInterval = TimeSpan.FromMinutes((double)this.m_numericUpDownInterval.Value);
							m_instances[i].ShadowVisiblityQuery.Build();
						}
					}

				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxMinAltitude_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Acts only when the numeric box reports no range error, so a value outside its
				// limits never reaches the instances.
				if (m_isFocus && m_instances != null && m_instances.Count > 0 && this.m_textBoxMinAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < m_instances.Count; i++)
					{
						// Each instance's own maximum is the bound. An instance whose MaxAltitude
						// is not above the new value keeps its old MinAltitude, and no error is
						// shown.
						if (this.m_textBoxMinAltitude.Value < m_instances[i].MaxAltitude)
						{
							m_instances[i].MinAltitude = this.m_textBoxMinAltitude.Value;
						}
					}
					// The spacing limit and the max box's lower limit follow the new minimum. For
					// example, raising min from 10 to 30 with max 110 lowers the spacing limit
					// from 100 to 80.
					if (!string.IsNullOrEmpty(this.m_textBoxMaxAltitude.Text) && !string.IsNullOrEmpty(this.m_textBoxMinAltitude.Text))
					{
						m_textBoxSpacing.MaxValue = m_textBoxMaxAltitude.Value - m_textBoxMinAltitude.Value;
					}
					m_textBoxMaxAltitude.MinValue = this.m_textBoxMinAltitude.Value;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxMaxAltitude_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_isFocus && m_instances != null && m_instances.Count > 0 && this.m_textBoxMaxAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < m_instances.Count; i++)
					{
						// Mirrors the minimum handler: only instances whose MinAltitude is below
						// the new value take it.
						if (this.m_textBoxMaxAltitude.Value > m_instances[i].MinAltitude)
						{
							m_instances[i].MaxAltitude = this.m_textBoxMaxAltitude.Value;
						}
					}
					if (!string.IsNullOrEmpty(this.m_textBoxMaxAltitude.Text) && !string.IsNullOrEmpty(this.m_textBoxMinAltitude.Text))
					{
						m_textBoxSpacing.MaxValue = m_textBoxMaxAltitude.Value - m_textBoxMinAltitude.Value;
					}
					// The min box's upper limit follows the new maximum, so the two boxes keep
					// bounding each other.
					m_textBoxMinAltitude.MaxValue = this.m_textBoxMaxAltitude.Value;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxSpacing_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The TextBoxNumeric error check blocks spacings of 0 or below and any above the
				// current altitude span.
				if (m_isFocus && m_instances != null && m_instances.Count > 0 && this.m_textBoxSpacing.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					for (int i = 0; i < m_instances.Count; i++)
					{
						// Every bound instance gets the spacing, and its query is rebuilt.
						m_instances[i].ShadowVisiblityQuery.Spacing = this.m_textBoxSpacing.Value;
						m_instances[i].ShadowVisiblityQuery.Build();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxColorScheme_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Selecting the last entry of the list changes nothing. Any other selection,
				// including one made while several instances are bound, sets that scheme's name on
				// all instances.
				if (m_isFocus && m_instances != null && m_instances.Count > 0 && this.m_comboBoxColorScheme.SelectedIndex != this.m_comboBoxColorScheme.Items.Count - 1)
				{
					for (int i = 0; i < this.m_instances.Count; i++)
					{
						m_instances[i].ColorSchemeName = this.m_comboBoxColorScheme.SelectedColorScheme.Name;
					}
				}

			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		#endregion
	}
}
