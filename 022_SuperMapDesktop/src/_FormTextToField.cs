/*
 * A modal dialog that converts a text dataset to a field. The user picks a writable datasource and
 * a text dataset in it, then either an existing text field or a new field name, and the conversion
 * runs inside a progress window. The Load handler fills the datasource combo, and its selection
 * change fills the dataset combo. The dataset change then fills the field combo and proposes a
 * free name, and the name box is validated into the ErrorProvider on each edit. Each of these
 * handlers ends by calling ButtonOKEnabled, which reads that ErrorProvider. m_datasource and
 * m_dataset cache the last selections, so reselecting the same object does not rebuild the lists
 * below it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本转字段的对话框类。
    /// </summary>
    internal class _FormTextToField : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Datasource whose text datasets are currently listed; compared by reference so a repeated
        /// selection event for the same datasource skips the reload.
        /// </summary>
        private Datasource m_datasource;
        /// <summary>
        /// Vector dataset whose text fields are listed; it also validates and generates new field
        /// names, and stays null until a DatasetVector is selected, so name validation is skipped
        /// before then.
        /// </summary>
        private DatasetVector m_dataset;
        /// <summary>
        /// Carries the validation message for the new-field box; ButtonOKEnabled treats any
        /// non-empty error string on that box as blocking.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Progress window created anew on each OK click; UpdataProcess writes its messages, so it
        /// must be created before that method runs.
        /// </summary>
        private FormProgressAsyn<bool> m_formProgress;
        /// <summary>
        /// True only inside the OK handler when the run was cancelled; the handler's finally block
        /// sets it back to false.
        /// </summary>
        private bool m_isSuspend;

        public _FormTextToField()
        {
            // Must run first so every control exists before the handlers below are attached and
            // before InitializeResource sets their texts.
            InitializeComponent();
            
            m_errorProvider = new ErrorProvider();
            // Name validation is wired here rather than in the designer; each keystroke re-checks
            // the name and refreshes the OK button.
            m_textBoxFieldName.TextChanged += new EventHandler(m_textBoxFieldName_TextChanged);
            this.Load += _FormTextToField_Load;

            m_isSuspend = false;

            InitializeResource();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings taken from both resource
        /// classes.
        /// </summary>
        private void InitializeResource()
        {
            this.Text = AssistanceResources.String_DataConversion_TextToField;
            
            m_labelTextData.Text = AssistanceResources.String_DataConversion_TextData;
            m_labelDatasource.Text = Resources.String_Label_Datasource;
            m_labelDataset.Text = Resources.String_Label_Dataset;
            m_labelField.Text = AssistanceResources.String_DataConversion_TextField;
            
            m_radioButtonExsit.Text = AssistanceResources.String_DataConversion_Text_UseExistField;
            m_radioButtonNew.Text = AssistanceResources.String_DataConversion_Text_UseNewField;
            
            m_buttonOK.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
        }
        /// <summary>
        /// 更新确定按钮的状态
        /// </summary>
        private void ButtonOKEnabled()
        {
            // OK is enabled only when a dataset is selected and either existing-field mode has a
            // non-empty field choice or new-field mode has no error on the name box. Example: in
            // new-field mode, a name rejected by IsAvailableFieldName leaves an error string, so
            // OK is disabled. Any exception is swallowed and leaves the button as it was.
            try
            {
                bool enabled = (this.m_comboBoxDataset.SelectedDataset != null);
                if (enabled)
                {
                    if (m_radioButtonExsit.Checked &&
                        m_comboBoxFields.Text.Length > 0)
                    {
                        enabled = true;
                    }
                    else if(!m_radioButtonExsit.Checked &&
                        m_errorProvider.GetError(m_textBoxFieldName).Length <= 0)
                    {
                        enabled = true;
                    }
                    else
                    {
                        enabled = false;
                    }
                }
                m_buttonOK.Enabled = enabled;
            }
            catch 
            {
            }
        }
        /// <summary>
        /// 更新转换进度条的显示
        /// </summary>
        private void UpdataProcess(
            string desDataset, 
            string srcDataset, 
            int nCurrent, 
            int nTotal)
        {
            // Fills the progress window with the destination dataset name and a "current of total"
            // line for the source dataset; a failure is logged as a stack trace and does not stop
            // the run.
            try
            {
                //当前转换的数据集
                m_formProgress.Message =
                    string.Format(AssistanceResources.String_ConversionCreatDatasetMessage, desDataset);

                m_formProgress.TimeMessage =
                    string.Format(AssistanceResources.String_ConversionDatasetMessage, 
                                      srcDataset, nCurrent, nTotal);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxFieldName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a name that has become valid loses its old error icon before
                // the new check runs.
                m_errorProvider.Clear();
                // With no dataset loaded yet the name is not checked, so the box shows no error.
                if (this.m_dataset != null &&
                    !this.m_dataset.IsAvailableFieldName(this.m_textBoxFieldName.Text))
                {
                    m_errorProvider.SetIconAlignment(this.m_textBoxFieldName, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(this.m_textBoxFieldName, AssistanceResources.String_DataConversion_FieldUnLaw);
                }
                this.ButtonOKEnabled();
            }
            catch
            {
            }
        }
#region 响应控件的事件
        private void _FormTextToField_Load(object sender, EventArgs e)
        {
            try
            {
                //默认选中当前活动的数据源
                string selectedDataSourceAlias = string.Empty;
                // The alias of the first active datasource becomes the preferred selection; if
                // none is active, the empty alias is used, which no datasource is expected to
                // match.
                if (Application.ActiveDatasources.Length > 0)
                {
                    selectedDataSourceAlias = Application.ActiveDatasources[0].Alias;
                }

                int nSelectedIndex = 0;
                m_comboBoxDatasource.Items.Clear();
                // Only writable datasources are listed. The index returned by Add is remembered
                // when the alias matches. Example: writable A and B with active alias B gives
                // index 1; without any match, index 0 is used.
                foreach (Datasource ds in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!ds.IsReadOnly)
                    {
                        //加入可写数据源

                        int addedIndex = m_comboBoxDatasource.Add(ds);
                        if (ds.Alias.Equals(selectedDataSourceAlias))
                        {
                            nSelectedIndex = addedIndex;
                        }
                    }
                }
                
                // Setting the index raises the datasource selection handler, which fills the
                // dataset combo and then the field combo.
                m_comboBoxDatasource.SelectedIndex = nSelectedIndex;
                // The designer starts with the existing-field option checked, so checking this one
                // also unchecks it and raises its handler, which swaps which input is editable.
                m_radioButtonNew.Checked = true;
            }
            catch
            {
            }
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource ds = this.m_comboBoxDatasource.SelectedDatasource;
                if (ds != null)
                {
                    // Rebuilds the dataset list only when a different datasource object is chosen.
                    if (!Object.ReferenceEquals(this.m_datasource, ds))
                    {
                        m_comboBoxDataset.Items.Clear();
                        this.m_datasource = ds;

                        //添加当前数据源中的文本数据集
                        foreach (Dataset dt in ds.Datasets)
                        {
                            // Only text datasets are offered, since only they can be converted
                            // here.
                            if (DatasetType.Text == dt.Type)
                            {
                                m_comboBoxDataset.Add(dt);
                            }
                        }
                        //查找是否有activeDataset可用
                        if (m_comboBoxDataset.Items.Count > 0)
                        {
                            Dataset activeDataset = null;
                            if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                            {
                                // Prefers the first active text dataset that belongs to the
                                // selected datasource, compared by reference; otherwise index 0 is
                                // picked. Either assignment raises the dataset selection handler.
                                for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                                {
                                    if (Application.ActiveDatasets[i].Type == DatasetType.Text )
                                    {
                                        //文本数据集
                                        if ((object)Application.ActiveDatasets[i].Datasource ==
                                            (object)m_comboBoxDatasource.SelectedDatasource)
                                        {
                                            activeDataset = Application.ActiveDatasets[i];
                                            break;
                                        }
                                    }
                                }
                            }
                            if (activeDataset != null)
                            {
                                m_comboBoxDataset.SelectedDataset = activeDataset;
                            }
                            else
                            {
                                //无可用的activite文本则指定文本(0)
                                m_comboBoxDataset.SelectedIndex = 0;
                            }
                        }
                    }
                }
                this.ButtonOKEnabled();
            }
            catch 
            {
            }
        }
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A selection that is not a DatasetVector is ignored, and the previous m_dataset
                // and field list stay in place.
                DatasetVector dt = this.m_comboBoxDataset.SelectedDataset as DatasetVector; 
                if (dt != null)
                {
                    if (!Object.ReferenceEquals(this.m_dataset, dt))
                    {
                        m_comboBoxFields.Items.Clear();
                        this.m_dataset = dt;
                        //添加文本字段
                        foreach (FieldInfo fi in dt.FieldInfos)
                        {
                            // Only Text and WText fields are listed as possible targets for an
                            // existing field.
                            if ( FieldType.Text == fi.Type ||
                                 FieldType.WText == fi.Type)
                            {
                                m_comboBoxFields.Items.Add(fi.Name);
                            }
                        } 
                        if (m_comboBoxFields.Items.Count > 0)
                        {
                            // The first listed field is selected by default so existing-field mode
                            // can enable OK at once.
                            m_comboBoxFields.SelectedIndex = 0;
                        }
                        // Asks the new dataset for a name based on the current text that it can
                        // accept; assigning it raises TextChanged, which re-validates against this
                        // dataset.
                        m_textBoxFieldName.Text = m_dataset.GetAvailableFieldName(m_textBoxFieldName.Text);
                    }
                }
                this.ButtonOKEnabled();
            }
            catch
            {
            }
        }
        private void m_radioButtonExsit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Exactly one input is editable at a time: the field combo in existing mode, the
                // name box in new mode.
                m_comboBoxFields.Enabled = this.m_radioButtonExsit.Checked;
                m_textBoxFieldName.Enabled = !this.m_radioButtonExsit.Checked;
                if (m_radioButtonExsit.Checked)
                {
                    // Any name error is dropped in existing mode so it cannot block OK while the
                    // name box is unused.
                    m_errorProvider.Clear();
                }
                this.ButtonOKEnabled(); 
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only refreshes OK; enabling and disabling the inputs is left to the existing-field
        /// handler, which fires too because both buttons sit in the same container.
        /// </summary>
        private void m_radioButtonNew_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ButtonOKEnabled();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
#endregion

#region 转换时的提示信息显示
        /// <summary>
        /// 开始转换时的状态信息提示
        /// </summary>
        private void StartConversionMessage()
        {
            try
            { 
                // Writes a start notice to the application output window before the progress
                // window appears.
                string strMsg = AssistanceResources.String_StartConversionMessage;
                Application.ActiveApplication.Output.Output(strMsg, InfoType.Normal); 
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 结束转换时的状态信息提示
        /// </summary>
        private void EndConversionMessage(TimeSpan timeSpan)
        {
            try
            {
                // The elapsed time is formatted by _Toolkit and inserted into the end message.
                string strTs = _Toolkit.FormatTimeSpan(timeSpan);
                string strMsg = string.Format(AssistanceResources.String_EndConversionMessage, strTs);
                Application.ActiveApplication.Output.Output(strMsg, InfoType.Normal);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
#endregion
       
        /// <summary>
        /// 取消转换后重新设置可用名
        /// </summary>
        private void ResetAvailableName()
        {
            try
            {
                //取消时需要重新设置新字段名
                if (m_radioButtonNew.Checked && m_textBoxFieldName.Text.Length > 0)
                {
                    m_textBoxFieldName.Text = m_dataset.GetAvailableFieldName(m_textBoxFieldName.Text);
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
       
        /// <summary>
        /// 执行文本转字段
        /// </summary>
        private bool DoConversion()
        {
            // Runs as the progress window's work delegate. The target field comes from the combo
            // or the name box, depending on the mode. It returns false when an exception is
            // logged.
            bool result = false;
            try
            {
                string strOutField = string.Empty;
                if (m_radioButtonExsit.Checked)
                {
                    strOutField = m_comboBoxFields.Text;
                }
                else
                {
                    strOutField = m_textBoxFieldName.Text;
                }
                result = _DataConversion.TextToField(m_dataset, strOutField, FunctionID.textToField);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Starts usage tracking under the same FunctionID that DoConversion passes to
                    // the conversion.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.textToField);

                    this.StartConversionMessage(); 
                    // The time is measured from before the progress window is created until after
                    // DoWork returns, so setup time is included.
                    DateTime startTime = DateTime.Now;

                    m_formProgress = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                    // _DataConversion is given the same progress window before DoWork starts, so
                    // both refer to one window.
                    _DataConversion.FormProgress = m_formProgress;
                    m_formProgress.DoWork(DoConversion);
                    // m_isSuspend is set when the run was cancelled from the progress window.
                    m_isSuspend = m_formProgress.IsCancel;
                    // Cancelled runs keep the dialog open and refresh the name; otherwise
                    // DialogResult OK closes the modal dialog, whatever value DoConversion
                    // returned.
                    if (m_isSuspend)
                    {
                        this.ResetAvailableName();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }

                    // The end message and elapsed time are written only for runs that were not
                    // cancelled.
                    if (!m_isSuspend)
                    {
                        DateTime endTime = DateTime.Now; 
                        TimeSpan timeSpan = endTime - startTime; 
                        this.EndConversionMessage(timeSpan);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                // Reset in finally so the next click starts with the flag cleared, even after an
                // exception.
                m_isSuspend = false;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }
#region 变量清理
        /// <summary>
        /// 清除所有正在使用的资源
        /// </summary>				
        /// <param name="disposing">
        /// true 代表 managed 和 unmanaged 资源都需要释放,
        /// false 代表 仅释放 unmanaged 资源
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for a managed dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 成员清理
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelTextData = new SuperMap.Desktop.UI.UILabel();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.groupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelField = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonExsit = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonNew = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_comboBoxFields = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxFieldName = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelTextData
            // 
            this.m_labelTextData.AutoSize = true;
            this.m_labelTextData.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextData.Location = new System.Drawing.Point(12, 9);
            this.m_labelTextData.Name = "m_labelTextData";
            this.m_labelTextData.Size = new System.Drawing.Size(53, 12);
            this.m_labelTextData.TabIndex = 0;
            this.m_labelTextData.Text = "textData";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(71, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(218, 2);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(18, 37);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 1;
            this.m_labelDatasource.Text = "DataSource:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(18, 63);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 3;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(103, 60);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.SelectedDataset = null;
            this.m_comboBoxDataset.Size = new System.Drawing.Size(185, 22);
            this.m_comboBoxDataset.TabIndex = 4;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(103, 34);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(185, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Location = new System.Drawing.Point(91, 93);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(198, 2);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // m_labelField
            // 
            this.m_labelField.AutoSize = true;
            this.m_labelField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelField.Location = new System.Drawing.Point(12, 88);
            this.m_labelField.Name = "m_labelField";
            this.m_labelField.Size = new System.Drawing.Size(77, 12);
            this.m_labelField.TabIndex = 5;
            this.m_labelField.Text = "OperateField";
            // 
            // m_radioButtonExsit
            // 
            this.m_radioButtonExsit.AutoSize = true;
            this.m_radioButtonExsit.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonExsit.Checked = true;
            this.m_radioButtonExsit.Location = new System.Drawing.Point(20, 110);
            this.m_radioButtonExsit.Name = "m_radioButtonExsit";
            this.m_radioButtonExsit.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonExsit.TabIndex = 7;
            this.m_radioButtonExsit.TabStop = true;
            this.m_radioButtonExsit.Text = "ExistField:";
            this.m_radioButtonExsit.UseVisualStyleBackColor = false;
            this.m_radioButtonExsit.CheckedChanged += new System.EventHandler(this.m_radioButtonExsit_CheckedChanged);
            // 
            // m_radioButtonNew
            // 
            this.m_radioButtonNew.AutoSize = true;
            this.m_radioButtonNew.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonNew.Location = new System.Drawing.Point(20, 136);
            this.m_radioButtonNew.Name = "m_radioButtonNew";
            this.m_radioButtonNew.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonNew.TabIndex = 9;
            this.m_radioButtonNew.Text = "NewField:";
            this.m_radioButtonNew.UseVisualStyleBackColor = false;
            this.m_radioButtonNew.CheckedChanged += new System.EventHandler(this.m_radioButtonNew_CheckedChanged);
            // 
            // m_comboBoxFields
            // 
            this.m_comboBoxFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFields.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFields.FormattingEnabled = true;
            this.m_comboBoxFields.Location = new System.Drawing.Point(103, 109);
            this.m_comboBoxFields.Name = "m_comboBoxFields";
            this.m_comboBoxFields.Size = new System.Drawing.Size(186, 20);
            this.m_comboBoxFields.TabIndex = 8;
            // 
            // m_textBoxFieldName
            // 
            this.m_textBoxFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFieldName.Location = new System.Drawing.Point(103, 135);
            this.m_textBoxFieldName.Name = "m_textBoxFieldName";
            this.m_textBoxFieldName.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxFieldName.TabIndex = 10;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(133, 164);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 11;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(214, 164);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 12;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormTextToField
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(299, 192);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxFieldName);
            this.Controls.Add(this.m_radioButtonNew);
            this.Controls.Add(this.m_radioButtonExsit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_labelField);
            this.Controls.Add(this.m_comboBoxFields);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_labelDatasource);
            this.Controls.Add(this.m_labelTextData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTextToField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormTextToField";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The controls below are created and laid out by InitializeComponent.
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelTextData;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        /// <summary>
        /// IsFirstItemEmpty is false, so index 0 is a real dataset, which the fallback selection in
        /// the datasource handler relies on.
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        /// <summary>
        /// IncludeReadOnly is false, which matches the writable-only filter that the Load handler
        /// applies itself.
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UIGroupBox groupBox2;
        private SuperMap.Desktop.UI.UILabel m_labelField;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonExsit;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonNew;
        /// <summary>
        /// DropDownList style, so Text is always one of the listed field names or empty, which is
        /// what ButtonOKEnabled checks.
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFields;
        private SuperMap.Desktop.UI.UITextBox m_textBoxFieldName;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
#endregion
    }
}
