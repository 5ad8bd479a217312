/*
 * Collects the parameters for importing contour regions from a Region3D dataset and hands them
 * back through public properties; it performs no import itself. The constructor picks a
 * datasource, binds the dataset list to it and fills the field lists once. UpdateFidleInfo
 * rebuilds the name, minimum, maximum and interval lists from the selected dataset, and
 * CheckButton enables OK only while a dataset is selected. The m_isFocus flag, shared by the
 * constructor and the selection handlers, keeps selection changes raised during setup from
 * refreshing the lists early. The caller reads the properties after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 导入等高线分区窗口。窗口只将用户输入参数返回。
	/// </summary>
	public partial class FormImportContourMapRegion : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// Gates the selection-changed handlers: while false they skip rebinding and the field
		/// refresh but still update the OK button.
		/// </summary>
		private bool m_isFocus = true;

		public FormImportContourMapRegion()
		{
			InitializeComponent();
			InitializeResources();

			// Cleared first because changing the datasource selection below raises
			// SelectedIndexChanged, and the handler would otherwise rebind and refresh before the
			// Region3D filter is set.
			m_isFocus = false;
			m_comboBoxDatasource.AutoSelectActiveDatasource=true;
			m_comboBoxDatasource.AutoDropDownWidth = true;
			m_comboBoxDatasource.IncludeReadOnly = true;
			// When the selected datasource's server equals ":memory:", the selection moves: for
			// items [":memory:", A] with index 0 selected, A at index 1 is chosen; a single item,
			// or a selection at any other index, resets to index 0.
			if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
			{
				if (m_comboBoxDatasource.SelectedIndex == 0
					&& m_comboBoxDatasource.Items.Count > 1)
				{
					m_comboBoxDatasource.SelectedIndex = 1;
				}
				else
				{
					m_comboBoxDatasource.SelectedIndex = 0;
				}
			}
			m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
			m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Region3D };

			// Restored only after setup, so the lists and the button are initialised here by one
			// explicit call each.
			m_isFocus = true;

			UpdateFidleInfo();  
			CheckButton();
		}

		/// <summary>
		/// 提取为等高线面数据集
		/// </summary>
		public Dataset DatasetContourMapRegion
		{
			// Assigned in this form only by the OK handler, so it keeps its default null when the
			// dialog is cancelled.
			get;
			set;
		}

		/// <summary>
		/// 分区名字的字段名
		/// </summary>
		public string RegionName
		{
			get;
			set;
		}

		/// <summary>
		/// 最低高度值的字段名
		/// </summary>
		public string MinAltitude
		{
			get;
			set;
		}

		/// <summary>
		/// 最高高度值的字段名
		/// </summary>
		public string MaxAltitude
		{
			get;
			set;
		}

		/// <summary>
		/// 等高线的高度间距的字段名
		/// </summary>
		public string Interval
		{
			get;
			set;
		}

		/// <summary>
		/// 初始化窗口显示資源
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ImportShadowRegion;

				this.m_labelDatasource.Text = Resources.String_Label_Datasource;
				this.m_labelDataset.Text = Resources.String_Label_Dataset;
				this.m_labelName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;

				this.m_labelMinAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinVisibleAltitude;
				this.m_labelMaxAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxVisibleAltitude;
				this.m_labelInterval.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_Interval;
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新当前字段信息
		/// </summary>
		private void UpdateFidleInfo()
		{
			try
			{
				// A null or non-vector selection leaves all four lists empty after the clears
				// below.
				DatasetVector tempDataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
				//更新等高线分区名字段
				this.m_comboBoxName.Items.Clear();
				this.m_comboBoxMinAltitude.Items.Clear();
				this.m_comboBoxMaxAltitude.Items.Clear();
				this.m_comboBoxInterval.Items.Clear();

				if (tempDataset != null)
				{
					// Each list gets a blank first entry with null Data so a field can be left
					// unchosen, which is why the matching loops below start at index 1.
					this.m_comboBoxName.Items.Add(new ComboBoxItem() { Data = null, Name = "" });
					this.m_comboBoxMinAltitude.Items.Add(new ComboBoxItem() { Data = null, Name = ""});
					this.m_comboBoxMaxAltitude.Items.Add(new ComboBoxItem() { Data = null, Name = "" });
					this.m_comboBoxInterval.Items.Add(new ComboBoxItem() { Data = null, Name = ""});

					foreach (FieldInfo field in tempDataset.FieldInfos)
					{
						// Text, WText and Char fields feed the name list, while numeric fields
						// feed all three numeric lists at once; fields of other types are ignored.
						if(field.Type == FieldType.Text  || field.Type == FieldType.WText ||field.Type ==FieldType.Char)
						{
							this.m_comboBoxName.Items.Add(new ComboBoxItem() { Data = field, Name = field.Name });
						}
						else if (field.Type == FieldType.Single || field.Type == FieldType.Double || field.Type == FieldType.Int16 || field.Type == FieldType.Int32 || field.Type == FieldType.Int64)
						{
							this.m_comboBoxMinAltitude.Items.Add(new ComboBoxItem() { Data = field, Name = field.Name } );
							this.m_comboBoxMaxAltitude.Items.Add(new ComboBoxItem() { Data = field, Name = field.Name } );
							this.m_comboBoxInterval.Items.Add(new ComboBoxItem() { Data = field, Name = field.Name } );
						}
					}

					//遍历分区名的字段名是不是被选中
					for (int i = 1; i < this.m_comboBoxName.Items.Count; i++)
					{
						// Preselects the first field named "name", ignoring case; if none matches,
						// nothing is selected in that list.
						string fieldNameTemp = (((ComboBoxItem)(m_comboBoxName.Items[i])).Data as FieldInfo).Name;
						if (fieldNameTemp.Equals("name", StringComparison.CurrentCultureIgnoreCase))
						{
							this.m_comboBoxName.SelectedIndex = i;
							break;
						}
					}
					//遍历最低高度的的字段名是不是被选中
					for (int i = 1; i < this.m_comboBoxMinAltitude.Items.Count; i++)
					{
						// The same first-match, case-insensitive preselection, here for
						// "minAltitude"; "maxAltitude" and "spacing" follow the same pattern
						// below.
						string fieldNameTemp = (((ComboBoxItem)(m_comboBoxMinAltitude.Items[i])).Data as FieldInfo).Name;
						if (fieldNameTemp.Equals("minAltitude", StringComparison.CurrentCultureIgnoreCase))
						{
							this.m_comboBoxMinAltitude.SelectedIndex = i;
							break;
						}
					}
					//遍历最高高度的的字段名是不是被选中
					for (int i = 1; i < this.m_comboBoxMaxAltitude.Items.Count; i++)
					{
						string fieldNameTemp = (((ComboBoxItem)(m_comboBoxMaxAltitude.Items[i])).Data as FieldInfo).Name;
						if (fieldNameTemp.Equals("maxAltitude", StringComparison.CurrentCultureIgnoreCase))
						{
							this.m_comboBoxMaxAltitude.SelectedIndex = i;
							break;
						}
					}
					//遍历等高线的高度间距的字段名是不是被选中
					for (int i = 1; i < this.m_comboBoxInterval.Items.Count; i++)
					{
						string fieldNameTemp = (((ComboBoxItem)(m_comboBoxInterval.Items[i])).Data as FieldInfo).Name;
						if (fieldNameTemp.Equals("spacing", StringComparison.CurrentCultureIgnoreCase))
						{
							this.m_comboBoxInterval.SelectedIndex = i;
							break;
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 检查按钮使用状态
		/// </summary>
		private void CheckButton()
		{
			// OK needs only a dataset, and the field choices may stay blank.
			if (m_comboBoxDataset.SelectedDataset != null)
			{
				this.m_buttonOK.Enabled = true;
			}
			else
			{
				this.m_buttonOK.Enabled = false;
			}
		}

		#region 控件事件

		private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Skipped while the constructor is still configuring the boxes.
				if (m_isFocus)
				{
					UpdateFidleInfo();
				}

				CheckButton();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A null datasource leaves the dataset box bound to its previous datasource.
				if (m_isFocus && m_comboBoxDatasource.SelectedDatasource != null)
				{
					m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
					UpdateFidleInfo();
				}
				
				CheckButton();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Closing a modal dialog without setting DialogResult makes ShowDialog return
				// Cancel, so the properties stay unset.
				this.Close();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The field choices are returned as the boxes' displayed text.
				this.DatasetContourMapRegion = m_comboBoxDataset.SelectedDataset;
				this.RegionName = m_comboBoxName.Text;
				this.MinAltitude = m_comboBoxMinAltitude.Text;
				this.MaxAltitude = m_comboBoxMaxAltitude.Text;
				this.Interval = m_comboBoxInterval.Text;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Set in finally, so the dialog closes with OK even if copying a value throws, and
				// the caller may then see partly filled properties.
				this.DialogResult = DialogResult.OK;
			}
		}

		#endregion
	}
}
