/*
 * A dialog that saves flatten regions from one or more source vector datasets into a new Region3D
 * dataset in a datasource the user chooses. The constructor receives a map from each source
 * dataset to the FlattenTag values to export. The check-box and text handlers copy valid input
 * into member fields and re-run CheckButton, which gates OK. On OK the handler creates the
 * dataset, sets its projection from the active scene's type and adds the optional name and
 * visibility fields. It then copies the geometry of every matching source record, together with
 * those attributes, in batch mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 勾绘拉平区域操作窗口
    /// </summary>
    public class _FormOSGBFlatRegionOutput : SuperMap.Desktop.UI.UIForm
    {
        Dataset m_OSGBflatRegion;
        /// <summary>
        /// Set on each OK click from the application's active form; it is null when that form is
        /// not a scene.
        /// </summary>
        IFormScene formscene;

        public _FormOSGBFlatRegionOutput(Dictionary<DatasetVector, List<string>> objects)
        {
            InitializeComponent();
            InitializeResources();
            // This is read before AutoSelectActiveDatasource is set, so it holds whatever the
            // combo box had selected at that point; the SelectedIndexChanged handler keeps it
            // current afterwards.
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
            // Base name for the new dataset; the Load handler replaces the text box contents with
            // an available name derived from it.
            m_datasetName = "OSGBFlatRegion";
            this.m_objects = objects;
            this.m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            this.m_textBoxDatasetName.ComboboxDatasource = this.m_comboBoxDatasource;
            // Setting Checked from its default false raises CheckedChanged, which enables the text
            // box and sets the save flag. Setting Text below raises TextChanged, which stores the
            // field name. Without these lines both flags stay false and both field names stay
            // null.
            this.m_checkBoxRegionName.Checked = true;
            this.m_checkBoxIsVisible.Checked = true;
            this.m_textBoxInstanceName.Text = "Name";
            this.m_textBoxIsVisible.Text = "Visible";
            CheckButton();
        }
        public Dataset OSGBflatRegion
        {
            set { m_OSGBflatRegion = value; }
            get { return m_OSGBflatRegion; }
        }
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            this.Text = RealspaceViewResources.String_FlatRegion_Save;
            this.m_labelDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelDatasetName.Text = Resources.String_Label_Dataset;
            this.m_checkBoxRegionName.Text = RealspaceViewResources.String_Label_FlattenName;
            this.m_checkBoxIsVisible.Text = RealspaceViewResources.String_Label_IsVisible;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// 检查按钮是否可用
        /// </summary>
        private void CheckButton()
        {
            // OK is enabled only when a datasource is selected and the dataset name and both field
            // names pass their own box validation. Both field boxes are checked even when their
            // check box is cleared.
            if (!this.m_textBoxDatasetName.IsError && m_datasource != null && !this.m_textBoxInstanceName.IsError && !this.m_textBoxIsVisible.IsError)
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }


        /// <summary>
        /// 设置是否保存拉平标识字段的复选框
        /// </summary>
        private void m_checkBoxIsVisible_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the box keeps its text; only the flag decides whether the Boolean field
                // is created and filled on OK.
                m_textBoxIsVisible.Enabled = m_checkBoxIsVisible.Checked;
                this.m_isSaveIsVisible = this.m_checkBoxIsVisible.Checked;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 设置是否保存拉平名称字段的复选框
        /// </summary>
        private void m_checkBoxRegionName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxInstanceName.Enabled = this.m_checkBoxRegionName.Checked;
                this.m_isSaveRegionName = this.m_checkBoxRegionName.Checked;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 拉平标识字段改变，判断是否为非法
        /// </summary>
        private void m_textBoxIsVisible_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An invalid name leaves m_isVisibleField at its last valid value, while
                // CheckButton disables OK until the text is valid again.
                if (!this.m_textBoxIsVisible.IsError)
                {
                    this.m_isVisibleField = this.m_textBoxIsVisible.Text;
                }
                CheckButton();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 拉平名称字段改变，判断是否为非法
        /// </summary>
        private void m_textBoxInstanceName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the visibility box: the stored name changes only while the text
                // is valid.
                if (!this.m_textBoxInstanceName.IsError)
                {
                    this.m_regionNameField = this.m_textBoxInstanceName.Text;
                }
                CheckButton();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口的载入
        /// </summary>
        private void _FormOSGBFlatRegionOutput_Load(object sender, EventArgs e)
        {
            // Proposes a dataset name that is free in the selected datasource, starting from
            // m_datasetName.
            this.m_textBoxDatasetName.Text = m_datasource.Datasets.GetAvailableDatasetName(m_datasetName);
            CheckButton();
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
            if (m_datasource != null)
            {
                // The new datasource also becomes the name box's context, so name validation and
                // the proposed name both refer to it.
                this.m_textBoxDatasetName.Datasoruce = m_datasource;
                this.m_textBoxDatasetName.Text = m_datasource.Datasets.GetAvailableDatasetName(m_datasetName);
            }
            CheckButton();
        }

        /// <summary>
        /// 检查数据集名称的合法性
        /// </summary>
        private void m_textBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            // A rejected name keeps the last valid m_datasetName, which is the base for the next
            // proposal when the datasource changes.
            if (!this.m_textBoxDatasetName.IsError)
            {
                m_datasetName = this.m_textBoxDatasetName.Text;
            }
            CheckButton();
        }

        /// <summary>
        /// 保存勾绘拉平区域
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            formscene = Application.ActiveForm as IFormScene;

            DatasetVectorInfo info = new DatasetVectorInfo();
            // The target is a 3D region dataset named from the text box, which CheckButton has
            // already validated.
            info.Type = DatasetType.Region3D;
            info.Name = m_textBoxDatasetName.Text;
            DatasetVector destination = m_datasource.Datasets.Create(info);

            if (formscene != null)
            {
                // A Flat scene gets a projection of type None, and any other scene type gets
                // geographic longitude/latitude. With no active scene form, the projection is left
                // as Create produced it.
                if (formscene.SceneControl.Scene.Type != SceneType.Flat)
                    destination.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                else
                    destination.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.None);
            }
            

            #region 目标数据集新建字段
            FieldInfos fis = destination.FieldInfos;
            // Fields are added before any record is written, so the attribute names used in AddNew
            // already exist.
            if (m_isSaveRegionName)
            {
                FieldInfo fi = new FieldInfo(this.m_regionNameField, FieldType.Text);
                fis.Add(fi);
            }
            if (m_isSaveIsVisible)
            {
                FieldInfo fi = new FieldInfo(this.m_isVisibleField, FieldType.Boolean);
                fis.Add(fi);
            }
            #endregion

            Recordset descRecordset = destination.GetRecordset(true, CursorType.Dynamic);

            foreach (DatasetVector ds in m_objects.Keys)
            {
                List<string> flags = m_objects[ds];
                // Builds an IN filter over the flag list. For example, flags "A" and "O'B" give
                // FlattenTag in ('A','O''B'), with the single quote doubled by the line below.
                string condition = "FlattenTag in (";
                foreach (string flag in flags)
                {
                    condition += "'" + (flag == null ? null : flag.Replace("'", "''")) + "',";
                }
                // Drops the trailing comma left by the last item and closes the list.
                condition = condition.Substring(0, condition.Length - 1) + ")";

                QueryParameter qp = new QueryParameter();
                // Geometry is required because each record's shape is copied into the target.
                qp.HasGeometry = true;
                qp.CursorType = CursorType.Dynamic;
                qp.AttributeFilter = condition;
                Recordset sourceRecordset = ds.Query(qp);
                if (sourceRecordset != null && sourceRecordset.RecordCount > 0)
                {
                    // A fresh recordset is opened for each source dataset that has matches, and it
                    // is released after that dataset's records are written.
                    descRecordset = destination.GetRecordset(true, CursorType.Dynamic);

                    if (descRecordset != null)
                    {
                        sourceRecordset.MoveFirst();
                        descRecordset.MoveFirst();
                        // Additions are buffered between Batch.Begin and Batch.Update, which
                        // commits them in one step.
                        descRecordset.Batch.Begin();
                        while (!sourceRecordset.IsEOF)
                        {
                            Dictionary<string, object> attributes = new Dictionary<string, object>();

                            if (m_isSaveRegionName)
                            {
                                // The source records supply the flatten tag and visibility from
                                // their FlattenTag and Visible fields, stored under the names the
                                // user chose.
                                string flag = sourceRecordset.GetString("FlattenTag");
                                attributes.Add(this.m_regionNameField, flag);
                            }
                            if (m_isSaveIsVisible)
                            {
                                bool visible = sourceRecordset.GetBoolean("Visible");
                                attributes.Add(this.m_isVisibleField, visible);
                            }
                            Geometry geo = sourceRecordset.GetGeometry();
                            descRecordset.AddNew(geo, attributes);
                            // Each geometry is released right after AddNew, so one per source
                            // record is held at a time.
                            CommonToolkit.ReleaseGeometry(ref geo);

                            sourceRecordset.MoveNext();
                        }

                        descRecordset.Batch.Update();
                        CommonToolkit.ReleaseRecordset(ref descRecordset);
                        CommonToolkit.ReleaseRecordset(ref sourceRecordset);
                    }
                }                
            }

            // Closes the dialog with OK after every source dataset has been processed.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_checkBoxRegionName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxInstanceName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxIsVisible = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxIsVisible = new SuperMap.Desktop.UI.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "DataSource:";
            // 
            // m_labelDatasetName
            // 
            this.m_labelDatasetName.AutoSize = true;
            this.m_labelDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetName.Location = new System.Drawing.Point(12, 41);
            this.m_labelDatasetName.Name = "m_labelDatasetName";
            this.m_labelDatasetName.Size = new System.Drawing.Size(77, 12);
            this.m_labelDatasetName.TabIndex = 2;
            this.m_labelDatasetName.Text = "DatasetName:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(115, 121);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(196, 121);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(104, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(167, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(104, 38);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxDatasetName.TabIndex = 3;
            this.m_textBoxDatasetName.TextChanged += new System.EventHandler(this.m_textBoxDatasetName_TextChanged);
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // m_checkBoxRegionName
            // 
            this.m_checkBoxRegionName.AutoSize = true;
            this.m_checkBoxRegionName.Location = new System.Drawing.Point(14, 67);
            this.m_checkBoxRegionName.Name = "m_checkBoxRegionName";
            this.m_checkBoxRegionName.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxRegionName.TabIndex = 4;
            this.m_checkBoxRegionName.Text = "RegionName:";
            this.m_checkBoxRegionName.UseVisualStyleBackColor = true;
            this.m_checkBoxRegionName.CheckedChanged += new System.EventHandler(this.m_checkBoxRegionName_CheckedChanged);
            // 
            // m_textBoxInstanceName
            // 
            this.m_textBoxInstanceName.Location = new System.Drawing.Point(104, 65);
            this.m_textBoxInstanceName.Name = "m_textBoxInstanceName";
            this.m_textBoxInstanceName.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxInstanceName.TabIndex = 5;
            this.m_textBoxInstanceName.TextChanged += new System.EventHandler(this.m_textBoxInstanceName_TextChanged);
            // 
            // m_textBoxIsVisible
            // 
            this.m_textBoxIsVisible.Location = new System.Drawing.Point(104, 92);
            this.m_textBoxIsVisible.Name = "m_textBoxIsVisible";
            this.m_textBoxIsVisible.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxIsVisible.TabIndex = 7;
            this.m_textBoxIsVisible.TextChanged += new System.EventHandler(this.m_textBoxIsVisible_TextChanged);
            // 
            // m_checkBoxIsVisible
            // 
            this.m_checkBoxIsVisible.AutoSize = true;
            this.m_checkBoxIsVisible.Location = new System.Drawing.Point(14, 94);
            this.m_checkBoxIsVisible.Name = "m_checkBoxIsVisible";
            this.m_checkBoxIsVisible.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsVisible.TabIndex = 6;
            this.m_checkBoxIsVisible.Text = "IsVisible:";
            this.m_checkBoxIsVisible.UseVisualStyleBackColor = true;
            this.m_checkBoxIsVisible.CheckedChanged += new System.EventHandler(this.m_checkBoxIsVisible_CheckedChanged);
            // 
            // _FormOSGBFlatRegionOutput
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(282, 152);
            this.Controls.Add(this.m_textBoxIsVisible);
            this.Controls.Add(this.m_checkBoxIsVisible);
            this.Controls.Add(this.m_textBoxInstanceName);
            this.Controls.Add(this.m_checkBoxRegionName);
            this.Controls.Add(this.m_textBoxDatasetName);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelDatasetName);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormOSGBFlatRegionOutput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormOSGBFlatRegionOutput";
            this.Load += new System.EventHandler(this._FormOSGBFlatRegionOutput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasetName;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDatasetName;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxIsVisible;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsVisible;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxInstanceName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRegionName;

        #region 成员变量
        /// <summary>
        /// The datasource currently selected in the combo box, where OK creates the dataset.
        /// </summary>
        private Datasource m_datasource;
        private string m_datasetName;
        /// <summary>
        /// Mirror the two check boxes and decide which optional fields are created and filled.
        /// </summary>
        private bool m_isSaveRegionName;
        private bool m_isSaveIsVisible;
        /// <summary>
        /// Last valid field names from the two field-name boxes, used both to create the fields and
        /// as attribute keys.
        /// </summary>
        private string m_regionNameField;
        private string m_isVisibleField;
        /// <summary>
        /// The constructor's map from each source dataset to the flatten tags whose records are
        /// exported.
        /// </summary>
        private Dictionary<DatasetVector, List<string>> m_objects;
        #endregion
    }
}
