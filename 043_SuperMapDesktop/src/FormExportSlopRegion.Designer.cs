using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class FormExportSlopRegion: SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 保存存坡面面对象的列表
        /// </summary>
        private List<SlopeMapInstance> m_listSlopInstance;

        /// <summary>
        /// 保存三维类型，一般为场景
        /// </summary>
        private SuperMap.Realspace.SceneType m_sceneType;

        /// <summary>
        /// 保存导出的坡面数据集名称
        /// </summary>
        private string m_datasetName;

        /// <summary>
        /// 保存是否保存坡面名称
        /// </summary>
        private bool m_isSaveSlopName;

        /// <summary>
        /// 保存坡面名称字段名称
        /// </summary>
        private string m_slopNameField;

        /// <summary>
        /// 保存坡面名称字段
        /// </summary>
        private global::SuperMap.Desktop.UI.UICheckBox m_checkBoxName;
        private global::SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private global::SuperMap.Desktop.UI.UIButton m_buttonOK;
        private global::SuperMap.Desktop.UI.TextBoxFieldName m_textBoxName;
        private global::SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDataset;
        private global::SuperMap.Desktop.UI.UILabel m_labelDataset;
        private global::SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private global::SuperMap.Desktop.UI.UILabel m_labelDatasource;

        public FormExportSlopRegion(List<SlopeMapInstance> listSlopInstance,SuperMap.Realspace.SceneType sceneType)
        {
            this.InitializeComponent();
            this.InitializeResources();

            this.m_listSlopInstance = listSlopInstance;
            this.m_sceneType = sceneType;

            this.m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:") == true)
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

            this.m_textBoxDataset.Text = "SlopRegion";
            this.m_textBoxDataset.ComboboxDatasource = this.m_comboBoxDatasource;

            this.m_checkBoxName.Checked = true;
            this.m_textBoxName.Text = "Name";

            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 文本框内容变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_textBoxDataset.IsError)
                {
                    this.m_datasetName = this.m_textBoxDataset.Text;
                }
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 坡面名称字段内容的变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_textBoxName.IsError)
                {
                    this.m_slopNameField = this.m_textBoxName.Text;
                }
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // 导出
                this.SaveDatasetRegion3D();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_checkBoxName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxName.Enabled = this.m_checkBoxName.Checked;
                this.m_isSaveSlopName = this.m_checkBoxName.Checked;
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ExportShadowRegion;
                this.m_labelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_checkBoxName.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 验证OK按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                if (this.m_comboBoxDatasource.SelectedDatasource == null || this.m_textBoxDataset.IsError == true || this.m_textBoxName.IsError == true)
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存为三维面数据集
        /// </summary>
        private void SaveDatasetRegion3D()
        {
            try
            {
            SuperMap.Data.Datasource targetDatasource = this.m_comboBoxDatasource.SelectedDatasource;
            SuperMap.Data.DatasetVectorInfo info = new SuperMap.Data.DatasetVectorInfo();
            info.Type = SuperMap.Data.DatasetType.Region3D;
            info.Name = this.m_datasetName;
            SuperMap.Data.DatasetVector dataset = targetDatasource.Datasets.Create(info);

                if (this.m_sceneType == SuperMap.Realspace.SceneType.Globe)
                {
                    dataset.PrjCoordSys = new SuperMap.Data.PrjCoordSys(SuperMap.Data.PrjCoordSysType.EarthLongitude_Latitude);
                }
                else
                {
                    dataset.PrjCoordSys = new SuperMap.Data.PrjCoordSys(SuperMap.Data.PrjCoordSysType.NonEarth);
                }

            // 保存坡面名称
            SuperMap.Data.FieldInfos filedInfos = dataset.FieldInfos;
            if (this.m_isSaveSlopName)
            {
                    SuperMap.Data.FieldInfo newField = new SuperMap.Data.FieldInfo(this.m_slopNameField, SuperMap.Data.FieldType.Text);
                    filedInfos.Add(newField);
                }

                SuperMap.Data.Recordset resultRecordset = dataset.GetRecordset(true, SuperMap.Data.CursorType.Dynamic);
                resultRecordset.Batch.Begin();
                for (int i = 0; i < this.m_listSlopInstance.Count; i++)
            {
                    Dictionary<string, object> fieldValues = new Dictionary<string, object>();

                    //保存的坡面名称
                    if (this.m_isSaveSlopName)
                    {
                        fieldValues.Add(this.m_slopNameField, this.m_listSlopInstance[i].Name);
                    }
                    resultRecordset.AddNew(new SuperMap.Data.GeoRegion3D(this.m_listSlopInstance[i].SlopeMap.CoverageRegion as SuperMap.Data.GeoRegion3D), fieldValues);
                }
                resultRecordset.Batch.Update();
            CommonToolkit.ReleaseRecordset(ref resultRecordset);

        }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_checkBoxName
            // 
            this.m_checkBoxName.AutoSize = true;
            this.m_checkBoxName.Location = new System.Drawing.Point(8, 67);
            this.m_checkBoxName.Name = "m_checkBoxName";
            this.m_checkBoxName.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxName.TabIndex = 4;
            this.m_checkBoxName.Text = "Name:";
            this.m_checkBoxName.UseVisualStyleBackColor = true;
            this.m_checkBoxName.CheckedChanged += new System.EventHandler(this.m_checkBoxName_CheckedChanged);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(210, 94);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(129, 94);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxName.Location = new System.Drawing.Point(108, 65);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(177, 21);
            this.m_textBoxName.TabIndex = 5;
            this.m_textBoxName.TextChanged += new System.EventHandler(this.m_textBoxName_TextChanged);
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDataset.Location = new System.Drawing.Point(108, 38);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(177, 21);
            this.m_textBoxDataset.TabIndex = 3;
            this.m_textBoxDataset.TextChanged += new System.EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(108, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // FormExportSlopRegion
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(293, 129);
            this.Controls.Add(this.m_checkBoxName);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxName);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportSlopRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExportSlopRegion";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
