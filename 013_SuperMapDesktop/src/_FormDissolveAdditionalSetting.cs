/*
 * Dialog for the extra settings of a dissolve: the output route-event parameters, edited in the
 * embedded result-parameter control, and a statistic chosen per field in a grid. Assigning
 * StatisticFields builds one grid row per field, each with a check box, name, type name and a
 * combo of the statistic names allowed for that field type. On OK, the checked rows become the
 * parallel ResultFields and ResultTypes arrays. The displayed combo text is mapped back through
 * the dictionary built in the constructor. The OK button tracks the embedded control's IsError
 * state, and most handlers catch exceptions and write their stack trace to the application output
 * instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal partial class _FormDissolveAdditionalSetting : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// Fields shown in the grid; assign them through StatisticFields so the grid is rebuilt.
		/// </summary>
		private FieldInfo[] m_statisticFields;

		/// <summary>
		/// Parallel to m_resultTypes: entry i names the field whose statistic is entry i there.
		/// Null until an OK click finds at least one checked row.
		/// </summary>
		private string[] m_resultFields;

		private StatisticsType[] m_resultTypes;

		/// <summary>
		/// Maps the localized statistic names shown in the combo cells back to StatisticsType
		/// values; FillResultParameters looks up the cell text here.
		/// </summary>
		private Dictionary<string, StatisticsType> m_statisticDictionary;

		/// <summary>
		/// The getter returns the embedded control's current parameter. The setter hands the
		/// control a new RouteEventsParameter built from value and sets its event type from
		/// value.Type, so a null value fails.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public RouteEventsParameter Parameter
		{
			get
			{
				return this.m_routeEventsResultParamControl.Parameter;
			}
			set
			{
				this.m_routeEventsResultParamControl.Parameter = new RouteEventsParameter(value);
				this.m_routeEventsResultParamControl.ResultEventType = value.Type;
			}
		}

		/// <summary>
		/// Only a different array reference has an effect. It discards earlier results and rebuilds
		/// the grid. Assigning null still clears the rows, then the Length access throws inside the
		/// rebuild and is only logged.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		internal FieldInfo[] StatisticFields
		{
			get
			{
				return this.m_statisticFields;
			}
			set
			{
				if (this.m_statisticFields != value)
				{
					this.m_statisticFields = value;
					this.m_resultFields = null;
					this.m_resultTypes = null;
					this.InitialDataGridViewStatisticFields();
				}
			}
		}

		/// <summary>
		/// Never returns null: with no result yet it stores and returns an empty array.
		/// </summary>
		public string[] ResultFields
		{
			get
			{
				if (this.m_resultFields == null)
				{
					this.m_resultFields = new string[0];
				}
				return this.m_resultFields;
			}
		}

		/// <summary>
		/// Same length and order as ResultFields, and likewise never null.
		/// </summary>
		public StatisticsType[] ResultTypes
		{
			get
			{
				if (this.m_resultTypes == null)
				{
					this.m_resultTypes = new StatisticsType[0];
				}
				return this.m_resultTypes;
			}
		}

		/// <summary>
		/// The dictionary must exist before any row is added, because combo values are later
		/// resolved through it.
		/// </summary>
		public _FormDissolveAdditionalSetting()
		{
			this.InitializeComponent();
			this.m_resultFields = null;
			this.m_resultTypes = null;
			this.FillStatisticDictionary();
			this.SelectedField.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.SelectedField.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.m_routeEventsResultParamControl.ParameterChanged += new System.EventHandler(this.ControlValueChanged);
		}

		/// <summary>
		/// Re-evaluates the OK button whenever the embedded parameter control reports a change.
		/// </summary>
		private void ControlValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.SetButtonOKEnabled();
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		private void FillStatisticDictionary()
		{
			this.m_statisticDictionary = new System.Collections.Generic.Dictionary<string, StatisticsType>();
			this.m_statisticDictionary[SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_First] = StatisticsType.FIRST;
			this.m_statisticDictionary[SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Last] = StatisticsType.LAST;
			this.m_statisticDictionary[SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Max] = StatisticsType.MAX;
			this.m_statisticDictionary[SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Min] = StatisticsType.MIN;
			this.m_statisticDictionary[SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Sum] = StatisticsType.SUM;
			this.m_statisticDictionary[SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Mean] = StatisticsType.MEAN;
		}

		/// <summary>
		/// Rows are cleared first so reassigning fields replaces the list instead of appending to
		/// it; rows follow the array order.
		/// </summary>
		private void InitialDataGridViewStatisticFields()
		{
			try
			{
				this.m_dataGridViewStatisticsFields.Rows.Clear();
				if (this.m_statisticFields.Length > 0)
				{
					for (int i = 0; i < this.m_statisticFields.Length; i++)
					{
						this.AddFieldInfoRow(this.m_statisticFields[i]);
					}
				}
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		/// <summary>
		/// Returns the new row index, or -1 when info is null. Cells are looked up by the column
		/// Names set in the designer, so renaming a column breaks these lookups.
		/// </summary>
		private int AddFieldInfoRow(FieldInfo info)
		{
			int rowIndex = -1;
			try
			{
				if (info != null)
				{
					rowIndex = this.m_dataGridViewStatisticsFields.Rows.Add();
					System.Windows.Forms.DataGridViewRow dataGridViewRow = this.m_dataGridViewStatisticsFields.Rows[rowIndex];
					SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextCell selectedCell = dataGridViewRow.Cells["SelectedField"] as SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextCell;
					selectedCell.ReadOnly = false;
					selectedCell.Checked = false;
					System.Windows.Forms.DataGridViewTextBoxCell nameCell = dataGridViewRow.Cells["m_fieldName"] as System.Windows.Forms.DataGridViewTextBoxCell;
					nameCell.ReadOnly = true;
					nameCell.Value = info.Name;
					System.Windows.Forms.DataGridViewTextBoxCell typeCell = dataGridViewRow.Cells["m_fieldType"] as System.Windows.Forms.DataGridViewTextBoxCell;
					typeCell.ReadOnly = true;
					typeCell.Value = SuperMap.Desktop.CommonToolkit.FieldTypeWrap.GetFieldTypeName(info.Type);
					System.Windows.Forms.DataGridViewComboBoxCell statisticCell = dataGridViewRow.Cells["m_statisticMode"] as System.Windows.Forms.DataGridViewComboBoxCell;
					this.FillComboBoxCellByFieldType(statisticCell, info.Type);
				}
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
			return rowIndex;
		}

		/// <summary>
		/// Offered items depend on type: a numeric field gets Max, Min, Sum, Mean, First, Last with
		/// Max selected. DateTime gets Max, Min, First, Last with Max selected. Any other type,
		/// such as text, gets only First and Last with First selected. A null cell is ignored.
		/// </summary>
		private void FillComboBoxCellByFieldType(System.Windows.Forms.DataGridViewComboBoxCell cell, FieldType type)
		{
			try
			{
				if (cell != null)
				{
					if (type == FieldType.DateTime || this.IsNumericField(type))
					{
						cell.Items.Add(SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Max);
						cell.Items.Add(SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Min);
						cell.Value = SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Max;
					}
					if (this.IsNumericField(type))
					{
						cell.Items.Add(SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Sum);
						cell.Items.Add(SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Mean);
						cell.Value = SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Max;
					}
					cell.Items.Add(SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_First);
					cell.Items.Add(SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_Last);
					// Reached with no value only when neither branch above ran, so First becomes
					// the default for non-numeric, non-date fields.
					if (cell.Value == null || cell.Value.ToString() == string.Empty)
					{
						cell.Value = SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType_First;
					}
				}
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		/// <summary>
		/// Integer and floating types count as numeric; DateTime is handled separately by the
		/// caller.
		/// </summary>
		private bool IsNumericField(FieldType type)
		{
			return type == FieldType.Byte || type == FieldType.Int16 || type == FieldType.Int32 || type == FieldType.Int64 || type == FieldType.Single || type == FieldType.Double;
		}

		/// <summary>
		/// OK stays disabled while the embedded control reports an invalid parameter.
		/// </summary>
		private void SetButtonOKEnabled()
		{
			try
			{
				this.m_buttonOK.Enabled = !this.m_routeEventsResultParamControl.IsError;
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		/// <summary>
		/// Results are filled before the check, so they are updated even when the user declines to
		/// close.
		/// </summary>
		private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool close = true;
				this.FillResultParameters();
				string warning = string.Empty;
				// Only the route-event field names are checked here; the statistic fields are not
				// compared with them.
				if (this.IsFieldNameRepeated(this.Parameter))
				{
					warning = string.Format(SuperMap.Desktop.Properties.LinearReferencingResources.String_Warning_FieldNameRepeated, SuperMap.Desktop.Properties.LinearReferencingResources.String_ResultEventTable);
				}
				if (warning != string.Empty)
				{
					SuperMap.Desktop.UI._FormMessageBox formMessageBox = new SuperMap.Desktop.UI._FormMessageBox();
					formMessageBox.IsCheckBoxVisible = false;
					formMessageBox.Text = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();
					formMessageBox.Information = warning;
					// Only an explicit No keeps the dialog open; any other answer closes it with
					// OK.
					if (formMessageBox.ShowDialog() == System.Windows.Forms.DialogResult.No)
					{
						close = false;
					}
				}
				if (close)
				{
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					base.Close();
				}
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		/// <summary>
		/// Walks rows in display order and, for each checked row, appends the field name and the
		/// mapped statistic at the same index. Example: A (Int32, checked, Sum), B (Text,
		/// unchecked), C (DateTime, checked, Max) gives fields [A, C] and types [SUM, MAX]. The
		/// arrays are reset first, so with nothing checked both getters return empty arrays.
		/// </summary>
		private void FillResultParameters()
		{
			System.Collections.Generic.List<string> fieldNames = null;
			System.Collections.Generic.List<StatisticsType> statisticTypes = null;
			this.m_resultFields = null;
			this.m_resultTypes = null;
			if (this.m_dataGridViewStatisticsFields.Rows.Count > 0)
			{
				foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in this.m_dataGridViewStatisticsFields.Rows)
				{
					SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextCell dataGridViewCheckBoxImageAndTextCell = dataGridViewRow.Cells["SelectedField"] as SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextCell;
					if (dataGridViewCheckBoxImageAndTextCell != null && dataGridViewCheckBoxImageAndTextCell.Checked)
					{
						// The combo text must be a dictionary key; an unknown text throws at the
						// lookup below, which the OK handler catches and logs, leaving the dialog
						// open.
						string key = dataGridViewRow.Cells["m_statisticMode"].Value.ToString();
						if (fieldNames == null)
						{
							fieldNames = new System.Collections.Generic.List<string>();
						}
						fieldNames.Add(dataGridViewRow.Cells["m_fieldName"].Value.ToString());
						if (statisticTypes == null)
						{
							statisticTypes = new System.Collections.Generic.List<StatisticsType>();
						}
						statisticTypes.Add(this.m_statisticDictionary[key]);
					}
				}
			}
			if (fieldNames != null && statisticTypes != null && fieldNames.Count > 0 && statisticTypes.Count > 0)
			{
				this.m_resultFields = fieldNames.ToArray();
				this.m_resultTypes = statisticTypes.ToArray();
			}
		}

		/// <summary>
		/// Localized texts are applied before the initial OK state is computed.
		/// </summary>
		private void _FormDissolveAdditionalSetting_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.InitializeResources();
				this.SetButtonOKEnabled();
			}
			catch (System.Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		/// <summary>
		/// Replaces the designer's placeholder texts with localized resources; grid columns are
		/// found by Name.
		/// </summary>
		private void InitializeResources()
		{
			this.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_AdditionalSetting;
			this.m_groupBoxOutputSetting.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_ResultEventTable;
			this.m_groupBoxStatisticsSetting.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsFieldsSetting;
			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			this.m_dataGridViewStatisticsFields.Columns["m_fieldName"].HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_FieldName;
			this.m_dataGridViewStatisticsFields.Columns["m_fieldType"].HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_FieldType;
			this.m_dataGridViewStatisticsFields.Columns["m_statisticMode"].HeaderText = SuperMap.Desktop.Properties.LinearReferencingResources.String_StatisticsType;
		}

		/// <summary>
		/// Names are compared case-insensitively under the current culture. A line event is flagged
		/// when any two of route ID, start measure and end measure match. A point event is flagged
		/// when route ID equals the measure field, so "ID" and "id" count as repeated. Other event
		/// types return false.
		/// </summary>
		private bool IsFieldNameRepeated(RouteEventsParameter parameter)
		{
			bool result = false;
			if (parameter.Type == EventType.LineEvent)
			{
				if (string.Equals(parameter.RouteIDField, parameter.MeasureStartField, System.StringComparison.CurrentCultureIgnoreCase) || string.Equals(parameter.RouteIDField, parameter.MeasureEndField, System.StringComparison.CurrentCultureIgnoreCase) || string.Equals(parameter.MeasureStartField, parameter.MeasureEndField, System.StringComparison.CurrentCultureIgnoreCase))
				{
					result = true;
				}
			}
			if (parameter.Type == EventType.PointEvent && string.Equals(parameter.RouteIDField, parameter.MeasureField, System.StringComparison.CurrentCultureIgnoreCase))
			{
				result = true;
			}
			return result;
		}
	}
}
