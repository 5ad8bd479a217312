/*
 * Collects a target datasource, a dataset name and four optional field names, then writes each
 * shadow-analysis instance as a 3D region record into a new dataset. The constructor presets every
 * control, and the Checked and TextChanged events this raises fill the m_isSave flags and the
 * field-name caches that SaveDatasetRegion3D reads later. A text box caches its text only while
 * IsError is false. CheckButtonOKEnabled runs from the constructor and the change handlers and
 * gates the OK button. OK runs the save and sets DialogResult.OK only on success, and a failed
 * save deletes the dataset it had created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class FormExportShadowRegion : SuperMap.Desktop.UI.UIForm
    {
        #region  构造函数
        /// <summary>
        /// The list is read only inside SaveDatasetRegion3D. Whatever it holds when OK is pressed
        /// is what gets saved, one record per item.
        /// </summary>
        public FormExportShadowRegion(List<ShadowAnalystInstance> listShadowInstance, SceneType sceneType)
        {
            // InitializeComponent must run first. The controls have to exist before
            // InitializeResources sets their captions and before the presets below raise their
            // events.
            InitializeComponent();
            InitializeResources();
            m_listShadowInstance = listShadowInstance;
            m_sceneType = sceneType;
            this.m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;

            // When the preselected datasource's server is ":memory:", the selection is moved. If
            // index 0 is selected and there are more items (for example three), it moves to index
            // 1. Any other index goes back to 0, and a single-item list stays at 0.
            if (this.m_comboBoxDatasource.SelectedDatasource != null
                && this.m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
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
            // Setting Text raises TextChanged, which caches the name in m_datasetName if the box
            // reports no error. The datasource combo box is linked to the box right after this.
            this.m_textBoxDataset.Text = "ShadowRegion";
            this.m_textBoxDataset.ComboboxDatasource = this.m_comboBoxDatasource;

            // The designer leaves these boxes unchecked, so setting Checked to true raises
            // CheckedChanged. That enables each text box and sets its m_isSave flag. Without these
            // events every flag would stay false and no attribute column would be written.
            this.m_checkBoxShadowName.Checked = true;
            this.m_checkBoxMinAltitude.Checked = true;
            this.m_checkBoxMaxAltitude.Checked = true;
            this.m_checkBoxSpacing.Checked = true;

            // Each assignment raises TextChanged and fills the field-name cache that
            // SaveDatasetRegion3D uses both as the column name and as the attribute dictionary
            // key.
            this.m_textBoxShadowName.Text = "Name";
            this.m_textBoxMinAltitude.Text = "MinAltitude";
            this.m_textBoxMaxAltitude.Text = "MaxAltitude";
            this.m_textBoxSpacing.Text = "Spacing";

            // Evaluated once more after all presets, so OK starts in the state that matches the
            // chosen datasource and the default names.
            CheckButtonOKEnabled();
        }
        #endregion

        #region  事件处理
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the dataset with a wait cursor. Any exception is written to the application
        /// output and the dialog stays open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SaveDatasetRegion3D();
                // The dialog returns OK only after the save has succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message + System.Environment.NewLine + ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The finally block restores the cursor whether the save succeeded or threw.
                this.Cursor = Cursors.Default;
            }
        }

        private void m_checkBoxSpacing_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The Checked state does two things: it enables the text box, and it sets the flag
                // that decides whether SaveDatasetRegion3D adds the spacing column and writes its
                // value.
                this.m_textBoxSpacing.Enabled = this.m_checkBoxSpacing.Checked;
                this.m_isSaveSpacing = this.m_checkBoxSpacing.Checked;
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxSpacing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Invalid text is not cached, so m_spacingField keeps the last valid name.
                // CheckButtonOKEnabled then keeps OK disabled until the box is valid again.
                if (!this.m_textBoxSpacing.IsError)
                {
                    this.m_spacingField = this.m_textBoxSpacing.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxMaxAltitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pairing as the spacing handler, here for the maximum altitude column.
                this.m_textBoxMaxAltitude.Enabled = this.m_checkBoxMaxAltitude.Checked;
                this.m_isSaveMaxAltitude = this.m_checkBoxMaxAltitude.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMaxAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same caching rule as the spacing box: m_maxAltitudeField keeps the last text
                // that had no error.
                if (!this.m_textBoxMaxAltitude.IsError)
                {
                    this.m_maxAltitudeField = this.m_textBoxMaxAltitude.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxMinAltitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pairing as the spacing handler, here for the minimum altitude column.
                this.m_textBoxMinAltitude.Enabled = this.m_checkBoxMinAltitude.Checked;
                this.m_isSaveMinAltitude = this.m_checkBoxMinAltitude.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMinAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_textBoxMinAltitude.IsError)
                {
                    this.m_minAltitudeField = this.m_textBoxMinAltitude.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxShadowName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The name column keeps the last valid text in the same way.
                if (!this.m_textBoxShadowName.IsError)
                {
                    this.m_shadowNameField = this.m_textBoxShadowName.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxShadowName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pairing as the spacing handler, here for the Text column that holds each
                // instance's Name.
                this.m_textBoxShadowName.Enabled = this.m_checkBoxShadowName.Checked;
                this.m_isSaveShadowName = this.m_checkBoxShadowName.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // m_datasetName becomes the name passed to Datasets.Create, so only text without
                // an error is kept.
                if (!this.m_textBoxDataset.IsError)
                {
                    this.m_datasetName = this.m_textBoxDataset.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region  私有方法

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Resource strings replace the designer's literal captions. If an exception
                // occurs, it is only logged, and any caption not yet assigned keeps its designer
                // text.
                this.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ExportShadowRegion;
                this.m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_checkBoxShadowName.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                this.m_checkBoxMinAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinHeightField;
                this.m_checkBoxMaxAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxHeightField;
                this.m_checkBoxSpacing.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_HeightIntervalField;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查OK按钮能不能使用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK is enabled only when a datasource is selected and none of the five name boxes
                // reports IsError. The check looks at every box whatever its check box state.
                if (this.m_comboBoxDatasource.SelectedDatasource == null
                    || this.m_textBoxDataset.IsError
                    || this.m_textBoxShadowName.IsError || this.m_textBoxMinAltitude.IsError || this.m_textBoxMaxAltitude.IsError
                    || this.m_textBoxSpacing.IsError)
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
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将阴影范围数据集保存
        /// </summary>
        private void SaveDatasetRegion3D()
        {
            // Declared outside the try so the catch block can release the recordset and delete the
            // dataset if a later step fails.
            DatasetVector datasetVector = null;
            Recordset recordset = null;
            try
            {
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Type = SuperMap.Data.DatasetType.Region3D;
                datasetVectorInfo.Name = this.m_datasetName;

                datasetVector = datasource.Datasets.Create(datasetVectorInfo);
                // Globe scenes get a longitude/latitude coordinate system. Every other scene type
                // is stored with a non-earth system.
                if (m_sceneType == SceneType.Globe)
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                }
                else
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);
                }
                // Columns are added before the recordset is opened, one per enabled option. The
                // name column is Text, and the two altitude columns and the spacing column are
                // Double.
                FieldInfos fieldInfos = datasetVector.FieldInfos;
                if (this.m_isSaveShadowName)
                {
                    FieldInfo fieldInfo = new FieldInfo(this.m_shadowNameField, FieldType.Text);
                    fieldInfos.Add(fieldInfo);
                }
                if (this.m_isSaveMinAltitude)
                {
                    FieldInfo fieldInfo = new FieldInfo(this.m_minAltitudeField, FieldType.Double);
                    fieldInfos.Add(fieldInfo);
                }
                if (this.m_isSaveMaxAltitude)
                {
                    FieldInfo fieldInfo = new FieldInfo(this.m_maxAltitudeField, FieldType.Double);
                    fieldInfos.Add(fieldInfo);
                }
                if (this.m_isSaveSpacing)
                {
                    FieldInfo fieldInfo = new FieldInfo(this.m_spacingField, FieldType.Double);
                    fieldInfos.Add(fieldInfo);
                }
                // The recordset is opened updatable. All AddNew calls between Batch.Begin and
                // Batch.Update are grouped into one batch.
                recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                recordset.Batch.Begin();
                // For an empty list the loop adds nothing, and the dataset is kept with its
                // columns but no records.
                for (int i = 0; i < this.m_listShadowInstance.Count; i++)
                {
                    // Keys are the user's field names. If two enabled options share a name,
                    // Dictionary.Add throws ArgumentException, and the catch below removes the
                    // dataset and passes the error on.
                    Dictionary<string, object> dicAttribute = new Dictionary<string, object>();
                    if (this.m_isSaveShadowName)
                    {
                        dicAttribute.Add(this.m_shadowNameField, m_listShadowInstance[i].Name);
                    }
                    if (this.m_isSaveMinAltitude)
                    {
                        dicAttribute.Add(this.m_minAltitudeField, m_listShadowInstance[i].MinAltitude);
                    }
                    if (this.m_isSaveMaxAltitude)
                    {
                        dicAttribute.Add(this.m_maxAltitudeField, m_listShadowInstance[i].MaxAltitude);
                    }
                    if (this.m_isSaveSpacing)
                    {
                        dicAttribute.Add(this.m_spacingField, m_listShadowInstance[i].ShadowVisiblityQuery.Spacing);
                    }
                    // The query region is cast to GeoRegion3D and copied into a new GeoRegion3D.
                    // The dictionary keys match the column names added above.
                    recordset.AddNew(new SuperMap.Data.GeoRegion3D(m_listShadowInstance[i].ShadowVisiblityQuery.QueryRegion as GeoRegion3D), dicAttribute);
                }
                recordset.Batch.Update();
                // On success the recordset is released here. The catch block is the only other
                // place that releases it.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (Exception ex)
            {
                // A dataset created above is removed when a later step fails, and the error is
                // passed on to the caller.
                if (recordset != null)
                {
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
                if (datasetVector != null)
                {
                    // The dataset is deleted by name through its own datasource. This removes the
                    // partly filled dataset, so a retry with the same name does not collide with
                    // it.
                    datasetVector.Datasource.Datasets.Delete(datasetVector.Name);
                }
                // The original exception is kept as InnerException. m_buttonOK_Click catches this
                // rethrow, logs it, and leaves the dialog open.
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
    }
}
