/*
 * A modal dialog collects a target datasource, a new point dataset name and two field names, then
 * writes visibility-analysis points into that dataset. The constructor fills the datasource combo
 * from the workspace, proposes default names, and wires focus and text handlers on the two field
 * boxes. Each user edit validates the edited box, marks problems through one shared ErrorProvider
 * and recomputes whether OK is enabled. Export is called separately and reads the chosen
 * datasource and names through the properties at that moment, so it depends on the dialog's state
 * rather than on parameters. Every handler logs the exception's stack trace to the application
 * output instead of rethrowing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _FormVisibilityExportPointToDataset : UIForm
    {
        public _FormVisibilityExportPointToDataset()
        {
            try
            {
                InitializeComponent();
                this.m_errorProvider = new ErrorProvider();
                // m_workspace is already set here, because its field initializer runs before this
                // constructor body.
                for (int i = 0; i < this.m_workspace.Datasources.Count; i++)
                {
                    this.m_comboBoxDatasource.Add(this.m_workspace.Datasources[i]);
                }
                // The first active datasource is preferred; otherwise the workspace's first
                // datasource is chosen.
                if (Application.ActiveDatasources.Length > 0)
                {
                    this.m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_comboBoxDatasource.SelectedDatasource = this.m_workspace.Datasources[0];
                }
                // Both field boxes share the same three handlers, which tell the boxes apart
                // through the sender.
                this.m_textBoxFieldAddHeight.GotFocus += new EventHandler(this.fieldTextBox_GotFocus);
                this.m_textBoxFieldRole.GotFocus += new EventHandler(this.fieldTextBox_GotFocus);
                this.m_textBoxFieldAddHeight.LostFocus += new EventHandler(this.fieldTextBox_LostFocus);
                this.m_textBoxFieldRole.LostFocus += new EventHandler(this.fieldTextBox_LostFocus);
                this.m_textBoxFieldAddHeight.TextChanged += new EventHandler(this.fieldTextBox_TextChanged);
                this.m_textBoxFieldRole.TextChanged += new EventHandler(this.fieldTextBox_TextChanged);
                // Setting this text raises m_textBoxDataset_TextChanged, wired in
                // InitializeComponent. That handler is what first calls CheckButtonOKEnabled, and
                // so it can enable the OK button that InitializeComponent leaves disabled.
                this.m_textBoxDataset.Text = this.ExportDatasource.Datasets.GetAvailableDatasetName("VisibilitytPoint");
                // These default names are not validated, because fieldTextBox_TextChanged only
                // acts on a focused box.
                this.m_textBoxFieldAddHeight.Text = "AppendHeight";
                this.m_textBoxFieldRole.Text = "Role";
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Remembers the text a field box had on entry so fieldTextBox_LostFocus can restore it.
        /// One field serves both boxes, since only one box can hold focus at a time.
        /// </summary>
        private void fieldTextBox_GotFocus(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    this.m_beforeFieldName = textBox.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void fieldTextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    // Leaving a box empty or marked with an error reverts it to its entry text;
                    // for example, clearing 'Role' and tabbing away puts 'Role' back. Clear
                    // removes every error the provider holds, including one on the dataset box,
                    // before the OK state is recomputed.
                    if (textBox.Text == string.Empty || m_errorProvider.GetError(textBox) != string.Empty)
                    {
                        textBox.Text = this.m_beforeFieldName;
                        this.m_errorProvider.Clear();
                        this.CheckButtonOKEnabled();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void fieldTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                // Only user edits are validated; text set in code while the box is unfocused is
                // skipped.
                if (textBox != null && textBox.Focused)
                {
                    // An empty box is not flagged here, because fieldTextBox_LostFocus deals with
                    // it by restoring the earlier name.
                    if (textBox.Text != string.Empty && !(this.IsAvailableFieldName(textBox)))
                    {
                        this.m_errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(textBox, SpatialAnalystResources.String_FieldName_Illegal);
                    }
                    else
                    {
                        this.m_errorProvider.Clear();
                    }
                    this.CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Localized captions are applied on Load and replace the literal texts set in
        /// InitializeComponent.
        /// </summary>
        private void _FormVisibilityExportPointToDataset_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResource();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled only when none of the three text boxes carries an error string. Each later
        /// check runs only while the earlier ones have passed.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                bool enabled = true;
                enabled = this.m_errorProvider.GetError(this.m_textBoxDataset) == string.Empty;
                if (enabled)
                {
                    enabled = this.m_errorProvider.GetError(this.m_textBoxFieldAddHeight) == string.Empty;
                }
                if (enabled)
                {
                    enabled = this.m_errorProvider.GetError(this.m_textBoxFieldRole) == string.Empty;
                }
                this.m_buttonOK.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResource()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Export_formText;
                this.m_labelDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_labelFieldAddHeight.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Export_labelFieldAppendHeight;
                this.m_labelFieldRole.Text = SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Export_labelFieldRole;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A name is accepted when it differs from the other field box, does not begin with 'sm',
        /// and can be used to build a Double FieldInfo. Any exception from that construction is
        /// swallowed by the inner catch, which leaves result false. For example, 'smHeight' fails
        /// the prefix test, while 'Height' next to a role box holding 'Role' goes on to the
        /// FieldInfo test.
        /// </summary>
        private bool IsAvailableFieldName(TextBox textBox)
        {
            bool result = false;
            try
            {
                try
                {
                    if (!this.IsSameName(textBox))
                    {
                        // The length guard keeps Substring from throwing on one-character names.
                        // The comparison is case-sensitive, so 'SMx' does not fail this test.
                        if (textBox.Text.Length >= 2 && textBox.Text.Substring(0, 2).TrimEnd() == "sm")
                        {
                            result = false;
                        }
                        else
                        {
                            FieldInfo fieldInfo = new FieldInfo(textBox.Text, FieldType.Double);
                            result = true;
                            // The FieldInfo is built only as a probe and is disposed right away.
                            fieldInfo.Dispose();
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Returns true when the given box's text equals the text of the other field box;
        /// ReferenceEquals skips comparing a box with itself. Typing 'AppendHeight' into the role
        /// box while the height box holds 'AppendHeight' yields true.
        /// </summary>
        private bool IsSameName(TextBox textBox)
        {
            bool result = false;
            try
            {
                if (!ReferenceEquals(textBox, this.m_textBoxFieldAddHeight) && textBox.Text == this.m_textBoxFieldAddHeight.Text)
                {
                    result = true;
                }
                else
                {
                    if (!ReferenceEquals(textBox, m_textBoxFieldRole) && textBox.Text == this.m_textBoxFieldRole.Text)
                    {
                        result = true;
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
        /// The name is checked against the datasets of the currently selected datasource. An empty
        /// name is not flagged.
        /// </summary>
        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxDataset.Text != string.Empty && !this.ExportDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxDataset.Text))
                {
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxDataset, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(this.m_textBoxDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                }
                else
                {
                    this.m_errorProvider.Clear();
                }
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Asks the newly chosen datasource for an available name based on the current
                // text. The resulting text change revalidates the box, and the Clear and check
                // that follow reset the error display.
                this.m_textBoxDataset.Text = this.ExportDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxDataset.Text);
                this.m_errorProvider.Clear();
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller learns the outcome through DialogResult; the Cancel button is also
                // set as the form's CancelButton.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Creates a point dataset named ExportDatasetName in ExportDatasource, adds a Double
        /// height field and an Int16 role field, then writes one record per element. It returns
        /// null without creating anything when dataPoints is null or empty, and it also returns
        /// null after an exception is logged. Otherwise it returns the created dataset, even when
        /// adding the fields failed and no records were written.
        /// </summary>
        internal Dataset Export(VisibilityAnalystData[] dataPoints)
        {
            try
            {
                Dataset dataset = null;
                if (dataPoints != null && dataPoints.Length != 0)
                {
                    DatasetVectorInfo info = new DatasetVectorInfo(this.ExportDatasetName, DatasetType.Point);
                    DatasetVector datasetVector = this.ExportDatasource.Datasets.Create(info);
                    if (datasetVector != null)
                    {
                        bool fieldsAdded = true;
                        // The names returned here, not the typed ones, are used both to create the
                        // fields and to set their values, so the two stay consistent.
                        string availableFieldName = datasetVector.GetAvailableFieldName(this.AddHeightFieldName);
                        string availableFieldName2 = datasetVector.GetAvailableFieldName(this.RoleFieldName);
                        try
                        {
                            FieldInfo fieldInfo = new FieldInfo(availableFieldName, FieldType.Double);
                            FieldInfo fieldInfo2 = new FieldInfo(availableFieldName2, FieldType.Int16);
                            datasetVector.FieldInfos.Add(fieldInfo);
                            datasetVector.FieldInfos.Add(fieldInfo2);
                        }
                        catch
                        {
                            // A failure adding either field skips record writing entirely.
                            fieldsAdded = false;
                        }
                        if (fieldsAdded)
                        {
                            // The recordset is put in edit mode once. Each point is then appended
                            // with AddNew, given its two values and committed with Update before
                            // the next point. The finally block disposes the recordset even if a
                            // write throws.
                            Recordset recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                            try
                            {
                                recordset.Edit();
                                for (int i = 0; i < dataPoints.Length; i++)
                                {
                                    VisibilityAnalystData visibilityAnalystData = dataPoints[i];
                                    GeoPoint geometry = new GeoPoint(visibilityAnalystData.X, visibilityAnalystData.Y);
                                    recordset.AddNew(geometry);
                                    recordset.SetFieldValue(availableFieldName, visibilityAnalystData.AppendHeight);
                                    // Role is cast to short to match the Int16 field created
                                    // above.
                                    recordset.SetFieldValue(availableFieldName2, (short)visibilityAnalystData.Role);
                                    recordset.Update();
                                }
                            }
                            finally
                            {
                                recordset.Dispose();
                            }
                        }
                    }
                    dataset = datasetVector;
                }
                return dataset;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return null;
        }

        /// <summary>
        /// Releases the components container when present, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_labelFieldRole = new UILabel();
            this.m_textBoxFieldAddHeight = new UITextBox();
            this.m_textBoxDataset = new UITextBox();
            this.m_buttonCancel = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_pictureBoxSeparator = new PictureBox();
            this.m_labelFieldAddHeight = new UILabel();
            this.m_labelDataset = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_labelDatasource = new UILabel();
            this.m_textBoxFieldRole = new UITextBox();
            ((ISupportInitialize)(this.m_pictureBoxSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelFieldRole
            // 
            this.m_labelFieldRole.AutoSize = true;
            this.m_labelFieldRole.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFieldRole.Location = new System.Drawing.Point(13, 95);
            this.m_labelFieldRole.Name = "m_labelFieldRole";
            this.m_labelFieldRole.Size = new System.Drawing.Size(35, 12);
            this.m_labelFieldRole.TabIndex = 26;
            this.m_labelFieldRole.Text = "Role:";
            // 
            // m_textBoxFieldAddHeight
            // 
            this.m_textBoxFieldAddHeight.Location = new System.Drawing.Point(115, 65);
            this.m_textBoxFieldAddHeight.Name = "m_textBoxFieldAddHeight";
            this.m_textBoxFieldAddHeight.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxFieldAddHeight.TabIndex = 3;
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(115, 38);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxDataset.TabIndex = 2;
            this.m_textBoxDataset.TextChanged += new EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(248, 132);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(167, 132);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_pictureBoxSeparator
            // 
            this.m_pictureBoxSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.m_pictureBoxSeparator.Location = new System.Drawing.Point(13, 123);
            this.m_pictureBoxSeparator.Name = "m_pictureBoxSeparator";
            this.m_pictureBoxSeparator.Size = new System.Drawing.Size(310, 1);
            this.m_pictureBoxSeparator.TabIndex = 25;
            this.m_pictureBoxSeparator.TabStop = false;
            // 
            // m_labelFieldAddHeight
            // 
            this.m_labelFieldAddHeight.AutoSize = true;
            this.m_labelFieldAddHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFieldAddHeight.Location = new System.Drawing.Point(13, 68);
            this.m_labelFieldAddHeight.Name = "m_labelFieldAddHeight";
            this.m_labelFieldAddHeight.Size = new System.Drawing.Size(65, 12);
            this.m_labelFieldAddHeight.TabIndex = 24;
            this.m_labelFieldAddHeight.Text = "AddHeight:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(13, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 23;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(115, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(208, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(13, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 22;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_textBoxFieldRole
            // 
            this.m_textBoxFieldRole.Location = new System.Drawing.Point(115, 92);
            this.m_textBoxFieldRole.Name = "m_textBoxFieldRole";
            this.m_textBoxFieldRole.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxFieldRole.TabIndex = 4;
            // 
            // _FormVisibilityExportPointToDataset
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(338, 165);
            this.Controls.Add(this.m_textBoxFieldRole);
            this.Controls.Add(this.m_labelFieldRole);
            this.Controls.Add(this.m_textBoxFieldAddHeight);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_pictureBoxSeparator);
            this.Controls.Add(this.m_labelFieldAddHeight);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormVisibilityExportPointToDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export to dataset";
            this.Load += new EventHandler(this._FormVisibilityExportPointToDataset_Load);
            ((ISupportInitialize)(this.m_pictureBoxSeparator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the text of whichever field box last gained focus and is shared by both boxes.
        /// </summary>
        private string m_beforeFieldName;

        /// <summary>
        /// Captured from the running application when the form is constructed; the constructor
        /// reads its datasources.
        /// </summary>
        private Workspace m_workspace = Application.ActiveApplication.Workspace;

        /// <summary>
        /// One provider marks all three text boxes, so its Clear resets errors on every box at
        /// once.
        /// </summary>
        private ErrorProvider m_errorProvider;

        private IContainer components;

        #region 属性

        /// <summary>
        /// 可见性分析导出到数据集对应的数据源
        /// </summary>
        internal Datasource ExportDatasource
        {
            // Reads the combo's selection live, so Export and the dataset-name checks follow the
            // current choice.
            get
            {
                return this.m_comboBoxDatasource.SelectedDatasource;
            }
        }

        /// <summary>
        /// 可见性分析导出到数据集的名称
        /// </summary>
        internal string ExportDatasetName
        {
            get
            {
                return this.m_textBoxDataset.Text;
            }
            set
            {
                this.m_textBoxDataset.Text = value;
            }
        }

        /// <summary>
        /// 可见性分析导出到数据集的附加高度字段的名称
        /// </summary>
        internal string AddHeightFieldName
        {
            // Export passes this text through GetAvailableFieldName before creating the field.
            get
            {
                return this.m_textBoxFieldAddHeight.Text;
            }
            set
            {
                this.m_textBoxFieldAddHeight.Text = value;
            }
        }

        /// <summary>
        /// 可见性分析导出到数据集的角色字段的名称
        /// </summary>
        internal string RoleFieldName
        {
            get
            {
                return this.m_textBoxFieldRole.Text;
            }
            set
            {
                this.m_textBoxFieldRole.Text = value;
            }
        }

        #endregion

        private UILabel m_labelFieldRole = null;
        private UITextBox m_textBoxFieldAddHeight = null;
        private UITextBox m_textBoxDataset = null;
        private UIButton m_buttonCancel = null;
        private UIButton m_buttonOK = null;
        private PictureBox m_pictureBoxSeparator = null;
        private UILabel m_labelFieldAddHeight = null;
        private UILabel m_labelDataset = null;
        private ComboBoxDatasource m_comboBoxDatasource = null;
        private UILabel m_labelDatasource = null;
        private UITextBox m_textBoxFieldRole = null;
    }
}
