/*
 * Writes an array of viewshed analysis items into a new point dataset in a datasource the user
 * picks from the active workspace. The constructor fills the datasource combo, proposes a free
 * dataset name and wires handlers on the four field-name boxes; Load then fills in default field
 * names. The four field-name boxes share one ErrorProvider and m_beforeFieldName: GotFocus saves a
 * box's text, TextChanged flags an invalid name, and LostFocus puts the saved text back if the box
 * is empty or flagged. OK creates the dataset, adds four double fields, appends one record per
 * item, and then closes with DialogResult.OK even when a step failed and was only logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class _FormExportDatasetPoint : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Workspace of the active application; its Datasources fill the combo and resolve the
        /// selected name back to a Datasource.
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// Datasource currently chosen in the combo, assigned only in
        /// m_comboBoxDatasource_SelectedIndexChanged; if it stays null, OK writes nothing.
        /// </summary>
        private Datasource m_datasource;
        /// <summary>
        /// Items to export; OK turns each one into a point at (X, Y) carrying its append height,
        /// view radius, start angle and view angle.
        /// </summary>
        private VisualShedAnalystData[] m_exportDatas;
        /// <summary>
        /// One provider for all five text boxes; its Clear removes the error from every box at
        /// once, not just from the box being edited.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Text that a field-name box held when it last got focus; one value is enough because only
        /// one box has focus at a time.
        /// </summary>
        private string m_beforeFieldName;

        public _FormExportDatasetPoint(VisualShedAnalystData[] exportDatas)
        {
            // InitializeResources must run after InitializeComponent because it sets text on the
            // controls created there.
            InitializeComponent();
            InitializeResources();

            this.m_exportDatas = exportDatas;

            this.m_errorProvider = new ErrorProvider();
            this.m_beforeFieldName = string.Empty;

            // The workspace must be set before InitializeDatasource enumerates its datasources.
            this.m_workspace = Application.ActiveApplication.Workspace;
            this.InitializeDatasource();

            // Base name for the result; GetAvailableDatasetName turns it into a name not yet used
            // in the datasource, and without a datasource the base name is kept as is.
            string name = "VisibilitytPoint";
            if (this.m_datasource != null)
            {
                name = this.m_datasource.Datasets.GetAvailableDatasetName(name);
            }
            this.m_textBoxDataset.Text = name;

            // Hooked here rather than in the designer; these events do not fire for the default
            // names set in Load, because fieldTextBox_TextChanged only checks a box that has
            // focus.
            this.m_textBoxFieldAddHeight.GotFocus += new EventHandler(this.fieldTextBox_GotFocus);
            this.m_textBoxStartAngle.GotFocus += new EventHandler(this.fieldTextBox_GotFocus);
            this.m_textBoxViewAngle.GotFocus += new EventHandler(this.fieldTextBox_GotFocus);
            this.m_textBoxViewRadius.GotFocus += new EventHandler(this.fieldTextBox_GotFocus);

            this.m_textBoxFieldAddHeight.LostFocus += new EventHandler(this.fieldTextBox_LostFocus);
            this.m_textBoxStartAngle.LostFocus += new EventHandler(this.fieldTextBox_LostFocus);
            this.m_textBoxViewAngle.LostFocus += new EventHandler(this.fieldTextBox_LostFocus);
            this.m_textBoxViewRadius.LostFocus += new EventHandler(this.fieldTextBox_LostFocus);

            this.m_textBoxFieldAddHeight.TextChanged += new EventHandler(this.fieldTextBox_TextChanged);
            this.m_textBoxStartAngle.TextChanged += new EventHandler(this.fieldTextBox_TextChanged);
            this.m_textBoxViewAngle.TextChanged += new EventHandler(this.fieldTextBox_TextChanged);
            this.m_textBoxViewRadius.TextChanged += new EventHandler(this.fieldTextBox_TextChanged);

            // Hooked after the initial dataset name is set, so that assignment raises no
            // validation.
            this.m_textBoxDataset.TextChanged += new EventHandler(this.m_textBoxDataset_TextChanged);
            this.m_textBoxDataset.LostFocus += new EventHandler(this.m_textBoxDataset_LostFocus);
        }

        private void _FormExportDatasetPoint_Load(object sender, EventArgs e)
        {
            try
            {
                // These defaults still pass through GetAvailableFieldName on OK, so a clash with a
                // field of the new dataset is resolved there.
                this.m_textBoxFieldAddHeight.Text = "AppendHeight";
                this.m_textBoxStartAngle.Text = "StartAngle";
                this.m_textBoxViewAngle.Text = "ViewAngle";
                this.m_textBoxViewRadius.Text = "ViewRadius";
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_SurfaceAnalyst_ExportAnalystPoint;
                this.m_labelDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_labelFieldAddHeight.Text = SpatialAnalystResources.String_SurfaceAnalyst_FieldAppendHeight;
                this.m_labelRadius.Text = SpatialAnalystResources.String_SurfaceAnalyst_FieldViewRadius;
                this.m_labelStartAngle.Text = SpatialAnalystResources.String_SurfaceAnalyst_FieldStartAngle;
                this.m_labelViewAngle.Text = SpatialAnalystResources.String_SurfaceAnalyst_FieldViewAngle;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        internal Datasource DefaultDatasource
        {
            set
            {
                // The value applies only when the combo has entries and the datasource is
                // writable; otherwise the current selection stays.
                if (this.m_comboBoxDatasource.Items.Count > 0 && !value.IsReadOnly)
                {
                    this.m_comboBoxDatasource.SelectedDatasource = value;
                }
            }
        }
        #region 文本框事件
        /// <summary>
        /// Leaving the dataset box with an empty or flagged name replaces it with
        /// GetAvailableDatasetName of the current text, so the box ends up with a name the
        /// datasource accepts.
        /// </summary>
        private void m_textBoxDataset_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxDataset.Text == string.Empty || this.m_errorProvider.GetError(this.m_textBoxDataset) != string.Empty)
                {
                    this.m_textBoxDataset.Text = this.m_datasource.Datasets.GetAvailableDatasetName(this.m_textBoxDataset.Text);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }


        }

        private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty name is not flagged here; it is replaced when the box loses focus. A
                // non-empty name the datasource rejects gets the error icon on the left.
                if (this.m_textBoxDataset.Text != string.Empty && !this.m_datasource.Datasets.IsAvailableDatasetName(this.m_textBoxDataset.Text))
                {
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxDataset, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(this.m_textBoxDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                }
                else
                {
                    // Clear wipes the errors on every box, including any on a field-name box.
                    this.m_errorProvider.Clear();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Validates only a focused box, so text set by code (Load defaults, or the restore in
        /// LostFocus after focus has moved) never raises an error. A sender that is not a TextBox
        /// is ignored.
        /// </summary>
        private void fieldTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null && textBox.Focused)
                {
                    if (textBox.Text != string.Empty && !this.IsAvailableFieldName(textBox))
                    {
                        this.m_errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(textBox, SpatialAnalystResources.String_FieldName_Illegal);
                    }
                    else
                    {
                        this.m_errorProvider.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Example: a box held "StartAngle" when it got focus and the user typed "ViewAngle", which
        /// another box already uses. That name is flagged, so on leaving the box its text reverts
        /// to "StartAngle" and all errors are cleared.
        /// </summary>
        private void fieldTextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    if (textBox.Text == string.Empty || this.m_errorProvider.GetError(textBox) != string.Empty)
                    {
                        textBox.Text = this.m_beforeFieldName;
                        this.m_errorProvider.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void fieldTextBox_GotFocus(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    // Snapshot used by fieldTextBox_LostFocus as the value to restore.
                    this.m_beforeFieldName = textBox.Text;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 其他事件
        private void InitializeDatasource()
        {
            try
            {
                // OK stays disabled, as set in the designer, unless at least one datasource is
                // listed; selecting index 0 raises the selection change that sets m_datasource.
                this.m_comboBoxDatasource.Items.Clear();
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    this.m_comboBoxDatasource.Add(datasource);
                }
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// A name is accepted only if no other field box has the same text, it does not start with
        /// "sm", and the FieldInfo constructor takes it; any exception in these checks leaves the
        /// result false.
        /// </summary>
        private bool IsAvailableFieldName(TextBox textBox)
        {
            bool available = false;
            try
            {
                try
                {
                    if (!this.IsSameName(textBox))
                    {
                        // The check is case-sensitive: "smHeight" is rejected, while "SMHeight"
                        // moves on to the FieldInfo check.
                        if (textBox.Text.Length >= 2 && textBox.Text.Substring(0, 2).TrimEnd(new char[0]) == "sm")
                        {
                            available = false;
                        }
                        else
                        {
                            // Building a FieldInfo serves as the name check: if the field library
                            // throws on this name, the empty catch leaves available false, so the name
                            // counts as unavailable.
                            FieldInfo fieldInfo = new FieldInfo(textBox.Text, FieldType.Double);
                            available = true;
                            fieldInfo.Dispose();
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return available;
        }

        /// <summary>
        /// Compares the box's text exactly (case-sensitive) with each of the other three field
        /// boxes and skips the box itself. For example, typing "ViewAngle" into the start-angle box
        /// matches the view-angle box and returns true.
        /// </summary>
        private bool IsSameName(TextBox textBox)
        {
            bool isSame = false;
            try
            {
                if (!object.ReferenceEquals(textBox, this.m_textBoxFieldAddHeight) && textBox.Text == this.m_textBoxFieldAddHeight.Text)
                {
                    isSame = true;
                }
                else if (!object.ReferenceEquals(textBox, this.m_textBoxStartAngle) && textBox.Text == this.m_textBoxStartAngle.Text)
                {
                    isSame = true;
                }
                else if (!object.ReferenceEquals(textBox, this.m_textBoxViewAngle) && textBox.Text == this.m_textBoxViewAngle.Text)
                {
                    isSame = true;
                }
                else if (!object.ReferenceEquals(textBox, this.m_textBoxViewRadius) && textBox.Text == this.m_textBoxViewRadius.Text)
                {
                    isSame = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return isSame;
        }
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Resolves the selection by the combo's displayed text through the workspace's
                // Datasources indexer; the field changes only when a different object comes back.
                Datasource datasource = this.m_workspace.Datasources[this.m_comboBoxDatasource.Text];
                if (!object.ReferenceEquals(this.m_datasource, datasource))
                {
                    this.m_datasource = datasource;
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
        #endregion
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            Recordset recordset = null;
            try
            {
                string fieldAppendHeightName = this.m_textBoxFieldAddHeight.Text;
                string fieldStartAngleName = this.m_textBoxStartAngle.Text;
                string fieldViewAngleName = this.m_textBoxViewAngle.Text;
                string fieldViewRadiusName = this.m_textBoxViewRadius.Text;
                if (this.m_datasource != null)
                {                    
                    // The name is made available again here, so if it was taken after validation,
                    // Create still gets a fresh name instead of failing.
                    string datasetName = this.m_datasource.Datasets.GetAvailableDatasetName(this.m_textBoxDataset.Text);
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.Point);
                    DatasetVector datasetVector = this.m_datasource.Datasets.Create(datasetVectorInfo);
                    if (datasetVector != null)
                    {
                        bool fieldsAdded = true;
                        try
                        {
                            // Each name is adjusted against the new dataset before its field is
                            // added, so the added fields and the dictionary keys below use the
                            // same adjusted names.
                            fieldAppendHeightName = datasetVector.GetAvailableFieldName(fieldAppendHeightName);
                            fieldStartAngleName = datasetVector.GetAvailableFieldName(fieldStartAngleName);
                            fieldViewAngleName = datasetVector.GetAvailableFieldName(fieldViewAngleName);
                            fieldViewRadiusName = datasetVector.GetAvailableFieldName(fieldViewRadiusName);

                            datasetVector.FieldInfos.Add(new FieldInfo(fieldAppendHeightName, FieldType.Double));
                            datasetVector.FieldInfos.Add(new FieldInfo(fieldStartAngleName, FieldType.Double));
                            datasetVector.FieldInfos.Add(new FieldInfo(fieldViewAngleName, FieldType.Double));
                            datasetVector.FieldInfos.Add(new FieldInfo(fieldViewRadiusName, FieldType.Double));

                        }
                        catch
                        {
                            // If adding any field fails, the new dataset stays in the datasource
                            // but no records are written to it.
                            fieldsAdded = false;
                        }
                        if (fieldsAdded)
                        {
                            // A dynamic cursor over the new dataset, used for appending records.
                            recordset = datasetVector.GetRecordset(false,CursorType.Dynamic);
                            if (recordset != null)
                            {
                                GeoPoint geoPoint = null;
                                // One dictionary is reused for every item; each pass overwrites
                                // all four keys, so no values are carried over from the previous
                                // item.
                                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                                for (int i = 0; i < this.m_exportDatas.Length; i++)
                                {
                                    VisualShedAnalystData analystData = this.m_exportDatas[i];
                                    geoPoint = new GeoPoint(analystData.X, analystData.Y);
                                    dictionary[fieldAppendHeightName] = analystData.AppendHeight;
                                    dictionary[fieldViewRadiusName] = analystData.ViewRadius;
                                    dictionary[fieldStartAngleName] = analystData.StartAngle;
                                    dictionary[fieldViewAngleName] = analystData.ViewAngle;
                                    // Each item is committed on its own with AddNew followed by
                                    // Update.
                                    recordset.AddNew(geoPoint, dictionary);
                                    recordset.Update();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }

            // Runs after the catch, so the recordset is released whether the export succeeded,
            // failed, or never opened one.
            CommonToolkit.ReleaseRecordset(ref recordset);
            // The result is OK even when nothing was exported, so a caller cannot tell success
            // from a logged failure by DialogResult alone.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without creating anything; the Cancel button also serves as the form's
            // CancelButton, so Escape takes this route too.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
