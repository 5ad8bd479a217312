/*
 * Dialog that converts the dataset behind a 3D layer into a new vector dataset in a writable
 * datasource chosen by the user, using Layer3DDataset.ToDatasetVector. The constructor fills the
 * datasource list, and each change of selection proposes a free default name. Edits to the name
 * then run IsParametersValid and CheckButtonOKEnabled to show errors and gate the OK button. On OK
 * a progress form is created and fed by the layer's Stepped event during the conversion, and a
 * cancel from that form travels back through m_cancel and the event's Cancel property. The dialog
 * closes with OK only when the run was not cancelled.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using Resources = SuperMap.Desktop.Properties.Resources;
    using SuperMap.Realspace;
    using SuperMap.Desktop.UI;

    /// <summary>
    /// 三维图层的图层保存为CAD文件的窗口
    /// </summary>
    internal class _FormLayer3DSaveAsCAD : UIForm
    {
        /// <summary>
        /// Shows error icons beside the datasource list or the name box; it is created in the
        /// constructor and cleared before each validation.
        /// </summary>
        private ErrorProvider m_errorProvider;

        /// <summary>
        ///  三维数据集
        /// </summary>
        private Layer3DDataset m_ly3DDataset;

        /// <summary>
        /// 二维数据集
        /// </summary>
        private Dataset m_dataset;

        /// <summary>
        /// Exists only during a conversion: created by NewProcessing on OK, and set back to null
        /// when closed by CloseProgressBar or by the OK handler's finally block.
        /// </summary>
        private _FormProgressBar m_formProgressBar;
        /// <summary>
        /// Set by the progress form's action events and read both by the Stepped handler, which
        /// cancels the conversion, and by the OK handler, which then leaves the dialog open.
        /// </summary>
        private bool m_cancel;

        private IContainer components;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UITextBox m_textBoxDataset;
        private UILabel m_labelDataset;
        private ComboBoxDatasource m_comboBoxDataSource;
        private UILabel m_labelDatasource;

        public _FormLayer3DSaveAsCAD(Layer3DDataset layer3DDataset)
        {
            try
            {
                InitializeComponent();
                Initialize();
                this.m_errorProvider = new ErrorProvider();
                this.m_ly3DDataset = layer3DDataset;
                // Must be set before InitializeDatasources, because selecting the first datasource
                // can raise SelectedIndexChanged, which builds the default name from
                // m_dataset.Name.
                this.m_dataset = this.m_ly3DDataset.Dataset;

                this.InitializeDatasources();

                this.ActiveControl = this.m_textBoxDataset;

                this.ShowInTaskbar = false;

                // Attached last, so filling in the default name during construction does not yet
                // run validation.
                this.m_textBoxDataset.TextChanged += new EventHandler(m_textBoxDataset_TextChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized resource strings and removes
        /// the form icon.
        /// </summary>
        private void Initialize()
        {
            try
            {
                this.Icon = null;
                this.Text = RealspaceViewResources.String_SaveAsCAD;
                this.m_labelDataset.Text = RealspaceViewResources.String_DatasetName;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists only writable datasources. If there are none, OK is disabled; otherwise the first
        /// one is selected when nothing is, which in turn proposes the default name.
        /// </summary>
        private void InitializeDatasources()
        {
            try
            {
                this.m_comboBoxDataSource.Items.Clear();

                // 添加结果数据集所在数据源
                foreach (Datasource ds in Application.ActiveApplication.Workspace.Datasources)
                {
                    // 只添加可写的数据源
                    if (!ds.IsReadOnly)
                    {
                        this.m_comboBoxDataSource.Add(ds);
                    }
                }

                if (this.m_comboBoxDataSource.Items.Count != 0)
                {
                    if (this.m_comboBoxDataSource.SelectedIndex < 0)
                    {
                        this.m_comboBoxDataSource.SelectedIndex = 0;
            }
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns true only when a datasource is selected and the entered name is available in it.
        /// On failure, an error icon with a message is placed next to the offending control; an
        /// exception is logged and gives false.
        /// </summary>
        private bool IsParametersValid()
        {
            bool result = false;
            this.m_errorProvider.Clear();
            try
            {
                Datasource resultDatasource = this.m_comboBoxDataSource.SelectedDatasource;
                this.m_errorProvider.Clear();

                string ResultDatasetName = this.m_textBoxDataset.Text;
                if (resultDatasource == null)
                {
                    // 数据源为空的时候，给于提示
                    this.m_errorProvider.SetIconAlignment(this.m_comboBoxDataSource, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(this.m_comboBoxDataSource, RealspaceViewResources.String_DatasourceResult_GetFailed);
                    result = false;
                }
                else
                {
                    result = resultDatasource.Datasets.IsAvailableDatasetName(ResultDatasetName);
                    if (!result)
                    {
                        this.m_errorProvider.SetIconAlignment(
                            this.m_textBoxDataset,
                            ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxDataset, RealspaceViewResources.String_DatasetName_Invalid);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// OK is enabled only for a non-empty name that the selected datasource still accepts; if
        /// that check throws, the error is logged and the button keeps its previous state.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                bool enable = false;
                Datasource result = this.m_comboBoxDataSource.SelectedDatasource;
                enable = this.m_textBoxDataset.Text.Length > 0 && result.Datasets.IsAvailableDatasetName(this.m_textBoxDataset.Text);
                this.m_buttonOK.Enabled = enable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each change of datasource replaces the name with a default that is free in the new
        /// datasource and clears any error icons.
        /// </summary>
        private void m_comboBoxDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxDataSource.Items.Count > 0 && this.m_comboBoxDataSource.SelectedDatasource != null)
                {
                    // 设置默认结果数据集信息
                    this.m_textBoxDataset.Text = SetResultDatasetName(this.m_dataset.Name + "_CAD");

                    this.m_errorProvider.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Validation runs only when the list has datasources, since with none there is nothing to
        /// check the name against and OK is already disabled.
        /// </summary>
        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxDataSource.Items.Count != 0)
                {
                    this.IsParametersValid();
                    this.CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The designer gives the OK button DialogResult.OK, which would close the dialog.
            // Resetting it to None keeps the dialog open unless the code below sets OK after a run
            // that was not cancelled.
            this.DialogResult = DialogResult.None;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                NewProcessing();
                this.m_formProgressBar.BeginShow();
                this.m_errorProvider.Clear();
                string ResultDatasetName = this.m_textBoxDataset.Text;

                // Stepped is handled only for the length of this conversion and detached right
                // after. Removal with a new delegate works because delegates compare equal by
                // target and method.
                this.m_ly3DDataset.Stepped += new SteppedEventHandler(m_ly3DDataset_Stepped);
                bool result = false;
                // Blocks until the conversion ends; progress reporting and cancellation happen
                // inside this call through the Stepped callbacks.
                result = m_ly3DDataset.ToDatasetVector(this.m_comboBoxDataSource.SelectedDatasource, ResultDatasetName);
                m_ly3DDataset.Stepped -= new SteppedEventHandler(m_ly3DDataset_Stepped);

                // When cancelled, neither message is written and DialogResult stays None, so the
                // user returns to the dialog.
                if (!m_cancel)
                {
                    this.DialogResult = DialogResult.OK;
                    if (result)
                    {
                        Application.ActiveApplication.Output.Output(RealspaceViewResources.String_Successed_SaveAsCAD);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(RealspaceViewResources.String_Failed_SaveAsCAD);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The progress form may already be gone if a cancel closed it during Stepped;
                // otherwise it is closed and disposed here.
                if (this.m_formProgressBar != null)
                {
                    this.m_formProgressBar.Close();
                    this.m_formProgressBar.Dispose();
                    this.m_formProgressBar = null;
                }

                GC.Collect();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Called for each progress step during ToDatasetVector. On a pending cancel it sets
        /// e.Cancel and closes the progress form; otherwise it copies the title, message and
        /// percent into the form, whose range NewProcessing sets to 0 through 100.
        /// </summary>
        private void m_ly3DDataset_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_cancel)
                {
                    e.Cancel = true;
                    this.CloseProgressBar();
                }
                else
                {
                    m_formProgressBar.ProgressTitle = e.Title;
                    m_formProgressBar.ProgressMessage = e.Message;
                    m_formProgressBar.Value = e.Percent;
                    this.m_formProgressBar.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closes the progress form and nulls the field so that the OK handler's finally block does
        /// not close it again, then invalidates the main form so it repaints.
        /// </summary>
        private void CloseProgressBar()
        {
            try
            {
                if (this.m_formProgressBar != null)
                {
                    this.m_formProgressBar.Close();
                    this.m_formProgressBar = null;
        }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                GC.Collect();
                (Application.ActiveApplication.MainForm as Form).Invalidate();
            }
        }

        /// <summary>
        /// 初始化进度条的界面信息和界面事件
        /// </summary>
        private void NewProcessing()
        {
            try
            {
                this.m_formProgressBar = new _FormProgressBar();

                this.m_formProgressBar.CancelButtonVisiable = true;
                this.m_formProgressBar.PauseButtonVisiable = false;
                this.m_formProgressBar.Minimum = 0;
                this.m_formProgressBar.Maximum = 100;
                this.m_formProgressBar.UseDoEvnets = false;
                // Reset on each run so that a cancel from an earlier conversion does not stop this
                // one.
                m_cancel = false;
                // This subscription is the only path by which the cancel button of the progress
                // form reaches m_cancel.
                this.m_formProgressBar.ProgressActionChanged += new EventHandler<_FormProgressBar.ProgressEventArgs>(m_progressForm_ProgressActionChanged);
                this.m_formProgressBar.TopMost = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_progressForm_ProgressActionChanged(object sender, _FormProgressBar.ProgressEventArgs e)
        {
            try
            {
                // Any action other than Cancel clears the flag, so the most recent action from the
                // progress form decides.
                if (e.ProgressFormAction == ProgressFormAction.Cancel)
                {
                    m_cancel = true;
                }
                else
                {
                    m_cancel = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// cancel按钮的响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes the dialog when it is shown modally.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断将设置的结果数据集名称是否重名，如果重名则设置
        /// </summary>
        private string SetResultDatasetName(string datasetName)
        {
            // Returns datasetName when it is free. Otherwise it tries the source dataset's name
            // with _CAD1, _CAD2 and so on, and returns the first free one. Example: for dataset
            // Roads with Roads_CAD and Roads_CAD1 taken, the result is Roads_CAD2. If no
            // datasource is selected, the exception is logged and an empty string is returned.
            string resultDatasetName = string.Empty;
            try
            {
                Datasource datasource = this.m_comboBoxDataSource.SelectedDatasource;
                
                if (!datasource.Datasets.IsAvailableDatasetName(datasetName))
                {
                    for (int i = 1; i < Int32.MaxValue; i++)
                {
                        string suffix = "_CAD" + i.ToString();
                        if (datasource.Datasets.IsAvailableDatasetName(this.m_dataset.Name + suffix))
                    {
                            resultDatasetName = this.m_dataset.Name + suffix;
                        break;
                    }
                }
            }
            else
                {
                    resultDatasetName = datasetName;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return resultDatasetName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataSource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(157, 68);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(77, 23);
            this.m_buttonCancel.TabIndex = 14;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(74, 68);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(77, 23);
            this.m_buttonOK.TabIndex = 13;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(73, 41);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxDataset.TabIndex = 12;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 44);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 11;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDataSource
            // 
            this.m_comboBoxDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataSource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataSource.FormattingEnabled = true;
            this.m_comboBoxDataSource.Location = new System.Drawing.Point(73, 12);
            this.m_comboBoxDataSource.Name = "m_comboBoxDataSource";
            this.m_comboBoxDataSource.SelectedDatasource = null;
            this.m_comboBoxDataSource.Size = new System.Drawing.Size(161, 22);
            this.m_comboBoxDataSource.TabIndex = 15;
            this.m_comboBoxDataSource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataSource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 16;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // _FormLayer3DSaveAsCAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(246, 103);
            this.Controls.Add(this.m_labelDatasource);
            this.Controls.Add(this.m_comboBoxDataSource);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "_FormLayer3DSaveAsCAD";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormLayer3DSaveAsCAD";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
