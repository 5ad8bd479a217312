/*
 * Implements a dialog that picks a 3D region dataset and three of its fields (a name field and two
 * altitude fields) and hands them to the caller through public properties. The datasource combo
 * feeds the dataset combo, and each dataset change calls UpdateFidleInfo, which refills the three
 * field combos and preselects fields by name. The m_isFocus flag keeps the handlers from refilling
 * while the constructor is still setting the combos up. CheckButton keeps OK enabled only while a
 * dataset is selected, and the OK click copies the selections into the properties before closing.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public class FormImportFloodRegion : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxName;
        private SuperMap.Desktop.UI.UILabel m_labelName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMinAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelMinAltitude;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMaxAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelMaxAltitude;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// Gate for the two SelectedIndexChanged handlers. The constructor sets it false while it
        /// changes selections, so those changes do not trigger a refill. The refill happens once at
        /// the end instead.
        /// </summary>
        private bool m_isFocus = true;

        /// <summary>
        /// These four properties are written only by the OK click. The three strings are the field
        /// combo boxes' text at that moment, not field values.
        /// </summary>
        public Dataset DatasetContourMapRegion { get; set; }
        public string RegionName { get; set; }
        public string MinAltitude { get; set; }
        public string MaxAltitude { get; set; }

        public FormImportFloodRegion()
        {
            InitializeComponent();
            InitializeResources();
            this.m_isFocus = false;
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            m_comboBoxDatasource.AutoDropDownWidth = true;
            this.m_comboBoxDatasource.IncludeReadOnly = true;
            // If the preselected datasource's server is ":memory:", the selection moves away from
            // it. With items [mem, A] and index 0 selected, index 1 is chosen. In any other case
            // index 0 is chosen, including a list with only that one item.
            if (this.m_comboBoxDatasource.SelectedDatasource != null && this.m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
            {
                if (this.m_comboBoxDatasource.SelectedIndex == 0 && this.m_comboBoxDatasource.Items.Count>1)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 1;
                }
                else
                {
                    this.m_comboBoxDatasource.SelectedIndex=0;
                }
            }
            m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
            // Only Region3D datasets are offered, so the dataset combo lists none of the other
            // dataset types.
            m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Region3D };
            // Handlers react again from here on, and the explicit calls below do the first refill
            // and button check.
            this.m_isFocus = true;
            UpdateFidleInfo();
            this.CheckButton();
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null datasource leaves the dataset combo on its previous source. CheckButton
                // still runs so the OK state follows whatever dataset is selected.
                if (m_isFocus && m_comboBoxDatasource.SelectedDatasource != null)
                {
                    m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
                    UpdateFidleInfo();
                }
                this.CheckButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    UpdateFidleInfo();
                }
                this.CheckButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// The finally block sets DialogResult to OK even if reading the selections throws. In that
        /// case the properties keep whatever values were assigned before the exception.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DatasetContourMapRegion = this.m_comboBoxDataset.SelectedDataset;
                RegionName = m_comboBoxName.Text;
                MinAltitude = m_comboBoxMinAltitude.Text;
                MaxAltitude = m_comboBoxMaxAltitude.Text;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Esc takes the same path.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ImportShadowRegion;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_labelName.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                this.m_labelMinAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinVisibleAltitude;
                this.m_labelMaxAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxVisibleAltitude;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the name, minimum-altitude and maximum-altitude lists from the selected
        /// dataset's fields. The lists are cleared first, so switching datasets never leaves fields
        /// from the previous one. If the selection is not a DatasetVector, all three lists stay
        /// empty.
        /// </summary>
        private void UpdateFidleInfo()
        {
            try
            {
                DatasetVector dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
                this.m_comboBoxName.Items.Clear();
                this.m_comboBoxMinAltitude.Items.Clear();
                this.m_comboBoxMaxAltitude.Items.Clear();
                if (dataset != null)
                {
                    // Each list starts with a blank item whose Data is null. This is why the
                    // search loops below start at index 1, where every item carries a FieldInfo.
                    this.m_comboBoxName.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem { Data = null, Name = "" });
                    this.m_comboBoxMinAltitude.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem { Data = null, Name = "" });
                    this.m_comboBoxMaxAltitude.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem { Data = null, Name = "" });
                    foreach (FieldInfo fieldInfo in dataset.FieldInfos)
                    {
                        // Text, WText and Char fields go only to the name list. Double, Single and
                        // Int16/32/64 fields go to both altitude lists, and fields of other types
                        // are skipped. For example, with fields A (Int32), NAME (Text) and
                        // MinAltitude (Double), the name list is [blank, NAME] and index 1 is
                        // selected. Both altitude lists are [blank, A, MinAltitude]; the minimum
                        // list selects index 2 and the maximum list stays unselected.
                        if (fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText || fieldInfo.Type == FieldType.Char)
                        {
                            this.m_comboBoxName.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem { Data = fieldInfo, Name = fieldInfo.Name });
                        }
                        else if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int64)
                        {
                            this.m_comboBoxMinAltitude.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem { Data = fieldInfo, Name = fieldInfo.Name });
                            this.m_comboBoxMaxAltitude.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem { Data = fieldInfo, Name = fieldInfo.Name });
                        }
                    }
                    for (int i = 1; i < m_comboBoxName.Items.Count; i++)
                    {
                        string value = ((m_comboBoxName.Items[i] as SuperMap.Desktop.UI.ComboBoxItem).Data as FieldInfo).Name;
                        // The match ignores case, so "NAME" or "Name" is preselected too. The
                        // first match wins, and if nothing matches the combo keeps the unselected
                        // state left by the Clear.
                        if (value.Equals("name", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.m_comboBoxName.SelectedIndex = i;
                            break;
                        }
                    }
                    for (int i = 1; i < m_comboBoxMinAltitude.Items.Count; i++)
                    {
                        string value = ((m_comboBoxMinAltitude.Items[i] as SuperMap.Desktop.UI.ComboBoxItem).Data as FieldInfo).Name;
                        if (value.Equals("minAltitude", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.m_comboBoxMinAltitude.SelectedIndex = i;
                            break;
                        }
                    }
                    for (int i = 1; i < m_comboBoxMaxAltitude.Items.Count; i++)
                    {
                        string value = ((m_comboBoxMaxAltitude.Items[i] as SuperMap.Desktop.UI.ComboBoxItem).Data as FieldInfo).Name;
                        if (value.Equals("maxAltitude", StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.m_comboBoxMaxAltitude.SelectedIndex = i;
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
        /// OK is enabled only when the dataset combo has a selection. The constructor and both
        /// SelectionChanged handlers call this method, so the button follows every change of
        /// datasource or dataset.
        /// </summary>
        private void CheckButton()
        {
            if (this.m_comboBoxDataset.SelectedDataset != null)
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and lays out the labels, combos and buttons, and wires their events. OK is set as
        /// the AcceptButton, so Enter runs the same click handler. The label and button texts set
        /// here are replaced by InitializeResources, which the constructor calls right afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMinAltitude = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelMinAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMaxAltitude = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelMaxAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(95, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(95, 38);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.Location = new System.Drawing.Point(95, 64);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxName.TabIndex = 5;
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Location = new System.Drawing.Point(12, 67);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 4;
            this.m_labelName.Text = "Name:";
            // 
            // m_comboBoxMinAltitude
            // 
            this.m_comboBoxMinAltitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMinAltitude.FormattingEnabled = true;
            this.m_comboBoxMinAltitude.Location = new System.Drawing.Point(95, 90);
            this.m_comboBoxMinAltitude.Name = "m_comboBoxMinAltitude";
            this.m_comboBoxMinAltitude.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxMinAltitude.TabIndex = 7;
            // 
            // m_labelMinAltitude
            // 
            this.m_labelMinAltitude.AutoSize = true;
            this.m_labelMinAltitude.Location = new System.Drawing.Point(12, 93);
            this.m_labelMinAltitude.Name = "m_labelMinAltitude";
            this.m_labelMinAltitude.Size = new System.Drawing.Size(77, 12);
            this.m_labelMinAltitude.TabIndex = 6;
            this.m_labelMinAltitude.Text = "MinAltitude:";
            // 
            // m_comboBoxMaxAltitude
            // 
            this.m_comboBoxMaxAltitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMaxAltitude.FormattingEnabled = true;
            this.m_comboBoxMaxAltitude.Location = new System.Drawing.Point(95, 116);
            this.m_comboBoxMaxAltitude.Name = "m_comboBoxMaxAltitude";
            this.m_comboBoxMaxAltitude.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxMaxAltitude.TabIndex = 9;
            // 
            // m_labelMaxAltitude
            // 
            this.m_labelMaxAltitude.AutoSize = true;
            this.m_labelMaxAltitude.Location = new System.Drawing.Point(12, 119);
            this.m_labelMaxAltitude.Name = "m_labelMaxAltitude";
            this.m_labelMaxAltitude.Size = new System.Drawing.Size(77, 12);
            this.m_labelMaxAltitude.TabIndex = 8;
            this.m_labelMaxAltitude.Text = "MaxAltitude:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(116, 142);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 10;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(197, 142);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 11;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // FormImportFloodRegion
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 174);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxMaxAltitude);
            this.Controls.Add(this.m_labelMaxAltitude);
            this.Controls.Add(this.m_comboBoxMinAltitude);
            this.Controls.Add(this.m_labelMinAltitude);
            this.Controls.Add(this.m_comboBoxName);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportFloodRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormImportFloodRegion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
