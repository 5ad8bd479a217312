/*
 * A dialog where the user picks a datasource, a 3D region dataset inside it, a text field that
 * holds the flatten name and a boolean field or literal for visibility. Selection changes cascade:
 * a datasource change sets the dataset combo's datasource and calls the dataset handler, which
 * rebuilds both field lists through UpdateFieldInfo and then re-checks the OK button.
 * m_flattenName and m_isVisible are updated live by the field combos' selection and focus events,
 * and the OK click overwrites them with the combos' final text. Callers read DatasetFlatRegion,
 * FlattenName and IsVisible after the dialog returns OK.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导入OSGB压平面对话框
    /// 功能：
    ///   选择三维面数据集，并指定压平名称字段和可见性字段
    /// </summary>
    public class _FormImportOSGBFlatRegion : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// OSGB压平面数据集
        /// </summary>
        public Dataset DatasetFlatRegion
        {
            get
            {
                return m_datasetFlatRegion;
            }
            set
            {
                m_datasetFlatRegion = value;
            }
        }

        /// <summary>
        /// Empty until a flatten-name entry is selected, typed or confirmed with OK; holds the
        /// combo text, which is either a field name or free text because that combo allows typing.
        /// </summary>
        public string FlattenName
        {
            get
            {
                return m_flattenName;
            }
        }

        /// <summary>
        /// Starts as "true"; holds either a boolean field name from the list or a typed literal
        /// that the focus handler accepts only as "true" or "false".
        /// </summary>
        public string IsVisible
        {
            get
            {
                return m_isVisible;
            }
        }

        #region ---Constructors
        public _FormImportOSGBFlatRegion()
        {
            InitializeComponent();
            // The flag stays false while the dataset combo is reconfigured, so any
            // SelectedIndexChanged raised during setup skips UpdateFieldInfo; the constructor then
            // calls UpdateFieldInfo itself once the form is ready.
            m_isFocus = false;
            // 设置是否自动选中当前数据源
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            // 设置是否自动调整下拉选项宽度。ComboBoxDatasource本身自动会对宽度进行限定，不应过长。
            m_comboBoxDatasource.AutoDropDownWidth = true;
            // 设置是否包含只读的数据源
            m_comboBoxDatasource.IncludeReadOnly = true;
            // 控件都设置完成后再将当前选中的数据源和数据集赋给属性
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
            m_comboBoxDataset.Datasource = m_datasource;
            // The type filter limits the dataset list to 3D region datasets, so the stored dataset
            // is either one of those or null.
            m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Region3D };
            m_datasetFlatRegion = m_comboBoxDataset.SelectedDataset;
            m_isFocus = true;
            InitializeResource();

            // UpdateFieldInfo reads the combo's SelectedDataset directly, not m_datasetFlatRegion,
            // so both refer to the same dataset only because it was assigned just above.
            UpdateFieldInfo();
            // With no 3D region dataset in the active datasource, OK starts disabled.
            CheckButton();
        }
        #region ---Members
        private Datasource m_datasource;
        private Dataset m_datasetFlatRegion;
        private bool m_isFocus = true;
        private string m_flattenName = string.Empty;
        /// <summary>
        /// This default is the value the visibility focus handler restores when the user types text
        /// other than true or false.
        /// </summary>
        private string m_isVisible = "true";
        #endregion

        /// <summary>
        /// 设置控件中的字符串资源。
        /// </summary>
        private void InitializeResource()
        {
            // 设置界面的字符串资源
            this.Text = RealspaceViewResources.String_FlatRegion_Import;
            m_labeldataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            m_labeldatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;

            m_labelName.Text = RealspaceViewResources.String_Label_FlattenName;
            m_labelIsVisible.Text = RealspaceViewResources.String_Label_IsVisible;

            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
        }

        /// <summary>
        /// Picks the first flatten-name item whose text is "name" or "flattenTag" and the first
        /// visibility item whose text is "visible", ignoring case; a combo with no match has its
        /// text cleared.
        /// </summary>
        private void FillControl()
        {
            try
            {
                for (int i = 0; i < m_comboBoxFlattenName.Items.Count; i++)
                {
                    string comboBoxItemText = m_comboBoxFlattenName.Items[i].ToString();
                    if (comboBoxItemText.Equals("name", StringComparison.CurrentCultureIgnoreCase) ||
                        comboBoxItemText.Equals("flattenTag", StringComparison.CurrentCultureIgnoreCase))
                    {
                        m_comboBoxFlattenName.SelectedIndex = i;
                        break;
                    }
                }
                if (m_comboBoxFlattenName.SelectedIndex == -1)
                {
                    m_comboBoxFlattenName.Text = string.Empty;
                }

                for (int i = 0; i < m_comboBoxIsVisible.Items.Count; i++)
                {
                    string comboBoxItemText = m_comboBoxIsVisible.Items[i].ToString();
                    if (comboBoxItemText.Equals("visible", StringComparison.CurrentCultureIgnoreCase))
                    {
                        m_comboBoxIsVisible.SelectedItem = m_comboBoxIsVisible.Items[i];
                        break;
                    }
                }
                if (m_comboBoxIsVisible.SelectedItem == null)
                {
                    m_comboBoxIsVisible.Text = string.Empty;
                }
            }
            catch(Exception ex)
            {
                // Errors are written as a stack trace to the application output instead of being
                // raised to the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds both field lists from the selected dataset: Text, WText and Char fields go to
        /// the flatten-name list and Boolean fields to the visibility list, then a matching field
        /// is preselected. When the selection is not a DatasetVector, both lists are left empty.
        /// </summary>
        private void UpdateFieldInfo()
        {
            try
            {
                DatasetVector datasetvector = m_comboBoxDataset.SelectedDataset as DatasetVector;

                m_comboBoxFlattenName.Items.Clear();
                m_comboBoxIsVisible.Items.Clear();

                if (datasetvector != null)
                {
                    // A blank entry with null Data is placed at index 0 of each list so that no
                    // field can be chosen; the search loops below start at 1 because casting that
                    // null Data to FieldInfo would fail.
                    m_comboBoxFlattenName.Items.Add(new Desktop.UI.ComboBoxItem() { Data = null, Name = "" });
                    m_comboBoxIsVisible.Items.Add(new Desktop.UI.ComboBoxItem() { Data = null, Name = "" });

                    foreach (FieldInfo fieldInfo in datasetvector.FieldInfos)
                    {
                        if (fieldInfo.Type == FieldType.Text ||
                            fieldInfo.Type == FieldType.WText ||
                            fieldInfo.Type == FieldType.Char)
                        {
                            m_comboBoxFlattenName.Items.Add(new Desktop.UI.ComboBoxItem() { Data = fieldInfo, Name = fieldInfo.Name });
                        }
                        else if (fieldInfo.Type == FieldType.Boolean)
                        {
                            m_comboBoxIsVisible.Items.Add(new Desktop.UI.ComboBoxItem() { Data = fieldInfo, Name = fieldInfo.Name });
                        }
                    }

                    // Example: fields ID (Int32), NAME (Text), Visible (Boolean) give name items
                    // ["", NAME] and visibility items ["", Visible]; NAME equals "name" ignoring
                    // case, so index 1 is selected, and Visible selects index 1 in the other list.
                    for (int i = 1; i < m_comboBoxFlattenName.Items.Count; i++)
                    {
                        string fieldInfoName = ((m_comboBoxFlattenName.Items[i] as Desktop.UI.ComboBoxItem).Data as FieldInfo).Name;
                        if (fieldInfoName.Equals("name", StringComparison.CurrentCultureIgnoreCase) ||
                            fieldInfoName.Equals("flattenTag", StringComparison.CurrentCultureIgnoreCase))
                        {
                            m_comboBoxFlattenName.SelectedIndex = i;
                            break;
                        }
                    }

                    for (int i = 1; i < m_comboBoxIsVisible.Items.Count; i++)
                    {
                        string fieldInfoName = ((m_comboBoxIsVisible.Items[i] as Desktop.UI.ComboBoxItem).Data as FieldInfo).Name;
                        if (fieldInfoName.Equals("visible", StringComparison.CurrentCultureIgnoreCase))
                        {
                            m_comboBoxIsVisible.SelectedIndex = i;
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

        #endregion

        #region 控件事件
        /// <summary>
        /// 检测OK按钮的可用性
        /// </summary>
        private void CheckButton()
        {
            // Only a dataset is required; both field choices may be empty and OK still enables.
            if (m_datasetFlatRegion != null)
            {
                m_buttonOK.Enabled = true;
            }
            else
            {
                m_buttonOK.Enabled = false;
            }
        }
        #region ---事件
        /// <summary>
        /// 数据源列表的值改变
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
            // When no datasource is selected, the dataset combo and the stored dataset are left
            // unchanged and only the button state is re-checked.
            if (m_datasource != null)
            {
                m_comboBoxDataset.Datasource = m_datasource;
                m_datasetFlatRegion = m_comboBoxDataset.SelectedDataset;
                // The dataset handler is called directly with null arguments, which it does not
                // read, so the field lists are rebuilt for the new datasource's dataset.
                m_comboBoxDataset_SelectedIndexChanged(null, null);
            }
            CheckButton();
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The final values come from the combos' text, replacing whatever the selection and
            // focus handlers stored earlier.
            m_datasetFlatRegion = m_comboBoxDataset.SelectedDataset;
            m_flattenName = m_comboBoxFlattenName.Text;
            m_isVisible = m_comboBoxIsVisible.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 数据集列表的值改变
        /// </summary>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard stops field rebuilding during construction, while the button state is
            // still updated.
            if (m_isFocus)
            {
                UpdateFieldInfo();
                m_datasetFlatRegion = m_comboBoxDataset.SelectedDataset;
            }
            CheckButton();
        }

        /// <summary>
        /// IsVisible字段下拉框失去焦点
        /// </summary>
        private void m_comboBoxIsVisible_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Only typed text that is not a list selection is checked; accepted text is "true"
                // or "false" in any case. Example: typing "yes" resets the text to the last
                // accepted value, such as "true".
                if (m_comboBoxIsVisible.SelectedIndex == -1 &&
                    !string.IsNullOrEmpty(m_comboBoxIsVisible.Text))
                {
                    string tempIsVisible = m_comboBoxIsVisible.Text;
                    if (tempIsVisible.Equals("true", StringComparison.CurrentCultureIgnoreCase) == true ||
                       tempIsVisible.Equals("false", StringComparison.CurrentCultureIgnoreCase) == true)
                    {
                        m_isVisible = tempIsVisible;
                    }
                    else
                    {
                        m_comboBoxIsVisible.Text = m_isVisible;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// IsVisible 的值改变
        /// </summary>
        private void m_comboBoxIsVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any selection, including the blank entry at index 0, replaces the stored
                // visibility value with the combo text.
                if (this.m_comboBoxIsVisible.SelectedIndex >= 0)
                {
                    m_isVisible = this.m_comboBoxIsVisible.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// FlattenName字段下拉框失去焦点
        /// </summary>
        private void m_comboBoxFlattenName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Unlike visibility, any non-empty typed flatten name is accepted without a check.
                if (m_comboBoxFlattenName.SelectedIndex == -1 &&
                    !string.IsNullOrEmpty(m_comboBoxFlattenName.Text))
                {
                    m_flattenName = m_comboBoxFlattenName.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// FlattenName的值改变
        /// </summary>
        private void m_comboBoxFlattenName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any selection, including the blank entry at index 0, replaces the stored flatten
                // name with the combo text.
                if (this.m_comboBoxFlattenName.SelectedIndex >= 0)
                {
                    m_flattenName = this.m_comboBoxFlattenName.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labeldatasource;
        private SuperMap.Desktop.UI.UILabel m_labeldataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UILabel m_labelName;
        private SuperMap.Desktop.UI.UILabel m_labelIsVisible;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFlattenName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxIsVisible;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose rather than from a
            // finalizer, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers; the datasource and dataset combos are
        /// DropDownList, so only listed values can be picked, while both field combos are DropDown,
        /// which allows the typed text that the LostFocus handlers check. OK and Cancel are bound
        /// as the accept and cancel buttons, so Enter and Escape close the dialog with those
        /// results.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labeldatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labeldataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelIsVisible = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFlattenName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxIsVisible = new SuperMap.Desktop.UI.UIComboBox();
            this.SuspendLayout();
            // 
            // m_labeldatasource
            // 
            this.m_labeldatasource.AutoSize = true;
            this.m_labeldatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labeldatasource.Location = new System.Drawing.Point(12, 12);
            this.m_labeldatasource.Name = "m_labeldatasource";
            this.m_labeldatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labeldatasource.TabIndex = 0;
            this.m_labeldatasource.Text = "Datasource:";
            // 
            // m_labeldataset
            // 
            this.m_labeldataset.AutoSize = true;
            this.m_labeldataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labeldataset.Location = new System.Drawing.Point(12, 40);
            this.m_labeldataset.Name = "m_labeldataset";
            this.m_labeldataset.Size = new System.Drawing.Size(53, 12);
            this.m_labeldataset.TabIndex = 2;
            this.m_labeldataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(89, 9);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(190, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(89, 37);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(190, 20);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(123, 117);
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
            this.m_buttonCancel.Location = new System.Drawing.Point(204, 117);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Location = new System.Drawing.Point(12, 66);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 4;
            this.m_labelName.Text = "Name:";
            // 
            // m_labelIsVisible
            // 
            this.m_labelIsVisible.AutoSize = true;
            this.m_labelIsVisible.Location = new System.Drawing.Point(12, 92);
            this.m_labelIsVisible.Name = "m_labelIsVisible";
            this.m_labelIsVisible.Size = new System.Drawing.Size(65, 12);
            this.m_labelIsVisible.TabIndex = 6;
            this.m_labelIsVisible.Text = "IsVisible:";
            // 
            // m_comboBoxFlattenName
            // 
            this.m_comboBoxFlattenName.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFlattenName.FormattingEnabled = true;
            this.m_comboBoxFlattenName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_comboBoxFlattenName.Location = new System.Drawing.Point(89, 63);
            this.m_comboBoxFlattenName.Name = "m_comboBoxFlattenName";
            this.m_comboBoxFlattenName.Size = new System.Drawing.Size(190, 20);
            this.m_comboBoxFlattenName.TabIndex = 5;
            this.m_comboBoxFlattenName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFlattenName_SelectedIndexChanged);
            this.m_comboBoxFlattenName.LostFocus += new System.EventHandler(this.m_comboBoxFlattenName_LostFocus);
            // 
            // m_comboBoxIsVisible
            // 
            this.m_comboBoxIsVisible.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxIsVisible.FormattingEnabled = true;
            this.m_comboBoxIsVisible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_comboBoxIsVisible.Location = new System.Drawing.Point(89, 89);
            this.m_comboBoxIsVisible.Name = "m_comboBoxIsVisible";
            this.m_comboBoxIsVisible.Size = new System.Drawing.Size(190, 20);
            this.m_comboBoxIsVisible.TabIndex = 7;
            this.m_comboBoxIsVisible.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxIsVisible_SelectedIndexChanged);
            this.m_comboBoxIsVisible.LostFocus += new System.EventHandler(this.m_comboBoxIsVisible_LostFocus);
            // 
            // _FormImportOSGBFlatRegion
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(289, 150);
            this.Controls.Add(this.m_comboBoxIsVisible);
            this.Controls.Add(this.m_comboBoxFlattenName);
            this.Controls.Add(this.m_labelIsVisible);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labeldataset);
            this.Controls.Add(this.m_labeldatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportOSGBFlatRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormImportOSGBFlatRegion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
