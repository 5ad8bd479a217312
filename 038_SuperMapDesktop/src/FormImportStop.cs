using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Dialog that imports stop points from a point dataset into the first active element of the
	/// owner's active network instance: the map windows' twin of FormImportStop3D, which the
	/// parameter panel's Import menu item opens.
	/// </summary>
	internal class FormImportStop : UIForm
	{
		private UIGroupBox m_groupBoxSourceData = new UIGroupBox();
		private UIButton m_buttonCancel = new UIButton();
		private UIButton m_buttonOK = new UIButton();
		private UIButton m_buttonSetFilter = new UIButton();
		private UITextBox m_textBoxFilter = new UITextBox();
		private UILabel m_labelFilter = new UILabel();
		private UILabel m_labelDataset = new UILabel();
		private ComboBoxDataset m_comboBoxDataset = new ComboBoxDataset();
		private ComboBoxDatasource m_comboBoxDatasource = new ComboBoxDatasource();
		private UILabel m_labelDatasource = new UILabel();
		private UICheckBox m_checkBoxOverWrite = new UICheckBox();
		private UIComboBox m_comboBoxNameField = new UIComboBox();
		private UILabel m_labelNameField = new UILabel();

		private DatasetVector m_dataset;
		private _AnalystParameter m_onwer;
		private string m_nameField;
		private _FormProgressBar m_progressForm;

		public FormImportStop(_AnalystParameter onwer)
		{
			InitializeComponent();
			m_onwer = onwer;
			m_nameField = "";
		}

		// The layout of FormImportStop3D: source data above, the overwrite box and the buttons below.
		private void InitializeComponent()
		{
			Control[] labels = { m_labelDatasource, m_labelDataset, m_labelNameField, m_labelFilter };
			Control[] boxes = { m_comboBoxDatasource, m_comboBoxDataset, m_comboBoxNameField };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].AutoSize = true;
				labels[i].Location = new Point(6, 25 + i * 28);
				m_groupBoxSourceData.Controls.Add(labels[i]);
			}
			for (int i = 0; i < boxes.Length; i++)
			{
				(boxes[i] as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
				boxes[i].SetBounds(96, 20 + i * 29, 226, 20);
				m_groupBoxSourceData.Controls.Add(boxes[i]);
			}
			m_comboBoxDatasource.IncludeReadOnly = false;
			m_textBoxFilter.SetBounds(96, 105, 184, 21);
			m_buttonSetFilter.SetBounds(286, 104, 36, 23);
			m_buttonSetFilter.Text = "...";
			m_groupBoxSourceData.Controls.Add(m_textBoxFilter);
			m_groupBoxSourceData.Controls.Add(m_buttonSetFilter);
			m_groupBoxSourceData.SetBounds(12, 12, 328, 137);
			m_checkBoxOverWrite.AutoSize = true;
			m_checkBoxOverWrite.Checked = true;
			m_checkBoxOverWrite.Location = new Point(20, 159);
			m_buttonOK.SetBounds(184, 155, 75, 23);
			m_buttonOK.DialogResult = DialogResult.OK;
			m_buttonCancel.SetBounds(265, 155, 75, 23);
			m_buttonCancel.DialogResult = DialogResult.Cancel;
			m_comboBoxNameField.SelectedIndexChanged += new EventHandler(this.m_comboBoxNameField_SelectedIndexChanged);
			m_buttonSetFilter.Click += new EventHandler(this.m_buttonSetFilter_Click);
			m_comboBoxDataset.SelectedIndexChanged += new EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
			m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
			m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
			this.AcceptButton = m_buttonOK;
			this.CancelButton = m_buttonCancel;
			this.ClientSize = new Size(352, 188);
			this.Controls.AddRange(new Control[] { m_checkBoxOverWrite, m_buttonOK, m_buttonCancel, m_groupBoxSourceData });
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.FormImportStop_Load);
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				NetInstance netAnalysisTheme = m_onwer.ActiveNetInstance;
				if (m_dataset != null && netAnalysisTheme != null)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ANALYST10);
					if (m_checkBoxOverWrite.Checked)
					{
						netAnalysisTheme.RemoveGeometry(netAnalysisTheme.ActiveElements[0]);
						netAnalysisTheme.ActiveElements[0].NetElements.Clear();
					}

					bool nameFind = false;
					foreach (FieldInfo fieldinfo in m_dataset.FieldInfos)
					{
						if (fieldinfo.Caption.ToLower().Equals(m_nameField.ToLower()))
						{
							nameFind = true;
						}
					}

					QueryParameter query = new QueryParameter() { AttributeFilter = m_textBoxFilter.Text, CursorType = SuperMap.Data.CursorType.Static };
					Recordset recordset = m_dataset.Query(query);
					if (recordset != null)
					{
						recordset.MoveFirst();
						int okCount = 0;
						int count = 0;
						if (recordset.RecordCount > 1)
						{
							ProgressForm();
						}
						while (!recordset.IsEOF)
						{
							count++;
							object objGuide = nameFind ? recordset.GetFieldValue(m_nameField) : null;
							GeoPoint geometry = recordset.GetGeometry() as GeoPoint;
							// A location holds one stop: a record at an existing stop is reported and skipped.
							if (NetworkAnalystHelper.IsStopExist(netAnalysisTheme, netAnalysisTheme.ActiveElements[0], geometry.InnerPoint))
							{
								Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Error_OneLocationOnlyOneStop);
							}
							else
							{
								NetElement netElement = netAnalysisTheme.CreateNetElement(netAnalysisTheme.ActiveElements[0], geometry.InnerPoint);
								if (netElement != null)
								{
									if (objGuide != null)
									{
										netElement.Caption = objGuide.ToString();
										netAnalysisTheme.OnNetElementAdded(netElement, false);
									}
									okCount++;
								}
								// Event, BeginStop and EndStop elements take a single stop.
								ElementType type = netAnalysisTheme.ActiveElements[0].ElementType;
								if (type == ElementType.Event || type == ElementType.BeginStop || type == ElementType.EndStop)
								{
									break;
								}
							}
							CommonToolkit.ReleaseGeometry(ref geometry);
							if (m_progressForm != null)
							{
								if (m_progressForm.ProgressFormAction == ProgressFormAction.Cancel)
								{
									m_progressForm.Close();
									m_progressForm = null;
									CommonToolkit.ReleaseRecordset(ref recordset);
									return;
								}
								m_progressForm.Value = count * 100 / recordset.RecordCount;
								m_progressForm.ProgressTitle = count.ToString() + @"/" + recordset.RecordCount.ToString();
							}
							recordset.MoveNext();
						}
						if (m_progressForm != null)
						{
							m_progressForm.Close();
							m_progressForm = null;
						}
						Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_BuildFacility_ImportSuccess, okCount, recordset.RecordCount - okCount));
					}

					CommonToolkit.ReleaseRecordset(ref recordset);
					netAnalysisTheme.NetLayer.NetForm.Refresh();
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ANALYST10);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ANALYST10);
			}
		}

		protected void ProgressForm()
		{
			if (m_progressForm == null)
			{
				m_progressForm = new _FormProgressBar();
				m_progressForm.PauseButtonVisiable = false;
				m_progressForm.CancelButtonVisiable = true;
				m_progressForm.Title = Text;
				m_progressForm.TopMost = true;
				m_progressForm.BeginShow();
			}
		}

		private void FormImportStop_Load(object sender, EventArgs e)
		{
			try
			{
				m_groupBoxSourceData.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GroupBox_SourceDataset;
				m_labelDatasource.Text = Resources.String_Label_Datasource;
				m_labelDataset.Text = Resources.String_Label_Dataset;
				m_labelFilter.Text = NetworkAnalystResources.String_Label_Filter;
				m_checkBoxOverWrite.Text = NetworkAnalystResources.String_ClearCurrentStops;
				m_buttonOK.Text = Resources.String_Button_OK;
				m_buttonCancel.Text = Resources.String_Button_Cancel;
				m_labelNameField.Text = NetworkAnalystResources.String_NameField;

				m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Point };
				// Clearing existing stops cannot be chosen when the active element is BeginStop.
				m_checkBoxOverWrite.Enabled = m_onwer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.BeginStop;
				if (m_comboBoxDatasource.SelectedDatasource != null)
				{
					m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
					if (m_comboBoxDataset.Items.Count > 0)
					{
						m_comboBoxDataset.SelectedIndex = 0;
						m_dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
					}
				}
				NetElement element = m_onwer.ActiveNetInstance.ActiveElements[0];
				if (element.Parent != null)
				{
					element = element.Parent;
				}
				Text = Resources.String_Button_Import + element.Caption;
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ANALYST10);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxDatasource.SelectedDatasource != null)
			{
				m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
			}
			m_buttonOK.Enabled = m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDataset.SelectedDataset != null;
		}

		private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
			if (m_dataset != null)
			{
				m_comboBoxNameField.Items.Clear();
				foreach (FieldInfo fieldInfo in m_dataset.FieldInfos)
				{
					// Text fields are offered as names; "stopname" is preselected, else the first.
					if (fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText)
					{
						int index = m_comboBoxNameField.Items.Add(fieldInfo.Name);
						if (fieldInfo.Name.Equals("stopname") || index == 0)
						{
							m_comboBoxNameField.SelectedIndex = index;
						}
					}
				}
			}
		}

		private void m_buttonSetFilter_Click(object sender, EventArgs e)
		{
			if (m_comboBoxDataset.SelectedDataset != null)
			{
				SQLExpressionForm form = new SQLExpressionForm(new Dataset[] { m_comboBoxDataset.SelectedDataset });
				form.StartPosition = FormStartPosition.CenterScreen;
				form.SQLSentence = m_textBoxFilter.Text;
				if (form.ShowDialog() == DialogResult.OK)
				{
					m_textBoxFilter.Text = form.SQLSentence;
				}
			}
		}

		private void m_comboBoxNameField_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_nameField = m_comboBoxNameField.Text;
		}
	}
}
