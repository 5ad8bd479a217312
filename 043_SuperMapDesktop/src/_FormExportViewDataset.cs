/*
 * Collects the settings for exporting a list of 3D viewshed instances as a 3D point dataset: a
 * target datasource, a dataset name, and four optional attribute fields (direction, pitch,
 * distance and instance name), each with its own field name. Check box and text box handlers copy
 * the user's choices into private fields, and every text handler re-runs CheckButtonOKEnabled to
 * decide whether OK is enabled. Clicking OK calls SaveDatasetPoint3D, which creates the dataset,
 * adds the chosen fields and writes one point per instance in a single batch. The stored choices
 * are exposed afterwards through read-only properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 将 3D 视线点对象导出至数据集的界面。
    /// </summary>
    internal partial class _FormExportViewDataset : UIForm
    {
        #region 私有变量

        /// <summary>
        /// viewshed3DInstance的列表
        /// </summary>
        List<ViewShed3DInstance> m_listViewshed3DInstance;

        /// <summary>
        /// 数据集名称
        /// </summary>
        private string m_datasetName;

        /// <summary>
        /// 是否保存方向
        /// </summary>
        private bool m_isSaveDirection;

        /// <summary>
        /// 是否保存俯仰角
        /// </summary>
        private bool m_isSavePitch;

        /// <summary>
        /// 是否保存距离
        /// </summary>
        private bool m_isSaveDistance;

        /// <summary>
        /// 是否保存名称
        /// </summary>
        private bool m_isSaveName;

        /// <summary>
        /// 方向的字段名称
        /// </summary>
        private string m_directionField;

        /// <summary>
        /// 俯仰角的字段名称
        /// </summary>
        private string m_pitchField;

        /// <summary>
        /// 距离的字段名称
        /// </summary>
        private string m_distanceField;

        /// <summary>
        /// 名称的字段名称
        /// </summary>
        private string m_nameField;

        /// <summary>
        /// 场景类型，3维或球面
        /// </summary>
        private SceneType m_sceneType;

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="listViewshed3DInstance">Viewshed3DInstance的列表</param>
        /// <param name="sceneType">场景类型，3维或球面</param>
        public _FormExportViewDataset(List<ViewShed3DInstance> listViewshed3DInstance, SceneType sceneType)
        {
            // InitializeComponent has to run first because it creates every control used below and
            // wires their change handlers; InitializeResources then replaces the captions it set
            // with localized strings.
            InitializeComponent();
            this.InitializeResources();
            this.m_listViewshed3DInstance = listViewshed3DInstance;
            this.m_sceneType = sceneType;
            // Both settings are applied before SelectedDatasource is read by the check below.
            this.m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            // A selected datasource whose server is ":memory:" triggers a change of selection. If
            // it is at index 0 and there is a second item, index 1 is chosen; otherwise index 0 is
            // chosen. Example: three items with the memory datasource at index 0 gives index 1,
            // while a memory datasource at index 2 gives index 0. With only one item, the memory
            // datasource at index 0 stays selected.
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

            // Setting Text raises m_textBoxDataset_TextChanged, which stores the name in
            // m_datasetName when the box reports no error.
            this.m_textBoxDataset.Text = "ViewPoint";
            this.m_textBoxDataset.ComboboxDatasource = this.m_comboBoxDatasource;
            // The designer leaves these boxes unchecked, so setting Checked to true raises each
            // CheckedChanged handler. That enables the matching text box and sets the m_isSave
            // flag; without this step every flag would stay false.
            this.m_checkBoxDirection.Checked = true;
            this.m_checkBoxPitch.Checked = true;
            this.m_checkBoxDistance.Checked = true;
            this.m_checkBoxInstanceName.Checked = true;
            // Each default raises its TextChanged handler, which copies the text into the matching
            // field-name member when it is valid.
            this.m_textBoxDistance.Text = "Distance";
            this.m_textBoxDirection.Text = "Direction";
            this.m_textBoxPitch.Text = "Pitch";
            this.m_textBoxInstanceName.Text = "Name";
            // Runs once more after all defaults are in place, so OK starts in a state that matches
            // the datasource selection and every name box.
            this.CheckButtonOKEnabled();
        }

        #region 属性
        /// <summary>
        /// These getters return whatever the change handlers last stored. A name keeps its last
        /// error-free text while its box shows an error, but OK is disabled in that state.
        /// </summary>
        public string DatasetName
        {
            get
            {
                return this.m_datasetName;
            }
        }

        public bool IsSaveDirection
        {
            get
            {
                return this.m_isSaveDirection;
            }
        }

        public bool IsSavePitch
        {
            get
            {
                return this.m_isSavePitch;
            }
        }

        public bool IsSaveDistance
        {
            get
            {
                return this.m_isSaveDistance;
            }
        }

        public bool IsSaveName
        {
            get
            {
                return this.m_isSaveName;
            }
        }

        public string DirectionField
        {
            get
            {
                return this.m_directionField;
            }
        }

        public string PitchField
        {
            get
            {
                return this.m_pitchField;
            }
        }

        public string DistanceField
        {
            get
            {
                return this.m_distanceField;
            }
        }

        public string NameField
        {
            get
            {
                return this.m_nameField;
            }
        }
        #endregion 属性

        #region 窗口事件
        private void _FormExportViewDataset_Load(object sender, EventArgs e)
        {
            // Centering on the parent here replaces the CenterScreen start position set in
            // InitializeComponent.
            this.CenterToParent();
        }

        /// <summary>
        /// 距离被选中的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_checkBoxDistance_CheckedChanged(object sender, EventArgs e)
        {
            // The check box does two things: it enables its text box and sets the flag that
            // SaveDatasetPoint3D reads to decide whether to create and fill the distance field.
            // CheckButtonOKEnabled is not called here, and an unchecked box is still included in
            // its IsError test.
            try
            {
                this.m_textBoxDistance.Enabled = this.m_checkBoxDistance.Checked;
                this.m_isSaveDistance = this.m_checkBoxDistance.Checked;
            }
            catch (Exception ex)
            {
                // Any failure is only written to the application output as a stack trace and is
                // not thrown again.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 俯仰角被选中事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_checkBoxPitch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as distance: the pitch field is created and filled only while this
                // flag is true.
                this.m_textBoxPitch.Enabled = this.m_checkBoxPitch.Checked;
                this.m_isSavePitch = this.m_checkBoxPitch.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 方向被选中的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_checkBoxDirection_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Controls whether SaveDatasetPoint3D adds a Double field for each instance's
                // direction.
                this.m_textBoxDirection.Enabled = this.m_checkBoxDirection.Checked;
                this.m_isSaveDirection = this.m_checkBoxDirection.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 名称被选中的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_checkBoxInstanceName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Controls whether SaveDatasetPoint3D adds a Text field holding each instance's
                // Name.
                this.m_textBoxInstanceName.Enabled = this.m_checkBoxInstanceName.Checked;
                this.m_isSaveName = this.m_checkBoxInstanceName.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 距离文本改变的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_textBoxDistance_TextChanged(object sender, EventArgs e)
        {
            // Only error-free text is stored, so m_distanceField keeps its last valid value while
            // the box shows an error. CheckButtonOKEnabled runs on every edit, valid or not.
            if (!this.m_textBoxDistance.IsError)
            {
                this.m_distanceField = this.m_textBoxDistance.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 俯仰角文本改变的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_textBoxPitch_TextChanged(object sender, EventArgs e)
        {
            // Same rule as distance: invalid text leaves m_pitchField unchanged and OK is
            // re-evaluated.
            if (!this.m_textBoxPitch.IsError)
            {
                this.m_pitchField = this.m_textBoxPitch.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 方向文本改变的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_textBoxDirection_TextChanged(object sender, EventArgs e)
        {
            // Invalid text leaves m_directionField at its last valid value.
            if (!this.m_textBoxDirection.IsError)
            {
                this.m_directionField = this.m_textBoxDirection.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 名称文本改变的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_textBoxInstanceName_TextChanged(object sender, EventArgs e)
        {
            // Invalid text leaves m_nameField at its last valid value.
            if (!this.m_textBoxInstanceName.IsError)
            {
                this.m_nameField = this.m_textBoxInstanceName.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 数据集名称改变文本的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            // The stored m_datasetName becomes the Name of the dataset created in
            // SaveDatasetPoint3D.
            if (!this.m_textBoxDataset.IsError)
            {
                this.m_datasetName = this.m_textBoxDataset.Text;
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so pressing Esc ends up here too.
            this.Close();
        }

        /// <summary>
        /// OK按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole save, and the finally block restores the default
            // cursor whether the save returns or throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.SaveDatasetPoint3D();
                // Set only after SaveDatasetPoint3D completed, so a failed save keeps the dialog
                // open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception reaching this point has already been logged once by
                // SaveDatasetPoint3D before being thrown again, so its stack trace appears twice
                // in the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion 窗口事件

        #region 方法

        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // The window title and every caption come from resource strings, so the Text
                // values set by the designer are never seen.
                this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Toolbar_ExportViewPointDataset;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxInstanceName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                this.m_checkBoxDirection.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Direction;
                this.m_checkBoxPitch.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Pitch;
                this.m_checkBoxDistance.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Distance;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查OK按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK is disabled when no datasource is selected or when any of the five name boxes
                // reports an error, whether or not its check box is checked; in every other case
                // it is enabled.
                if (this.m_comboBoxDatasource.SelectedDatasource == null
                    || this.m_textBoxDataset.IsError
                    || this.m_textBoxDirection.IsError || this.m_textBoxDistance.IsError || this.m_textBoxPitch.IsError || this.m_textBoxInstanceName.IsError)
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
        /// 保存3D点数据集
        /// </summary>
        private void SaveDatasetPoint3D()
        {
            try
            {
                // OK is only enabled while a datasource is selected, so this value is expected to
                // be non-null when the save runs from the OK button.
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                // The dataset is created before any field or record is added; if a later step
                // throws, the catch below logs and rethrows it, and the new dataset stays in
                // the datasource.
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Type = DatasetType.Point3D;
                datasetVectorInfo.Name = this.m_datasetName;
                DatasetVector datasetVector = datasource.Datasets.Create(datasetVectorInfo);
                // A Globe scene gets a longitude/latitude coordinate system; any other scene type
                // gets a non-earth (planar) one.
                if (this.m_sceneType == SceneType.Globe)
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                }
                else
                {
                    datasetVector.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);
                }
                // Fields are added in a fixed order, only for checked options, using the names
                // held in the m_*Field members. Direction, pitch and distance are Double; the name
                // is Text.
                FieldInfos fieldInfos = datasetVector.FieldInfos;
                if (this.m_isSaveDirection)
                {
                    FieldInfo fieldInfoDirecton = new FieldInfo(this.m_directionField, FieldType.Double);
                    fieldInfos.Add(fieldInfoDirecton);
                }

                if (this.m_isSavePitch)
                {
                    FieldInfo fieldInfoPitch = new FieldInfo(this.m_pitchField, FieldType.Double);
                    fieldInfos.Add(fieldInfoPitch);
                }

                if (this.m_isSaveDistance)
                {
                    FieldInfo fieldInfoDistance = new FieldInfo(this.m_distanceField, FieldType.Double);
                    fieldInfos.Add(fieldInfoDistance);
                }

                if (this.m_isSaveName)
                {
                    FieldInfo fieldInfoInstanceName = new FieldInfo(this.m_nameField, FieldType.Text);
                    fieldInfos.Add(fieldInfoInstanceName);
                }

                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                // Batch.Begin groups the AddNew calls in the loop, so they are committed together
                // by Batch.Update after it.
                recordset.Batch.Begin();

                // Each instance becomes one record. The dictionary keys are the same field names
                // used when the fields were created, so each value lands in its own field.
                // Example: with only Pitch and Name checked and the default names, an instance
                // yields {"Pitch": its pitch, "Name": its name}.
                for (int i = 0; i < this.m_listViewshed3DInstance.Count; i++)
                {
                    Dictionary<string, object> dictRecord = new Dictionary<string, object>();
                    if (this.m_isSaveDirection)
                    {
                        dictRecord.Add(m_directionField, this.m_listViewshed3DInstance[i].Viewshed3D.Direction);
                    }
                    if (this.m_isSavePitch)
                    {
                        dictRecord.Add(this.m_pitchField, this.m_listViewshed3DInstance[i].Viewshed3D.Pitch);
                    }
                    if (this.m_isSaveDistance)
                    {
                        dictRecord.Add(this.m_distanceField, this.m_listViewshed3DInstance[i].Viewshed3D.Distance);
                    }
                    if (this.m_isSaveName)
                    {
                        dictRecord.Add(this.m_nameField, this.m_listViewshed3DInstance[i].Name);
                    }
                    // The geometry is a 3D point built from the viewshed's viewer position, and
                    // the attributes come from dictRecord.
                    recordset.AddNew(new GeoPoint3D(this.m_listViewshed3DInstance[i].Viewshed3D.ViewerPosition), dictRecord);
                }

                // Commits every record added since Batch.Begin; the recordset is released only
                // after that commit.
                recordset.Batch.Update();
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Throwing again lets m_buttonOK_Click skip setting DialogResult, which keeps the
                // dialog open after a failed save.
                throw;
            }
        }
        #endregion 方法
    }
}
