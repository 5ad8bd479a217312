/*
 * A modal dialog where the user picks a 3D point dataset and chooses which of its fields hold the
 * instance name, point type, point name and visibility. The constructor selects a datasource,
 * limits the dataset combo to Point3D datasets, fills the field combos with UpdateFieldInfo and
 * sets the OK button's state with CheckButtonEnabled. Changing the datasource or dataset rebuilds
 * the field lists, but only once m_isFocus is true, so the handlers stay quiet while the
 * constructor sets the combos up. Pressing OK copies the chosen dataset and the four combo texts
 * into public properties for the caller. When onlyImportTargetPoint is true, the instance name and
 * point type combos stay empty and disabled.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Desktop.Properties;
	using SuperMap.Desktop.UI;

	public class FormImportSightlinePointFormDataset : UIForm
	{
		# region 控件定义

		private SuperMap.Desktop.UI.UILabel m_labelDatasource;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
		private SuperMap.Desktop.UI.UILabel m_labelDataset;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxInstanceName;
		private SuperMap.Desktop.UI.UILabel m_labelInstanceName;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxPointType;
		private SuperMap.Desktop.UI.UILabel m_labelPointType;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxPointName;
		private SuperMap.Desktop.UI.UILabel m_labelPointName;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxIsVisible;
		private SuperMap.Desktop.UI.UILabel m_labelIsVisible;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		/// <summary>
		/// Set once in the constructor. UpdateFieldInfo reads it to decide whether the instance
		/// name and point type combos get any items at all.
		/// </summary>
		private bool m_onlyImportTargetPoint;
		private System.ComponentModel.IContainer components;
		#endregion
		#region Dispose

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Component Designer Generated Code

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxInstanceName = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelInstanceName = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxPointType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelPointType = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxPointName = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelPointName = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxIsVisible = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelIsVisible = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.SuspendLayout();
			// 
			// m_labelDatasource
			// 
			this.m_labelDatasource.AutoSize = true;
			this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
			this.m_labelDatasource.Name = "m_labelDatasource";
			this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelDatasource.TabIndex = 0;
			this.m_labelDatasource.Text = "Datasource:";
			// 
			// m_comboBoxDatasource
			// 
			this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxDatasource.FormattingEnabled = true;
			this.m_comboBoxDatasource.Location = new System.Drawing.Point(101, 12);
			this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
			this.m_comboBoxDatasource.Size = new System.Drawing.Size(176, 20);
			this.m_comboBoxDatasource.TabIndex = 1;
			this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
			// 
			// m_comboBoxDataset
			// 
			this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxDataset.FormattingEnabled = true;
			this.m_comboBoxDataset.Location = new System.Drawing.Point(101, 38);
			this.m_comboBoxDataset.Name = "m_comboBoxDataset";
			this.m_comboBoxDataset.Size = new System.Drawing.Size(176, 20);
			this.m_comboBoxDataset.TabIndex = 3;
			this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
			// 
			// m_labelDataset
			// 
			this.m_labelDataset.AutoSize = true;
			this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
			this.m_labelDataset.Name = "m_labelDataset";
			this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelDataset.TabIndex = 2;
			this.m_labelDataset.Text = "Dataset:";
			// 
			// m_comboBoxInstanceName
			// 
			this.m_comboBoxInstanceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxInstanceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxInstanceName.FormattingEnabled = true;
			this.m_comboBoxInstanceName.Location = new System.Drawing.Point(101, 64);
			this.m_comboBoxInstanceName.Name = "m_comboBoxInstanceName";
			this.m_comboBoxInstanceName.Size = new System.Drawing.Size(176, 20);
			this.m_comboBoxInstanceName.TabIndex = 5;
			// 
			// m_labelInstanceName
			// 
			this.m_labelInstanceName.AutoSize = true;
			this.m_labelInstanceName.Location = new System.Drawing.Point(12, 67);
			this.m_labelInstanceName.Name = "m_labelInstanceName";
			this.m_labelInstanceName.Size = new System.Drawing.Size(83, 12);
			this.m_labelInstanceName.TabIndex = 4;
			this.m_labelInstanceName.Text = "InstanceName:";
			// 
			// m_comboBoxPointType
			// 
			this.m_comboBoxPointType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxPointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxPointType.FormattingEnabled = true;
			this.m_comboBoxPointType.Location = new System.Drawing.Point(101, 90);
			this.m_comboBoxPointType.Name = "m_comboBoxPointType";
			this.m_comboBoxPointType.Size = new System.Drawing.Size(176, 20);
			this.m_comboBoxPointType.TabIndex = 7;
			// 
			// m_labelPointType
			// 
			this.m_labelPointType.AutoSize = true;
			this.m_labelPointType.Location = new System.Drawing.Point(12, 93);
			this.m_labelPointType.Name = "m_labelPointType";
			this.m_labelPointType.Size = new System.Drawing.Size(65, 12);
			this.m_labelPointType.TabIndex = 6;
			this.m_labelPointType.Text = "PointType:";
			// 
			// m_comboBoxPointName
			// 
			this.m_comboBoxPointName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxPointName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxPointName.FormattingEnabled = true;
			this.m_comboBoxPointName.Location = new System.Drawing.Point(101, 116);
			this.m_comboBoxPointName.Name = "m_comboBoxPointName";
			this.m_comboBoxPointName.Size = new System.Drawing.Size(176, 20);
			this.m_comboBoxPointName.TabIndex = 9;
			// 
			// m_labelPointName
			// 
			this.m_labelPointName.AutoSize = true;
			this.m_labelPointName.Location = new System.Drawing.Point(12, 119);
			this.m_labelPointName.Name = "m_labelPointName";
			this.m_labelPointName.Size = new System.Drawing.Size(65, 12);
			this.m_labelPointName.TabIndex = 8;
			this.m_labelPointName.Text = "PointName:";
			// 
			// m_comboBoxIsVisible
			// 
			this.m_comboBoxIsVisible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxIsVisible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxIsVisible.FormattingEnabled = true;
			this.m_comboBoxIsVisible.Location = new System.Drawing.Point(101, 142);
			this.m_comboBoxIsVisible.Name = "m_comboBoxIsVisible";
			this.m_comboBoxIsVisible.Size = new System.Drawing.Size(176, 20);
			this.m_comboBoxIsVisible.TabIndex = 11;
			// 
			// m_labelIsVisible
			// 
			this.m_labelIsVisible.AutoSize = true;
			this.m_labelIsVisible.Location = new System.Drawing.Point(12, 145);
			this.m_labelIsVisible.Name = "m_labelIsVisible";
			this.m_labelIsVisible.Size = new System.Drawing.Size(65, 12);
			this.m_labelIsVisible.TabIndex = 10;
			this.m_labelIsVisible.Text = "IsVisible:";
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Location = new System.Drawing.Point(121, 168);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 12;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Location = new System.Drawing.Point(202, 168);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 13;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// FormImportSightlinePointFormDataset
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(289, 199);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_comboBoxIsVisible);
			this.Controls.Add(this.m_labelIsVisible);
			this.Controls.Add(this.m_comboBoxPointName);
			this.Controls.Add(this.m_labelPointName);
			this.Controls.Add(this.m_comboBoxPointType);
			this.Controls.Add(this.m_labelPointType);
			this.Controls.Add(this.m_comboBoxInstanceName);
			this.Controls.Add(this.m_labelInstanceName);
			this.Controls.Add(this.m_comboBoxDataset);
			this.Controls.Add(this.m_labelDataset);
			this.Controls.Add(this.m_comboBoxDatasource);
			this.Controls.Add(this.m_labelDatasource);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImportSightlinePointFormDataset";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormImportSightlinePointFormDataset";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
        
		/// <summary>
		/// The field initializer makes this true while InitializeComponent wires the handlers. The
		/// constructor clears it during setup and sets it again just before its own UpdateFieldInfo
		/// call.
		/// </summary>
		private bool m_isFocus = true;
		public FormImportSightlinePointFormDataset(bool onlyImportTargetPoint)
		{
			InitializeComponent();
			InitializeResources();
            this.m_onlyImportTargetPoint = onlyImportTargetPoint;
			this.m_isFocus = false;
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            m_comboBoxDatasource.AutoDropDownWidth = true;
            m_comboBoxDatasource.IncludeReadOnly = true;
            // An in-memory datasource (server ":memory:") is moved off. With items [memory, A] and
            // index 0 selected, the selection moves to 1 (A). If the memory datasource sits at any
            // other index, the selection moves to 0. With a single item the selection stays at
            // index 0.
            if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
            {
                if (this.m_comboBoxDatasource.SelectedIndex == 0 && this.m_comboBoxDatasource.Items.Count > 1)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 1;
                }
                else
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
            }
			this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
			// Only Point3D datasets are listed, so the dataset combo never offers any other type.
			this.m_comboBoxDataset.DatasetTypes = new DatasetType[]{SuperMap.Data.DatasetType.Point3D};
			// From here on, datasource and dataset changes rebuild the field combos.
			this.m_isFocus = true;
			this.m_comboBoxInstanceName.Enabled = !onlyImportTargetPoint;
			this.m_comboBoxPointType.Enabled = !onlyImportTargetPoint;
            // The field lists are built once here for whatever dataset the combo selected during
            // setup, and OK is enabled only if one exists.
            UpdateFieldInfo();
			this.CheckButtonEnabled();
		}
        /// <summary>
        /// Written only by the OK handler; if the dialog is cancelled, this and the string
        /// properties below keep their previous values.
        /// </summary>
        public Dataset DatasetSightlinePoint
		{
			get;
			set;
		}
        /// <summary>
        /// Like PointName, PointType and IsVisible, this holds the combo's displayed Text at OK
        /// time. A combo with nothing selected therefore gives an empty string.
        /// </summary>
        public string InstanceName
        {
            get;
            set;
        }
        public string PointName
        {
            get;
            set;
        }
        public string PointType
        {
            get;
            set;
        }
        public string IsVisible
        {
            get;
            set;
        }
        /// <summary>
        /// Replaces the designer captions with localized resource strings. If a lookup throws, the
        /// stack trace is written to the application output and the remaining labels keep their
        /// designer text.
        /// </summary>
        private void InitializeResources()
		{
			try
			{
				this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ImportAllStop;
				this.m_labelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
				this.m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
				this.m_labelInstanceName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_SightlineName;
				this.m_labelPointType.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_Role;
				this.m_labelPointName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PointName;
				this.m_labelIsVisible.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_IsVisible;
				this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
				this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Rebuilds all four field combos from the selected dataset. Each combo that is filled
		/// first gets a placeholder item with null Data at index 0, then the matching fields in the
		/// dataset's order. Finally, each combo preselects the field whose name matches its role.
		/// </summary>
		private void UpdateFieldInfo()
		{
			try
			{
				// A missing selection or a non-vector dataset gives null, and the four combos are
				// left empty after the clears below.
				DatasetVector dataset = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
				this.m_comboBoxInstanceName.Items.Clear();
				this.m_comboBoxPointName.Items.Clear();
				this.m_comboBoxPointType.Items.Clear();
				this.m_comboBoxIsVisible.Items.Clear();


				if (dataset != null)
				{
					if(!this.m_onlyImportTargetPoint)
					{
						// The placeholder is added only when the combo will be filled, so in
						// target-only mode the instance name and point type combos have no items.
						this.m_comboBoxInstanceName.Items.Add(new ComboBoxItem()
                        {
                            Data = null,
                            Name = ""
                        });
					}
					this.m_comboBoxPointName.Items.Add(new ComboBoxItem{Data = null, Name = ""});
                    if (!this.m_onlyImportTargetPoint)
                    {
                        this.m_comboBoxPointType.Items.Add(new ComboBoxItem()
                        {
                            Data = null,
                            Name = ""
                        });
                    }
					this.m_comboBoxIsVisible.Items.Add(new ComboBoxItem{Data = null, Name = ""});
					foreach (FieldInfo fieldInfo in dataset.FieldInfos)
					{
                        // Text, WText and Char fields can serve as instance or point names; every
                        // other type goes to the numeric or Boolean test below.
                        if ((fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText || fieldInfo.Type == FieldType.Char))
						{
							if (!this.m_onlyImportTargetPoint)
							{
								this.m_comboBoxInstanceName.Items.Add(new ComboBoxItem{Data = fieldInfo, Name = fieldInfo.Name});
							}
							this.m_comboBoxPointName.Items.Add(new ComboBoxItem
                            {
                                Data = fieldInfo,
                                Name = fieldInfo.Name
                            });
						}
						else
						{
							// In target-only mode a numeric field fails this test, reaches the
							// Boolean check and is dropped. Single is the only floating type
							// accepted here.
							if (!this.m_onlyImportTargetPoint &&
							    (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Single ||
							     fieldInfo.Type == FieldType.Int16 ||
							     fieldInfo.Type == FieldType.Int64))
							{

								this.m_comboBoxPointType.Items.Add(new ComboBoxItem()
                                {
                                    Data = fieldInfo,
                                    Name = fieldInfo.Name
                                });
							}
							else if (fieldInfo.Type == FieldType.Boolean)
							{
								this.m_comboBoxIsVisible.Items.Add(new ComboBoxItem()
                                {
                                    Data = fieldInfo,
                                    Name = fieldInfo.Name
                                });
							}
						}
					}
                    // Each search starts at index 1 to skip the placeholder whose Data is null.
                    // The first case-insensitive name match is selected, so a field named
                    // "instancename" is picked. If nothing matches, the combo stays unselected
                    // after the Items.Clear above, and its Text is empty.
                    if (!this.m_onlyImportTargetPoint)
                    {
                        for (int i = 1; i < this.m_comboBoxInstanceName.Items.Count; i++)
                        {
                            string name = ((this.m_comboBoxInstanceName.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
                            if (name.Equals("InstanceName", StringComparison.CurrentCultureIgnoreCase))
                            {
                                this.m_comboBoxInstanceName.SelectedIndex = i;
                                break;
                            }
                        }
                        for (int i = 1; i < this.m_comboBoxPointType.Items.Count; i++)
                        {
                            string name = ((this.m_comboBoxPointType.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
                            if (name.Equals("PointType", StringComparison.CurrentCultureIgnoreCase))
                            {
                                this.m_comboBoxPointType.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    // The point name and visibility searches run in both modes, because those
                    // combos are always filled.
                    for (int i = 1; i < this.m_comboBoxPointName.Items.Count; i++)
					{
						string name = ((this.m_comboBoxPointName.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
						if (name.Equals("PointName", StringComparison.CurrentCultureIgnoreCase))
						{
							this.m_comboBoxPointName.SelectedIndex = i;
							break;
						}
					}
					for (int i = 1; i < this.m_comboBoxIsVisible.Items.Count; i++)
					{
						string name = ((this.m_comboBoxIsVisible.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
						if (name.Equals("IsVisible", StringComparison.CurrentCultureIgnoreCase))
						{
							this.m_comboBoxIsVisible.SelectedIndex = i;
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
		/// OK is enabled exactly when the dataset combo has a selection, which is the only input
		/// the dialog requires.
		/// </summary>
		private void CheckButtonEnabled()
		{
			try
			{
				if (this.m_comboBoxDataset.SelectedDataset != null)
				{
					this.m_buttonOK.Enabled = true;
				}
				else
				{
					this.m_buttonOK.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Setting DialogResult in finally closes the modal dialog with OK even if copying a value
		/// threw. In that case the properties set before the failure keep their new values.
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
                this.DatasetSightlinePoint = this.m_comboBoxDataset.SelectedDataset;
                this.InstanceName = this.m_comboBoxInstanceName.Text;
                this.PointType = this.m_comboBoxPointType.Text;
                this.PointName = this.m_comboBoxPointName.Text;
                this.IsVisible = this.m_comboBoxIsVisible.Text; 
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}
		/// <summary>
		/// The field lists are rebuilt only after construction, but the OK state is rechecked on
		/// every change, including during setup.
		/// </summary>
		private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_isFocus)
				{
					this.UpdateFieldInfo();
				}
				this.CheckButtonEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
        /// <summary>
        /// A null datasource leaves the dataset combo bound to the previous one. Otherwise the
        /// dataset combo is rebound first, so UpdateFieldInfo reads the new datasource's selection.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus && this.m_comboBoxDatasource.SelectedDatasource != null)
                {
                    this.m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
                    this.UpdateFieldInfo();
                }
                this.CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
	}	
}
