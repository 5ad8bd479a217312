/*
 * Shows a small dialog that picks a target datasource and a free dataset name, then writes
 * network-analysis output into that datasource. The constructor only stores the owner, the mode
 * flag and the default name. The Load handler then sets the title, the function ID and the initial
 * datasource. The combo box and text box handlers keep m_datasource and m_resultName in step with
 * what the user picks. Clicking OK runs DoExport through an asynchronous progress form. In stop
 * mode DoExport builds a point dataset itself; otherwise it hands the save to the active net
 * instance, and both paths report progress through ActiveNetInstance_Stepped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出资源点对话框
    /// </summary>
    public class FormExport : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultName;

        /// <summary>
        /// Owner that supplies the active net instance and the current selection; Load and DoExport
        /// dereference it without a null check, so it must be non-null.
        /// </summary>
        private _AnalystParameter m_onwer;
        /// <summary>
        /// Target datasource, set by Load from the combo box, by the combo's SelectedIndexChanged,
        /// or by the Datasource property; when it is null DoExport writes nothing and returns
        /// false.
        /// </summary>
        private Datasource m_datasource;
        /// <summary>
        /// Preferred dataset name; every use passes it through GetAvailableDatasetName, and the
        /// dataset is created under the name that call returns.
        /// </summary>
        private string m_resultName;
        /// <summary>
        /// Name of the Int32 field added to the stop dataset; Load seeds it with "NodeID" in stop
        /// mode, and DoExport swaps it for the name GetAvailableFieldName returns.
        /// </summary>
        private string m_relateField;
        private bool m_exportStop; //表示是导出点，还是导出普通分析的结果
        /// <summary>
        /// Created anew on each OK click; ActiveNetInstance_Stepped writes progress to it and reads
        /// its cancel state.
        /// </summary>
        private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Elements handed to SaveResultDataset in the non-stop mode; the stop export does not read
        /// it.
        /// </summary>
        private NetElementCollection m_exportElements;
        /// <summary>
        /// Chosen in Load according to the mode, then passed to every usage-tracking and output
        /// call in this form.
        /// </summary>
        private FunctionID m_funID;
        /// <summary>
        /// Only stores the arguments; the title, function ID and datasource depend on the owner's
        /// active instance and are filled in by the Load handler.
        /// </summary>
        public FormExport(_AnalystParameter onwer, bool exportStop, string datasetName)
        {
            InitializeComponent();
            this.m_onwer = onwer;
            this.m_exportStop = exportStop;
            this.m_resultName = datasetName;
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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(180, 100);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(261, 100);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(8, 9);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(328, 81);
            this.m_groupBoxResultData.TabIndex = 5;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultName
            // 
            this.m_textBoxResultName.ComboboxDatasource = null;
            this.m_textBoxResultName.Datasoruce = null;
            this.m_textBoxResultName.Location = new System.Drawing.Point(96, 48);
            this.m_textBoxResultName.Name = "m_textBoxResultName";
            this.m_textBoxResultName.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxResultName.TabIndex = 6;
            this.m_textBoxResultName.Text = "StopDataset";
            this.m_textBoxResultName.TextChanged += new System.EventHandler(this.m_textBoxResultName_TextChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Information = "";
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // FormExport
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(348, 135);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxResultData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportStop";
            this.Load += new System.EventHandler(this.FormExportStop_Load);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Setting this also binds the name text box to the same datasource, but unlike the combo
        /// handler it does not recompute the suggested name.
        /// </summary>
        public Datasource Datasource
        {
            get { return m_datasource; }
            set
            {
                m_datasource = value;
                m_textBoxResultName.Datasoruce = value;
            }
        }

        /// <summary>
        /// 保存的结果数据源中库的名称
        /// </summary>
        public string ResultName
        {
            get { return m_resultName; }
            set { m_resultName = value; }
        }

        /// <summary>
        /// 导出几何对象
        /// </summary>
        internal NetElementCollection ExportElements
        {
            get
            {
                return this.m_exportElements;
            }
            set
            {
                this.m_exportElements = value;
            }
        }

        /// <summary>
        /// "确认"按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The progress form runs DoExport. Exceptions are written to the application
                // output rather than thrown, and the finally block restores the cursor in every
                // case.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                m_progressForm.DoWork(this.DoExport);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns true once the target dataset exists or the save has been handed to the instance.
        /// Returns false when the datasource or the active instance is null, or when the point
        /// dataset cannot be created.
        /// </summary>
        private bool DoExport()
        {
            bool result = false;
            GeoCompound compoundGeometry = null;
            try
            {
                if (m_datasource != null && m_onwer.ActiveNetInstance != null)
                {
                    //目标设施点分析结果导出
                    if (this.m_exportStop)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(this.m_funID);
                        // ActiveElements[0] is the element being exported; if it has no parent,
                        // all its child elements are written, otherwise only the owner's selected
                        // elements.
                        NetElement activeEventNetElement = m_onwer.ActiveNetInstance.ActiveElements[0];

                        // Creates a point dataset through the net instance, named with the free
                        // name derived from m_resultName.
                        DatasetVectorInfo info = new DatasetVectorInfo(m_datasource.Datasets.GetAvailableDatasetName(m_resultName), DatasetType.Point);
                        DatasetVector dataset = m_onwer.ActiveNetInstance.InvokeCreateDataset(m_datasource, info) as DatasetVector;
                        if (dataset != null)
                        {
                            result = true;
                            // Copies the projection of the network layer's dataset so the exported
                            // points use the same coordinate system as the network.
                            dataset.PrjCoordSys = m_onwer.ActiveNetInstance.NetLayer.Layer.Dataset.PrjCoordSys;
                            m_relateField = dataset.GetAvailableFieldName(m_relateField);
                            dataset.FieldInfos.Add(new FieldInfo(m_relateField, FieldType.Int32));
                            dataset.FieldInfos.Add(new FieldInfo("stopname", FieldType.Text));
                            // The stoptype column exists only for TSP analyses; the SetString
                            // calls below are guarded by the same test, so they never write to a
                            // missing field.
                            if (m_onwer.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath)
                            {
                                dataset.FieldInfos.Add(new FieldInfo("stoptype", FieldType.Text));
                            }

                            using (Recordset recordset = dataset.GetRecordset(true, CursorType.Dynamic))
                            {
                                if (recordset != null)
                                {
                                    recordset.MoveFirst();
                                    // The batch size is the root's child count, so in root mode
                                    // all points are committed together by Batch.Update.
                                    recordset.Batch.MaxRecordCount = activeEventNetElement.NetElements.Count;
                                    recordset.Batch.Begin();
                                    int index = 0;
                                    // index1 is the divisor for the progress percentage; each
                                    // branch below replaces it with the number of elements it
                                    // loops over.
                                    int index1 = 100;
                                    if (activeEventNetElement.Parent == null)
                                    {
                                        index1 = activeEventNetElement.NetElements.Count;
                                        foreach (NetElement networkElement in activeEventNetElement.NetElements)
                                        {
                                            compoundGeometry = networkElement.Geometry as GeoCompound;
                                            if (compoundGeometry != null && compoundGeometry[0] is GeoPoint)
                                            {
                                                // Only the first part of the compound geometry is
                                                // written, and only when that part is a point;
                                                // elements with other geometry still advance the
                                                // progress.
                                                recordset.AddNew(compoundGeometry[0] as GeoPoint);
                                                recordset.SetString("stopname", networkElement.Caption);
                                                if (m_onwer.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath)
                                                {
                                                    recordset.SetString("stoptype", networkElement.ElementType.ToString());
                                                }
                                            }
                                            // Progress goes straight to the handler rather than
                                            // through an event. index is read before it is
                                            // incremented, so with 4 elements the percentages are
                                            // 0, 25, 50 and 75.
                                            this.ActiveNetInstance_Stepped(null, new SteppedEventArgs((int)((index++ * 1.0 / index1) * 100), new System.TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + networkElement.Caption + "...", ""));
                                            // Each compound geometry is released as soon as its
                                            // first part has been copied into the recordset.
                                            CommonToolkit.ReleaseGeometry(ref compoundGeometry);
                                        }
                                    }
                                    else
                                    {
                                        //如果选择的是中间资源点，则只保存这一个资源点
                                        NetElementCollection selectElements = m_onwer.GetSelectElements();
                                        // Here the divisor is the selection count, so progress is
                                        // measured over the selected elements only.
                                        index1 = selectElements.Count;
                                        foreach (NetElement networkElement in selectElements)
                                        {
                                            compoundGeometry = networkElement.Geometry as GeoCompound;
                                            if (compoundGeometry != null && compoundGeometry[0] is GeoPoint)
                                            {
                                                recordset.AddNew(compoundGeometry[0] as GeoPoint);
                                                recordset.SetString("stopname", networkElement.Caption);
                                                if (m_onwer.ActiveNetInstance.InstanceType == InstanceType.FindTSPPath)
                                                {
                                                    recordset.SetString("stoptype", networkElement.ElementType.ToString());
                                                }
                                            }
                                            this.ActiveNetInstance_Stepped(null, new SteppedEventArgs((int)((index++ * 1.0 / index1) * 100), new System.TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + networkElement.Caption + "...", ""));
                                            CommonToolkit.ReleaseGeometry(ref compoundGeometry);
                                        }
                                    }
                                    // Commits every row added since Batch.Begin.
                                    recordset.Batch.Update();
                                }
                            }
                            // Recomputes the dataset's extent now that the points have been added.
                            dataset.ComputeBounds();
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                        }

                    }
                    else
                    {
                        result = true;
                        //把网络分析的各种结果保存到目标数据源里。
                        m_onwer.ActiveNetInstance.ProgressPercent = 0;
                        // Subscribing lets the instance's own Stepped events drive the progress
                        // form and receive its cancel request; the finally block unsubscribes, so
                        // a later export does not add a second handler.
                        m_onwer.ActiveNetInstance.Stepped += ActiveNetInstance_Stepped;
                        m_onwer.ActiveNetInstance.SaveResultDataset(this.m_exportElements, m_datasource, m_resultName);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure is recorded against the function ID and written to output, and the
                // method still returns normally.
                Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
            finally
            {
                // Releases a geometry that is still held if an exception occurred between the cast
                // and the per-element release.
                if (compoundGeometry != null)
                {
                    CommonToolkit.ReleaseGeometry(ref compoundGeometry);
                }
                if (m_onwer != null && m_onwer.ActiveNetInstance != null)
                {
                    m_onwer.ActiveNetInstance.Stepped -= ActiveNetInstance_Stepped;
                }
            }
            return result;
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormExportStop_Load(object sender, EventArgs e)
        {
            //根据exportStop的值设置ResultName的值
            if (m_exportStop)
            {
                // In stop mode the title names the root element: when the active element is a
                // child, its parent's caption is used.
                NetElement eventElement = m_onwer.ActiveNetInstance.ActiveElements[0];
                if (eventElement.Parent != null)
                {
                    eventElement = eventElement.Parent;
                }
                this.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Export + eventElement.Caption;
                m_relateField = "NodeID";
                this.m_funID = FunctionID.exportSaveEventStop;
            }
            else
            {
                this.Text = NetworkAnalystResources.String_SaveResultToDataset;
                this.m_funID = FunctionID.saveResultDataset;
            }
            this.m_groupBoxResultData.Text = CoreResources.String_Control_ResultData;
            m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
            m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            // The owner's target datasource is preselected only when the whole chain from instance
            // to environment exists; otherwise the combo keeps its own selection.
            if (m_onwer.ActiveNetInstance != null && this.m_onwer.ActiveNetInstance.NetLayer != null && this.m_onwer.ActiveNetInstance.NetLayer.NetEnvironment != null)
            {
                this.m_comboBoxDatasource.SelectedDatasource = this.m_onwer.ActiveNetInstance.NetLayer.NetEnvironment.TargetDatasource;
            }
            // Read back from the combo, so the field matches what the combo shows, which may be
            // null.
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
            if (m_datasource != null)
            {
                m_textBoxResultName.Datasoruce = m_datasource;
                // Fills the name box with a free variant of m_resultName for the chosen
                // datasource.
                this.m_textBoxResultName.Text = m_datasource.Datasets.GetAvailableDatasetName(m_resultName);
            }
            Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
        }

        /// <summary>
        /// 数据源选项变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each datasource change re-derives the suggested name from m_resultName, so the last
            // valid name is checked again against the new datasource.
            m_datasource = this.m_comboBoxDatasource.SelectedDatasource;
            if (m_datasource != null)
            {
                this.m_textBoxResultName.Text = m_datasource.Datasets.GetAvailableDatasetName(m_resultName);
            }
        }

        /// <summary>
        /// 数据集名称文本变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultName_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while the box has focus count; the Text assignments in Load and in
            // the combo handler happen while it normally lacks focus, so they change neither
            // m_resultName nor the OK button.
            if (this.m_textBoxResultName.Focused)
            {
                // An invalid name is not stored, so m_resultName keeps the last valid text while
                // the OK button stays disabled.
                if (!m_textBoxResultName.IsError)
                {
                    m_resultName = this.m_textBoxResultName.Text;
                }
                this.m_buttonOK.Enabled = !m_textBoxResultName.IsError;
            }
        }

        /// <summary>
        /// 网络分析的进度条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                // A cancel is requested when the progress form is gone or the user has cancelled
                // it, so an instance raising Stepped can stop its save.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, so a failed progress update never interrupts
                // the export.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
    }
}
