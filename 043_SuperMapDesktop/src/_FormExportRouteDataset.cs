/*
 * Collects a datasource, a dataset name and optional distance and name field names, then writes
 * each given dynamic viewshed instance's play route as a 3D line record into a new dataset. The
 * constructor fills in defaults, and setting them fires the checkbox and text box handlers. Those
 * handlers copy valid entries into private fields and recheck whether OK can be pressed. Pressing
 * OK runs SaveDatasetLine3D, which reads only those private fields, so it uses the last values the
 * text boxes reported without error. Callers read the chosen names and flags back through the
 * read-only properties after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Mapping;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class _FormExportRouteDataset : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// InitializeComponent must run first because InitializeResources and the later steps write
        /// to the controls it creates.
        /// </summary>
        public _FormExportRouteDataset(List<ViewShed3DDynamicInstance> listViewshed3DDynamicInstance, SceneType sceneType)
        {
            this.InitializeComponent();
            this.InitializeResources();
            
            this.m_listViewshed3DDynamicInstance = listViewshed3DDynamicInstance;
            this.m_sceneType = sceneType;

            this.m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;

            // If the active datasource is an in-memory one, move off it: to the second entry when
            // the first was picked and another exists, otherwise to the first. With no datasource
            // selected, this step is skipped.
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

            // Each assignment below fires the matching TextChanged or CheckedChanged handler, so
            // the private fields, the enabled state of the field boxes and the OK button are set
            // up here without user input. Both checkboxes start unchecked in the designer, so
            // setting Checked to true is a real change and its handler runs.
            this.m_textBoxDataset.Text = "ViewLine3D";
            this.m_textBoxDataset.ComboboxDatasource = this.m_comboBoxDatasource;
            this.m_checkBoxDistance.Checked = true;
            this.m_checkBoxInstanceName.Checked = true;
            this.m_textBoxDistance.Text = "Distance";
            this.m_textBoxInstanceName.Text = "Name";
        }

        /// <summary>
        /// Last dataset name the text box reported as valid; it stays null until one arrives, and
        /// an invalid edit keeps the previous value.
        /// </summary>
        private string m_datasetName = null;

        public string DatasetName
        {
            get
            {
                return this.m_datasetName;
            }
        }

        /// <summary>
        /// Mirrors the distance checkbox and decides whether a Double distance field is created and
        /// filled.
        /// </summary>
        private bool m_isSaveDistance = false;
        
        public bool IsSaveDistance
        {
            get
            {
                return this.m_isSaveDistance;
            }
        }

        /// <summary>
        /// Mirrors the instance name checkbox and decides whether a Text name field is created and
        /// filled.
        /// </summary>
        private bool m_isSaveName = false;
        
        public bool IsSaveName
        {
            get
            {
                return this.m_isSaveName;
            }
        }

        private string m_distanceField = null;
        
        public string DistanceField
        {
            get
            {
                return this.m_distanceField;
            }
        }

        private string m_nameField = null;
        public string NameField
        {
            get
            {
                return this.m_nameField;
            }
        }

        #region 方法

        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings; a failure is logged
        /// rather than stopping the dialog from opening.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ExportRoute;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxInstanceName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                this.m_checkBoxDistance.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Distance;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled only when a datasource is selected and none of the three text boxes is in
        /// error. The distance and name boxes are checked even when their checkbox is cleared and
        /// the box is disabled.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                if (this.m_comboBoxDatasource.SelectedDatasource == null
                    || this.m_textBoxDataset.IsError == true
                    || this.m_textBoxDistance.IsError == true
                    || this.m_textBoxInstanceName.IsError == true)
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }         
        }

        /// <summary>
        /// Creates the Line3D dataset in the selected datasource, gives it a projection by scene
        /// type, adds the optional fields and appends one record per instance. Any failure is
        /// logged and rethrown, so m_buttonOK_Click does not set the OK result.
        /// </summary>
        private void SaveDatasetLine3D()
        {
            try
            {
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;

                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Type = DatasetType.Line3D;
                datasetVectorInfo.Name = this.m_datasetName;

                DatasetVector datasetVector = datasource.Datasets.Create(datasetVectorInfo);
                // A globe scene gets a longitude and latitude system; any other scene type gets a
                // non-earth coordinate system.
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

                // The fields must exist before records are added, because each record's attributes
                // are keyed by these same field names.
                FieldInfos fieldInfos = datasetVector.FieldInfos;
                
                if (this.m_isSaveDistance == true)
                {
                    FieldInfo fieldInfo = new FieldInfo(this.m_distanceField, FieldType.Double);
                    fieldInfos.Add(fieldInfo);
                }

                if (this.m_isSaveName == true)
                {
                    FieldInfo fieldInfo = new FieldInfo(this.m_nameField, FieldType.Text);
                    fieldInfos.Add(fieldInfo);
                }

                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);

                // 批量更新
                recordset.Batch.Begin();
                // Adds one record per instance in list order; an empty list leaves the dataset
                // created with its fields but no records. For example, with both boxes checked and
                // the default field names, three instances give three records, each holding its
                // viewshed distance under Distance and its name under Name.
                for (int i = 0; i < this.m_listViewshed3DDynamicInstance.Count; i++)
                {
                    Dictionary<string, object> dicAttribute = new Dictionary<string, object>();
                    if (this.m_isSaveDistance == true)
                    {
                        dicAttribute.Add(this.m_distanceField, this.m_listViewshed3DDynamicInstance[i].Viewshed3D.Distance);
                    }

                    if (this.m_isSaveName == true)
                    {
                        dicAttribute.Add(this.m_nameField, this.m_listViewshed3DDynamicInstance[i].Name);
                    }

                    // The record's geometry is a 3D line built from the instance's play route.
                    recordset.AddNew(new GeoLine3D(this.m_listViewshed3DDynamicInstance[i].PlayRoute), dicAttribute);
                }

                // 批量更新结束
                recordset.Batch.Update();

                // 释放资源
                CommonToolkit.ReleaseRecordset(ref recordset);
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                throw;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// Clearing the option disables its text box and stops the field from being created, but
        /// m_distanceField keeps its last value.
        /// </summary>
        private void m_checkBoxDistance_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxDistance.Enabled = this.m_checkBoxDistance.Checked;
                this.m_isSaveDistance = this.m_checkBoxDistance.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }  
            
        }

        /// <summary>
        /// Same pattern as the distance option: the checkbox drives both the text box's enabled
        /// state and whether the name field is written.
        /// </summary>
        private void m_checkBoxInstanceName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxInstanceName.Enabled = this.m_checkBoxInstanceName.Checked;
                this.m_isSaveName = this.m_checkBoxInstanceName.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }  
            
        }

        /// <summary>
        /// Only an error-free entry is copied into m_distanceField; OK availability is rechecked
        /// either way.
        /// </summary>
        private void m_textBoxDistance_TextChanged(object sender, EventArgs e)
        {
            if (this.m_textBoxDistance.IsError == false)
            {
                this.m_distanceField = this.m_textBoxDistance.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// Only an error-free entry replaces m_nameField, so an invalid edit leaves the earlier
        /// name in use.
        /// </summary>
        private void m_textBoxInstanceName_TextChanged(object sender, EventArgs e)
        {
            if (this.m_textBoxInstanceName.IsError == false)
            {
                this.m_nameField = this.m_textBoxInstanceName.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// The dataset name follows the same rule: it is stored only when valid, then OK
        /// availability is recomputed.
        /// </summary>
        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            if (this.m_textBoxDataset.IsError == false)
            {
                this.m_datasetName = this.m_textBoxDataset.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// Nothing is written before OK, so closing here leaves the datasource unchanged.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The dialog result is set to OK only after saving succeeded; a failed save is logged
        /// and the dialog stays open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole save and is restored in finally even when saving
            // fails.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.SaveDatasetLine3D();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Supplied by the caller and read only by SaveDatasetLine3D; the scene type picks the new
        /// dataset's projection.
        /// </summary>
        private List<ViewShed3DDynamicInstance> m_listViewshed3DDynamicInstance = null;
        private SceneType m_sceneType;
    }
}
