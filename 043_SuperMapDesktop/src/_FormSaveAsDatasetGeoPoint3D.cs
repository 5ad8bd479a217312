/*
 * A dialog that asks for a target datasource and a dataset name, then creates a 3D point dataset
 * there and writes every GeoPoint3D passed to the constructor into it. The constructor links the
 * name box to the datasource combo and sets the initial name. CheckButtonOKEnabled runs again on
 * each name change and enables OK only for an error-free name with a datasource selected. Clicking
 * OK runs GeoRegion3DSaveAs and sets DialogResult.OK only if that call returns without throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public class _FormSaveAsDatasetGeoPoint3D : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// The caller's list, kept as given and read only when OK is clicked.
        /// </summary>
        private System.Collections.Generic.List<SuperMap.Data.GeoPoint3D> m_sourceGeoPoint3D;
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_TextboxDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        public _FormSaveAsDatasetGeoPoint3D(List<GeoPoint3D> sourceGeoPoint3D, string datasetName)
        {
            InitializeComponent();
            InitializeResources();

            this.m_sourceGeoPoint3D = sourceGeoPoint3D;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;

            this.m_TextboxDataset.ComboboxDatasource = this.m_comboBoxDatasource;
            // TextChanged is already wired by InitializeComponent, so this assignment can rerun
            // the OK check; the explicit call below also covers a name that leaves the text
            // unchanged.
            this.m_TextboxDataset.Text = datasetName;

            CheckButtonOKEnabled();
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Toolbar_ExportViewPointDataset;
                this.m_labelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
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
                // OK is enabled only when the name box reports no error and the combo has a
                // selected datasource.
                this.m_buttonOK.Enabled = !this.m_TextboxDataset.IsError && null != m_comboBoxDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void GeoRegion3DSaveAs()
        {
            try
            {
                Datasource targetDatasource = m_comboBoxDatasource.SelectedDatasource;

                DatasetVectorInfo dtInfo = new DatasetVectorInfo();
                dtInfo.Type = DatasetType.Point3D;
                dtInfo.Name = this.m_TextboxDataset.Text;
                // The dataset is created from its info and then fetched back by the same name to
                // get the DatasetVector to write into.
                targetDatasource.Datasets.Create(dtInfo);

                DatasetVector dtTo = targetDatasource.Datasets[this.m_TextboxDataset.Text] as DatasetVector;
                Recordset recordsetTarget = dtTo.GetRecordset(true, CursorType.Dynamic);
                // AddNew calls between Batch.Begin and Batch.Update are submitted as one batch; an
                // empty list still leaves an empty dataset behind.
                recordsetTarget.Batch.Begin();

                for (int i = 0; i < this.m_sourceGeoPoint3D.Count; i++)
                {
                    recordsetTarget.AddNew(m_sourceGeoPoint3D[i]);
                }
                recordsetTarget.Batch.Update();
                CommonToolkit.ReleaseRecordset(ref recordsetTarget);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Rethrows after logging, so the OK handler skips setting DialogResult.OK and the
                // dialog stays open.
                throw;
            }
        }

        private void _FormSaveAsDatasetGeoPoint3D_Load(object sender, EventArgs e)
        {
            // Centres on the owner at load, moving the dialog from the designer's CenterScreen
            // start position.
            CenterToParent();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                GeoRegion3DSaveAs();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the
            // CancelButton, so Escape closes the dialog the same way.
            Close();
        }

        private void m_TextboxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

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
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_TextboxDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            //
            // m_labelDatasource
            //
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(13, 13);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Tag = "";
            this.m_labelDatasource.Text = "Datasource:";
            //
            // m_comboBoxDatasource
            //
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(90, 10);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(165, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            //
            // m_labelDataset
            //
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 39);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            //
            // m_TextboxDataset
            //
            this.m_TextboxDataset.Location = new System.Drawing.Point(90, 36);
            this.m_TextboxDataset.Name = "m_TextboxDataset";
            this.m_TextboxDataset.Size = new System.Drawing.Size(165, 20);
            this.m_TextboxDataset.TabIndex = 3;
            this.m_TextboxDataset.TextChanged += new System.EventHandler(this.m_TextboxDataset_TextChanged);
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(99, 65);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(180, 65);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            //
            // _FormLimitBodySaveAsDatasetRegion3D
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(263, 100);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_TextboxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLimitBodySaveAsDatasetRegion3D";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormLimitBodySaveAsDatasetRegion3D";
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Load += new System.EventHandler(this._FormSaveAsDatasetGeoPoint3D_Load);
        }

        #endregion
    }
}
