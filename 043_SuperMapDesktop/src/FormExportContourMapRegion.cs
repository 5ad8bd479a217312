/*
 * Exports a list of contour-map instances into a new 3D region dataset whose attribute fields the
 * user picks. The constructor preselects a datasource, fills in default names and ticks every
 * check box, and those assignments raise the change handlers that copy the control values into the
 * private fields. The handlers keep the OK button in step with the validity of the text boxes. On
 * OK, SaveDatasetRegion3D reads the fields to create the dataset, add one field per ticked box and
 * write one record per instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class FormExportContourMapRegion 
    {
        #region 变量定义

        /// <summary>
        /// Contour-map instances to export. The caller keeps the list, and each entry becomes one
        /// record holding a copy of its coverage region.
        /// </summary>
        private List<ContourMapInstance> m_listContourMapInstance;
        /// <summary>
        /// Decides the coordinate system of the new dataset: Globe gives longitude/latitude, and
        /// any other scene type gives a non-earth system.
        /// </summary>
        private SceneType m_sceneType;
        private string m_datasetName;

        /// <summary>
        /// Mirror the four check boxes. Each flag decides both whether its field is created and
        /// whether its value goes into each record, so the two stay consistent.
        /// </summary>
        private bool m_isSaveContourMapName;
        private bool m_isSaveMinAltitude;
        private bool m_isSaveMaxAltitude;
        private bool m_isSaveInterval;

        /// <summary>
        /// Field names from the text boxes. Each is updated only while its box reports no error, so
        /// it keeps its last valid text until the box becomes valid again.
        /// </summary>
        private string m_contourMapNameField;
        private string m_minAltitudeField;
        private string m_maxAltitudeField;
        private string m_intervalField;

        #endregion

        public FormExportContourMapRegion(List<ContourMapInstance> listContourMapInstance, SceneType sceneType)
        {
            // Resources are applied after InitializeComponent so they replace the designer's
            // placeholder texts.
            InitializeComponent();
            InitializeResources();
            m_listContourMapInstance = listContourMapInstance;
            m_sceneType = sceneType;

            // These options are set before the read-only check below so that SelectedDatasource
            // reflects the active, writable datasource.
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            m_comboBoxDatasource.AutoDropDownWidth = true;
            m_comboBoxDatasource.IncludeReadOnly = false;
            // Avoids preselecting an in-memory datasource. For example, with items [memory, A] at
            // index 0 the selection moves to A; a memory datasource at index 2 or a single item
            // falls back to index 0.
            if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
            {
                if (m_comboBoxDatasource.SelectedIndex==0&&m_comboBoxDatasource.Items.Count>1)
                {
                    m_comboBoxDatasource.SelectedIndex = 1;
                }
                else
                {
                    m_comboBoxDatasource.SelectedIndex = 0;
                }
            }
            // Setting Text raises m_textBoxDataset_TextChanged, which stores m_datasetName when
            // the name is valid.
            m_textBoxDataset.Text = "ContourMapRegion";
            m_textBoxDataset.ComboboxDatasource = m_comboBoxDatasource;

            // The check boxes start unchecked, so each assignment raises CheckedChanged, which
            // enables its text box and sets its m_isSave flag to true.
            m_checkBoxName.Checked = true;
            m_checkBoxMinAltitude.Checked = true;
            m_checkBoxMaxAltitude.Checked = true;
            m_checkBoxInterval.Checked = true;

            // Each assignment raises the matching TextChanged handler, which records the default
            // field name and re-evaluates the OK button.
            m_textBoxName.Text = "Name";
            m_textBoxMinAltitude.Text = "MinAltitude";
            m_textBoxMaxAltitude.Text = "MaxAltitude";
            m_textBoxInterval.Text = "Spacing";

            // Final evaluation once every control holds its initial value.
            CheckButtonOKEnabled();
        }

        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An invalid name is not stored. It cannot reach the save step, because
                // CheckButtonOKEnabled disables OK while the box is in error.
                if (!m_textBoxDataset.IsError)
                {
                    m_datasetName = m_textBoxDataset.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // An unchecked box disables its text box and drops its field from both the schema
                // and the records, but its IsError state still counts in CheckButtonOKEnabled.
                m_textBoxName.Enabled = m_checkBoxName.Checked;
                m_isSaveContourMapName = m_checkBoxName.Checked;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_textBoxName.IsError)
                {
                    m_contourMapNameField = m_textBoxName.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxMinAltitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxMinAltitude.Enabled = m_checkBoxMinAltitude.Checked;
                m_isSaveMinAltitude = m_checkBoxMinAltitude.Checked;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMinAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_textBoxMinAltitude.IsError)
                {
                    m_minAltitudeField = m_textBoxMinAltitude.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxMaxAltitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxMaxAltitude.Enabled = m_checkBoxMaxAltitude.Checked;
                m_isSaveMaxAltitude = m_checkBoxMaxAltitude.Checked;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMaxAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_textBoxMaxAltitude.IsError)
                {
                    m_maxAltitudeField = m_textBoxMaxAltitude.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxInterval_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxInterval.Enabled = m_checkBoxInterval.Checked;
                m_isSaveInterval = m_checkBoxInterval.Checked;
                // Unlike the other three check handlers, this one also re-evaluates OK.
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_textBoxInterval.IsError)
                {
                    m_intervalField = m_textBoxInterval.Text;
                }
                CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The inner catch logs a failure from SaveDatasetRegion3D and keeps the dialog open; the
        /// outer finally always restores the cursor. Only a completed save closes it with OK.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    SaveDatasetRegion3D();
                    this.DialogResult = DialogResult.OK;
                }
                catch (System.Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so ShowDialog returns Cancel.
            this.Close();
        }

        private void InitializeResources()
        {
            try
            {
                // Overwrites the designer's placeholder form and control texts with localized
                // strings.
                this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ExportShadowRegion;
                m_labelDatasource.Text = Resources.String_Label_Datasource;
                m_labelDataset.Text = Resources.String_Label_Dataset;
                m_checkBoxName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                m_checkBoxMinAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinVisibleAltitude;
                m_checkBoxMaxAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxVisibleAltitude;
                m_checkBoxInterval.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_Interval;
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled only when a datasource is selected and none of the five text boxes reports
        /// an error, including boxes whose check box is cleared.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // SelectedDatasource is checked first because SaveDatasetRegion3D dereferences it
                // without a null check.
                if (m_comboBoxDatasource.SelectedDatasource == null || 
                    m_textBoxDataset.IsError || 
                    m_textBoxName.IsError || 
                    m_textBoxMinAltitude.IsError || 
                    m_textBoxMaxAltitude.IsError || 
                    m_textBoxInterval.IsError)
                {
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_buttonOK.Enabled = true;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the output in three ordered steps: create the dataset, add the fields, then write
        /// records in one batch. Any exception is logged here and rethrown, so m_buttonOK_Click
        /// skips setting DialogResult and the dialog stays open.
        /// </summary>
        private void SaveDatasetRegion3D()
        {
            try
            {
                //创建数据集
                Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Type = DatasetType.Region3D;
                datasetVectorInfo.Name = m_datasetName;
                // Creates an empty Region3D dataset named with the last valid dataset name.
                DatasetVector datasetVector = datasource.Datasets.Create(datasetVectorInfo);
                if (m_sceneType == SceneType.Globe)
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                }
                else
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);
                }

                //创建字段
                FieldInfos fieldInfos = datasetVector.FieldInfos;
                // Text for the instance name and Double for the three numeric values. An unticked
                // option creates no field, so a dataset with every box cleared has geometry only.
                FieldInfo nameFieldInfo;
                if (m_isSaveContourMapName)
                {
                    nameFieldInfo = new FieldInfo(m_contourMapNameField, FieldType.Text);
                    fieldInfos.Add(nameFieldInfo);
                }
                FieldInfo minAltitudeFieldInfo;
                if (m_isSaveMinAltitude)
                {
                    minAltitudeFieldInfo = new FieldInfo(m_minAltitudeField, FieldType.Double);
                    fieldInfos.Add(minAltitudeFieldInfo);
                }
                FieldInfo maxAltitudeFieldInfo;
                if (m_isSaveMaxAltitude)
                {
                    maxAltitudeFieldInfo = new FieldInfo(m_maxAltitudeField, FieldType.Double);
                    fieldInfos.Add(maxAltitudeFieldInfo);
                }
                FieldInfo intervalFieldInfo;
                if (m_isSaveInterval)
                {
                    intervalFieldInfo = new FieldInfo(m_intervalField, FieldType.Double);
                    fieldInfos.Add(intervalFieldInfo);
                }

                //更新到数据库
                Recordset recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                // Records added between Batch.Begin and Batch.Update are written as one batch.
                recordset.Batch.Begin();
                // One record per instance, in list order. An empty list leaves the new dataset
                // with its fields and no records.
                for (int i = 0; i < m_listContourMapInstance.Count; i++)
                {
                    // Keys are the field names. If two ticked boxes hold the same name,
                    // Dictionary.Add throws on the first instance, and the exception is logged and
                    // rethrown below.
                    Dictionary<string, object> fieldValueDict = new Dictionary<string, object>();
                    if (m_isSaveContourMapName)
                    {
                        fieldValueDict.Add(m_contourMapNameField, m_listContourMapInstance[i].Name);
                    }
                    if (m_isSaveMinAltitude)
                    {
                        fieldValueDict.Add(m_minAltitudeField, m_listContourMapInstance[i].MinVisibleAltitude);
                    }
                    if (m_isSaveMaxAltitude)
                    {
                        fieldValueDict.Add(m_maxAltitudeField, m_listContourMapInstance[i].MaxVisibleAltitude);
                    }
                    if (m_isSaveInterval)
                    {
                        // The interval comes from the instance's ContourMap, while the altitudes
                        // come from the instance itself.
                        fieldValueDict.Add(m_intervalField, m_listContourMapInstance[i].ContourMap.Interval);
                    }
                    // The geometry stored is a new GeoRegion3D built from the contour map's
                    // coverage region cast to GeoRegion3D.
                    recordset.AddNew(new GeoRegion3D(m_listContourMapInstance[i].ContourMap.CoverageRegion as GeoRegion3D), fieldValueDict);
                }

                // Commits the batched records and then releases the recordset through the shared
                // helper by reference.
                recordset.Batch.Update();
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                // Rethrown so the caller learns the save failed and does not close the dialog with
                // OK.
                throw;
            }
        }
    }
}
