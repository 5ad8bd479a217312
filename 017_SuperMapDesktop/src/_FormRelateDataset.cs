/*
 * Dialog for choosing a datasource and one of its datasets. The constructor lists every workspace
 * datasource. The Dataset setter preselects either the given dataset or the first datasource that
 * has datasets. InitializeDataset rebuilds the dataset list from the selected datasource and skips
 * Tabular datasets. When a dataset was given, it also keeps only datasets of the same type. OK
 * stores the combo's selection back into the Dataset property, where the caller reads it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using System.ComponentModel;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 关联数据集窗口
	/// </summary>
	public class _FormRelateDataset : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// 当前关联的数据集
		/// </summary>
		private SuperMap.Data.Dataset m_dataset = null;

		#region//界面元素

		private System.ComponentModel.IContainer components = null;

		private SuperMap.Desktop.UI.UILabel m_labelRelateDataSource;
		private SuperMap.Desktop.UI.UILabel m_labelRalateDataSet;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
		#endregion

		#region//构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public _FormRelateDataset()
		{
			InitializeComponent();
			InitializeResources();

			m_comboBoxDatasource.Items.Clear();
			// Empty datasources are listed too. Only the null branch of the Dataset setter skips
			// them when it picks a default.
			foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
			{
				m_comboBoxDatasource.Add(datasource);
			}
		}
			#endregion

		#region//属性

		/// <summary>
		/// 获取或设置初始化时所选择的数据集
		/// </summary>
		public Dataset Dataset
		{
			get
			{
				return m_dataset;
			}
			set
			{
				m_dataset = value;
				if (m_dataset != null)
				{
					// The datasource is selected first because InitializeDataset reads
					// SelectedDatasource. The dataset is selected only after the list is filled.
					m_comboBoxDatasource.SelectedDatasource = m_dataset.Datasource;
					InitializeDataset();
					m_comboBoxDataset.SelectedDataset = m_dataset;
				}
				else
				{
					// Datasets.Count also counts Tabular datasets, so a datasource holding only
					// tabular data is chosen and then shows an empty list. No dataset is selected
					// in this branch.
					foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
					{
						if (datasource.Datasets.Count > 0)
						{
							m_comboBoxDatasource.SelectedDatasource = datasource;
							InitializeDataset();
							break;
						}
					}
				}
			}
		}
		#endregion

		#region"界面资源化"
		/// <summary>
		/// 界面控件资源化
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.Text = MapViewResources.String_FormRelateDataset_Title;
				this.m_labelRelateDataSource.Text = Resources.String_Label_Datasource;
				this.m_labelRalateDataSet.Text = Resources.String_Label_Dataset;
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
			}
			catch (System.Exception ex)
			{ 
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region//事件
		/// <summary>
		/// 完成按钮点击事件
		/// </summary>
		/// <param name="sender">按钮控件句柄</param>
		/// <param name="e">消息触发应的特定数据</param>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			// m_dataset is replaced by the combo's selection, which can be null if the list was
			// empty.
			returnSelectedDataset();
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// 撤消按钮点击事件
		/// </summary>
		/// <param name="sender">按钮控件句柄</param>
		/// <param name="e">消息触发应的特定数据</param>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 再根据选择的数据源，初始化数据集
		/// </summary>
		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Only a user-driven change rebuilds the list. The programmatic selection in the
				// Dataset setter happens while the combo is not focused, so the setter's own
				// InitializeDataset call is not repeated.
				if (m_comboBoxDatasource.Focused)
				{
					InitializeDataset();
					if (m_comboBoxDataset.Items.Count > 0)
					{
						// After the rebuild, the first listed dataset is selected so a valid
						// choice is always shown when one exists.
						m_comboBoxDataset.SelectedIndex = 0;
					}
				}
			}
			catch (System.Exception ex)
			{ 
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region//私有方法
		/// <summary>
		/// 根据选择的数据源
		/// 并找出和当前数据集同类型的数据集，
		/// 初始化数据集
		/// </summary>
		private void InitializeDataset()
		{
			try
			{
				Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
				if (datasource != null)
				{
					m_comboBoxDataset.Items.Clear();
					if (m_dataset != null)
					{
						foreach (Dataset dataset in datasource.Datasets)
						{
							// m_dataset acts as the type filter, so after OK replaces it, later
							// rebuilds filter by the newly chosen dataset's type.
							if (dataset.Type != DatasetType.Tabular && dataset.Type == m_dataset.Type)
							{
								m_comboBoxDataset.Add(dataset);
							}
						}
					}
					else
					{
						foreach (Dataset dataset in datasource.Datasets)
						{
							if (dataset.Type != DatasetType.Tabular)
							{
								m_comboBoxDataset.Add(dataset);
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{ 
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 把界面上选择的数据集赋给m_dataset
		/// </summary>
		private void returnSelectedDataset()
		{
			Dataset dataset = m_comboBoxDataset.SelectedDataset;
			m_dataset = dataset;
		}
		#endregion

		#region"界面"
		/// <summary>
		/// 释放所有正在使用的资源
		/// </summary>
		/// <param name="disposing">是否释放托管资源；true表示释放托管资源和非托管资源，false表示仅释放非托管资源</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 准备界面
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelRelateDataSource = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRalateDataSet = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.SuspendLayout();
			// 
			// m_labelRelateDataSource
			// 
			this.m_labelRelateDataSource.AutoSize = true;
			this.m_labelRelateDataSource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRelateDataSource.Location = new System.Drawing.Point(5, 12);
			this.m_labelRelateDataSource.Name = "m_labelRelateDataSource";
			this.m_labelRelateDataSource.Size = new System.Drawing.Size(71, 12);
			this.m_labelRelateDataSource.TabIndex = 2;
			this.m_labelRelateDataSource.Text = "DataSource:";
			// 
			// m_labelRalateDataSet
			// 
			this.m_labelRalateDataSet.AutoSize = true;
			this.m_labelRalateDataSet.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRalateDataSet.Location = new System.Drawing.Point(5, 40);
			this.m_labelRalateDataSet.Name = "m_labelRalateDataSet";
			this.m_labelRalateDataSet.Size = new System.Drawing.Size(53, 12);
			this.m_labelRalateDataSet.TabIndex = 3;
			this.m_labelRalateDataSet.Text = "DataSet:";
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(81, 68);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 4;
			this.m_buttonOK.Text = "ok";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(162, 68);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 5;
			this.m_buttonCancel.Text = "cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_comboBoxDatasource
			// 
			this.m_comboBoxDatasource.AutoDropDownHeight = false;
			this.m_comboBoxDatasource.AutoDropDownWidth = false;
			this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasource.FormattingEnabled = true;
			this.m_comboBoxDatasource.Location = new System.Drawing.Point(82, 7);
			this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
			this.m_comboBoxDatasource.Size = new System.Drawing.Size(155, 22);
			this.m_comboBoxDatasource.TabIndex = 1;
			this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
			// 
			// m_comboBoxDataset
			// 
			this.m_comboBoxDataset.AutoDropDownHeight = false;
			this.m_comboBoxDataset.AutoDropDownWidth = false;
			this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDataset.FormattingEnabled = true;
			this.m_comboBoxDataset.Information = "";
			this.m_comboBoxDataset.IsFirstItemEmpty = false;
			this.m_comboBoxDataset.Location = new System.Drawing.Point(82, 35);
			this.m_comboBoxDataset.Name = "m_comboBoxDataset";
			this.m_comboBoxDataset.Size = new System.Drawing.Size(155, 22);
			this.m_comboBoxDataset.TabIndex = 4;
			// 
			// _FormRelateDataset
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(247, 103);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_labelRalateDataSet);
			this.Controls.Add(this.m_labelRelateDataSource);
			this.Controls.Add(this.m_comboBoxDataset);
			this.Controls.Add(this.m_comboBoxDatasource);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(235, 124);
			this.Name = "_FormRelateDataset";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RelateDataset";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
