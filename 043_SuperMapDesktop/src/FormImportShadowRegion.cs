/*
 * Dialog that lets the user pick a 3D region dataset from a datasource and then, from that
 * dataset's fields, a text field for names and numeric fields for minimum altitude, maximum
 * altitude and spacing. Choosing a datasource reloads the dataset list, and choosing a dataset
 * refills the four field lists and preselects fields by name. The m_isFocus flag keeps these
 * refreshes from running while the constructor sets up the combo boxes. On OK, the selected
 * dataset and the four combo texts are copied into public properties, to be read after the dialog
 * closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class FormImportShadowRegion : UIForm
    {
        // 一些控件
        private IContainer components;
        private UILabel m_labelDatasource;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelDataset;
        private ComboBoxDataset m_comboBoxDataset;
        /// <summary>
        /// Offers only text-type fields; the three combo boxes below it offer only numeric fields.
        /// </summary>
        private UIComboBox m_comboBoxName;
        private UILabel m_labelName;
        private UILabel m_labelMinAltitude;
        private UIComboBox m_comboBoxMinAltitude;
        private UILabel m_labelMaxAltitude;
        private UIComboBox m_comboBoxMaxAltitude;
        private UILabel m_labelSpacing;
        private UIComboBox m_comboBoxSpacing;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;

        // 变量
        private bool m_isFocus = true;

        // 属性
        public SuperMap.Data.Dataset DatasetShadowRegion
        {
            // Assigned only by the OK handler from the dataset combo box; null until OK is
            // clicked.
            get;
            set;
        }
        public String RegionName
        {
            // Set on OK from the name combo box's Text, so it carries a field name, not a value.
            get;
            set;
        }
        public String MinAltitude
        {
            get;
            set;
        }
        public String MaxAltitude
        {
            get;
            set;
        }
        public String Spacing
        {
            get;
            set;
        }

        /// <summary>
        /// InitializeComponent must run before InitializeResources, because the resource texts are
        /// written into controls that InitializeComponent creates.
        /// </summary>
        public FormImportShadowRegion()
        {
            this.InitializeComponent();
            this.InitializeResources();

            // The SelectedIndexChanged handlers are wired in InitializeComponent, so setting the
            // combo boxes below fires them; with the flag false, they only re-check the OK button
            // and skip field loading until the single UpdateFidleInfo call at the end.
            this.m_isFocus = false;

            // 三个控件的初始化
            this.m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            this.m_comboBoxDatasource.IncludeReadOnly = true;
            // When the preselected datasource's server string is ":memory:", the selection moves
            // away from index 0 if another entry exists; for example, with three datasources and
            // index 0 selected, index 1 is chosen. Otherwise index 0 is selected.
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

            this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
            // Restricts the dataset list to Region3D datasets.
            this.m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Region3D };

            this.m_isFocus = true;

            // This single call fills the field lists for whatever dataset ended up selected after
            // setup.
            this.UpdateFidleInfo();
            this.CheckButton();

        }

        /// <summary>
        /// 多语言化
        /// </summary>
        private void InitializeResources()
        {
            // Overwrites the designer's default English texts with resource strings; a failure is
            // logged and leaves the defaults in place.
            try
            {
                this.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ImportShadowRegion;
                this.m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_labelName.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                this.m_labelMinAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinHeightField;
                this.m_labelMaxAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxHeightField; ;
                this.m_labelSpacing.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_HeightIntervalField; ;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds all four field combo boxes from the selected dataset's fields. If the selection
        /// is not a DatasetVector, the lists are left empty.
        /// </summary>
        private void UpdateFidleInfo()
        {
            try
            {
                DatasetVector datasetVector = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
                this.m_comboBoxName.Items.Clear();
                this.m_comboBoxMinAltitude.Items.Clear();
                this.m_comboBoxMaxAltitude.Items.Clear();
                this.m_comboBoxSpacing.Items.Clear();

                if (datasetVector != null)
                {
                    // Each list starts with a blank entry at index 0, so "no field" is a choice;
                    // the name-matching loops below start at 1 to skip it.
                    this.m_comboBoxName.Items.Add(new ComboBoxItem() { Data = null, Name = String.Empty });
                    this.m_comboBoxMinAltitude.Items.Add(new ComboBoxItem() { Data = null, Name = String.Empty });
                    this.m_comboBoxMaxAltitude.Items.Add(new ComboBoxItem() { Data = null, Name = String.Empty });
                    this.m_comboBoxSpacing.Items.Add(new ComboBoxItem() { Data = null, Name = String.Empty });

                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        // Text, Char and WText fields go only to the name list; Int16, Int32,
                        // Int64, Single and Double fields go to all three numeric lists, and other
                        // field types are left out.
                        if (fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.Char || fieldInfo.Type == FieldType.WText)
                        {
                            this.m_comboBoxName.Items.Add(new ComboBoxItem()
                            {
                                Data = fieldInfo,
                                Name = fieldInfo.Name
                            });
                        }
                        else if (fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int64 || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double)
                        {
                            this.m_comboBoxMinAltitude.Items.Add(new ComboBoxItem()
                            {
                                Data = fieldInfo,
                                Name = fieldInfo.Name
                            });
                            this.m_comboBoxMaxAltitude.Items.Add(new ComboBoxItem()
                            {
                                Data = fieldInfo,
                                Name = fieldInfo.Name
                            });
                            this.m_comboBoxSpacing.Items.Add(new ComboBoxItem()
                            {
                                Data = fieldInfo,
                                Name = fieldInfo.Name
                            });
                        }
                    }

                    // Preselects the first field whose name equals "name", ignoring case; for
                    // example, a text field called "NAME" is selected. If none matches, the
                    // selection is left as it is.
                    for (int i = 1; i < this.m_comboBoxName.Items.Count; i++)
                    {
                        string fieldName = (this.m_comboBoxName.Items[i] as ComboBoxItem).Data as FieldInfo == null ? null : ((this.m_comboBoxName.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
                        if (fieldName.Equals("name", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.m_comboBoxName.SelectedIndex = i;
                            break;
                        }
                    }
                    // The same rule with "minAltitude": a Double field named "MINALTITUDE" would
                    // be picked.
                    for (int i = 1; i < this.m_comboBoxMinAltitude.Items.Count; i++)
                    {
                        string fieldName = (this.m_comboBoxMinAltitude.Items[i] as ComboBoxItem).Data as FieldInfo == null ? null : ((this.m_comboBoxMinAltitude.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
                        if (fieldName.Equals("minAltitude", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.m_comboBoxMinAltitude.SelectedIndex = i;
                            break;
                        }
                    }
                    for (int i = 1; i < this.m_comboBoxMaxAltitude.Items.Count; i++)
                    {
                        string fieldName = (this.m_comboBoxMaxAltitude.Items[i] as ComboBoxItem).Data as FieldInfo == null ? null : ((this.m_comboBoxMaxAltitude.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
                        if (fieldName.Equals("maxAltitude", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.m_comboBoxMaxAltitude.SelectedIndex = i;
                            break;
                        }
                    }
                    for (int i = 1; i < this.m_comboBoxSpacing.Items.Count; i++)
                    {
                        string fieldName = (this.m_comboBoxSpacing.Items[i] as ComboBoxItem).Data as FieldInfo == null ? null : ((this.m_comboBoxSpacing.Items[i] as ComboBoxItem).Data as FieldInfo).Name;
                        if (fieldName.Equals("spacing", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.m_comboBoxSpacing.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled exactly when a dataset is selected, which keeps DatasetShadowRegion from
        /// being set to null through the button.
        /// </summary>
        private void CheckButton()
        {
            if (this.m_comboBoxDataset.SelectedDataset != null)
            {
                this.m_buttonOK.Enabled = true;
                return;
            }
            this.m_buttonOK.Enabled = false;
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Field lists reload only after construction; during setup, just the button state
                // is updated.
                if (this.m_isFocus == true)
                {
                    this.UpdateFidleInfo();
                }
                this.CheckButton();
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
                // A null datasource selection leaves the dataset list bound to the previous
                // datasource.
                if (this.m_isFocus == true && this.m_comboBoxDatasource.SelectedDatasource != null)
                {
                    this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
                    this.UpdateFidleInfo();
                }
                this.CheckButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel and makes it the form's
        /// CancelButton, so Esc closes the dialog the same way.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The four strings are the combo boxes' Text values, so they hold field names
                // rather than FieldInfo objects.
                this.DatasetShadowRegion = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
                this.RegionName = this.m_comboBoxName.Text;
                this.MinAltitude = this.m_comboBoxMinAltitude.Text;
                this.MaxAltitude = this.m_comboBoxMaxAltitude.Text;
                this.Spacing = this.m_comboBoxSpacing.Text;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Set in finally, so the dialog closes with OK even when copying the selections
                // throws and the error is only logged.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and event wiring for the dialog; the OK button is the AcceptButton, so Enter
        /// triggers m_buttonOK_Click whenever the button is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMinAltitude = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelMaxAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMaxAltitude = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSpacing = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSpacing = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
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
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(95, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(166, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(95, 38);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(166, 22);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.Location = new System.Drawing.Point(95, 64);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.Size = new System.Drawing.Size(166, 20);
            this.m_comboBoxName.TabIndex = 5;
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(12, 67);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 4;
            this.m_labelName.Text = "Name:";
            // 
            // m_labelMinAltitude
            // 
            this.m_labelMinAltitude.AutoSize = true;
            this.m_labelMinAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinAltitude.Location = new System.Drawing.Point(12, 93);
            this.m_labelMinAltitude.Name = "m_labelMinAltitude";
            this.m_labelMinAltitude.Size = new System.Drawing.Size(77, 12);
            this.m_labelMinAltitude.TabIndex = 6;
            this.m_labelMinAltitude.Text = "MinAltitude:";
            // 
            // m_comboBoxMinAltitude
            // 
            this.m_comboBoxMinAltitude.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMinAltitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMinAltitude.FormattingEnabled = true;
            this.m_comboBoxMinAltitude.Location = new System.Drawing.Point(95, 90);
            this.m_comboBoxMinAltitude.Name = "m_comboBoxMinAltitude";
            this.m_comboBoxMinAltitude.Size = new System.Drawing.Size(166, 20);
            this.m_comboBoxMinAltitude.TabIndex = 7;
            // 
            // m_labelMaxAltitude
            // 
            this.m_labelMaxAltitude.AutoSize = true;
            this.m_labelMaxAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxAltitude.Location = new System.Drawing.Point(12, 119);
            this.m_labelMaxAltitude.Name = "m_labelMaxAltitude";
            this.m_labelMaxAltitude.Size = new System.Drawing.Size(77, 12);
            this.m_labelMaxAltitude.TabIndex = 8;
            this.m_labelMaxAltitude.Text = "MaxAltitude:";
            // 
            // m_comboBoxMaxAltitude
            // 
            this.m_comboBoxMaxAltitude.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxMaxAltitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMaxAltitude.FormattingEnabled = true;
            this.m_comboBoxMaxAltitude.Location = new System.Drawing.Point(95, 116);
            this.m_comboBoxMaxAltitude.Name = "m_comboBoxMaxAltitude";
            this.m_comboBoxMaxAltitude.Size = new System.Drawing.Size(166, 20);
            this.m_comboBoxMaxAltitude.TabIndex = 9;
            // 
            // m_labelSpacing
            // 
            this.m_labelSpacing.AutoSize = true;
            this.m_labelSpacing.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpacing.Location = new System.Drawing.Point(12, 145);
            this.m_labelSpacing.Name = "m_labelSpacing";
            this.m_labelSpacing.Size = new System.Drawing.Size(53, 12);
            this.m_labelSpacing.TabIndex = 10;
            this.m_labelSpacing.Text = "Spacing:";
            // 
            // m_comboBoxSpacing
            // 
            this.m_comboBoxSpacing.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSpacing.FormattingEnabled = true;
            this.m_comboBoxSpacing.Location = new System.Drawing.Point(95, 142);
            this.m_comboBoxSpacing.Name = "m_comboBoxSpacing";
            this.m_comboBoxSpacing.Size = new System.Drawing.Size(166, 20);
            this.m_comboBoxSpacing.TabIndex = 11;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(105, 168);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 12;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(186, 168);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // FormImportShadowRegion
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(273, 199);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelSpacing);
            this.Controls.Add(this.m_comboBoxSpacing);
            this.Controls.Add(this.m_labelMaxAltitude);
            this.Controls.Add(this.m_comboBoxMaxAltitude);
            this.Controls.Add(this.m_labelMinAltitude);
            this.Controls.Add(this.m_comboBoxMinAltitude);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_comboBoxName);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportShadowRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormImportShadowRegion";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
