/*
 * Lets the user pick a grid DEM dataset and a region dataset and then runs
 * TerrainBuilder.BuildLake on them, taking the lake height either from a numeric field of the
 * region dataset or from one typed-in value. Changes in the datasource, dataset, field and value
 * controls update the cached fields m_datasourceDEM, m_datasourceLake, m_datasetDEM,
 * m_datasetLake, m_lakeField and m_altitudeValue, and the handlers finish by calling
 * CheckButtonOKEnabled. Clicking OK runs DoBuild through a progress form stored in m_progressForm.
 * While the build runs, TerrainBuilder_Stepped forwards progress to that form and turns its cancel
 * into a cancel of the build, and the result is written to the application output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 构建湖面(_FormBuildLake)
	/// </summary>
	internal partial class _FormBuildLake : SuperMap.Desktop.UI.UIForm
	{
		#region 构造函数、析构函数
		/// <summary>
		/// 构建湖面(_FormBuildLake)构造函数
		/// </summary>
		public _FormBuildLake()
		{
			// The designer-created controls must exist before the lines below attach handlers and
			// set properties on them.
			InitializeComponent();
			this.m_textBoxAltitudeValue.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxAltitudeValue_ValueChanged);
			// The dataset lists are limited to grids for the DEM and to regions for the lake
			// polygons, so the "as DatasetGrid" and "as DatasetVector" casts in the handlers match
			// what the combo boxes offer.
			this.m_comboBoxDatasetDEM.DatasetTypes = new DatasetType[] { DatasetType.Grid };
			this.m_comboBoxDatasetLake.DatasetTypes = new DatasetType[] { DatasetType.Region };
			// The same default height is pushed into the text box two lines down, so the field and
			// the box start out equal.
			this.m_altitudeValue = -9999.0;
			this.m_lakeField = string.Empty;
			this.m_textBoxAltitudeValue.Value = this.m_altitudeValue;
			this.m_workspace = Application.ActiveApplication.Workspace;
		}
		#endregion

		#region 界面初始化


		/// <summary>
		/// 加载事件
		/// </summary>
		/// <param name="e">参数</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.InitializeResources();
			// If this selects index 0, the datasource handler also fires. The two assignments
			// below still run so that the dataset lists are filled when a datasource was already
			// selected and no event fired.
			this.InitializeComboBoxDatasourceSelectedIndex(m_comboBoxDatasourceDEM);
			this.InitializeComboBoxDatasourceSelectedIndex(m_comboBoxDatasourceLake);
			this.m_comboBoxDatasetDEM.Datasource = this.m_comboBoxDatasourceDEM.SelectedDatasource;
			this.m_comboBoxDatasetLake.Datasource = this.m_comboBoxDatasourceLake.SelectedDatasource;
		}

		private void InitializeComboBoxDatasourceSelectedIndex(ComboBoxDatasource comboBoxDatasource)
		{
			try
			{
				// An empty list or an existing selection is left as is; with no datasource chosen,
				// the datasets stay null and OK stays disabled.
				if (comboBoxDatasource != null && comboBoxDatasource.Items.Count > 0 && comboBoxDatasource.SelectedDatasource == null)
				{
					comboBoxDatasource.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#endregion

		#region 事件

		/// <summary>
		/// DEM 数据源选择事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_comboBoxDatasourceDEM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The dataset list is reloaded only when a different datasource is chosen. After
				// the reload, the cached DEM is re-read from the combo box, and it is null when
				// the datasource holds no grid.
				if (!object.ReferenceEquals(this.m_datasourceDEM, this.m_comboBoxDatasourceDEM.SelectedDatasource))
				{
					this.m_datasourceDEM = this.m_comboBoxDatasourceDEM.SelectedDatasource;
					this.m_comboBoxDatasetDEM.Datasource = this.m_datasourceDEM;
					this.m_datasetDEM = this.m_comboBoxDatasetDEM.SelectedDataset as DatasetGrid;
				}
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 湖数据源选择事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_comboBoxDatasourceLake_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!object.ReferenceEquals(this.m_datasourceLake, this.m_comboBoxDatasourceLake.SelectedDatasource))
				{
					this.m_datasourceLake = this.m_comboBoxDatasourceLake.SelectedDatasource;
					this.m_comboBoxDatasetLake.Datasource = this.m_datasourceLake;
					this.m_datasetLake = this.m_comboBoxDatasetLake.SelectedDataset as DatasetVector;
				}
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 湖数据集选择事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_comboBoxDatasetLake_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				DatasetVector datasetTemp = this.m_comboBoxDatasetLake.SelectedDataset as DatasetVector;
				// The field list is rebuilt only when the selected lake dataset is a different
				// object, so choosing the same dataset again keeps the chosen field.
				if (!object.ReferenceEquals(this.m_datasetLake, datasetTemp))
				{
					this.m_datasetLake = datasetTemp;
					this.InitializeAltitudeField();
				}
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// DEM 数据集选择事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_comboBoxDatasetDEM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				DatasetGrid datasetTemp = this.m_comboBoxDatasetDEM.SelectedDataset as DatasetGrid;
				if (!object.ReferenceEquals(datasetTemp, this.m_datasetDEM))
				{
					this.m_datasetDEM = datasetTemp;
					if (this.m_datasetDEM != null)
					{
						// The numeric box is capped at the DEM's largest cell value. A null DEM
						// leaves the previous cap in place.
						this.m_textBoxAltitudeValue.MaxValue = this.m_datasetDEM.MaxValue;
					}
				}
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// RadioButton 湖面高程选择事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_radioButtonAltitudeField_CheckedChanged(object sender, System.EventArgs e)
		{
			// Exactly one height input is enabled at a time: the field list when the field option
			// is checked, otherwise the value box.
			this.m_comboBoxAltitudeField.Enabled = this.m_radioButtonAltitudeField.Checked;
			this.m_textBoxAltitudeValue.Enabled = !this.m_radioButtonAltitudeField.Checked;
			this.CheckButtonOKEnabled();
		}

		/// <summary>
		/// TextBox 湖面高程 ValueChanged 事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_textBoxAltitudeValue_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_altitudeValue = this.m_textBoxAltitudeValue.Value;
				this.CheckButtonOKEnabled();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 湖面高程字段选择事件处理
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_comboBoxAltitudeField_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The empty first item gives an empty field name. If nothing is selected,
				// SelectedItem is null, and the resulting exception is caught and logged.
				string lakeFieldTemp = this.m_comboBoxAltitudeField.SelectedItem.ToString();
				if (this.m_lakeField != lakeFieldTemp)
				{
					this.m_lakeField = lakeFieldTemp;
				}
				this.CheckButtonOKEnabled();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// OK Button 确定响应事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The form is kept in a field so TerrainBuilder_Stepped can report to it and check
                // for a cancel; DoWork runs DoBuild, and its bool result decides success.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (m_progressForm.DoWork(DoBuild))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

			if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
                Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_BuildLake_Success, m_datasetDEM.Name, m_datasetLake.Name));
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			else
			{
                Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_BuildLake_Faild, m_datasetDEM.Name, m_datasetLake.Name));
			}
		}

		/// <summary>
		/// Cancel Button 取消响应事件
		/// </summary>
		/// <param name="sender">事件的发送者</param>
		/// <param name="e">参数</param>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			// The form stays open after a failed build, and this button is the way out without a
			// result.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		#endregion

		#region 私有方法
		/// <summary>
		/// Called from OnLoad; it replaces the designer's placeholder texts with resource strings.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;

				this.m_groupBoxSourceData.Text = DataProcessResources.String_BuildLake_DEMData;
				this.m_labelSourceDatasource.Text = Resources.String_Label_Datasource;
				this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;

				this.m_groupBoxLakeData.Text = DataProcessResources.String_BuildLake_LakeData;
				this.m_labelLakeDatasource.Text = Resources.String_Label_Datasource;
				this.m_labelLakeDataset.Text = Resources.String_Label_Dataset;

				this.Text = DataProcessResources.String_BuildLake;
				this.m_radioButtonAltitudeField.Text = DataProcessResources.String_BuildLake_LakeField;
				this.m_radioButtonAltitudeValue.Text = DataProcessResources.String_BuildLake_Elevation;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void CheckButtonOKEnabled()
		{
			try
			{
				// OK needs both datasets and a numeric box with no error. The chosen field and the
				// radio option do not affect this rule.
				this.m_buttonOK.Enabled = this.m_datasetDEM != null && this.m_datasetLake != null && this.m_textBoxAltitudeValue.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 初始化湖面高程字段列表
		/// </summary>
		private void InitializeAltitudeField()
		{
			try
			{
				this.m_comboBoxAltitudeField.Items.Clear();
				this.m_comboBoxAltitudeField.Items.Add(string.Empty);
				if (m_datasetLake != null)
				{
					foreach (FieldInfo item in m_datasetLake.FieldInfos)
					{
						if (!item.IsSystemField)
						{
							// Only non-system numeric fields are offered. For example, a dataset
							// with the system field SmID, a Double field Height and a Text field
							// Name yields the list "", "Height".
							if (item.Type == FieldType.Double || item.Type == FieldType.Byte || item.Type == FieldType.Int16 || item.Type == FieldType.Int32 || item.Type == FieldType.Int64 || item.Type == FieldType.Single)
							{
								this.m_comboBoxAltitudeField.Items.Add(item.Name);
							}
						}
					}
				}
				this.m_comboBoxAltitudeField.SelectedIndex = 0;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 设置湖面
		/// </summary>
		/// <returns>成功或失败布尔值</returns>
		private bool DoBuild()
		{
			// The result stays false if BuildLake throws, so the caller treats an exception as
			// failure.
			bool isSuccess = false;

            try
            {
                // Usage tracking brackets the call: start here, then success or failure once the
                // result is known.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BuildLake);
                // Stepped is a static event, so the handler is removed in the finally block;
                // otherwise each OK click would add another subscription. Removing a new delegate
                // works because delegates with the same target and method compare equal.
                TerrainBuilder.Stepped += new SteppedEventHandler(TerrainBuilder_Stepped);
                // The radio button picks the BuildLake overload: a field name gives per-polygon
                // heights, and the value box gives one height for all lakes.
                if (this.m_radioButtonAltitudeField.Checked)
                {
                    isSuccess = TerrainBuilder.BuildLake(this.m_datasetDEM, this.m_datasetLake, this.m_lakeField);
                }
                else
                {
                    isSuccess = TerrainBuilder.BuildLake(this.m_datasetDEM, this.m_datasetLake, this.m_altitudeValue);
                }

                if (isSuccess)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BuildLake);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BuildLake);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BuildLake);
            }
            finally
            {
                TerrainBuilder.Stepped -= new SteppedEventHandler(TerrainBuilder_Stepped);
            }

			return isSuccess;
		}

        private void TerrainBuilder_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Progress text, percentage and remaining time are passed on to the progress form
                // as they arrive.
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // A missing progress form or a cancel request sets e.Cancel, which asks
                // TerrainBuilder to stop the running build.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// 进度BackgroundWork
		/// </summary>
        private void Processing()
        {
            // Shows the progress form modally, so m_progressForm must already have been created,
            // as it is in m_buttonOK_Click.
            m_progressForm.ShowDialog();
        }
		#endregion
	}
}
