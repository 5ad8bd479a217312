/*
 * Collects a list of new feature entries in an editable grid, each with a GB06ID code, a name and
 * a GB92ID code. Load seeds one row from the start code and parent name given to the constructor,
 * and the Add button appends rows whose code is one more than the last row's code. Finishing a
 * cell edit marks empty cells with ErrorText, and CheckButtonOKEnable reads those marks, together
 * with the row count, to enable or disable OK. OK turns every row into a Feature, stores the list
 * in Features and sets DialogResult.OK, so a caller reads Features after ShowDialog returns OK.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// Add要素代码选择器
    /// <para>
    /// 快速添加要素代码选择器
    /// </para>
    /// </summary>
    public partial class GeoFeatureAdd : Form
    {
        #region 字段

        /// <summary>
        /// Backing list for Features; it stays null until OK is clicked unless a caller assigns it,
        /// and each OK click replaces it with a newly built list.
        /// </summary>
        private List<Feature> m_features;
        /// <summary>
        /// Code for the first row; when it is empty, Load seeds no row and the grid opens empty.
        /// </summary>
        private string m_startGB06ID = string.Empty;
        /// <summary>
        /// Used as the prefix of every generated feature name and shown in the read-only toolbar
        /// box.
        /// </summary>
        private string m_currentParentName = string.Empty;
        private string m_sourcePath = AppDomain.CurrentDomain.BaseDirectory + "FeatureDictionary.xml";

        #endregion

        /// <summary>
        /// Leaves the start code and parent name empty, so Load adds no seed row.
        /// </summary>
        public GeoFeatureAdd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// featureID is kept as text and placed in the seed row; Add also parses it with
        /// Convert.ToInt32 when the grid is empty, so integer text keeps that path working.
        /// </summary>
        public GeoFeatureAdd(string featureID,string parentName)
        {
            this.InitializeComponent();
            this.m_startGB06ID = featureID;
            this.m_currentParentName = parentName;
        }

        #region 属性

        /// <summary>
        /// Read by the caller after the dialog returns OK; Cancel closes the form without changing
        /// it.
        /// </summary>
        public List<Feature> Features
        {
            get 
            {
                return this.m_features;
            }
            set
            {
                this.m_features = value;
            }
        }

        #endregion

        #region 控件事件
        /// <summary>
        /// 窗体 Load 事件，加载Feature项目
        /// </summary>
        private void GBManager_Load(object sender, EventArgs e)
        {
            try
            {
                //本地资源初始化
                this.InitializeResource();

                // Seeds exactly one row only when a start code was supplied; its GB92ID starts at
                // 0.
                if(!string.IsNullOrEmpty(this.m_startGB06ID))
                {
                    int row = this.m_dataGridViewFeatures.Rows.Add();
                    this.m_dataGridViewFeatures[this.m_columnGB06ID.Index, row].Value = this.m_startGB06ID;
                    this.m_dataGridViewFeatures[this.m_columnGB92.Index,row].Value = 0;
                    // Names follow the row position, so with parent "Road" the first row becomes
                    // "Road_1".
                    this.m_dataGridViewFeatures[this.m_columnFeatureName.Index, row].Value = string.Format("{0}_{1}", this.m_currentParentName, row + 1);
                    this.m_toolStripTextBoxCurrentParent.Text = this.m_currentParentName;
                }

                // The handlers are attached after the seed row is added, so adding that row does
                // not run them.
                this.m_dataGridViewFeatures.SelectionChanged += new EventHandler(m_dataGridViewFeatures_SelectionChanged);
                this.m_dataGridViewFeatures.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridViewFeatures_CellEndEdit);
            }
            catch (Exception ex)
            {
                // Every handler here writes the exception's stack trace to the application output
                // and does not rethrow, so the form stays open after a failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单元格选中值变化时，控制按钮可用性
        /// </summary>
        private void m_dataGridViewFeatures_SelectionChanged(object sender, EventArgs e)
        {
            // Sets Delete from the SelectedRows check and both selection buttons from the Rows
            // check on each selection change.
            try
            {
                if (this.m_dataGridViewFeatures.SelectedRows == null)
                {
                    this.m_toolStripButtonDelete.Enabled = false;
                }
                else
                {
                    this.m_toolStripButtonDelete.Enabled = true;
                }

                if (this.m_dataGridViewFeatures.Rows == null)
                {
                    this.m_toolStripButtonSelectAll.Enabled = false;
                    this.m_toolStripButtonSelectInverse.Enabled = false;
                }
                else
                {
                    this.m_toolStripButtonSelectAll.Enabled = true;
                    this.m_toolStripButtonSelectInverse.Enabled = true;

                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Datagridview单元格编辑结束时验证值是否为空，否则报出提示
        /// </summary>
        private void m_dataGridViewFeatures_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only a null value is flagged; the ErrorText set here is the flag that
                // CheckButtonOKEnable tests.
                if(this.m_dataGridViewFeatures[e.ColumnIndex,e.RowIndex].Value==null)
                {
                    this.m_dataGridViewFeatures[e.ColumnIndex, e.RowIndex].ErrorText = "当前值不能为空!";
                }
                else
                {
                    this.m_dataGridViewFeatures[e.ColumnIndex, e.RowIndex].ErrorText = "";
                }

                // OK is recomputed after every edit so that clearing a flag re-enables it.
                this.CheckButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 检查是否已经确定OK按钮可用性
        /// </summary>
        private void CheckButtonOKEnable()
        {
            try
            {
                // An empty grid disables OK, for example after every row has been deleted.
                if (this.m_dataGridViewFeatures.Rows == null || this.m_dataGridViewFeatures.RowCount <= 0)
                {
                    this.m_buttonOK.Enabled = false;
                    return;
                }
                else
                {
                    // Starts enabled and stops at the first row carrying any error mark.
                    bool isOKEnabled = true;
                    // An ErrorText on the name column or on either code column blocks OK.
                    for (int i = 0; i < this.m_dataGridViewFeatures.RowCount; i++)
                    {
                        if (!string.IsNullOrEmpty(this.m_dataGridViewFeatures[this.m_columnFeatureName.Index, i].ErrorText)
                            || !string.IsNullOrEmpty(this.m_dataGridViewFeatures[this.m_columnGB06ID.Index, i].ErrorText)
                            || !string.IsNullOrEmpty(this.m_dataGridViewFeatures[this.m_columnGB92.Index, i].ErrorText))
                        {
                            isOKEnabled = false;
                            break;
                        }
                    }
                    this.m_buttonOK.Enabled = isOKEnabled;
                    return;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 本地资源初始化
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                // Localized texts and images replace the designer defaults; this runs at the start
                // of Load, before the seed row is added.
                this.Text = Properties.DataEditorResources.String_FeatureDictionaryManager_Add;

                //ToolStrip
                this.m_toolStripButtonAdd.ToolTipText = Properties.Resources.String_ToolBar_Add;
                this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonDelete.ToolTipText = Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;

                this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_New;
                this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonDelete.Image = Properties.Resources.Image_ToolButton_Delete;

                this.m_toolStripLabelCurrentParent.Text = Properties.DataEditorResources.String_FeatureDictionaryManager_CurrentClass;

                //Datagridview
                this.m_columnGB06ID.HeaderText = Properties.DataEditorResources.String_FeatureDictionaryManager_GB06ID;
                this.m_columnGB92.HeaderText = Properties.DataEditorResources.String_FeatureDictionaryManager_GB92ID;
                this.m_columnFeatureName.HeaderText = Properties.DataEditorResources.String_FeatureDictionaryManager_FeatureName;

                //button
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh list is built on each click, so repeated clicks do not add duplicate
                // entries.
                this.m_features = new List<Feature>();
                for (int i = 0; i < this.m_dataGridViewFeatures.RowCount; i++)
                {
                    string c = this.m_dataGridViewFeatures[this.m_columnGB06ID.Index, i].Value.ToString();
                    string g = this.m_dataGridViewFeatures[this.m_columnGB92.Index, i].Value.ToString();
                    string n = this.m_dataGridViewFeatures[this.m_columnFeatureName.Index, i].Value.ToString();
                    // Arguments go in the order GB06ID code, GB92ID code, name.
                    Feature feature = new Feature(c, g, n);
                    this.m_features.Add(feature); 
                }
                // Setting DialogResult closes the modal form; if a row throws first, this line is
                // not reached and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds the code for the new row as text, so both branches feed the same
                // Convert.ToInt32 below.
                string GB06ID = string.Empty;

                if(this.m_dataGridViewFeatures.Rows != null && this.m_dataGridViewFeatures.RowCount > 0)
                {
                    // Reads the last row's code, not the largest one: a last code of "1005" gives
                    // "1006". Non-integer text raises FormatException, which is caught and logged,
                    // and no row is added.
                    GB06ID = (Convert.ToInt32(this.m_dataGridViewFeatures[this.m_columnGB06ID.Index, this.m_dataGridViewFeatures.RowCount - 1].Value.ToString()) +1).ToString();
                }
                else
                {
                    // With no rows left, numbering restarts from the start code; if that code is
                    // empty, Convert.ToInt32 throws and no row is added.
                    GB06ID = this.m_startGB06ID;
                }

                int row = this.m_dataGridViewFeatures.Rows.Add();
                // Stored as an int, while the seed row holds a string; the ToString calls in the
                // OK handler read either form.
                this.m_dataGridViewFeatures[this.m_columnGB06ID.Index, row].Value = Convert.ToInt32(GB06ID);
                this.m_dataGridViewFeatures[this.m_columnGB92.Index, row].Value = 0;
                // The name uses the new row's index, so the third row under "Road" becomes
                // "Road_3".
                this.m_dataGridViewFeatures[this.m_columnFeatureName.Index, row].Value = string.Format("{0}_{1}", this.m_currentParentName, row + 1);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid uses FullRowSelect, so this selects every row.
                this.m_dataGridViewFeatures.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewFeatures.Rows)
                {
                    // Flips each row's selection in turn, so selected rows become unselected and
                    // the rest become selected.
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewFeatures.SelectedRows)
                {
                    // Removes each currently selected row from the grid.
                    this.m_dataGridViewFeatures.Rows.Remove(row);
                }
                // Rechecks OK after removal, so deleting the last row disables it.
                this.CheckButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
