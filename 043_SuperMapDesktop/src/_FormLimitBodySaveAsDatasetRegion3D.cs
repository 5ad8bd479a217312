/*
 * Dialog that saves 3D limit-body geometry into a new dataset in a chosen datasource that is not
 * read-only. One constructor takes GeoRegion3D objects, which are written to a Region3D dataset.
 * The other takes GeoModel objects plus a scene type and writes them to a CAD dataset whose
 * projection depends on the scene type. The OK handler picks the path by which source list is set,
 * and the save methods log and rethrow. The OK button is enabled only when the name box reports no
 * error and a datasource is selected, and this is rechecked on every text change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 保存至数据集的对话框
    /// </summary>
    public class _FormLimitBodySaveAsDatasetRegion3D : UIForm
    {
        /// <summary>
        /// Only one of these two lists is set, depending on the constructor; the OK handler
        /// branches on this one being non-null.
        /// </summary>
        private List<GeoRegion3D> m_sourceGeoRegion3D = null;
        private List<GeoModel> m_sourceGeoModel = null;
        /// <summary>
        /// Only assigned by the GeoModel constructor and used to choose the new dataset's
        /// coordinate system.
        /// </summary>
        private SceneType m_sceneType;
        private IContainer components = null;
        private UILabel m_labelDatasource;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelDataset;
        private TextBoxDatasetName m_TextboxDataset;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;

        public _FormLimitBodySaveAsDatasetRegion3D(List<GeoRegion3D> sourceGeoRegion3D)
        {
            InitializeComponent();
            InitializeResources();
            this.m_sourceGeoRegion3D = sourceGeoRegion3D;
            // Read-only datasources are excluded, since a new dataset must be created in the one
            // chosen.
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            // Moves the selection off an in-memory datasource (server ":memory:"). If it is at
            // index 0 and more items exist, index 1 is chosen; otherwise index 0. For example,
            // with a memory source at index 0 among 3 items, index 1 is used, but a sole memory
            // source stays selected.
            if (this.m_comboBoxDatasource.SelectedDatasource != null && this.m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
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
            // Links the name box to the combo box before the default name is assigned.
            this.m_TextboxDataset.ComboboxDatasource = this.m_comboBoxDatasource;
            // Setting Text fires the TextChanged handler wired in InitializeComponent, which
            // reruns the OK-button check.
            this.m_TextboxDataset.Text = "LimitBody";
            // Explicit check in case setting Text did not raise TextChanged.
            this.CheckButtonOKEnabled();
        }

        public _FormLimitBodySaveAsDatasetRegion3D(List<GeoModel> sourceGeoModel, SceneType sceneType)
        {
            InitializeComponent();
            InitializeResources();
            this.m_sourceGeoModel = sourceGeoModel;
            // Identical to the other constructor except for storing the models and scene type.
            this.m_sceneType = sceneType;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            if (this.m_comboBoxDatasource.SelectedDatasource != null && this.m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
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
            this.m_TextboxDataset.ComboboxDatasource = this.m_comboBoxDatasource;
            this.m_TextboxDataset.Text = "LimitBody";
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 资源化
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // The window title reuses the skyline-analysis save-as resource string.
                this.Text = SpatialAnalystResources.String_SkylineAnalyst_FormSaveAs_Text;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可以点击确定按钮
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // Re-evaluated only at construction and on name-text changes.
                this.m_buttonOK.Enabled = (!this.m_TextboxDataset.IsError && this.m_comboBoxDatasource.SelectedDatasource != null);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存GeoRegion3D到数据集
        /// </summary>
        private void GeoRegion3DSaveAs()
        {
            try
            {
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                //新建一个数据集
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Type = DatasetType.Region3D;
                datasetVectorInfo.Name = this.m_TextboxDataset.Text;
                // Creates the dataset and then fetches it back by the same name through an "as"
                // cast.
                datasource.Datasets.Create(datasetVectorInfo);
                DatasetVector datasetVector = datasource.Datasets[this.m_TextboxDataset.Text] as DatasetVector;

                //将搜索到的面对象写入到新建的数据集中
                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);

                // Records are added inside a batch, and Batch.Update commits them.
                recordset.Batch.Begin();

                for (int i = 0; i < this.m_sourceGeoRegion3D.Count; i++)
                {
                    recordset.AddNew(this.m_sourceGeoRegion3D[i]);
                }

                recordset.Batch.Update();

                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Rethrows after logging, so the OK handler skips setting DialogResult and the
                // dialog stays open.
                throw;
            }
        }

        /// <summary>
        /// 保存GeoModel到数据集
        /// </summary>
        private void GeoModelSaveAs()
        {
            try
            {
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                //新建一个数据集
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                // Models are stored in a CAD dataset rather than a Region3D one.
                datasetVectorInfo.Type = DatasetType.CAD;
                datasetVectorInfo.Name = this.m_TextboxDataset.Text;
                DatasetVector datasetVector = datasource.Datasets.Create(datasetVectorInfo);
                // Globe scenes get an earth longitude/latitude system, and every other scene type
                // gets a NonEarth system.
                if (this.m_sceneType == SceneType.Globe)
                {
                    PrjCoordSys prjCoordSys = new PrjCoordSys();
                    prjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    datasetVector.PrjCoordSys = prjCoordSys;
                }
                else
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);
                }

                //将搜索到的体写入到新建的数据集中
                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);

                recordset.Batch.Begin();

                for (int i = 0; i < this.m_sourceGeoModel.Count; i++)
                {
                    recordset.AddNew(this.m_sourceGeoModel[i]);
                }

                recordset.Batch.Update();

                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                throw;
            }
        }

        /// <summary>
        /// form load
        /// </summary>
        private void _FormLimitBodySaveAsDatasetRegion3D_Load(object sender, System.EventArgs e)
        {
            // Recentres over the parent when the form loads, in place of the CenterScreen start
            // position set in InitializeComponent.
            this.CenterToParent();
        }

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Chooses the region path when region sources were given, and the model path
                // otherwise.
                if (this.m_sourceGeoRegion3D != null)
                {
                    this.GeoRegion3DSaveAs();
                }
                else
                {
                    this.GeoModelSaveAs();
                }
                // The save methods log and rethrow their exceptions, so the dialog closes with OK
                // only when the save succeeds.
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                // A failed save is logged here as well as inside the save method, so it appears
                // twice in the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            // The button also has DialogResult.Cancel and is the form's CancelButton, so Esc ends
            // the dialog the same way.
            this.Close();
        }

        /// <summary>
        /// 文本框值发生改变
        /// </summary>
        private void m_TextboxDataset_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when it exists, then lets the base form
            // dispose the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout, wires the text, button and Load handlers, and sets OK and
        /// Cancel as the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_labelDataset = new UILabel();
            this.m_TextboxDataset = new TextBoxDatasetName();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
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
            this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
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
            this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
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
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(263, 100);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_TextboxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLimitBodySaveAsDatasetRegion3D";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormLimitBodySaveAsDatasetRegion3D";
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Load += new System.EventHandler(this._FormLimitBodySaveAsDatasetRegion3D_Load);
        }
    }
}
