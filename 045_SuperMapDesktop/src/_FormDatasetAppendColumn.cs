/*
 * Copies chosen attribute fields from a source vector dataset into a target vector dataset,
 * matching records through one join field picked on each side. The target combo boxes drive the
 * source side. Changing the target dataset refills the target fields and rebuilds the source
 * dataset list without the target. The target join field's type limits which source fields can
 * serve as the source join field. The grid lists the source's non-system fields with an editable
 * target name, and Append stays enabled only while a row is checked. Append gathers the checked
 * rows into parallel name lists and runs the dataset's AppendFields under a progress form,
 * relaying its Stepped events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 类型：FormDatasetAppendColumn表追加列窗体 
	/// </summary>
	internal class _FormDatasetAppendColumn : UIForm
	{

		/// <summary>
		/// Source dataset last seen by the change handlers; the source handler refills the field
		/// combo and grid only when the selection differs from it, and the target handler uses it
		/// to reselect the same source after rebuilding the list.
		/// </summary>
		private Dataset m_currentSrcDataset;

		/// <summary>
		/// Target dataset last seen by m_comboBoxDesDataset_SelectedIndexChanged, so the refills of
		/// target fields, source list and grid happen only on a real change.
		/// </summary>
		private Dataset m_currentDesDataset;

		/// <summary>
		/// Progress dialog created for each append; desDtVector_Stepped reads it to report progress
		/// and requests cancellation when it is null or cancelled.
		/// </summary>
		private FormProgressAsyn<bool> m_progressForm = null;

		/// <summary>
		/// Join field names and the dataset pair are captured from the controls in
		/// m_buttonAppend_Click, so DoAppend, run through the progress form, works from fixed
		/// values instead of reading controls.
		/// </summary>
		private string m_srcLinkField;
		private string m_desLinkField;
		private DatasetVector m_srcDtVector;
		private DatasetVector m_desDtVector;
		/// <summary>
		/// Parallel lists built from checked grid rows: the source field at index i is appended
		/// under the target name at index i, so both lists must always be added to together.
		/// </summary>
		private List<string> m_srcFieldList;
		private List<string> m_desFieldList;

		private IContainer components = null;
		private UIButton m_buttonAppend;
		private UIButton m_buttonClose;
		private UIGroupBox m_groupBoxAddField;
		private DataGridView m_dataGridViewAddFields;
		private UIGroupBox m_groupBoxSrcData;
		private UIComboBox m_comboBoxSrcField;
		private UILabel m_labelSrcField;
		private ComboBoxDataset m_comboBoxSrcDataset;
		private UILabel m_labelSrcDataset;
		private ComboBoxDatasource m_comboBoxSrcDatasource;
		private UILabel m_labelSrcDatasource;
		private UIGroupBox m_groupBoxDesData;
		private UIComboBox m_comboBoxDesField;
		private UILabel m_labelDesField;
		private ComboBoxDataset m_comboBoxDesDataset;
		private UILabel m_labelDesDataset;
		private ComboBoxDatasource m_comboBoxDesDatasource;
		private UILabel m_labelDesDatasource;
		private DataGridViewCheckBoxImageAndTextColumn m_ColumnAddCheckState;
		private DataGridViewTextBoxColumn m_ColumnFieldName;
		private DataGridViewTextBoxColumn m_ColumnNewFieldName;
		private DataGridViewTextBoxColumn m_ColumnFieldType;

		#region 构造函数
		// 构造函数
		public _FormDatasetAppendColumn()
		{
			// Controls must exist before InitializeResource assigns their localized texts.
			InitializeComponent();
			InitializeResource();
			// Handler wiring and initial filling wait for Load, after the designer setup has
			// finished.
			this.Load += FormDatasetAppendColumn_Load;
		}
		#endregion

		#region 函数
		// 窗体加载时
		void FormDatasetAppendColumn_Load(object sender, EventArgs e)
		{
			try
			{
				// Handlers are attached before the combo boxes are filled, so the filling below
				// cascades through them: selecting a target dataset refills target fields, the
				// source list and the grid.
				m_comboBoxDesDatasource.SelectedIndexChanged += m_comboBoxDesDatasource_SelectedIndexChanged;
				m_comboBoxDesDataset.SelectedIndexChanged += m_comboBoxDesDataset_SelectedIndexChanged;
				m_comboBoxDesField.SelectedIndexChanged += m_comboBoxDesField_SelectedIndexChanged;

				m_comboBoxSrcDatasource.SelectedIndexChanged += m_comboBoxSrcDatasource_SelectedIndexChanged;
				m_comboBoxSrcDataset.SelectedIndexChanged += m_comboBoxSrcDataset_SelectedIndexChanged;
				m_comboBoxSrcField.SelectedIndexChanged += m_comboBoxSrcField_SelectedIndexChanged;
				m_comboBoxSrcField.EnabledChanged += m_comboBoxSrcField_EnabledChanged;

				m_dataGridViewAddFields.CellValueChanged += m_dataGridViewAddFields_CellValueChanged;

				// The target side is filled first because the source list excludes the selected
				// target dataset and stays empty while none is selected.
				FillDesDatasetComboBox();
				FillSrcDatasetComboBox();
				// Preselect the first vector dataset among the active ones, but only when it
				// belongs to the target datasource already chosen; otherwise the first listed
				// dataset stays selected.
				Dataset activedataset = null;
				foreach (Dataset dataset in Application.ActiveDatasets)
				{
					if (dataset is DatasetVector)
					{
						activedataset = dataset;
						break;
					}
				}
				if (m_comboBoxDesDataset.Items.Count > 0 && activedataset != null && activedataset.Datasource == m_comboBoxDesDatasource.SelectedDatasource)
				{
					m_comboBoxDesDataset.SelectedDataset = activedataset;
				}

				m_buttonAppend.Click += m_buttonAppend_Click;
				m_buttonClose.Click += m_buttonClosed_Click;
			}
			catch (Exception ex)
			{
				// Exceptions are written by stack trace to the output window and the form stays
				// open; most handlers below follow this pattern.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}


		/// <summary>
        /// 目标数据源改变后
		/// </summary>
		void m_comboBoxDesDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				FillDesDatasetComboBox();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
        /// 目标数据集改变后
		/// </summary>
		void m_comboBoxDesDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Reselecting the same target skips the refills, though the stored pair is still
				// updated below.
				if (m_currentDesDataset != m_comboBoxDesDataset.SelectedDataset)
				{
					// Refilling target fields selects the first field, which can raise
					// m_comboBoxDesField_SelectedIndexChanged and refill the source field list by
					// type.
					FillDesFieldInfosComboBox();
					DatasetVector desDataset = m_comboBoxDesDataset.SelectedDataset as DatasetVector;
					DatasetVector srcDataset = m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
					// If the new target is the dataset currently chosen as source, the source list
					// is rebuilt without it and its first entry selected, letting the source
					// handler refill fields and grid.
					if (desDataset != null && desDataset == srcDataset)
					{
						FillSrcDatasetComboBox();
					}
					else
					{
						// Otherwise the list is rebuilt to drop the new target and add back the
						// old one, with the source handler detached so the previous source is
						// reselected without refilling source fields.
						m_comboBoxSrcDataset.SelectedIndexChanged -= m_comboBoxSrcDataset_SelectedIndexChanged;
						FillSrcDatasetComboBox(m_currentSrcDataset);
						m_comboBoxSrcDataset.SelectedIndexChanged += m_comboBoxSrcDataset_SelectedIndexChanged;
					}

					// The grid is rebuilt in both cases because suggested target names depend on
					// the target's existing fields.
					FillFieldsDataGridView();

				}
				// The source is re-read because the branches above may have changed its selection.
				m_currentDesDataset = m_comboBoxDesDataset.SelectedDataset;
				m_currentSrcDataset = m_comboBoxSrcDataset.SelectedDataset;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
        /// 目标字段改变后
		/// </summary>
		void m_comboBoxDesField_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Keeps the source join list limited to the target join field's type: it is
				// refilled when nothing is selected on the source side or when the selected source
				// field's type no longer matches, e.g. switching the target field from an integer
				// to a text field leaves only text fields.
				ComboBoxItem desCombobBoxItem = m_comboBoxDesField.SelectedItem as ComboBoxItem;
				ComboBoxItem srcCombobBoxItem = m_comboBoxSrcField.SelectedItem as ComboBoxItem;
				if (srcCombobBoxItem == null)
				{
					FillSrcFieldInfosComboBox();
				}
				else
					if (desCombobBoxItem != null)
					{
						FieldInfo desFieldInfo = desCombobBoxItem.Data as FieldInfo;
						FieldInfo srcFieldInfo = srcCombobBoxItem.Data as FieldInfo;
						if (desFieldInfo.Type != srcFieldInfo.Type)
						{
							FillSrcFieldInfosComboBox();
						}
					}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
        /// 源数据源改变后
		/// </summary>
		void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A new source datasource rebuilds the source dataset list, still excluding the
				// target dataset.
				FillSrcDatasetComboBox();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
        /// 源数据集改变后
		/// </summary>
		void m_comboBoxSrcDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The field combo is refilled before the grid; both depend on the newly selected
				// source dataset.
				if (m_currentSrcDataset != m_comboBoxSrcDataset.SelectedDataset)
				{
					FillSrcFieldInfosComboBox();
					FillFieldsDataGridView();
					m_currentSrcDataset = m_comboBoxSrcDataset.SelectedDataset;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
        /// 源字段改变后
		/// </summary>
		void m_comboBoxSrcField_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
        /// 源字段有效性改变后
		/// </summary>
		void m_comboBoxSrcField_EnabledChanged(object sender, EventArgs e)
		{
			try
			{
				// A disabled source field combo means no source join field is available, so the
				// field grid is emptied as well.
				if (!m_comboBoxSrcField.Enabled)
				{
					m_dataGridViewAddFields.Rows.Clear();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
        /// 单元格数据改变后
		/// </summary>
		void m_dataGridViewAddFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Detached while this handler writes back to the cell, otherwise each assignment
				// to checkCell.Value would re-enter it; it is re-attached at the end.
				m_dataGridViewAddFields.CellValueChanged -= m_dataGridViewAddFields_CellValueChanged;
				// Only edits to the target name column are checked; check box changes go straight
				// to the Append button refresh.
				if (e.ColumnIndex == m_ColumnNewFieldName.Index)
				{
					DataGridViewCell checkCell = m_dataGridViewAddFields.CurrentCell;
					// The row's Tag holds a clone of the source FieldInfo whose Name is the last
					// accepted target name, used to restore the cell when an entry is rejected.
					FieldInfo fieldInfo = m_dataGridViewAddFields.Rows[e.RowIndex].Tag as FieldInfo;
					if (checkCell.Value != null)
					{
						string newName = checkCell.Value.ToString().Trim();
						string errorMsg = string.Empty;
						try
						{
							// Names equal, ignoring case, to a type keyword, or starting with sm,
							// get a T_ prefix, e.g. SmArea becomes T_SmArea and Double becomes
							// T_Double; other names must pass
							// Toolkit.IsValidFieldInfoOrDatasetName or the previous name is put
							// back.
							string lower = newName.ToLower();
							#region 进行系统保留字判断
							if (lower.Equals("long")
								|| lower.Equals("float")
								|| lower.Equals("double")
								|| lower.Equals("int")
								|| lower.Equals("char")
								|| lower.Equals("string")
								|| lower.StartsWith("sm"))
							{
								fieldInfo.Name = "T_" + newName;
								checkCell.Value = fieldInfo.Name;
							}
							else if (Toolkit.IsValidFieldInfoOrDatasetName(newName, out errorMsg))
							{
								fieldInfo.Name = newName;
								checkCell.Value = newName;
							}
							else
							{
								checkCell.Value = fieldInfo.Name; 
							}
							#endregion
						}
						catch (Exception)
						{
							// Any exception while checking the name also reverts the cell to the
							// last accepted name.
							checkCell.Value = fieldInfo.Name; 
						}
					}
					else
					{
						// A null cell value reverts to the last accepted name.
						checkCell.Value = fieldInfo.Name; 
					}
				}
				// Run after every cell change so checking or unchecking rows toggles the Append
				// button.
				CheckButtonOKEnabled();
				m_dataGridViewAddFields.CellValueChanged += m_dataGridViewAddFields_CellValueChanged;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
        /// //执行追加操作
		/// </summary>
		private void m_buttonAppend_Click(object sender, EventArgs e)
		{
            // Usage tracking start, paired below with FunctionSuccess or FunctionFailed.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AppendColumn);
			m_srcDtVector = m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
			m_desDtVector = m_comboBoxDesDataset.SelectedDataset as DatasetVector;

			try
			{
				bool result = false;
				m_srcLinkField = m_comboBoxSrcField.Text;
				m_desLinkField = m_comboBoxDesField.Text;
				if (m_desDtVector != null
					&& m_srcDtVector != null
					&& !string.IsNullOrEmpty(m_srcLinkField)
					&& !string.IsNullOrEmpty(m_desLinkField))
				{
					int fieldNameIndex = this.m_ColumnFieldName.Index;
					int newFieldNameIndex = this.m_ColumnNewFieldName.Index;
					int addCheckStateIndex = this.m_ColumnAddCheckState.Index;

					m_srcFieldList = new List<string>();
					m_desFieldList = new List<string>();

					// Collects the source name from column 1 and the edited target name from
					// column 2 of each checked row, keeping both lists aligned by index.
					foreach (DataGridViewRow row in m_dataGridViewAddFields.Rows)
					{
						DataGridViewCheckBoxImageAndTextCell checkCell = row.Cells[addCheckStateIndex] as DataGridViewCheckBoxImageAndTextCell;
						if (checkCell.Checked)
						{
							m_srcFieldList.Add(row.Cells[fieldNameIndex].Value.ToString());
							m_desFieldList.Add(row.Cells[newFieldNameIndex].Value.ToString());
						}
					}
					// With no row checked the append is skipped and result stays false, so the
					// failure message is reported.
					if (m_srcFieldList.Count > 0 && m_desFieldList.Count > 0)
					{
						Cursor = Cursors.WaitCursor;
						// DoWork runs DoAppend under the progress form and returns its bool; the
						// wait cursor is reset in finally.
						m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(Text, true);
						Func<bool> work = DoAppend;
						result = m_progressForm.DoWork(work);
					}
				}

				string message = string.Empty;
				if (result)
				{
					// Setting DialogResult closes the dialog when it is shown modally; on failure
					// the form stays open.
					this.DialogResult = DialogResult.OK;
					message = string.Format(DataEditorResources.String_Message_AppendColumnSuccess, m_srcDtVector.Name, m_desDtVector.Name);
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.AppendColumn);
				}
				else
				{
					message = string.Format(DataEditorResources.String_Message_AppendColumnFail, m_srcDtVector.Name, m_desDtVector.Name);
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.AppendColumn);
				}

				Application.ActiveApplication.Output.Output(message);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AppendColumn);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}


		/// <summary>
        /// //执行操作步骤
		/// </summary>
		void desDtVector_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				// Forwards AppendFields progress to the dialog, then requests cancellation when
				// the progress form is missing or the user cancelled it.
				if (m_progressForm != null)
				{
					m_progressForm.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
				}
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
        /// 取消代码
		/// </summary>
		void m_buttonClosed_Click(object sender, EventArgs e)
		{
			try
			{
				// The designer also gives this button DialogResult.Cancel and makes it the form's
				// CancelButton, so Escape takes the same path.
				this.DialogResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
        /// 追加相关计算
		/// </summary>
		private bool DoAppend()
		{
			bool result = false;

			try
			{
				// The Stepped handler is attached only for this call and detached in finally, so
				// repeated appends do not stack handlers and a failure still detaches it.
				m_desDtVector.Stepped += desDtVector_Stepped;
				// Matches records by m_srcLinkField and m_desLinkField and appends the fields in
				// m_srcFieldList to the target under the names in m_desFieldList; an exception is
				// logged and leaves result false.
				result = m_desDtVector.AppendFields(m_srcDtVector, m_srcLinkField, m_desLinkField, m_srcFieldList.ToArray(), m_desFieldList.ToArray());
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AppendColumn);
			}
			finally
			{
				if (m_desDtVector != null)
				{
					m_desDtVector.Stepped -= desDtVector_Stepped;
				}
			}

			return result;
		}


		private void FillDatasetComboBox(Datasource datasource, ComboBoxDataset comboBoxDataset)
		{
			try
			{
				// Shared filler that lists only vector datasets; a null datasource leaves the box
				// empty. An empty box is disabled with no selection, otherwise the first dataset
				// is selected, which raises the box's change handler.
				comboBoxDataset.Items.Clear();

				if (datasource != null)
				{
					foreach (Dataset dataset in datasource.Datasets)
					{
						if (dataset is DatasetVector)
						{
							comboBoxDataset.Add(dataset);
						}
					}
				}

				if (comboBoxDataset.Items.Count <= 0)
				{
					comboBoxDataset.Enabled = false;
					comboBoxDataset.SelectedIndex = -1;
				}
				else
				{
					comboBoxDataset.Enabled = true;
					comboBoxDataset.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void FillDesDatasetComboBox()
		{
			try
			{
				FillDatasetComboBox(m_comboBoxDesDatasource.SelectedDatasource, m_comboBoxDesDataset);
				// With no target dataset, the target fields and grid are cleared and the whole
				// source side is locked; otherwise each source combo is enabled only when it holds
				// items.
				if (this.m_comboBoxDesDataset.SelectedIndex == -1)
				{
					this.m_comboBoxDesField.Items.Clear();
					this.m_dataGridViewAddFields.Rows.Clear();
					this.m_comboBoxDesField.Enabled = false;

					this.m_comboBoxSrcDatasource.Enabled = false;
					this.m_comboBoxSrcDataset.Enabled = false;
					this.m_comboBoxSrcField.Enabled = false;
				}
				else
				{
					this.m_comboBoxSrcDatasource.Enabled = true;
					if (this.m_comboBoxSrcDataset.Items.Count > 0)
					{
						this.m_comboBoxSrcDataset.Enabled = true;
					}
					else
					{
						this.m_comboBoxSrcDataset.Enabled = false;
					}

					if (this.m_comboBoxSrcField.Items.Count > 0)
					{
						this.m_comboBoxSrcField.Enabled = true;
					}
					else
					{
						this.m_comboBoxSrcField.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void FillSrcDatasetComboBox()
		{
			try
			{
				// Lists the source datasource's vector datasets except the target; nothing is
				// listed while no target is selected, which disables the source dataset box and
				// clears the source fields.
				this.m_comboBoxSrcDataset.Items.Clear();
				Datasource datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
				if (datasource != null)
				{
					Dataset desDataset = this.m_comboBoxDesDataset.SelectedDataset;
					foreach (Dataset dataset in datasource.Datasets)
					{
						if (dataset != desDataset && desDataset != null && dataset is DatasetVector)
						{
							this.m_comboBoxSrcDataset.Add(dataset);
						}
					}
				}

				if (this.m_comboBoxSrcDataset.Items.Count <= 0)
				{
					this.m_comboBoxSrcDataset.Enabled = false;
					this.m_comboBoxSrcDataset.SelectedIndex = -1;
				}
				else
				{
					this.m_comboBoxSrcDataset.Enabled = true;
					this.m_comboBoxSrcDataset.SelectedIndex = 0;
				}

				if (this.m_comboBoxSrcDataset.SelectedIndex == -1)
				{
					this.m_comboBoxSrcField.Items.Clear();
					this.m_comboBoxSrcField.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Variant used by the target handler: same list without the null-target condition, but it
		/// reselects the given dataset instead of the first and leaves the source field combo as it
		/// is.
		/// </summary>
		private void FillSrcDatasetComboBox(Dataset dataset)
		{
			try
			{
				this.m_comboBoxSrcDataset.Items.Clear();
				Datasource datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
				if (datasource != null)
				{
					Dataset desDataset = this.m_comboBoxDesDataset.SelectedDataset;
					foreach (Dataset temp in datasource.Datasets)
					{
						if (temp != desDataset && temp is DatasetVector)
						{
							this.m_comboBoxSrcDataset.Add(temp);
						}
					}
				}

				if (this.m_comboBoxSrcDataset.Items.Count <= 0)
				{
					this.m_comboBoxSrcDataset.Enabled = false;
					this.m_comboBoxSrcDataset.SelectedIndex = -1;
				}
				else
				{
					this.m_comboBoxSrcDataset.Enabled = true;
					this.m_comboBoxSrcDataset.SelectedDataset = dataset;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void FillDesFieldInfosComboBox()
		{
			try
			{
				// Geometry fields are left out of the target join choices; each item carries its
				// FieldInfo in Data for the type comparisons.
				DatasetVector dataset = this.m_comboBoxDesDataset.SelectedDataset as DatasetVector;
				this.m_comboBoxDesField.Items.Clear();
				if (dataset != null)
				{
					ComboBoxItem item = null;
					foreach (FieldInfo fieldInfo in dataset.FieldInfos)
					{
						if (fieldInfo.Type != FieldType.Geometry)
						{
							item = new ComboBoxItem(fieldInfo, fieldInfo.Name);
							this.m_comboBoxDesField.Items.Add(item);
						}
					}
				}

				if (this.m_comboBoxDesField.Items.Count <= 0)
				{
					this.m_comboBoxDesField.Enabled = false;
					this.m_comboBoxDesField.SelectedIndex = -1;
				}
				else
				{
					this.m_comboBoxDesField.Enabled = true;
					this.m_comboBoxDesField.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void FillSrcFieldInfosComboBox()
		{
			try
			{
				// Source join candidates are the source fields whose type equals the selected
				// target join field's type.
				DatasetVector dataset = this.m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
				FieldInfo desFieldInfo = (this.m_comboBoxDesField.SelectedItem as ComboBoxItem).Data as FieldInfo;
				this.m_comboBoxSrcField.Items.Clear();
				if (dataset != null && desFieldInfo != null)
				{
					ComboBoxItem item = null;
					foreach (FieldInfo srcFieldInfo in dataset.FieldInfos)
					{
						if (srcFieldInfo.Type == desFieldInfo.Type)
						{
							item = new ComboBoxItem(srcFieldInfo, srcFieldInfo.Name);
							this.m_comboBoxSrcField.Items.Add(item);
						}
					}
				}

				if (this.m_comboBoxSrcField.Items.Count <= 0)
				{
					this.m_comboBoxSrcField.Enabled = false;
					this.m_comboBoxSrcField.SelectedIndex = -1;
				}
				else
				{
					this.m_comboBoxSrcField.Enabled = true;
					this.m_comboBoxSrcField.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void FillFieldsDataGridView()
		{
			try
			{
				// The handler is detached so filling cells does not run name checking on each
				// write.
				DatasetVector srcDataset = this.m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
				DatasetVector desDataset = this.m_comboBoxDesDataset.SelectedDataset as DatasetVector;
				this.m_dataGridViewAddFields.CellValueChanged -= m_dataGridViewAddFields_CellValueChanged;
				this.m_dataGridViewAddFields.Rows.Clear();
				if (srcDataset != null && desDataset != null)
				{
					// Open states are read before FieldInfos is used and restored afterwards by
					// closing each dataset that was not open beforehand.
					bool srcState = srcDataset.IsOpen;
					bool desState = desDataset.IsOpen;

					FieldInfos srcFieldInfos = srcDataset.FieldInfos;
					FieldInfos desFieldInfos = desDataset.FieldInfos;

					int rowIndex;
					foreach (FieldInfo fieldInfo in srcFieldInfos)
					{
						// 系统字段不进行追加
						if (fieldInfo.IsSystemField)
						{
							continue;
						}
						rowIndex = this.m_dataGridViewAddFields.Rows.Add();
						// Literal column indexes 0 to 3 follow the order the designer adds the
						// columns: check box, source name, target name, type.
						this.m_dataGridViewAddFields[0, rowIndex].Value = false;
						this.m_dataGridViewAddFields[1, rowIndex].Value = fieldInfo.Name;
						// The target name starts out equal to the source name, suffixed when the
						// target already has that name. Users can edit only this column, because
						// the others are read-only.
						string newName = fieldInfo.Name;
						// Example: for source field Name, when the target already has Name and
						// Name_1, the loop tries Name_1 and then settles on Name_2.
						int suffix = 1;
						while (desFieldInfos.IndexOf(newName) != -1)
						{
							newName = fieldInfo.Name + "_" + suffix;
							suffix++;
						}
						this.m_dataGridViewAddFields[2, rowIndex].Value = newName;
						this.m_dataGridViewAddFields[3, rowIndex].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
						// The Tag keeps a clone renamed to the suggested name; the cell change
						// handler updates it and restores from it.
						FieldInfo rowFieldInfo = fieldInfo.Clone();
						rowFieldInfo.Name = newName;
						this.m_dataGridViewAddFields.Rows[rowIndex].Tag = rowFieldInfo;
					}

					if (!srcState)
					{
						srcDataset.Close();
					}
					if (!desState)
					{
						desDataset.Close();
					}
				}

				// Rows start unchecked, so after a refill the Append button is disabled until a
				// row is checked.
				this.CheckButtonOKEnabled();
				m_dataGridViewAddFields.CellValueChanged += m_dataGridViewAddFields_CellValueChanged;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void CheckButtonOKEnabled()
		{
			try
			{
				bool result = false;
				DatasetVector src = this.m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
				DatasetVector des = this.m_comboBoxDesDataset.SelectedDataset as DatasetVector;
				int addCheckStateIndex = this.m_ColumnAddCheckState.Index;
				// Append is enabled only when both datasets are chosen and at least one row is
				// checked; the loop stops at the first checked row.
				if (src != null
					&& des != null
					&& this.m_dataGridViewAddFields.RowCount > 0)
				{
					DataGridViewCheckBoxImageAndTextCell checkCell;
					for (int i = 0; i < this.m_dataGridViewAddFields.RowCount; i++)
					{
						checkCell = this.m_dataGridViewAddFields.Rows[i].Cells[addCheckStateIndex] as DataGridViewCheckBoxImageAndTextCell;
						if (checkCell.Checked)
						{
							result = true;
							break;
						}
					}
				}
				m_buttonAppend.Enabled = result;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		private void InitializeResource()
        {
            // Localized captions replace the designer's English texts; both join field labels
            // share one resource string.
            this.Text = DataEditorResources.String_FormDatasetAppendColumn_Title;
            this.m_groupBoxDesData.Text = Resources.String_GroupBox_TargetData;
            this.m_groupBoxSrcData.Text = Resources.String_GroupBox_SourceData;
            this.m_groupBoxAddField.Text = DataEditorResources.String_GroupBox_AddFields;
            this.m_labelDesDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelDesDataset.Text = Resources.String_Label_Dataset;
            this.m_labelDesField.Text = DataEditorResources.String_Label_JoinField;
            this.m_labelSrcDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelSrcDataset.Text = Resources.String_Label_Dataset;
            this.m_labelSrcField.Text = DataEditorResources.String_Label_JoinField;
            // The check column gets a header check box here, overriding the designer's false.
            this.m_ColumnAddCheckState.HaveHeaderCheckBox = true;
            this.m_ColumnAddCheckState.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ColumnAddCheckState.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_ColumnFieldName.HeaderText = DataEditorResources.String_ColumnHeader_SourceFieldName;
            this.m_ColumnNewFieldName.HeaderText = DataEditorResources.String_ColumnHeader_TargetFieldName;
            this.m_ColumnFieldType.HeaderText = Resources.String_ColumnHeader_FieldType;
            this.m_buttonAppend.Text = Resources.String_Button_OK;
            this.m_buttonClose.Text = Resources.String_Button_Cancel;
        }

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose call, not from the
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the target group sits above the source group on the left and the field
		/// grid on the right, with Append as AcceptButton and Close as CancelButton. The grid
		/// allows no added or deleted rows, only the target name column is not marked read-only,
		/// and the target datasource box excludes read-only datasources.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_buttonAppend = new UIButton();
			this.m_buttonClose = new UIButton();
			this.m_groupBoxAddField = new UIGroupBox();
			this.m_dataGridViewAddFields = new DataGridView();
			this.m_ColumnAddCheckState = new DataGridViewCheckBoxImageAndTextColumn();
			this.m_ColumnFieldName = new DataGridViewTextBoxColumn();
			this.m_ColumnNewFieldName = new DataGridViewTextBoxColumn();
			this.m_ColumnFieldType = new DataGridViewTextBoxColumn();
			this.m_groupBoxSrcData = new UIGroupBox();
			this.m_comboBoxSrcField = new UIComboBox();
			this.m_labelSrcField = new UILabel();
			this.m_comboBoxSrcDataset = new ComboBoxDataset();
			this.m_labelSrcDataset = new UILabel();
			this.m_comboBoxSrcDatasource = new ComboBoxDatasource();
			this.m_labelSrcDatasource = new UILabel();
			this.m_groupBoxDesData = new UIGroupBox();
			this.m_comboBoxDesField = new UIComboBox();
			this.m_labelDesField = new UILabel();
			this.m_comboBoxDesDataset = new ComboBoxDataset();
			this.m_labelDesDataset = new UILabel();
			this.m_comboBoxDesDatasource = new ComboBoxDatasource();
			this.m_labelDesDatasource = new UILabel();
			this.m_groupBoxAddField.SuspendLayout();
			((ISupportInitialize)(this.m_dataGridViewAddFields)).BeginInit();
			this.m_groupBoxSrcData.SuspendLayout();
			this.m_groupBoxDesData.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_buttonAppend
			// 
			this.m_buttonAppend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.m_buttonAppend.Location = new Point(458, 237);
			this.m_buttonAppend.Name = "m_buttonAppend";
			this.m_buttonAppend.Size = new Size(83, 23);
			this.m_buttonAppend.TabIndex = 4;
			this.m_buttonAppend.Text = "Append";
			this.m_buttonAppend.UseVisualStyleBackColor = true;
			// 
			// m_buttonClose
			// 
			this.m_buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.m_buttonClose.DialogResult = DialogResult.Cancel;
			this.m_buttonClose.Location = new Point(547, 237);
			this.m_buttonClose.Name = "m_buttonClose";
			this.m_buttonClose.Size = new Size(83, 23);
			this.m_buttonClose.TabIndex = 5;
			this.m_buttonClose.Text = "Close";
			this.m_buttonClose.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxAddField
			// 
			this.m_groupBoxAddField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_groupBoxAddField.BackColor = Color.Transparent;
			this.m_groupBoxAddField.Controls.Add(this.m_dataGridViewAddFields);
			this.m_groupBoxAddField.Location = new Point(251, 12);
			this.m_groupBoxAddField.Name = "m_groupBoxAddField";
			this.m_groupBoxAddField.Size = new Size(383, 215);
			this.m_groupBoxAddField.TabIndex = 2;
			this.m_groupBoxAddField.TabStop = false;
			this.m_groupBoxAddField.Text = "AddFields";
			// 
			// m_dataGridViewAddFields
			// 
			this.m_dataGridViewAddFields.AllowUserToAddRows = false;
			this.m_dataGridViewAddFields.AllowUserToDeleteRows = false;
			this.m_dataGridViewAddFields.AllowUserToResizeRows = false;
			this.m_dataGridViewAddFields.BackgroundColor = SystemColors.Window;
			this.m_dataGridViewAddFields.BorderStyle = BorderStyle.Fixed3D;
			this.m_dataGridViewAddFields.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewAddFields.Columns.AddRange(new DataGridViewColumn[] {
				this.m_ColumnAddCheckState,
				this.m_ColumnFieldName,
				this.m_ColumnNewFieldName,
				this.m_ColumnFieldType});
			this.m_dataGridViewAddFields.Dock = DockStyle.Fill;
			this.m_dataGridViewAddFields.EditMode = DataGridViewEditMode.EditOnEnter;
			this.m_dataGridViewAddFields.Location = new Point(3, 17);
			this.m_dataGridViewAddFields.Name = "m_dataGridViewAddFields";
			this.m_dataGridViewAddFields.RowHeadersVisible = false;
			this.m_dataGridViewAddFields.RowTemplate.Height = 23;
			this.m_dataGridViewAddFields.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewAddFields.Size = new Size(377, 195);
			this.m_dataGridViewAddFields.TabIndex = 0;
			// 
			// m_ColumnAddCheckState
			// 
			this.m_ColumnAddCheckState.HaveHeaderCheckBox = false;
			this.m_ColumnAddCheckState.HeaderText = "";
			this.m_ColumnAddCheckState.Name = "m_ColumnAddCheckState";
			this.m_ColumnAddCheckState.ReadOnly = true;
			this.m_ColumnAddCheckState.Resizable = DataGridViewTriState.False;
			this.m_ColumnAddCheckState.Width = 40;
			// 
			// m_ColumnFieldName
			// 
			this.m_ColumnFieldName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnFieldName.HeaderText = "SourceFieldName";
			this.m_ColumnFieldName.Name = "m_ColumnFieldName";
			this.m_ColumnFieldName.ReadOnly = true;
			this.m_ColumnFieldName.Resizable = DataGridViewTriState.True;
			this.m_ColumnFieldName.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// m_ColumnNewFieldName
			// 
			this.m_ColumnNewFieldName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnNewFieldName.HeaderText = "TargetFieldName";
			this.m_ColumnNewFieldName.Name = "m_ColumnNewFieldName";
			this.m_ColumnNewFieldName.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// m_ColumnFieldType
			// 
			this.m_ColumnFieldType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnFieldType.HeaderText = "FieldType";
			this.m_ColumnFieldType.Name = "m_ColumnFieldType";
			this.m_ColumnFieldType.ReadOnly = true;
			this.m_ColumnFieldType.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// m_groupBoxSrcData
			// 
			this.m_groupBoxSrcData.BackColor = Color.Transparent;
			this.m_groupBoxSrcData.Controls.Add(this.m_comboBoxSrcField);
			this.m_groupBoxSrcData.Controls.Add(this.m_labelSrcField);
			this.m_groupBoxSrcData.Controls.Add(this.m_comboBoxSrcDataset);
			this.m_groupBoxSrcData.Controls.Add(this.m_labelSrcDataset);
			this.m_groupBoxSrcData.Controls.Add(this.m_comboBoxSrcDatasource);
			this.m_groupBoxSrcData.Controls.Add(this.m_labelSrcDatasource);
			this.m_groupBoxSrcData.Location = new Point(6, 127);
			this.m_groupBoxSrcData.Name = "m_groupBoxSrcData";
			this.m_groupBoxSrcData.Size = new Size(239, 100);
			this.m_groupBoxSrcData.TabIndex = 1;
			this.m_groupBoxSrcData.TabStop = false;
			this.m_groupBoxSrcData.Text = "SourceData";
			// 
			// m_comboBoxSrcField
			// 
			this.m_comboBoxSrcField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxSrcField.AutoDropDownHeight = false;
			this.m_comboBoxSrcField.AutoDropDownWidth = false;
			this.m_comboBoxSrcField.BackColor = SystemColors.Control;
			this.m_comboBoxSrcField.DrawMode = DrawMode.Normal;
			this.m_comboBoxSrcField.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcField.FormattingEnabled = true;
			this.m_comboBoxSrcField.Location = new Point(93, 72);
			this.m_comboBoxSrcField.Name = "m_comboBoxSrcField";
			this.m_comboBoxSrcField.Size = new Size(137, 22);
			this.m_comboBoxSrcField.TabIndex = 5;
			// 
			// m_labelSrcField
			// 
			this.m_labelSrcField.AutoSize = true;
			this.m_labelSrcField.BackColor = Color.Transparent;
			this.m_labelSrcField.Location = new Point(6, 75);
			this.m_labelSrcField.Name = "m_labelSrcField";
			this.m_labelSrcField.Size = new Size(41, 12);
			this.m_labelSrcField.TabIndex = 4;
			this.m_labelSrcField.Text = "Field:";
			// 
			// m_comboBoxSrcDataset
			// 
			this.m_comboBoxSrcDataset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxSrcDataset.AutoDropDownHeight = false;
			this.m_comboBoxSrcDataset.AutoDropDownWidth = false;
			this.m_comboBoxSrcDataset.BackColor = SystemColors.Control;
			this.m_comboBoxSrcDataset.DrawMode = DrawMode.Normal;
			this.m_comboBoxSrcDataset.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDataset.FormattingEnabled = true;
			this.m_comboBoxSrcDataset.IsFirstItemEmpty = false;
			this.m_comboBoxSrcDataset.Location = new Point(93, 46);
			this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
			this.m_comboBoxSrcDataset.Size = new Size(137, 22);
			this.m_comboBoxSrcDataset.TabIndex = 3;
			// 
			// m_labelSrcDataset
			// 
			this.m_labelSrcDataset.AutoSize = true;
			this.m_labelSrcDataset.BackColor = Color.Transparent;
			this.m_labelSrcDataset.Location = new Point(6, 49);
			this.m_labelSrcDataset.Name = "m_labelSrcDataset";
			this.m_labelSrcDataset.Size = new Size(53, 12);
			this.m_labelSrcDataset.TabIndex = 2;
			this.m_labelSrcDataset.Text = "Dataset:";
			// 
			// m_comboBoxSrcDatasource
			// 
			this.m_comboBoxSrcDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxSrcDatasource.AutoDropDownHeight = false;
			this.m_comboBoxSrcDatasource.AutoDropDownWidth = false;
			this.m_comboBoxSrcDatasource.BackColor = SystemColors.Control;
			this.m_comboBoxSrcDatasource.DrawMode = DrawMode.Normal;
			this.m_comboBoxSrcDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDatasource.FormattingEnabled = true;
			this.m_comboBoxSrcDatasource.Location = new Point(93, 20);
			this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
			this.m_comboBoxSrcDatasource.Size = new Size(137, 22);
			this.m_comboBoxSrcDatasource.TabIndex = 1;
			// 
			// m_labelSrcDatasource
			// 
			this.m_labelSrcDatasource.AutoSize = true;
			this.m_labelSrcDatasource.BackColor = Color.Transparent;
			this.m_labelSrcDatasource.Location = new Point(6, 23);
			this.m_labelSrcDatasource.Name = "m_labelSrcDatasource";
			this.m_labelSrcDatasource.Size = new Size(71, 12);
			this.m_labelSrcDatasource.TabIndex = 0;
			this.m_labelSrcDatasource.Text = "Datasource:";
			// 
			// m_groupBoxDesData
			// 
			this.m_groupBoxDesData.BackColor = Color.Transparent;
			this.m_groupBoxDesData.Controls.Add(this.m_comboBoxDesField);
			this.m_groupBoxDesData.Controls.Add(this.m_labelDesField);
			this.m_groupBoxDesData.Controls.Add(this.m_comboBoxDesDataset);
			this.m_groupBoxDesData.Controls.Add(this.m_labelDesDataset);
			this.m_groupBoxDesData.Controls.Add(this.m_comboBoxDesDatasource);
			this.m_groupBoxDesData.Controls.Add(this.m_labelDesDatasource);
			this.m_groupBoxDesData.Location = new Point(6, 12);
			this.m_groupBoxDesData.Name = "m_groupBoxDesData";
			this.m_groupBoxDesData.Size = new Size(239, 100);
			this.m_groupBoxDesData.TabIndex = 0;
			this.m_groupBoxDesData.TabStop = false;
			this.m_groupBoxDesData.Text = "TargetData";
			// 
			// m_comboBoxDesField
			// 
			this.m_comboBoxDesField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxDesField.AutoDropDownHeight = false;
			this.m_comboBoxDesField.AutoDropDownWidth = false;
			this.m_comboBoxDesField.BackColor = SystemColors.Control;
			this.m_comboBoxDesField.DrawMode = DrawMode.Normal;
			this.m_comboBoxDesField.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxDesField.FormattingEnabled = true;
			this.m_comboBoxDesField.Information = "";
			this.m_comboBoxDesField.Location = new Point(93, 72);
			this.m_comboBoxDesField.Name = "m_comboBoxDesField";
			this.m_comboBoxDesField.Size = new Size(137, 22);
			this.m_comboBoxDesField.TabIndex = 5;
			// 
			// m_labelDesField
			// 
			this.m_labelDesField.AutoSize = true;
			this.m_labelDesField.BackColor = Color.Transparent;
			this.m_labelDesField.Location = new Point(6, 75);
			this.m_labelDesField.Name = "m_labelDesField";
			this.m_labelDesField.Size = new Size(41, 12);
			this.m_labelDesField.TabIndex = 4;
			this.m_labelDesField.Text = "Field:";
			// 
			// m_comboBoxDesDataset
			// 
			this.m_comboBoxDesDataset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxDesDataset.AutoDropDownHeight = false;
			this.m_comboBoxDesDataset.AutoDropDownWidth = false;
			this.m_comboBoxDesDataset.BackColor = SystemColors.Control;
			this.m_comboBoxDesDataset.DrawMode = DrawMode.Normal;
			this.m_comboBoxDesDataset.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxDesDataset.FormattingEnabled = true;
			this.m_comboBoxDesDataset.Information = "";
			this.m_comboBoxDesDataset.IsFirstItemEmpty = false;
			this.m_comboBoxDesDataset.Location = new Point(93, 46);
			this.m_comboBoxDesDataset.Name = "m_comboBoxDesDataset";
			this.m_comboBoxDesDataset.Size = new Size(137, 22);
			this.m_comboBoxDesDataset.TabIndex = 3;
			// 
			// m_labelDesDataset
			// 
			this.m_labelDesDataset.AutoSize = true;
			this.m_labelDesDataset.BackColor = Color.Transparent;
			this.m_labelDesDataset.Location = new Point(6, 49);
			this.m_labelDesDataset.Name = "m_labelDesDataset";
			this.m_labelDesDataset.Size = new Size(53, 12);
			this.m_labelDesDataset.TabIndex = 2;
			this.m_labelDesDataset.Text = "Dataset:";
			// 
			// m_comboBoxDesDatasource
			// 
			this.m_comboBoxDesDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxDesDatasource.AutoDropDownHeight = false;
			this.m_comboBoxDesDatasource.AutoDropDownWidth = false;
			this.m_comboBoxDesDatasource.BackColor = SystemColors.Control;
			this.m_comboBoxDesDatasource.DrawMode = DrawMode.Normal;
			this.m_comboBoxDesDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxDesDatasource.FormattingEnabled = true;
			this.m_comboBoxDesDatasource.IncludeReadOnly = false;
			this.m_comboBoxDesDatasource.Location = new Point(93, 20);
			this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
			this.m_comboBoxDesDatasource.Size = new Size(137, 22);
			this.m_comboBoxDesDatasource.TabIndex = 1;
			// 
			// m_labelDesDatasource
			// 
			this.m_labelDesDatasource.AutoSize = true;
			this.m_labelDesDatasource.BackColor = Color.Transparent;
			this.m_labelDesDatasource.Location = new Point(6, 23);
			this.m_labelDesDatasource.Name = "m_labelDesDatasource";
			this.m_labelDesDatasource.Size = new Size(71, 12);
			this.m_labelDesDatasource.TabIndex = 0;
			this.m_labelDesDatasource.Text = "Datasource:";
			// 
			// _FormDatasetAppendColumn
			// 
			this.AcceptButton = this.m_buttonAppend;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_buttonClose;
			this.ClientSize = new Size(640, 270);
			this.Controls.Add(this.m_groupBoxAddField);
			this.Controls.Add(this.m_groupBoxSrcData);
			this.Controls.Add(this.m_groupBoxDesData);
			this.Controls.Add(this.m_buttonClose);
			this.Controls.Add(this.m_buttonAppend);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormDatasetAppendColumn";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "AppendColumn";
			this.m_groupBoxAddField.ResumeLayout(false);
			((ISupportInitialize)(this.m_dataGridViewAddFields)).EndInit();
			this.m_groupBoxSrcData.ResumeLayout(false);
			this.m_groupBoxSrcData.PerformLayout();
			this.m_groupBoxDesData.ResumeLayout(false);
			this.m_groupBoxDesData.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
