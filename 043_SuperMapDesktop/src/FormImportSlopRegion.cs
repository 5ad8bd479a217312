/*
 * Shows a small modal dialog for picking a datasource, a RegionZ dataset in it, and a text field
 * whose values serve as names. When OK is pressed, the chosen dataset and field name are copied
 * into two public properties for the caller to read after the dialog closes. Changing the
 * datasource rebinds the dataset list, and changing the dataset rebuilds the field list. The
 * m_isFocus flag stops the change handlers from doing that work while the constructor sets up the
 * controls. The file also defines a tree node type that stores an analyst type and uses it as its
 * image key.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
    public class FormImportSlopRegion : SuperMap.Desktop.UI.UIForm
    {

        #region 成员变量
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.UILabel m_labelName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxName;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// Cleared while the constructor changes selections in code, so the SelectedIndexChanged
        /// handlers skip rebinding and rebuilding the field list until setup has finished.
        /// </summary>
        private bool m_isFocus = true;//控件内部转移了焦点则为false
        #endregion

        #region 属性
        /// <summary>
        /// Assigned only when OK is clicked; holds the dataset combo's selection at that moment.
        /// </summary>
        public Dataset DatasetContourMapRegion
        {
            get;
            set;
        }
        /// <summary>
        /// Text of the name combo at OK time: a field name, or "" when the blank first item is
        /// chosen.
        /// </summary>
        public string RegionName
        {
            get;
            set;
        }
        #endregion


        public FormImportSlopRegion()
        {
            InitializeComponent();
            InitializeResources();

            m_isFocus = false;
            m_comboBoxDatasource.AutoSelectActiveDatasource = true;
            m_comboBoxDatasource.AutoDropDownWidth = true;
            m_comboBoxDatasource.IncludeReadOnly = true;
            // Moves the selection off a datasource whose server is ":memory:". For example, if it
            // sits at index 0 and there are 3 items, index 1 is chosen; if it sits at index 2,
            // index 0 is chosen. With only one item at index 0, the selection stays where it is.
            if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.ConnectionInfo.Server.Equals(":memory:"))
            {
                if (m_comboBoxDatasource.SelectedIndex == 0 && m_comboBoxDatasource.Items.Count > 1)
                {
                    m_comboBoxDatasource.SelectedIndex = 1;
                }
                else
                {
                    m_comboBoxDatasource.SelectedIndex = 0;
                }
            }

            // Binds the dataset combo to whichever datasource the steps above left selected, and
            // offers only RegionZ datasets.
            m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
            m_comboBoxDataset.DatasetTypes = new DatasetType[]{
                DatasetType.RegionZ
            };

            // The handlers did nothing while the flag was cleared, so the field list and the OK
            // button state are brought up to date here instead.
            m_isFocus = true;
            UpdateFidleInfo();
            CheckButton();
        }

        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The finally block sets DialogResult to OK even when copying the selections throws, so
        /// the dialog closes either way. CheckButton keeps OK disabled while no dataset is
        /// selected.
        /// </summary>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                DatasetContourMapRegion = m_comboBoxDataset.SelectedDataset;
                RegionName = m_comboBoxName.Text;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// The dataset combo is rebound only for a non-null datasource once setup has finished, but
        /// the OK button state is re-evaluated on every change.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_isFocus && m_comboBoxDatasource.SelectedDatasource != null)
                {
                    m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
                    UpdateFidleInfo();
                }
                CheckButton();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    UpdateFidleInfo();
                }
                CheckButton();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        //初始化资源
        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_ImportShadowRegion;
                m_labelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                m_labelName.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_InstanceName;
                m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the name choices from the selected dataset. A non-vector or null dataset leaves
        /// the list empty. A vector dataset gets a blank item first, then one item for each Text,
        /// WText or Char field. The first field named "name", compared without regard to case, is
        /// then preselected. Example: with fields ID (integer), NAME (text) and Label (text), the
        /// items are "", NAME, Label, and index 1 is selected.
        /// </summary>
        private void UpdateFidleInfo()
        {
            try
            {
                DatasetVector vector = m_comboBoxDataset.SelectedDataset as DatasetVector;
                m_comboBoxName.Items.Clear();
                if (vector != null)
                {
                    m_comboBoxName.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem()
                    {
                        Data = null,
                        Name = ""
                    });
                    foreach (FieldInfo filedInfo in vector.FieldInfos)
                    {
                        if (filedInfo.Type == FieldType.Text ||
                            filedInfo.Type == FieldType.WText ||
                            filedInfo.Type == FieldType.Char
                            )
                        {
                            m_comboBoxName.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem()
                            {
                                Data = filedInfo,
                                Name = filedInfo.Name
                            });
                        }

                    }
                    // The loop starts at 1 because item 0 carries null Data, and reading its Name
                    // would throw.
                    for (int i = 1; i < m_comboBoxName.Items.Count; i++)
                    {
                        string tempValue = ((m_comboBoxName.Items[i] as SuperMap.Desktop.UI.ComboBoxItem).Data as FieldInfo).Name;
                        if (tempValue.Equals("name", StringComparison.CurrentCultureIgnoreCase))
                        {
                            m_comboBoxName.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled exactly when a dataset is selected, whatever state the name combo is in.
        /// </summary>
        private void CheckButton()
        {
            if (m_comboBoxDataset.SelectedDataset == null)
            {
                m_buttonOK.Enabled = false;
            }
            else
            {
                m_buttonOK.Enabled = true;
            }
        }

        #region InitializeComponent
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
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(89, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(183, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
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
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(89, 38);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(183, 20);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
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
            // m_comboBoxName
            // 
            this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.Location = new System.Drawing.Point(89, 64);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.Size = new System.Drawing.Size(183, 20);
            this.m_comboBoxName.TabIndex = 5;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(116, 90);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(197, 90);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // FormImportSlopRegion
            // 

            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 122);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_comboBoxName);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_labelDatasource);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportSlopRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormImportSlopRegion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Tree node that carries a RealspaceSpatialAnalystType. The enum value's string form is used
    /// as both ImageKey and SelectedImageKey, so the owning TreeView's image list needs keys
    /// matching those names.
    /// </summary>
    class AnalystTypeTreeNode : System.Windows.Forms.TreeNode
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private RealspaceSpatialAnalystType m_analystType;
        #endregion


        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion


        #region Constructor

        public AnalystTypeTreeNode(String text, RealspaceSpatialAnalystType analystType)
            : base(text)
        {
            InitializeComponent();
            this.m_analystType = analystType;
            // Both image keys are set only here and never change afterwards.
            this.ImageKey = analystType.ToString();
            this.SelectedImageKey = analystType.ToString();
        }
        #endregion


        #region 属性

        public RealspaceSpatialAnalystType AnalystType
        {
            get { return m_analystType; }
            // Assigning a new type does not update ImageKey or SelectedImageKey, so the node keeps
            // the icon of the type it was constructed with.
            set { m_analystType = value; }
        }
        #endregion
    }
}
