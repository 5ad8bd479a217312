/*
 * A modal dialog where the user picks a writable point or 3D point dataset from the active
 * workspace, maps up to four numeric fields to append height, view radius, start angle and view
 * angle, and may enter a filter expression. Choices cascade downward: picking a datasource
 * rebuilds the dataset list, and picking a dataset rebuilds the field lists. Each level clears the
 * level below and disables controls when nothing qualifies. When OK is clicked, each matching
 * record is read into a VisualShedAnalystData, and the caller reads the list through ResultDatas
 * after ShowDialog returns. Errors in every step are caught and their stack trace is written to
 * the application output instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.Desktop.UI.Properties;
using Encoding = System.Text.Encoding;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Results are kept in m_resultDatas until the caller collects them, and this class only ever
    /// appends to that list.
    /// </summary>
    internal class _FormImportDatasetPoint : UIForm
    {
        /// <summary>
        /// Captured once in the constructor, and every datasource lookup by name goes through it.
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// The datasource currently selected, compared by reference so the dataset list is rebuilt
        /// only when the selection really changes.
        /// </summary>
        private Datasource m_datasource;
        /// <summary>
        /// The dataset currently selected; it is null when the datasource has no writable point
        /// dataset, and then OK and the expression button are disabled.
        /// </summary>
        private DatasetVector m_dataset;
        /// <summary>
        /// Gets one entry per imported record when OK is clicked.
        /// </summary>
        private List<VisualShedAnalystData> m_resultDatas; 

        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelDatasource;
        private ComboBoxDatasource m_comboBoxDatasource;
        private ComboBoxDataset m_comboBoxDataset;
        private UILabel m_labelDataset;
        private UIComboBox m_comboBoxFieldAddHeight;
        private UILabel m_labelFieldAddHeight;
        private UILabel m_labelExpression;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UITextBox m_textBoxExpression;
        private UIButton m_buttonExpression;
        private UILabel m_labelStartAngle;
        private UIComboBox m_comboBoxStartAngle;
        private UILabel m_labelViewAngle;
        private UIComboBox m_comboBoxViewAngle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UILabel m_labelRadius;
        private UIComboBox m_comboBoxRadius;

        /// <summary>
        /// The order matters: controls must exist before InitializeResources sets their text, and
        /// m_workspace must be set before InitializeDatasource enumerates its datasources.
        /// </summary>
        public _FormImportDatasetPoint()
        {
            this.InitializeComponent();
            this.InitializeResources();
            this.m_resultDatas = new List<VisualShedAnalystData>(); 

            this.m_workspace = Application.ActiveApplication.Workspace;
            this.InitializeDatasource();
        }

        /// <summary>
        ///  用当前语言初始化窗体资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's default texts with localized strings; if a lookup fails, the
            // rest are skipped and the designer text stays.
            try
            {
                // Text
                this.Text = SpatialAnalystResources.String_SurfaceAnalyst_ImportAnalystPoint;

                // Label text
                this.m_labelDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelFieldAddHeight.Text = SpatialAnalystResources.String_SurfaceAnalyst_FieldAppendHeight;
                this.m_labelRadius.Text = SpatialAnalystResources.String_SurfaceAnalyst_FieldViewRadius;
                this.m_labelStartAngle.Text = SpatialAnalystResources.String_Label_StartAngle;
                this.m_labelViewAngle.Text = SpatialAnalystResources.String_SurfaceAnalyst_FieldViewAngle;
                this.m_labelExpression.Text = SpatialAnalystResources.String_SurfaceAnalyst_FilterString;
                // Button text
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch(Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  初始化数据源
        /// </summary>
        private void InitializeDatasource()
        {
            // Setting SelectedIndex to 0 raises SelectedIndexChanged, whose handler loads the
            // datasets; with no datasources that event never fires, so InitializeDataset is called
            // directly to clear and disable the lower controls.
            try
            {
                this.m_comboBoxDatasource.Items.Clear();
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    this.m_comboBoxDatasource.Add(datasource);
                }

                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;                    
                }
                else
                {
                    this.m_datasource = null;
                    this.InitializeDataset();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// 设置默认的数据源
        /// </summary>
        internal Datasource DefaultDatasource
        {
            // The value is ignored when the combo has no items or the given datasource is
            // read-only.
            set
            {
                if (this.m_comboBoxDatasource.Items.Count > 0 && !value.IsReadOnly)
                {
                    this.m_comboBoxDatasource.SelectedDatasource = value;
                }
            }            
        }

        /// <summary>
        /// Returns the live list itself, so the caller sees every record added by the OK handler.
        /// </summary>
        internal List<VisualShedAnalystData> ResultDatas
        {
            get
            {
                return this.m_resultDatas;
            }
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Resolves the datasource by using the combo's displayed text as the key into the
                // workspace's datasource collection.
                Datasource datasource = this.m_workspace.Datasources[this.m_comboBoxDatasource.Text];
                // Reselecting the same datasource would otherwise clear the dataset list and reset
                // the user's dataset and field choices.
                if (!object.ReferenceEquals(this.m_datasource, datasource))
                {
                    this.m_datasource = datasource;
                    this.InitializeDataset();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// 初始化数据集
        /// </summary>
        private void InitializeDataset()
        {
            try
            {
                // Only Point and Point3D datasets that are not read-only are listed, so the OK
                // handler only ever sees those two types.
                this.m_comboBoxDataset.Items.Clear();
                if (this.m_datasource != null)
                {
                    foreach (Dataset dataset in this.m_datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Point3D)
                        {
                            if (!dataset.IsReadOnly)
                            {
                                this.m_comboBoxDataset.Add(dataset);                                 
                            }            
                        }
                    }
                }

                // Selecting index 0 raises the dataset handler, which loads the fields; in the
                // empty case that handler is never raised, so InitializeFields is called directly
                // to empty the field combos.
                if (this.m_comboBoxDataset.Items.Count > 0)
                {
                    this.m_comboBoxDataset.SelectedIndex = 0;
                    this.m_comboBoxDataset.Enabled = true;
                    this.m_buttonExpression.Enabled = true;
                    this.m_buttonOK.Enabled = true;
                }
                else
                {
                    this.m_dataset = null;
                    this.m_comboBoxDataset.Enabled = false;
                    this.m_buttonExpression.Enabled = false;
                    this.m_buttonOK.Enabled = false;
                    this.InitializeFields();
                }            
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);        
            }
 
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast yields null for a non-vector selection or an empty combo, and that null
                // then disables nothing further but leaves the field combos empty.
                DatasetVector dataset = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
                if (!object.ReferenceEquals(this.m_dataset, dataset))
                {
                    this.m_dataset = dataset;
                    this.InitializeFields();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);                   
            }
        }

        /// <summary>
        /// Each of the four field combos gets a leading empty item that means "not mapped",
        /// followed by every Double, Int16, Int32 or Single field; fields of other types, such as
        /// text or Int64, are never offered.
        /// </summary>
        private void InitializeFields()
        {
            try
            {
                this.m_comboBoxFieldAddHeight.Items.Clear();
                this.m_comboBoxRadius.Items.Clear();
                this.m_comboBoxStartAngle.Items.Clear();
                this.m_comboBoxViewAngle.Items.Clear();
                this.m_comboBoxFieldAddHeight.Items.Clear();
                // With no dataset the combos stay empty, so every mapping reads as an empty Text
                // and is skipped on import.
                if (this.m_dataset != null)
                {
                    this.m_comboBoxFieldAddHeight.Enabled = true;
                    this.m_comboBoxFieldAddHeight.Items.Add(string.Empty);
                    this.m_comboBoxRadius.Items.Add(string.Empty);
                    this.m_comboBoxStartAngle.Items.Add(string.Empty);
                    this.m_comboBoxViewAngle.Items.Add(string.Empty);

                    FieldInfos fieldInfos = this.m_dataset.FieldInfos;
                    foreach (FieldInfo fieldInfo in fieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type==FieldType.Single)
                        {
                            this.m_comboBoxFieldAddHeight.Items.Add(fieldInfo.Name);
                            this.m_comboBoxRadius.Items.Add(fieldInfo.Name);
                            this.m_comboBoxStartAngle.Items.Add(fieldInfo.Name);
                            this.m_comboBoxViewAngle.Items.Add(fieldInfo.Name);
                        }
                    }

                    // Preselects a field in each combo when the dataset has a field with exactly
                    // this name.
                    this.m_comboBoxFieldAddHeight.SelectedItem = "AppendHeight";
                    this.m_comboBoxRadius.SelectedItem = "ViewRadius";
                    this.m_comboBoxStartAngle.SelectedItem = "StartAngle";
                    this.m_comboBoxViewAngle.SelectedItem = "ViewAngle";
                }              
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);         
            }
        }

        /// <summary>
        /// 打开 “设置输入过滤条件表达式”
        /// </summary>
        private void m_buttonExpression_Click(object sender, EventArgs e)
        {
            try
            {
                // The expression dialog is given the current dataset and the current filter text,
                // and the text box is only overwritten when that dialog returns OK.
                SQLExpressionForm sqlExpressionDialog = new SQLExpressionForm(new Dataset[] { this.m_dataset });
                sqlExpressionDialog.SQLSentence = m_textBoxExpression.Text;
                if (sqlExpressionDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.m_textBoxExpression.Text = sqlExpressionDialog.SQLSentence;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);         
            }
        }

        /// <summary>
        /// 导入点数据集中指定记录
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Declared outside the try block so the recordset can be released after the catch,
            // whether or not the query threw.
            Recordset recordset = null;
            try
            {
                this.Focus();
                if (this.m_dataset != null)
                {
                    if (this.m_dataset.Type == DatasetType.Point || this.m_dataset.Type == DatasetType.Point3D)
                    {
                        // The filter text from the box is passed to the query exactly as typed.
                        recordset = this.m_dataset.Query(this.m_textBoxExpression.Text, CursorType.Dynamic);
                        if (recordset != null)
                        {
                            // One variable is reused for all four fields; a property is assigned
                            // only when TryParse succeeds, so unmapped or unparsable fields keep
                            // the VisualShedAnalystData defaults.
                            double value = 0;
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                VisualShedAnalystData resultData = new VisualShedAnalystData();
                                // Only X and Y are copied; for a 3D point the Z coordinate is not
                                // carried into the result.
                                if (this.m_dataset.Type == DatasetType.Point)
                                {
                                    GeoPoint geoPoint = recordset.GetGeometry() as GeoPoint;
                                    resultData.X = geoPoint.X;
                                    resultData.Y = geoPoint.Y;
                                }
                                else if (this.m_dataset.Type == DatasetType.Point3D)
                                {
                                    GeoPoint3D geoPoint = recordset.GetGeometry() as GeoPoint3D;
                                    resultData.X = geoPoint.X;
                                    resultData.Y = geoPoint.Y;
                                }
                                if (!string.IsNullOrEmpty(this.m_comboBoxFieldAddHeight.Text))
                                {
                                    // The field value is turned into text and parsed back as a
                                    // double using the current culture. For example, a Double
                                    // value of 12.5 becomes "12.5" and parses to 12.5, while a
                                    // null field becomes an empty string, fails to parse, and
                                    // leaves AppendHeight at its default.
                                    if (double.TryParse(Convert.ToString(recordset.GetFieldValue(this.m_comboBoxFieldAddHeight.Text)), out value))
                                    {
                                        resultData.AppendHeight = value;
                                    }
                                }
                                if (!string.IsNullOrEmpty(this.m_comboBoxRadius.Text))
                                {
                                    if (double.TryParse(Convert.ToString(recordset.GetFieldValue(this.m_comboBoxRadius.Text)), out value))
                                    {
                                        resultData.ViewRadius = value;
                                    }
                                }

                                if (!string.IsNullOrEmpty(this.m_comboBoxStartAngle.Text))
                                {
                                    if (double.TryParse(Convert.ToString(recordset.GetFieldValue(this.m_comboBoxStartAngle.Text)), out value))
                                    {
                                        resultData.StartAngle = value;
                                    }
                                }

                                if (!string.IsNullOrEmpty(this.m_comboBoxViewAngle.Text))
                                {
                                    if (double.TryParse(Convert.ToString(recordset.GetFieldValue(this.m_comboBoxViewAngle.Text)), out value))
                                    {
                                        resultData.ViewAngle = value;
                                    }
                                }

                                // Each record yields one entry even when no field is mapped;
                                // MoveNext advances the cursor so the loop reaches IsEOF.
                                this.m_resultDatas.Add(resultData);
                                recordset.MoveNext();
                            }
                        }                    
                    }
                }

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);                   
            }
            // Runs after any caught exception, so the recordset is released on both paths.
            CommonToolkit.ReleaseRecordset(ref recordset);
            // The dialog closes with OK even when the query failed or no dataset was chosen, in
            // which case ResultDatas may be empty or only partly filled.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so both Esc and a click close the dialog with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Frees the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form and wires the selection and click handlers; InitializeResources later
        /// replaces the default texts set here. The dataset combo, the OK button and the expression
        /// button start disabled until InitializeDataset finds a qualifying dataset. AcceptButton
        /// makes Enter trigger the import, and CancelButton makes Esc close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_comboBoxDataset = new ComboBoxDataset();
            this.m_labelDataset = new UILabel();
            this.m_comboBoxFieldAddHeight = new UIComboBox();
            this.m_labelFieldAddHeight = new UILabel();
            this.m_labelExpression = new UILabel();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_textBoxExpression = new UITextBox();
            this.m_buttonExpression = new UIButton();
            this.m_labelStartAngle = new UILabel();
            this.m_comboBoxStartAngle = new UIComboBox();
            this.m_labelViewAngle = new UILabel();
            this.m_comboBoxViewAngle = new UIComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_labelRadius = new UILabel();
            this.m_comboBoxRadius = new UIComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(14, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "数据源:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(116, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(208, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.Enabled = false;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(116, 38);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.SelectedDataset = null;
            this.m_comboBoxDataset.Size = new System.Drawing.Size(208, 22);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(14, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_comboBoxFieldAddHeight
            // 
            this.m_comboBoxFieldAddHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFieldAddHeight.FormattingEnabled = true;
            this.m_comboBoxFieldAddHeight.Location = new System.Drawing.Point(116, 66);
            this.m_comboBoxFieldAddHeight.Name = "m_comboBoxFieldAddHeight";
            this.m_comboBoxFieldAddHeight.Size = new System.Drawing.Size(208, 20);
            this.m_comboBoxFieldAddHeight.TabIndex = 7;
            // 
            // m_labelFieldAddHeight
            // 
            this.m_labelFieldAddHeight.AutoSize = true;
            this.m_labelFieldAddHeight.Location = new System.Drawing.Point(14, 69);
            this.m_labelFieldAddHeight.Name = "m_labelFieldAddHeight";
            this.m_labelFieldAddHeight.Size = new System.Drawing.Size(83, 12);
            this.m_labelFieldAddHeight.TabIndex = 6;
            this.m_labelFieldAddHeight.Text = "附加高程字段:";
            // 
            // m_labelExpression
            // 
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.Location = new System.Drawing.Point(14, 174);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new System.Drawing.Size(59, 12);
            this.m_labelExpression.TabIndex = 8;
            this.m_labelExpression.Text = "过滤条件:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(168, 204);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 12;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(249, 204);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxExpression
            // 
            this.m_textBoxExpression.Location = new System.Drawing.Point(116, 170);
            this.m_textBoxExpression.Name = "m_textBoxExpression";
            this.m_textBoxExpression.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxExpression.TabIndex = 9;
            // 
            // m_buttonExpression
            // 
            this.m_buttonExpression.Enabled = false;
            this.m_buttonExpression.Location = new System.Drawing.Point(293, 170);
            this.m_buttonExpression.Name = "m_buttonExpression";
            this.m_buttonExpression.Size = new System.Drawing.Size(31, 21);
            this.m_buttonExpression.TabIndex = 10;
            this.m_buttonExpression.Text = "...";
            this.m_buttonExpression.UseVisualStyleBackColor = true;
            this.m_buttonExpression.Click += new System.EventHandler(this.m_buttonExpression_Click);
            // 
            // m_labelStartAngle
            // 
            this.m_labelStartAngle.AutoSize = true;
            this.m_labelStartAngle.Location = new System.Drawing.Point(14, 121);
            this.m_labelStartAngle.Name = "m_labelStartAngle";
            this.m_labelStartAngle.Size = new System.Drawing.Size(83, 12);
            this.m_labelStartAngle.TabIndex = 6;
            this.m_labelStartAngle.Text = "起始角度字段:";
            // 
            // m_comboBoxStartAngle
            // 
            this.m_comboBoxStartAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStartAngle.FormattingEnabled = true;
            this.m_comboBoxStartAngle.Location = new System.Drawing.Point(116, 118);
            this.m_comboBoxStartAngle.Name = "m_comboBoxStartAngle";
            this.m_comboBoxStartAngle.Size = new System.Drawing.Size(208, 20);
            this.m_comboBoxStartAngle.TabIndex = 7;
            // 
            // m_labelViewAngle
            // 
            this.m_labelViewAngle.AutoSize = true;
            this.m_labelViewAngle.Location = new System.Drawing.Point(14, 147);
            this.m_labelViewAngle.Name = "m_labelViewAngle";
            this.m_labelViewAngle.Size = new System.Drawing.Size(83, 12);
            this.m_labelViewAngle.TabIndex = 6;
            this.m_labelViewAngle.Text = "观测角度字段:";
            // 
            // m_comboBoxViewAngle
            // 
            this.m_comboBoxViewAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxViewAngle.FormattingEnabled = true;
            this.m_comboBoxViewAngle.Location = new System.Drawing.Point(116, 144);
            this.m_comboBoxViewAngle.Name = "m_comboBoxViewAngle";
            this.m_comboBoxViewAngle.Size = new System.Drawing.Size(208, 20);
            this.m_comboBoxViewAngle.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.Location = new System.Drawing.Point(15, 197);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(309, 1);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // m_labelRadius
            // 
            this.m_labelRadius.AutoSize = true;
            this.m_labelRadius.Location = new System.Drawing.Point(14, 95);
            this.m_labelRadius.Name = "m_labelRadius";
            this.m_labelRadius.Size = new System.Drawing.Size(83, 12);
            this.m_labelRadius.TabIndex = 6;
            this.m_labelRadius.Text = "观测半径字段:";
            // 
            // m_comboBoxRadius
            // 
            this.m_comboBoxRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRadius.FormattingEnabled = true;
            this.m_comboBoxRadius.Location = new System.Drawing.Point(116, 92);
            this.m_comboBoxRadius.Name = "m_comboBoxRadius";
            this.m_comboBoxRadius.Size = new System.Drawing.Size(208, 20);
            this.m_comboBoxRadius.TabIndex = 7;
            // 
            // _FormImportDatasetPoint
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(342, 238);
            this.Controls.Add(this.m_buttonExpression);
            this.Controls.Add(this.m_textBoxExpression);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_labelExpression);
            this.Controls.Add(this.m_comboBoxViewAngle);
            this.Controls.Add(this.m_labelViewAngle);
            this.Controls.Add(this.m_comboBoxRadius);
            this.Controls.Add(this.m_labelRadius);
            this.Controls.Add(this.m_comboBoxStartAngle);
            this.Controls.Add(this.m_labelStartAngle);
            this.Controls.Add(this.m_comboBoxFieldAddHeight);
            this.Controls.Add(this.m_labelFieldAddHeight);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportDatasetPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入点数据集";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
