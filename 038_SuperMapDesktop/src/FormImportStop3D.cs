/*
 * A dialog that imports records from a 3D point dataset as stops into the first active element of
 * the owner's current network analysis instance. Load fills in the captions, limits the dataset
 * list to 3D point datasets and selects the first dataset. The datasource, dataset and name-field
 * combo boxes then keep m_dataset and m_nameField up to date. On OK the filtered records are
 * queried, and existing stops may be cleared first. A net element is created at each point and
 * captioned from the name field, and the created and failed counts are written to the output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class FormImportStop3D : UIForm
	{
		private System.ComponentModel.IContainer components;

		private UIGroupBox m_groupBoxSourceData;
		private UIButton m_buttonCancel;
		private UIButton m_buttonOK;
		private UIButton m_buttonSetFilter;
		private UITextBox m_textBoxFilter;
		private UILabel m_labelFilter;
		private UILabel m_labelDataset;
		private ComboBoxDataset m_comboBoxDataset;
		private ComboBoxDatasource m_comboBoxDatasource;
		private UILabel m_labelDatasource;
		private UICheckBox m_checkBoxOverWrite;
		private UIComboBox m_comboBoxNameField;
		private UILabel m_labelNameField;

		/// <summary>
		/// Set on Load and on each dataset change; OK does nothing while it is null.
		/// </summary>
		private DatasetVector m_dataset;
		/// <summary>
		/// Supplies ActiveNetInstance, whose ActiveElements[0] is the element that receives every
		/// imported stop.
		/// </summary>
		private _AnalystParameter3D m_onwer;
		/// <summary>
		/// Starts empty, not null, so the ToLower comparison in OK cannot throw before a name field
		/// is chosen.
		/// </summary>
		private string m_nameField;
		/// <summary>
		/// Exists only while an import of more than one record runs; it is set back to null after
		/// closing, so ProgressForm builds a new one next time.
		/// </summary>
		private _FormProgressBar m_progressForm;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 私有方法

		/// <summary>
		/// 初始化界面上的空间
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxNameField = new SuperMap.Desktop.UI.UIComboBox();
			this.m_buttonSetFilter = new SuperMap.Desktop.UI.UIButton();
			this.m_textBoxFilter = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelFilter = new SuperMap.Desktop.UI.UILabel();
			this.m_labelNameField = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_checkBoxOverWrite = new SuperMap.Desktop.UI.UICheckBox();
			this.m_groupBoxSourceData.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxSourceData
			// 
			this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxNameField);
			this.m_groupBoxSourceData.Controls.Add(this.m_buttonSetFilter);
			this.m_groupBoxSourceData.Controls.Add(this.m_textBoxFilter);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelFilter);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelNameField);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDatasource);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelDatasource);
			this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
			this.m_groupBoxSourceData.Size = new System.Drawing.Size(328, 137);
			this.m_groupBoxSourceData.TabIndex = 0;
			this.m_groupBoxSourceData.TabStop = false;
			this.m_groupBoxSourceData.Text = "SourceData";
			// 
			// m_comboBoxNameField
			// 
			this.m_comboBoxNameField.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxNameField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxNameField.FormattingEnabled = true;
			this.m_comboBoxNameField.Location = new System.Drawing.Point(96, 78);
			this.m_comboBoxNameField.Name = "m_comboBoxNameField";
			this.m_comboBoxNameField.Size = new System.Drawing.Size(226, 20);
			this.m_comboBoxNameField.TabIndex = 5;
			this.m_comboBoxNameField.SelectedIndexChanged += new EventHandler(this.m_comboBoxNameField_SelectedIndexChanged);
			// 
			// m_buttonSetFilter
			// 
			this.m_buttonSetFilter.Location = new System.Drawing.Point(286, 104);
			this.m_buttonSetFilter.Name = "m_buttonSetFilter";
			this.m_buttonSetFilter.Size = new System.Drawing.Size(36, 23);
			this.m_buttonSetFilter.TabIndex = 8;
			this.m_buttonSetFilter.Text = "...";
			this.m_buttonSetFilter.UseVisualStyleBackColor = true;
			this.m_buttonSetFilter.Click += new EventHandler(this.m_buttonSetFilter_Click);
			// 
			// m_textBoxFilter
			// 
			this.m_textBoxFilter.Location = new System.Drawing.Point(96, 105);
			this.m_textBoxFilter.Name = "m_textBoxFilter";
			this.m_textBoxFilter.Size = new System.Drawing.Size(184, 21);
			this.m_textBoxFilter.TabIndex = 7;
			// 
			// m_labelFilter
			// 
			this.m_labelFilter.AutoSize = true;
			this.m_labelFilter.BackColor = System.Drawing.Color.Transparent;
			this.m_labelFilter.Location = new System.Drawing.Point(6, 109);
			this.m_labelFilter.Name = "m_labelFilter";
			this.m_labelFilter.Size = new System.Drawing.Size(47, 12);
			this.m_labelFilter.TabIndex = 6;
			this.m_labelFilter.Text = "Filter:";
			// 
			// m_labelNameField
			// 
			this.m_labelNameField.AutoSize = true;
			this.m_labelNameField.BackColor = System.Drawing.Color.Transparent;
			this.m_labelNameField.Location = new System.Drawing.Point(6, 82);
			this.m_labelNameField.Name = "m_labelNameField";
			this.m_labelNameField.Size = new System.Drawing.Size(65, 12);
			this.m_labelNameField.TabIndex = 4;
			this.m_labelNameField.Text = "NameField:";
			// 
			// m_labelDataset
			// 
			this.m_labelDataset.AutoSize = true;
			this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDataset.Location = new System.Drawing.Point(6, 54);
			this.m_labelDataset.Name = "m_labelDataset";
			this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelDataset.TabIndex = 2;
			this.m_labelDataset.Text = "Dataset:";
			// 
			// m_comboBoxDataset
			// 
			this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDataset.FormattingEnabled = true;
			this.m_comboBoxDataset.Location = new System.Drawing.Point(96, 49);
			this.m_comboBoxDataset.Name = "m_comboBoxDataset";
			this.m_comboBoxDataset.Size = new System.Drawing.Size(226, 20);
			this.m_comboBoxDataset.TabIndex = 3;
			this.m_comboBoxDataset.SelectedIndexChanged += new EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
			// 
			// m_comboBoxDatasource
			// 
			this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasource.FormattingEnabled = true;
			this.m_comboBoxDatasource.IncludeReadOnly = false;
			this.m_comboBoxDatasource.Location = new System.Drawing.Point(96, 20);
			this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
			this.m_comboBoxDatasource.Size = new System.Drawing.Size(226, 20);
			this.m_comboBoxDatasource.TabIndex = 1;
			this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
			// 
			// m_labelDatasource
			// 
			this.m_labelDatasource.AutoSize = true;
			this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDatasource.Location = new System.Drawing.Point(6, 25);
			this.m_labelDatasource.Name = "m_labelDatasource";
			this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelDatasource.TabIndex = 0;
			this.m_labelDatasource.Text = "Datasource:";
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(265, 155);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 3;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.DialogResult = DialogResult.OK;
			this.m_buttonOK.Location = new System.Drawing.Point(184, 155);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 2;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
			// 
			// m_checkBoxOverWrite
			// 
			this.m_checkBoxOverWrite.AutoSize = true;
			this.m_checkBoxOverWrite.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxOverWrite.Checked = true;
			this.m_checkBoxOverWrite.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxOverWrite.Location = new System.Drawing.Point(20, 159);
			this.m_checkBoxOverWrite.Name = "m_checkBoxOverWrite";
			this.m_checkBoxOverWrite.Size = new System.Drawing.Size(78, 16);
			this.m_checkBoxOverWrite.TabIndex = 1;
			this.m_checkBoxOverWrite.Text = "OverWrite";
			this.m_checkBoxOverWrite.UseVisualStyleBackColor = false;
			// 
			// FormImportStop3D
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(352, 188);
			this.Controls.Add(this.m_checkBoxOverWrite);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_groupBoxSourceData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImportStop3D";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormImportStop";
			this.Load += new EventHandler(this.FormImportStop_Load);
			this.m_groupBoxSourceData.ResumeLayout(false);
			this.m_groupBoxSourceData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// The owner must already have an active net instance with at least one active element,
		/// because Load indexes ActiveElements[0].
		/// </summary>
		public FormImportStop3D(_AnalystParameter3D onwer)
		{
			InitializeComponent();
			m_onwer = onwer;
			m_nameField = "";
		}

		/// <summary>
		/// Accepts either the enum name or the matching localized resource text, compared
		/// case-sensitively; for example "TSPEnd" gives TSPEnd, and any other string gives None.
		/// </summary>
		private Element3DType GetElementType(string type)
		{
			Element3DType elementType = Element3DType.None;
			if (type.Equals(Element3DType.TSPBegin.ToString()) || type.Equals(NetworkAnalystResources.String_StartStop))
			{
				elementType = Element3DType.TSPBegin;
			}
			else if (type.Equals(Element3DType.TSPEnd.ToString()) || type.Equals(NetworkAnalystResources.String_EndStop))
			{
				elementType = Element3DType.TSPEnd;
			}
			else if (type.Equals(Element3DType.TSPBeginandEnd.ToString()) || type.Equals(NetworkAnalystResources.String_StartEndStop))
			{
				elementType = Element3DType.TSPBeginandEnd;
			}
			else if (type.Equals(Element3DType.TSPMiddle.ToString()) || type.Equals(NetworkAnalystResources.String_MiddleStop))
			{
				elementType = Element3DType.TSPMiddle;
			}

			return elementType;
		}

		/// <summary>
		/// Any exception is logged against ANALYST10 and FunctionSuccess is then skipped, so only a
		/// completed import reports success.
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
                NetInstance3D netAnalysisTheme = m_onwer.ActiveNetInstance;
				if (m_dataset != null && netAnalysisTheme != null)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ANALYST10);
					//清空当前事件，当无法打开文件导入停靠点时要给用户提示，但是不要影响程序的运行
					if (m_checkBoxOverWrite.Checked)
					{
						// Clears the element's drawn geometry and its child elements before the
						// new records are added.
						netAnalysisTheme.RemoveGeometry(netAnalysisTheme.ActiveElements[0]);
						netAnalysisTheme.ActiveElements[0].NetElements.Clear();
					}

					bool nameFind = false;
					bool typeFind = false;
					string fieldType = "";
					// Field captions are matched against the chosen field name ignoring case; a
					// caption equal to "stoptype" in any case is remembered separately.
					foreach (FieldInfo fieldinfo in m_dataset.FieldInfos)
					{
						if (fieldinfo.Caption.ToLower().Equals(m_nameField.ToLower()))
						{
							nameFind = true;
						}
                        else if (fieldinfo.Caption.ToLower().Equals("stoptype"))
                    {
                        fieldType = fieldinfo.Caption;
						typeFind = true;
					}
                    }

                    // The attribute filter comes straight from the filter text box, which the SQL
                    // expression editor can fill in.
                    QueryParameter query = new QueryParameter() 
                    { 
                        AttributeFilter = m_textBoxFilter.Text, 
                        CursorType = SuperMap.Data.CursorType.Static 
                    };
					Recordset recordset = m_dataset.Query(query);
					if (recordset != null)
					{
						recordset.MoveFirst();
						int okCount = 0;
						int count = 0;
						// The progress window appears only when there are at least two records, so
						// the percentage divisions below never divide by zero.
						if (recordset.RecordCount > 1)
						{
							ProgressForm();
						}
						GeoPoint3D geometry3d = null;
						NetElement3D netElement3d = null;
                        while (!recordset.IsEOF)
						{
							count++;
							object objGuide = null;
							if (nameFind)
							{
								objGuide = recordset.GetFieldValue(m_nameField);
							}
							if (typeFind)
							{
								recordset.GetFieldValue(fieldType);
							}
							geometry3d = recordset.GetGeometry() as GeoPoint3D;
							// A second stop at the same location is refused: a message is logged,
							// progress advances and the record is skipped without counting as
							// created.
							if (NetworkAnalystHelper.IsStopExist(netAnalysisTheme, netAnalysisTheme.ActiveElements[0], geometry3d.InnerPoint3D))
							{
								Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Error_OneLocationOnlyOneStop);
								if (m_progressForm != null)
								{
									if (m_progressForm.ProgressFormAction == ProgressFormAction.Cancel)
									{
										m_progressForm.Close();
										m_progressForm = null;
										CommonToolkit.ReleaseRecordset(ref recordset);
										return;
									}
									// Percentage done, for example record 3 of 12 gives 3*100/12 =
									// 25.
									m_progressForm.Value = count * 100 / recordset.RecordCount;
									m_progressForm.ProgressTitle = count.ToString() + @"/" + recordset.RecordCount.ToString();
								}
								recordset.MoveNext();
							    continue;
							}
							IFormScene scene = Application.ActiveForm as IFormScene;
							// The tolerance flag is set only when the dataset uses a
							// longitude/latitude coordinate system.
							bool isTolerance = (m_dataset != null && m_dataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude);
							// Passes true only when the active form is a scene in globe mode; flat
							// scenes and forms that are not scenes pass false.
							if (scene != null && scene.SceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
							{
								netElement3d = netAnalysisTheme.CreateNetElement(netAnalysisTheme.ActiveElements[0], geometry3d.InnerPoint3D, true, isTolerance);
							}
							else
							{
								netElement3d = netAnalysisTheme.CreateNetElement(netAnalysisTheme.ActiveElements[0], geometry3d.InnerPoint3D, false, isTolerance);
							}
							if (netElement3d != null)
							{
								// The caption is set and the added notification is raised only
								// when a name value was read, but every non-null element counts as
								// created.
								if (objGuide != null)
								{
									netElement3d.Caption = objGuide.ToString();
									netAnalysisTheme.OnNetElementAdded(netElement3d, false);
								}
								okCount++;
							}
							// For Event, BeginStop and EndStop elements the loop stops after the
							// first record, so at most one point is imported.
							if (netAnalysisTheme.ActiveElements[0].ElementType == Element3DType.Event || netAnalysisTheme.ActiveElements[0].ElementType == Element3DType.BeginStop || netAnalysisTheme.ActiveElements[0].ElementType == Element3DType.EndStop)
							{
								break;
							}
							CommonToolkit.ReleaseGeometry(ref geometry3d);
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
						// Failed count is the total minus created, for example 10 records with 7
						// created reports 7 and 3; skipped duplicates count as failed.
						string info = string.Format(NetworkAnalystResources.String_BuildFacility_ImportSuccess, okCount, recordset.RecordCount - okCount);
						Application.ActiveApplication.Output.Output(info);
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

		/// <summary>
		/// Builds the window only if none exists, with Cancel shown and Pause hidden; its title is
		/// the dialog text set in Load.
		/// </summary>
		protected void ProgressForm()
		{
			try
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
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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

                // Set before the datasource is assigned below, so the dataset list holds only 3D
                // point datasets.
                m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Point3D };
				Element3DType element3DType = m_onwer.ActiveNetInstance.ActiveElements[0].ElementType;
				// When the active element is BeginStop the overwrite box is disabled, but it stays
				// checked by default, so OK still clears the existing stops.
				bool isCheck = !(element3DType == Element3DType.BeginStop);
				m_checkBoxOverWrite.Enabled = isCheck;

				if (m_comboBoxDatasource.SelectedDatasource != null)
				{
					m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
					if (m_comboBoxDataset.Items.Count > 0)
					{
						m_comboBoxDataset.SelectedIndex = 0;
						m_dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
					}
                }

				// The title uses the parent's caption when the active element has a parent,
				// otherwise its own caption.
				NetElement3D element = m_onwer.ActiveNetInstance.ActiveElements[0];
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

		/// <summary>
		/// OK is enabled only when both a datasource and a dataset in it are selected.
		/// </summary>
		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxDatasource.SelectedDatasource != null)
			{
				m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
				if (m_comboBoxDataset.SelectedDataset == null)
				{
					m_buttonOK.Enabled = false;
				}
				else
				{
					this.m_buttonOK.Enabled = true;
				}
			}
			else
			{
				this.m_buttonOK.Enabled = false;
			}
		}

		/// <summary>
		/// Only Text and WText fields can serve as names. A field named exactly "stopname" is
		/// preferred, otherwise the first listed field is chosen. Each selection fires the name
		/// combo event, which updates m_nameField.
		/// </summary>
		private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
			if (m_dataset != null)
			{
				m_comboBoxNameField.Items.Clear();
				string guideName = "";
				foreach (FieldInfo fieldInfo in m_dataset.FieldInfos)
				{
					if (fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText)
					{
						int index = m_comboBoxNameField.Items.Add(fieldInfo.Name);
						if (fieldInfo.Name.Equals("stopname"))
						{
							guideName = fieldInfo.Name;
							m_comboBoxNameField.SelectedIndex = index;
						}
					}
				}

				if (m_comboBoxNameField.Items.Count > 0 && guideName == "")
				{
					m_comboBoxNameField.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Opens the SQL editor on the selected dataset, starting from the current filter; the text
		/// box changes only when the editor closes with OK.
		/// </summary>
		private void m_buttonSetFilter_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_comboBoxDataset.SelectedDataset != null)
				{
					Dataset[] datasets = new Dataset[] { m_comboBoxDataset.SelectedDataset, };
					SQLExpressionForm form = new SQLExpressionForm(datasets);
					form.StartPosition = FormStartPosition.CenterScreen;
					form.SQLSentence = m_textBoxFilter.Text;
					if (form.ShowDialog() == DialogResult.OK)
					{
						m_textBoxFilter.Text = form.SQLSentence;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Stores the field name shown in the combo; OK uses it both to find the field's caption
		/// and to read each record's value.
		/// </summary>
		private void m_comboBoxNameField_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_nameField = m_comboBoxNameField.Text;
		}
	}
}
