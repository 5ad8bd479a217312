/*
 * Saves network analysis results of a 3D network instance as a dataset in a chosen datasource. In
 * stop mode it creates a Point3D dataset itself and writes one record per element, taking a point
 * from each element's geometry. Otherwise it hands the preset export elements to the instance's
 * SaveResultDataset and relays its progress. Load sets the caption, function ID and relate-field
 * name that the OK path later reads. The datasource combo and name box keep m_datasource,
 * m_resultName and the OK button in step, and DoExport runs inside a progress form whose cancel
 * state the Stepped handler reports back.
 */
using SuperMap.Analyst.NetworkAnalyst;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class FormExportStop3D : UIForm
    {
        private IContainer components;
        private UIGroupBox m_groupBoxResultData;
        private TextBoxDatasetName m_textBoxResultName;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelResultName;
        private UILabel m_labelDataSource;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        /// <summary>
        /// Supplies the active 3D network instance whose elements, layer and target datasource the
        /// form reads; it stays null after the parameterless constructor.
        /// </summary>
        private _AnalystParameter3D m_onwer = null;
        private Datasource m_datasource = null;
        /// <summary>
        /// Base name for the result. The text box shows an available variant of it, so switching
        /// datasource recomputes from this base and not from the adjusted text.
        /// </summary>
        private string m_resultName;
        /// <summary>
        /// Name of the Int32 field written in stop mode. Load sets it to NodeID, and DoExport
        /// replaces it with the available name the new dataset offers.
        /// </summary>
        private string m_relateField;
        /// <summary>
        /// Selects the branch in DoExport: true writes stop points directly, false delegates to
        /// SaveResultDataset.
        /// </summary>
        private bool m_exportStop = false;
        /// <summary>
        /// Progress dialog that runs DoExport; the Stepped handler writes to it and reads its
        /// cancel state.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Elements passed to SaveResultDataset, read only when not exporting stops.
        /// </summary>
        private NetElement3DCollection m_exportElements;
        /// <summary>
        /// Chosen in Load and passed to every usage-tracking and output call of this form.
        /// </summary>
        private FunctionID m_funID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The English captions set here are replaced in Load by resource strings. The Cancel
        /// button is also the form's CancelButton, so Escape clicks it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataSource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDataSource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(293, 87);
            this.m_groupBoxResultData.TabIndex = 0;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            this.m_textBoxResultName.ComboboxDatasource = null;
            this.m_textBoxResultName.Datasoruce = null;
            this.m_textBoxResultName.Location = new System.Drawing.Point(87, 54);
            this.m_textBoxResultName.Name = "m_textBoxResultName";
            this.m_textBoxResultName.Size = new System.Drawing.Size(197, 21);
            this.m_textBoxResultName.TabIndex = 3;
            this.m_textBoxResultName.TextChanged += new System.EventHandler(this.m_textBoxResultName_TextChanged);
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(87, 26);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(197, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            this.m_labelResultName.AutoSize = true;
            this.m_labelResultName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultName.Location = new System.Drawing.Point(6, 57);
            this.m_labelResultName.Name = "m_labelResultName";
            this.m_labelResultName.Size = new System.Drawing.Size(65, 12);
            this.m_labelResultName.TabIndex = 1;
            this.m_labelResultName.Text = "ResultName";
            this.m_labelDataSource.AutoSize = true;
            this.m_labelDataSource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataSource.Location = new System.Drawing.Point(6, 29);
            this.m_labelDataSource.Name = "m_labelDataSource";
            this.m_labelDataSource.Size = new System.Drawing.Size(65, 12);
            this.m_labelDataSource.TabIndex = 0;
            this.m_labelDataSource.Text = "DataSource";
            this.m_buttonOK.Location = new System.Drawing.Point(149, 105);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(230, 105);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.m_buttonCancel;
            base.ClientSize = new System.Drawing.Size(313, 138);
            base.Controls.Add(this.m_buttonCancel);
            base.Controls.Add(this.m_buttonOK);
            base.Controls.Add(this.m_groupBoxResultData);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormExportStop3D";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExport3D";
            base.Load += new System.EventHandler(this.FormExportStop3D_Load);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Leaves the owner unset; only the three-argument constructor supplies the owner that
        /// DoExport reads.
        /// </summary>
        public FormExportStop3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 输出结果的数据源
        /// </summary>
        public SuperMap.Data.Datasource Datasource
        {
            get { return m_datasource; }
            set
            {
                // Keeps the name box bound to the same datasource as the form.
                m_datasource = value;
                m_textBoxResultName.Datasoruce = value;
            }
        }

        /// <summary>
        /// 输出结果的数据集名称
        /// </summary>
        public string ResultName
        {
            get { return m_resultName; }
            set { m_resultName = value; }
        }

        /// <summary>
        /// 要保存到数据集的数据
        /// </summary>
        internal NetElement3DCollection ExportElements
        {
            get { return m_exportElements; }
            set { m_exportElements = value; }
        }

        /// <summary>
        /// Preselects the network environment's target datasource in the combo. datasetName becomes
        /// the base result name, which Load turns into an available name for that datasource.
        /// </summary>
        public FormExportStop3D(_AnalystParameter3D onwer, bool exportStop, string datasetName)
        {
            InitializeComponent();
            m_onwer = onwer;
            m_comboBoxDatasource.SelectedDatasource = m_onwer.ActiveNetInstance.NetLayer.NetEnvironment.TargetDatasource;
            m_exportStop = exportStop;
            m_resultName = datasetName;
        }

        /// <summary>
        /// Runs DoExport through a progress form and closes the dialog once DoWork returns. An
        /// exception while creating or running the progress form is logged, and the dialog stays
        /// open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                m_progressForm.DoWork(DoExport);

                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// In stop mode the result becomes true as soon as the target dataset exists. In the other
        /// mode it is set before SaveResultDataset is called. It stays false when no datasource or
        /// active instance is set, or when dataset creation returns null.
        /// </summary>
        private bool DoExport()
        {
            bool result = false;
            GeoCompound compound = null;
            try
            {
                if (m_datasource != null && m_onwer.ActiveNetInstance != null)
                {
                    if (m_exportStop)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(this.m_funID);
                        NetElement3D rootElement = m_onwer.ActiveNetInstance.ActiveElements[0];
                        DatasetVectorInfo dvInfo = new DatasetVectorInfo(m_datasource.Datasets.GetAvailableDatasetName(m_resultName), DatasetType.Point3D);
                        DatasetVector dv = m_onwer.ActiveNetInstance.InvokeCreateDataset(m_datasource, dvInfo);
                        if (dv != null)
                        {
                            result = true;

                            // 设置和网络分析图层一致的坐标系
                            dv.PrjCoordSys = (m_onwer.ActiveNetInstance.NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;

                            // The relate field goes through GetAvailableFieldName before it is
                            // added. stopname is always added and stoptype only for TSP instances,
                            // matching the SetString calls below.
                            m_relateField = dv.GetAvailableFieldName(m_relateField);
                            dv.FieldInfos.Add(new FieldInfo(m_relateField, FieldType.Int32));
                            dv.FieldInfos.Add(new FieldInfo("stopname", FieldType.Text));
                            if (m_onwer.ActiveNetInstance.InstanceType == Instance3DType.FindTSPPath)
                            {
                                dv.FieldInfos.Add(new FieldInfo("stoptype", FieldType.Text));
                            }
                            using (Recordset recordset = dv.GetRecordset(true, CursorType.Dynamic))
                            {
                                if (recordset != null)
                                {
                                    recordset.MoveFirst();
                                    // Records are written in batch mode, opened here and flushed
                                    // by Batch.Update after whichever branch runs.
                                    recordset.Batch.MaxRecordCount = rootElement.NetElements.Count;
                                    recordset.Batch.Begin();
                                    int index = 0;
                                    // Each branch replaces count with its real element count
                                    // before using it as the progress denominator.
                                    int count = 100;
                                    Geometry3D baseGeometry = null;
                                    GeoPoint3D point3d = null;
                                    //全选，没有做结果的情况
                                    if (rootElement.Parent == null)
                                    {
                                        // A root active element means all its children are
                                        // exported. With 4 children the reported percents are 0,
                                        // 25, 50 and 75, because index is read before it
                                        // increments.
                                        count = rootElement.NetElements.Count;
                                        foreach (NetElement3D element3d in rootElement.NetElements)
                                        {
                                            // For a compound geometry only its first part is used;
                                            // either way the written point is that geometry's
                                            // InnerPoint3D.
                                            compound = element3d.Geometry as GeoCompound;
                                            if (compound != null)
                                            {
                                                baseGeometry = compound[0] as Geometry3D;
                                            }
                                            else
                                            {
                                                baseGeometry = element3d.Geometry as Geometry3D;
                                            }
                                            if (baseGeometry != null)
                                            {
                                                point3d = new GeoPoint3D(baseGeometry.InnerPoint3D);
                                                recordset.AddNew(point3d);
                                                recordset.SetString("stopname", element3d.Caption);
                                                // The relate ID is written only for TraceSingle
                                                // instances, and in this branch it is taken from the
                                                // root's first child.
                                                if (m_onwer.ActiveNetInstance.InstanceType == Instance3DType.TraceSingle)
                                                {
                                                    recordset.SetInt32(m_relateField, rootElement.NetElements[0].RelatedID);
                                                }
                                                if (m_onwer.ActiveNetInstance.InstanceType == Instance3DType.FindTSPPath)
                                                {
                                                    recordset.SetString("stoptype", element3d.ElementType.ToString());
                                                }
                                                recordset.Update();
                                            }
                                            // Progress advances for every element, including ones
                                            // skipped because they have no 3D geometry.
                                            ActiveNetInstance_Stepped(null, new SuperMap.Data.SteppedEventArgs((int)(index++ * 1.0 / count * 100),
                                                        new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + element3d.Caption + "...", ""));
                                            // Releases the compound taken from this element before
                                            // moving to the next one.
                                            CommonToolkit.ReleaseGeometry(ref compound);
                                        }
                                    }
                                    else
                                    {
                                        // A child active element means only the current selection
                                        // is exported, and the relate ID comes from the active
                                        // element itself.
                                        NetElement3DCollection elementsCollection = m_onwer.GetSelectElements();
                                        count = elementsCollection.Count;
                                        Geometry3D g3d = null;
                                        GeoPoint3D point3Dresult = null;
                                        foreach (NetElement3D element3d in elementsCollection)
                                        {
                                            compound = element3d.Geometry as GeoCompound;
                                            if (compound != null)
                                            {
                                                g3d = compound[0] as Geometry3D;
                                            }
                                            else
                                            {
                                                g3d = element3d.Geometry as Geometry3D;
                                            }
                                            if (g3d != null)
                                            {
                                                point3Dresult = new GeoPoint3D(g3d.InnerPoint3D);
                                                recordset.AddNew(point3Dresult);
                                                recordset.SetString("stopname", element3d.Caption);
                                                if (m_onwer.ActiveNetInstance.InstanceType == Instance3DType.TraceSingle)
                                                {
                                                    recordset.SetInt32(m_relateField, rootElement.RelatedID);
                                                }
                                                if (m_onwer.ActiveNetInstance.InstanceType == Instance3DType.FindTSPPath)
                                                {
                                                    recordset.SetString("stoptype", element3d.ElementType.ToString());
                                                }
                                                recordset.Update();
                                                // The new point is released once its record is
                                                // updated; the compound is released below for every
                                                // element.
                                                CommonToolkit.ReleaseGeometry(ref point3Dresult);
                                            }
                                            ActiveNetInstance_Stepped(null, new SuperMap.Data.SteppedEventArgs((int)(index++ * 1.0 / count * 100),
                                                        new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + element3d.Caption + "...", ""));
                                            CommonToolkit.ReleaseGeometry(ref compound);
                                        }
                                    }

                                    recordset.Batch.Update();
                                }
                            }
                            // Bounds are recomputed after the records are written, so the
                            // dataset's extent covers the new points.
                            dv.ComputeBounds();
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                        }
                    }
                    else
                    {
                        result = true;
                        // Progress is reset and this form's Stepped handler attached, so the
                        // instance's save reports into the progress form and can be cancelled
                        // through e.Cancel.
                        m_onwer.ActiveNetInstance.ProgressPercent = 0;
                        m_onwer.ActiveNetInstance.Stepped += new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
                        m_onwer.ActiveNetInstance.SaveResultDataset(m_exportElements, m_datasource, m_resultName);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the same function ID as the run and success calls.
                Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
            finally
            {
                // Releases any compound still referenced when an exception interrupts a loop, then
                // detaches the Stepped handler. Removing a handler that was never added, as in
                // stop mode, has no effect on a .NET event.
                if (compound != null)
                {
                    CommonToolkit.ReleaseGeometry(ref compound);
                }
                if (m_onwer != null)
                {
                    m_onwer.ActiveNetInstance.Stepped -= new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
                }
            }
            return result;
        }

        /// <summary>
        /// Must run before OK, because it sets the caption, relate field and function ID that
        /// DoExport relies on. In stop mode the caption names the root of the active element, going
        /// up one level when the active element is a child.
        /// </summary>
        private void FormExportStop3D_Load(object sender, EventArgs e)
        {
            if (m_exportStop)
            {
                NetElement3D rootElement = m_onwer.ActiveNetInstance.ActiveElements[0];
                if (rootElement.Parent != null)
                {
                    rootElement = rootElement.Parent;
                }
                this.Text = Resources.String_ToolBar_Export + rootElement.Caption;
                m_relateField = "NodeID";
                m_funID = FunctionID.networkExportResultFormFormats;
            }
            else
            {
                this.Text = NetworkAnalystResources.String_SaveResultToDataset;
                m_funID = FunctionID.networkSaveResultToDataset;
            }

            this.m_groupBoxResultData.Text = SuperMap.Desktop.Properties.CoreResources.String_Control_ResultData;
            this.m_labelDataSource.Text = Resources.String_Label_Datasource;
            this.m_labelResultName.Text = Resources.String_Label_Dataset;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;

            // Reads back the datasource the constructor preselected and fills the name box with an
            // available name built from the base result name.
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
            if (m_datasource != null)
            {
                m_textBoxResultName.Datasoruce = m_datasource;
                m_textBoxResultName.Text = m_datasource.Datasets.GetAvailableDatasetName(m_resultName);
            }
            // Records the function run; DoExport later reports success or failure under the same
            // ID.
            Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
        }

        #region 消息处理

        /// <summary>
        /// Forwards progress to the progress form, and asks the sender to cancel when there is no
        /// form or the user cancelled. Exceptions here are logged with their stack trace and not
        /// rethrown.
        /// </summary>
        private void ActiveNetInstance_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 控件消息处理

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the name box and recomputes an available name from the base m_resultName for
            // the new datasource. A null selection leaves m_datasource null, so DoExport writes
            // nothing.
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
            if (m_datasource != null)
            {
                m_textBoxResultName.Datasoruce = m_datasource;
                m_textBoxResultName.Text = m_datasource.Datasets.GetAvailableDatasetName(m_resultName);
            }
        }

        private void m_textBoxResultName_TextChanged(object sender, EventArgs e)
        {
            // m_resultName follows the text only while the user types (box focused and name
            // valid), so names set from code do not replace the base. The OK button is enabled
            // exactly when the box reports no error.
            if (m_textBoxResultName.Focused && !m_textBoxResultName.IsError)
            {
                m_resultName = m_textBoxResultName.Text;
                m_buttonOK.Enabled = !m_textBoxResultName.IsError;
            }

            if (m_textBoxResultName.IsError)
            {
                this.m_buttonOK.Enabled = false;
            }
            else
            {
                this.m_buttonOK.Enabled = true;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without exporting; Escape also reaches this handler through CancelButton.
            this.Close();
        }

        #endregion
    }
}
