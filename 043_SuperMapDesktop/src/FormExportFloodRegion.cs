/*
 * Collects export options for a list of flood instances and writes each instance's coverage region
 * as one record of a new 3D region dataset. The constructor sets default values, which raise the
 * checkbox and text-change handlers. Those handlers copy the choices into private fields and
 * re-check whether OK may be pressed. SaveDatasetRegion3D reads only those fields, never the
 * controls, so the handlers must have run before OK is clicked. A failure while saving is logged,
 * rethrown and caught again in the OK handler, which then leaves the dialog open.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Realspace;
    using SuperMap.UI;
    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.Realspace.SpatialAnalyst;
    using SuperMap.Desktop.Properties;
    using Resources = SuperMap.Desktop.Properties.Resources;

    partial class FormExportFloodRegion : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Instances to export, supplied by the caller; one record is written per element, in list
        /// order.
        /// </summary>
        private List<FloodInstance> m_listFloodInstance;
        /// <summary>
        /// Chooses the coordinate system of the new dataset: Globe gives spherical Mercator, and
        /// any other value gives a non-earth system.
        /// </summary>
        private SceneType m_sceneType;
        /// <summary>
        /// Holds the last dataset name typed while the box reported no error; an erroneous entry
        /// leaves the previous value in place.
        /// </summary>
        private string m_datasetName;
        /// <summary>
        /// Mirrors its checkbox and decides both whether the column is created and whether a value
        /// is written for each record.
        /// </summary>
        private bool m_isSaveFloodName;
        private bool m_isSaveMinAltitude;
        private bool m_isSaveMaxAltitude;
        /// <summary>
        /// Field names serve twice: as column names when the dataset is built and as keys of each
        /// record's value dictionary.
        /// </summary>
        private string m_floodNameField;
        private string m_minAltitudeField;
        private string m_maxAltitudeField;
                       
        public FormExportFloodRegion(List<FloodInstance> listFloodInstance, SceneType sceneType)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes text into controls that the
            // designer method creates.
            InitializeResources();

            this.m_listFloodInstance = listFloodInstance;
            this.m_sceneType = sceneType;

            // Auto-selection must be set before the memory check below, which reads
            // SelectedDatasource.
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            m_comboBoxDatasource.AutoDropDownWidth = true;
            // When the active datasource is an in-memory one, the dialog moves the selection to
            // another entry. If the memory source is first and another exists, the second is
            // taken; otherwise the first is used. When no datasource is selected, this step is
            // skipped.
            if (m_comboBoxDatasource.SelectedDatasource != null &&
                m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
            {
                if (m_comboBoxDatasource.SelectedIndex == 0 && m_comboBoxDatasource.Items.Count > 1)
                {
                    m_comboBoxDatasource.SelectedIndex = 1;
                }
                else
                {
                    m_comboBoxDatasource.SelectedIndex = 0;
                }
            }

            m_textBoxDataset.Text = "FloodRegion";
            // Links the dataset name box to the datasource combo box chosen above.
            m_textBoxDataset.ComboboxDatasource = m_comboBoxDatasource;

            // Checked starts false, so each assignment raises CheckedChanged, which enables the
            // matching text box and sets its m_isSave flag to true.
            m_checkBoxName.Checked = true;
            m_checkBoxMinAltitude.Checked = true;
            m_checkBoxMaxAltitude.Checked = true;

            // Each assignment raises TextChanged, which copies the default into the matching field
            // variable when the box reports no error and re-runs CheckButtonOKEnabled.
            m_textBoxName.Text = "Name";
            m_textBoxMinAltitude.Text = "MinAltitude";
            m_textBoxMaxAltitude.Text = "MaxAltitude";

            // Evaluated once more after every default is in place, so the OK button reflects the
            // whole initial state.
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// 是否保存淹没实例的名字
        /// </summary>
        private void m_checkBoxName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Disabling the box keeps its text; while unchecked, the name column is neither
                // created nor filled, whatever the box holds.
                m_textBoxName.Enabled=m_checkBoxName.Checked;
                m_isSaveFloodName = m_checkBoxName.Checked;
            }
            catch (System .Exception ex )
            {
            	// Errors are written to the application output as a stack trace and are not
            	// rethrown.
            	Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否保存最小可见高度
        /// </summary>
        private void m_checkBoxMinAltitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxMinAltitude.Enabled=m_checkBoxMinAltitude.Checked;
                m_isSaveMinAltitude = m_checkBoxMinAltitude.Checked;
            }
            catch (System .Exception ex )
            {
            	Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否保存最大可见高度
        /// </summary>
        private void m_checkBoxMaxAltitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxMaxAltitude.Enabled=m_checkBoxMaxAltitude.Checked;
                m_isSaveMaxAltitude = m_checkBoxMaxAltitude.Checked;
            }
            catch (System .Exception ex )
            {
            	Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置名字的字段名称
        /// </summary>
        private void m_textBoxName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An invalid name is not copied, so m_floodNameField keeps the last valid value;
                // CheckButtonOKEnabled disables OK meanwhile.
                if (!m_textBoxName.IsError)
                {
                    m_floodNameField = m_textBoxName.Text;
                }
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置最小可见高度的字段名称
        /// </summary>
        private void m_textBoxMinAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the name box: only an error-free entry replaces m_minAltitudeField.
                if (!m_textBoxMinAltitude.IsError)
                {
                    m_minAltitudeField = m_textBoxMinAltitude.Text;
                }
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置最大可见高度的字段名称
        /// </summary>
        private void m_textBoxMaxAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule again: only an error-free entry replaces m_maxAltitudeField.
                if (!m_textBoxMaxAltitude.IsError)
                {
                    m_maxAltitudeField = m_textBoxMaxAltitude.Text;
                }
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 所要创建的数据集名称
        /// </summary>
        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a name the box accepts becomes m_datasetName, so the save never sees an
                // entry the box reports as an error.
                if (!m_textBoxDataset.IsError)
                {
                    m_datasetName = m_textBoxDataset.Text;
                }
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建数据集
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers dataset creation and the writing of every record.
                this.Cursor = Cursors.WaitCursor;
                SaveDatasetRegion3D();
                // The dialog closes with OK only after the save has succeeded.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                // Reached after SaveDatasetRegion3D has already logged and rethrown the exception,
                // so the same stack trace appears twice in the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs on both paths, so the cursor is restored even after a failed save.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 关闭当前窗体
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 初始化显示文本
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ExportShadowRegion;
                m_labelDatasource.Text = Resources.String_Label_Datasource;
                m_labelDataset.Text = Resources.String_Label_Dataset;
                m_checkBoxName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                m_checkBoxMinAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinVisibleAltitude;
                m_checkBoxMaxAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxVisibleAltitude;
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断数据源、数据集、字段之类的是否可用，从而设置OK按钮的状态
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // Any failing condition disables OK. All three field boxes are checked for errors
                // whether or not their checkboxes are ticked; for example, with Name unchecked but
                // its box in error, OK stays disabled.
                if (m_comboBoxDatasource.SelectedDatasource == null ||
                    m_textBoxDataset.IsError == true ||
                    m_textBoxName.IsError == true ||
                    m_textBoxMinAltitude.IsError == true ||
                    m_textBoxMaxAltitude.IsError == true)
                {
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_buttonOK.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存为区数据集
        /// </summary>
        private void SaveDatasetRegion3D()
        {
            try
            {
                // OK is enabled only while a datasource is selected, so this is non-null when
                // reached from the OK button.
                Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Type = DatasetType.Region3D;
                datasetVectorInfo.Name = m_datasetName;
                // The dataset is created in the datasource here, before any field or record is
                // added.
                DatasetVector datasetVector = datasource.Datasets.Create(datasetVectorInfo);
                // The coordinate system follows the scene: Globe uses spherical Mercator and any
                // other scene uses a non-earth system.
                if (m_sceneType == SceneType.Globe)
                {
                    datasetVector.PrjCoordSys = CommonToolkit.PrjCoordSystemWrap.SephericalMercator;
                }
                else
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);
                }

                FieldInfos fieldInfos = datasetVector.FieldInfos;
                FieldInfo fieldInfo = new FieldInfo();
                // Columns are added only for ticked options; with all three unticked, the dataset
                // gets none of these columns and records carry geometry alone.
                if (m_isSaveFloodName)
                {
                    fieldInfo = new FieldInfo(m_floodNameField, FieldType.Text);
                    fieldInfos.Add(fieldInfo);
                }
                FieldInfo fieldInfoMinAltitude = new FieldInfo();
                if (m_isSaveMinAltitude)
                {
                    // Both altitude columns are created as Double to hold the instances' visible
                    // altitude values.
                    fieldInfoMinAltitude = new FieldInfo(m_minAltitudeField, FieldType.Double);
                    fieldInfos.Add(fieldInfoMinAltitude);
                }
                FieldInfo fieldInfoMaxAltitude = new FieldInfo();
                if (m_isSaveMaxAltitude)
                {
                    fieldInfoMaxAltitude = new FieldInfo(m_maxAltitudeField, FieldType.Double);
                    fieldInfos.Add(fieldInfoMaxAltitude);
                }

                // The recordset is opened for editing, and Batch.Begin and Batch.Update bracket
                // all of the AddNew calls.
                Recordset recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                recordset.Batch.Begin();
                // An empty list writes no records, leaving an empty dataset that still has its
                // columns.
                for (int i = 0; i < m_listFloodInstance.Count; i++)
                {
                    // Keys are the chosen field names, so two ticked options with the same name
                    // make Dictionary.Add throw ArgumentException on the first instance.
                    Dictionary<string, object> field = new Dictionary<string, object>();
                    if (m_isSaveFloodName)
                    {
                        field.Add(m_floodNameField, m_listFloodInstance[i].Name);
                    }
                    if (m_isSaveMinAltitude)
                    {
                        field.Add(m_minAltitudeField, m_listFloodInstance[i].MinVisibleAltitude);
                    }
                    if (m_isSaveMaxAltitude)
                    {
                        field.Add(m_maxAltitudeField, m_listFloodInstance[i].MaxVisibleAltitude);
                    }
                    // The coverage region is cast to GeoRegion3D and handed to the GeoRegion3D
                    // constructor to build the geometry for the new record.
                    recordset.AddNew(new GeoRegion3D(m_listFloodInstance[i].ContourMap.CoverageRegion as GeoRegion3D), field);
                }
                recordset.Batch.Update();

                // The recordset is released only after Batch.Update has run.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Rethrowing lets m_buttonOK_Click skip setting DialogResult.OK, so a failed save
                // does not close the dialog.
                throw;
            }
        }
    }
}
