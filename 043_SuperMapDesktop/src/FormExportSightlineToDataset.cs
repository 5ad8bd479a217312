/*
 * Collects export settings for sightline analysis results and writes their points into a new 3D
 * point dataset. The constructors store the instances, scene type and export mode, then fill in
 * default names, evaluate the OK button and load localized texts. Every text edit or check-box
 * toggle re-runs the OK check, which needs a selected datasource and no name box in error. On OK,
 * SaveDatasetPoint3D creates the dataset and adds one field for each ticked check box. It then
 * asks GetFieldInfo for each record's values, keyed by the same box texts, so both methods read
 * the check boxes and must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    partial class FormExportSightlineToDataset : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Exports viewer and target points when onlySaveTargetPoint is false, and only each
        /// instance's target points when it is true. InitializeComponent must run first because the
        /// later calls use its controls. FillControl runs before the OK check so the check sees the
        /// default names. InitializeResources runs last and replaces the designer texts.
        /// </summary>
        public FormExportSightlineToDataset(List<SightlineInstance> instances, SceneType sceneType, bool onlySaveTargetPoint)
        {
            InitializeComponent();
            this.m_instances = instances;
            this.m_sceneType = sceneType;
            this.m_onlySaveTargetPoint = onlySaveTargetPoint;
            this.FillControl();
            this.CheckButtonOKEnabled();
            this.InitializeResources();
        }

        /// <summary>
        /// Exports just the given target points. They are written with the first instance's name
        /// and looked up in that instance's target info. The mode is forced to target-only, so no
        /// viewer point is written.
        /// </summary>
        public FormExportSightlineToDataset(List<SightlineInstance> instances, SceneType sceneType, List<Point3D> targetPoints)
        {
            InitializeComponent();
            this.m_instances = instances;
            this.m_sceneType = sceneType;
            this.m_selectedTargetPoints = targetPoints;
            this.m_onlySaveTargetPoint = true;
            this.FillControl();
            this.CheckButtonOKEnabled();
            this.InitializeResources();
        }

        #region private members

        private List<SightlineInstance> m_instances;
        private SceneType m_sceneType;
        private bool m_onlySaveTargetPoint;
        /// <summary>
        /// Set only by the second constructor; when it is null, targets come from each instance's
        /// own TargetPointsInfo.
        /// </summary>
        private List<Point3D> m_selectedTargetPoints;

        /// <summary>
        /// The window title follows the export mode: target points only, or all points.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                if (this.m_onlySaveTargetPoint)
                {
                    this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolBar_ExportTargetPoint;
                }
                else
                {
                    this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ExportAllPoint;
                }

                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxInstanceName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_SightlineName;
                this.m_checkBoxPointName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PointName;
                this.m_checkBoxRole.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_Role;
                this.m_checkBoxIsVisible.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_IsVisible;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FillControl()
        {
            try
            {
                this.m_comboBoxDatasource.AutoSelectActiveDatasource = true;
                this.m_comboBoxDatasource.AutoDropDownWidth = true;
                // Moves the selection off an in-memory datasource. Example: with items [memory, A]
                // and index 0 selected, index 1 is chosen; with [A, memory] and index 1 selected,
                // index 0 is chosen; with only [memory], index 0 stays.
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

                // The default dataset name depends on the export mode.
                if (this.m_onlySaveTargetPoint)
                {
                    this.m_textBoxDatasetName.Text = "TargetPoint";
                }
                else
                {
                    this.m_textBoxDatasetName.Text = "SightlinePoint";
                }
                this.m_textBoxDatasetName.ComboboxDatasource = this.m_comboBoxDatasource;

                // All four fields start ticked with default field names. Setting Checked to true
                // raises CheckedChanged, which enables each name box and re-runs the OK check.
                this.m_checkBoxInstanceName.Enabled = true;
                this.m_checkBoxInstanceName.Checked = true;
                this.m_textBoxInstanceName.Text = "InstanceName";

                this.m_checkBoxPointName.Enabled = true;
                this.m_checkBoxPointName.Checked = true;
                this.m_textBoxPointName.Text = "PointName";

                this.m_checkBoxRole.Enabled = true;
                this.m_checkBoxRole.Checked = true;
                // Role values are stored as the integer of SightlinePointType, so this field is
                // created as Int32 rather than text.
                this.m_textBoxRole.Text = "PointType";

                this.m_checkBoxIsVisible.Enabled = true;
                this.m_checkBoxIsVisible.Checked = true;
                this.m_textBoxIsVisible.Text = "IsVisible";
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK stays disabled if no datasource is selected or any name box reports IsError. All four
        /// field boxes are tested whether or not their check box is ticked.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                if (this.m_comboBoxDatasource.SelectedDatasource == null || this.m_textBoxInstanceName.IsError ||
                    this.m_textBoxDatasetName.IsError || this.m_textBoxPointName.IsError ||
                    this.m_textBoxRole.IsError || this.m_textBoxIsVisible.IsError)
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

        ///<summary>
        ///保存结果为三维点数据集
        ///</summary>
        private void SaveDatasetPoint3D()
        {
            try
            {
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Type = DatasetType.Point3D;
                datasetVectorInfo.Name = this.m_textBoxDatasetName.Text;
                DatasetVector resultData = datasource.Datasets.Create(datasetVectorInfo);
                // Globe scenes get a longitude/latitude coordinate system; every other scene type
                // gets non-earth planar coordinates.
                if (this.m_sceneType == SceneType.Globe)
                {
                    resultData.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                }
                else
                {
                    resultData.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);
                }

                // Fields are added only for ticked boxes and are named by the box text.
                // GetFieldInfo keys its values by the same texts, so the two methods must agree.
                FieldInfos fieldInfos = resultData.FieldInfos;
                FieldInfo fieldInfoInstanceName;
                if (this.m_checkBoxInstanceName.Checked)
                {
                    fieldInfoInstanceName = new FieldInfo(this.m_textBoxInstanceName.Text, FieldType.Text);
                    fieldInfos.Add(fieldInfoInstanceName);
                }

                FieldInfo fieldInfoPointName;
                if (this.m_checkBoxPointName.Checked)
                {
                    fieldInfoPointName = new FieldInfo(this.m_textBoxPointName.Text, FieldType.Text);
                    fieldInfos.Add(fieldInfoPointName);
                }

                FieldInfo fieldInfoRole;
                if (this.m_checkBoxRole.Checked)
                {
                    fieldInfoRole = new FieldInfo(this.m_textBoxRole.Text, FieldType.Int32);
                    fieldInfos.Add(fieldInfoRole);
                }

                FieldInfo fieldInfoIsVisibal;
                if (this.m_checkBoxIsVisible.Checked)
                {
                    fieldInfoIsVisibal = new FieldInfo(this.m_textBoxIsVisible.Text, FieldType.Boolean);
                    fieldInfos.Add(fieldInfoIsVisibal);
                }

                // 向数据集写入数据
                Recordset recordsetAllPoint3D = resultData.GetRecordset(true, CursorType.Dynamic);
                // All records are added inside one batch and written together by Update. If
                // something throws between Begin and Update, the catch logs and rethrows, and the
                // recordset is not released.
                recordsetAllPoint3D.Batch.Begin();
                // Each instance adds its viewer point first, unless in target-only mode, and then
                // its targets. Example: two instances in all-points mode with 3 and 2 targets give
                // 1+3+1+2 = 7 records. An empty instance list writes no records.
                for (int index = 0; index < this.m_instances.Count; index++)
                {
                    SightlineInstance instance = this.m_instances[index];
                    Dictionary<string, object> fieldValue = new Dictionary<string, object>();

                    if (!this.m_onlySaveTargetPoint)
                    {
                        fieldValue = this.GetFieldInfo(instance, instance.Sightline.ViewerPosition, SightlinePointType.ViewPoint);
                        recordsetAllPoint3D.AddNew(new GeoPoint3D(instance.Sightline.ViewerPosition), fieldValue);
                    }

                    // When selected points are given, only the first iteration runs. It writes
                    // those points under the first instance and then breaks, so later instances
                    // are never visited. An empty selected list falls through to the instance's
                    // own targets.
                    if (this.m_selectedTargetPoints != null && this.m_selectedTargetPoints.Count > 0 && index == 0)
                    {
                        foreach (Point3D point3D in this.m_selectedTargetPoints)
                        {
                            fieldValue = this.GetFieldInfo(instance, point3D, SightlinePointType.TargetPoint);
                            recordsetAllPoint3D.AddNew(new GeoPoint3D(point3D), fieldValue);
                        }

                        break;
                    }
                    else
                    {
                        // The keys of TargetPointsInfo are the target coordinates; GetFieldInfo
                        // uses the same key to fetch each point's name and visibility.
                        foreach (Point3D point3D in instance.TargetPointsInfo.Keys)
                        {
                            fieldValue = this.GetFieldInfo(instance, point3D, SightlinePointType.TargetPoint);
                            recordsetAllPoint3D.AddNew(new GeoPoint3D(point3D), fieldValue);
                        }
                    }
                }

                // Update commits every record added since Begin, and the recordset is released
                // afterwards.
                recordsetAllPoint3D.Batch.Update();
                CommonToolkit.ReleaseRecordset(ref recordsetAllPoint3D);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Rethrows so that m_buttonOK_Click sees the failure and leaves DialogResult
                // unset.
                throw;
            }
        }

        /// <summary>
        /// Builds the attribute values for one record, adding a value only for ticked fields so the
        /// keys match the fields SaveDatasetPoint3D created. If an exception occurs, it is logged
        /// and the dictionary built so far is returned.
        /// </summary>
        private Dictionary<string, object> GetFieldInfo(SightlineInstance instance, Point3D point3D, SightlinePointType pointType)
        {
            Dictionary<string, object> fieldValue = new Dictionary<string, object>();
            try
            {
                if (this.m_checkBoxInstanceName.Checked)
                {
                    fieldValue.Add(this.m_textBoxInstanceName.Text, instance.Name);
                }

                if (this.m_checkBoxPointName.Checked)
                {
                    // A viewer point takes the instance's viewpoint name; a target point takes the
                    // name stored for that point in TargetPointsInfo.
                    if (pointType == SightlinePointType.ViewPoint)
                    {
                        fieldValue.Add(this.m_textBoxPointName.Text, instance.ViewPointName);
                    }
                    else if (pointType == SightlinePointType.TargetPoint)
                    {
                        fieldValue.Add(this.m_textBoxPointName.Text, instance.TargetPointsInfo[point3D]);
                    }
                }

                if (this.m_checkBoxRole.Checked)
                {
                    // Casts the enum to its integer value to match the Int32 field.
                    fieldValue.Add(this.m_textBoxRole.Text, (int)pointType);
                }

                if (this.m_checkBoxIsVisible.Checked)
                {
                    // A viewer point is always recorded as visible; a target point's visibility
                    // comes from the instance.
                    if (pointType == SightlinePointType.ViewPoint)
                    {
                        fieldValue.Add(this.m_textBoxIsVisible.Text, true);
                    }
                    else if (pointType == SightlinePointType.TargetPoint)
                    {
                        fieldValue.Add(this.m_textBoxIsVisible.Text, instance.GetTargetPointVisible(point3D));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return fieldValue;
        }

        #endregion

        /// <summary>
        /// Also reached with Esc, because the designer sets this button as the form's CancelButton.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// DialogResult is set to OK only after saving succeeds. If saving fails, the error is
        /// logged and the dialog stays open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The wait cursor shows during the save, and finally restores the default cursor on
            // both success and failure.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.SaveDatasetPoint3D();
                this.DialogResult = DialogResult.OK;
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

        /// <summary>
        /// Shared by the dataset-name box and all four field-name boxes, so any edit re-evaluates
        /// the OK button.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Enables the name box only while its field is ticked, then re-checks OK; the three
        /// handlers below follow the same pattern.
        /// </summary>
        private void m_checkBoxInstanceName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxInstanceName.Enabled = this.m_checkBoxInstanceName.Checked;
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxIsVisible_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxIsVisible.Enabled = this.m_checkBoxIsVisible.Checked;
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxRole_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxRole.Enabled = this.m_checkBoxRole.Checked;
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Unticking this drops the point-name field from the dataset and from every record's
        /// values.
        /// </summary>
        private void m_checkBoxPointName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxPointName.Enabled = this.m_checkBoxPointName.Checked;
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
