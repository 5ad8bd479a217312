/*
 * Lets the user pick a projected coordinate system from one of three sources chosen by radio
 * buttons: the selected datasource, a dataset of that datasource, or a projection file. On Load
 * the datasource list is filled from the active workspace. Changing the datasource refills the
 * dataset list, and m_preDatasource remembers the last one so the list is rebuilt only when the
 * selection really changes. Radio button changes enable only the inputs the chosen source uses.
 * PrjCoordSys reads the current choice on each call and returns null when nothing usable is
 * selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 拷贝投影坐标系弹出窗口使用的控件
    /// </summary>
    internal class CopyPrjCoordSysUserControl : UIUserControl
    {
      
        /// <summary>
        /// Datasource whose datasets were last loaded. The SelectedIndexChanged handler compares
        /// against it by reference and skips rebuilding when the same object is selected again.
        /// </summary>
        private SuperMap.Data.Datasource m_preDatasource;//上一次选择的数据源
        /// <summary>
        /// The getter resets this to null on every read, so it carries no result from one read to
        /// the next.
        /// </summary>
        private SuperMap.Data.PrjCoordSys m_prjCoordSys;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CopyPrjCoordSysUserControl()
        {
            InitializeComponent();

            this.m_radioButtonDatasource.Text = ControlsResources.String_FromDatasource;
            // Datasource is the default source when the control opens.
            this.m_radioButtonDatasource.Checked = true;
            this.m_radioButtonDataset.Text = ControlsResources.String_FromDataset;
            this.m_radioButtonFile.Text = ControlsResources.String_FromFile;

            this.m_prjCoordSys = null;
            //设置内嵌文件按钮的Filter
            string filter = string.Empty;
            filter += ControlsResources.String_PrjFile_Filter;

            this.m_textBoxWithButton.Filter = filter;
            this.m_textBoxWithButton.Title = ControlsResources.String_Select;
            // Each edit re-validates the path and updates the error icon.
            this.m_textBoxWithButton.TextChanged += new System.EventHandler(m_textBoxWithButton_TextChanged);
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();

            // The datasource list is filled on Load, from the workspace of the active application.
            this.Load += new System.EventHandler(CopyPrjCoordSysUserControl_Load);
        }

        /// <summary>
        /// Shows an error icon to the left of the file box when the path is empty or names no
        /// existing file. The icon is cleared first, so a valid path leaves none. Any exception is
        /// swallowed.
        /// </summary>
        void m_textBoxWithButton_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string filePath = this.m_textBoxWithButton.Text;
                //设置ErrProvider控件的错误提示信息
                this.m_errorProvider.Clear();
                this.m_errorProvider.SetIconAlignment(this.m_textBoxWithButton, ErrorIconAlignment.MiddleLeft);
                string message = string.Empty;
                // The empty check comes before File.Exists so an empty box gets its own message.
                if (filePath.Length == 0)
                {
                    message = ControlsResources.String_Error_FileNameNull;
                    this.m_errorProvider.SetError(this.m_textBoxWithButton, message);
                }
                else if (!System.IO.File.Exists(filePath))
                {
                    message = ControlsResources.String_Error_FileUnExisted;
                    this.m_errorProvider.SetError(this.m_textBoxWithButton, message);
                }
            }
            catch
            {
            }
        }

        void CopyPrjCoordSysUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                Workspace workspace = Application.ActiveApplication.Workspace;
                this.m_comboBoxDatasource.Items.Clear();
                // Adds every datasource of the workspace in its order. Selecting index 0
                // afterwards, while m_preDatasource is still null, lets the selection handler fill
                // the dataset list the first time.
                for (int i = 0; i < workspace.Datasources.Count; i++)
                {
                    this.m_comboBoxDatasource.Add(workspace.Datasources[i]);
                }
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
                // Recorded after the selection so that picking the same datasource again does not
                // rebuild the dataset list. It stays null when the workspace has no datasources.
                this.m_preDatasource = this.m_comboBoxDatasource.SelectedDatasource;
            }
            catch
            { }
        }
        #endregion

        #region 设置控件使能的方法
        /// <summary>
        /// 获取页面中选择的PrjCoordSys
        /// </summary>
        public SuperMap.Data.PrjCoordSys PrjCoordSys
        {
            // Recomputed on every read. A missing file gives null silently, but an existing file
            // that yields no coordinate system also shows an error message box, so reading this
            // property can open a dialog.
            get
            {
                m_prjCoordSys = null;
                if (m_radioButtonFile.Checked)
                {
                    string fileName = m_textBoxWithButton.Text;
                    if (System.IO.File.Exists(fileName))
                    {
                        m_prjCoordSys = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.GetPrjCoordSysFromFile(fileName);
                        if (m_prjCoordSys == null)
                        {
                            MessageBox.Show(ControlsResources.String_CopyPrjInfo_Failed, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (m_radioButtonDatasource.Checked)
                {
                    Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
                    if (datasource != null)
                    {
                        m_prjCoordSys = datasource.PrjCoordSys;
                    }
                }
                else
                {
                    // The dataset branch is reached when neither file nor datasource is checked.
                    // It reads the dataset from the dataset list, which depends on the datasource
                    // selection.
                    Dataset dataset = m_comboBoxDataset.SelectedDataset;
                    if (dataset != null)
                    {
                        m_prjCoordSys = dataset.PrjCoordSys;
                        // A dataset without its own coordinate system falls back to the coordinate
                        // system of its datasource.
                        if (dataset.PrjCoordSys == null)
                        {
                            m_prjCoordSys = dataset.Datasource.PrjCoordSys;
                        }
                    }
                }
                return m_prjCoordSys;
            }
        }
        #endregion
        #region 页面控件的消息响应

        /// <summary>
        /// 单选框选中状态改变时，更新各控件的可用状态
        /// </summary>
        void UpdataControlEnableState(object sender, EventArgs e)
        {
            try
            {
                // The dataset list is enabled only when the dataset option is checked and the list
                // has entries. The datasource list stays enabled for both the datasource and
                // dataset options, since the datasets come from it.
                this.m_comboBoxDataset.Enabled = this.m_radioButtonDataset.Checked && this.m_comboBoxDataset.Items.Count > 0 ? true : false;
                this.m_textBoxWithButton.Enabled = this.m_radioButtonFile.Checked;
                this.m_comboBoxDatasource.Enabled = this.m_radioButtonDataset.Checked || this.m_radioButtonDatasource.Checked;
                // The error icon only applies to the file option, so it is removed when another
                // option is chosen.
                if (!this.m_radioButtonFile.Checked)
                {
                    this.m_errorProvider.Clear();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 数据源下拉框选择改变时，刷新数据集列表
        /// </summary>
        void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                // A null selection, or the same datasource object as before, leaves the dataset
                // list untouched.
                if (datasource != null && (!object.ReferenceEquals(datasource, this.m_preDatasource)))//判断选择的项是否发生变化
                {
                    this.m_comboBoxDataset.Items.Clear();
                    for (int i = 0; i < datasource.Datasets.Count; i++)
                    {
                        this.m_comboBoxDataset.Add(datasource.Datasets[i]);
                    }
                    if (datasource.Datasets.Count > 0)
                    {
                        this.m_comboBoxDataset.SelectedIndex = 0;
                    }
                    // Recomputed here because the number of datasets changed while the radio
                    // buttons did not.
                    this.m_comboBoxDataset.Enabled = (datasource.Datasets.Count > 0 && this.m_radioButtonDataset.Checked);
                    this.m_preDatasource = datasource;
                }
            }
            catch
            { }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private UIRadioButton m_radioButtonDatasource;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UIRadioButton m_radioButtonDataset;
        private ComboBoxDataset m_comboBoxDataset;
        private UIRadioButton m_radioButtonFile;
        private UITextBoxWithButton m_textBoxWithButton;
        private System.Windows.Forms.ErrorProvider m_errorProvider;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three radio rows at y 4, 30 and 56, with their inputs at x 122. Every
        /// radio button's CheckedChanged goes to UpdataControlEnableState. The datasource list's
        /// SelectedIndexChanged refills the datasets. The Text values set here are replaced by
        /// resource strings in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_radioButtonDatasource = new UIRadioButton();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_radioButtonDataset = new UIRadioButton();
            this.m_comboBoxDataset = new ComboBoxDataset();
            this.m_radioButtonFile = new UIRadioButton();
            this.m_textBoxWithButton = new UITextBoxWithButton();
            this.SuspendLayout();
            // 
            // m_radioButtonDatasource
            // 
            this.m_radioButtonDatasource.AutoSize = true;
            this.m_radioButtonDatasource.Location = new System.Drawing.Point(3, 4);
            this.m_radioButtonDatasource.Name = "m_radioButtonDatasource";
            this.m_radioButtonDatasource.Size = new System.Drawing.Size(113, 16);
            this.m_radioButtonDatasource.TabIndex = 0;
            this.m_radioButtonDatasource.Text = "fromDatasource:";
            this.m_radioButtonDatasource.UseVisualStyleBackColor = true;
            this.m_radioButtonDatasource.CheckedChanged += new System.EventHandler(this.UpdataControlEnableState);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(122, 3);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(171, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_radioButtonDataset
            // 
            this.m_radioButtonDataset.AutoSize = true;
            this.m_radioButtonDataset.Location = new System.Drawing.Point(3, 30);
            this.m_radioButtonDataset.Name = "m_radioButtonDataset";
            this.m_radioButtonDataset.Size = new System.Drawing.Size(95, 16);
            this.m_radioButtonDataset.TabIndex = 2;
            this.m_radioButtonDataset.TabStop = true;
            this.m_radioButtonDataset.Text = "fromDataset:";
            this.m_radioButtonDataset.UseVisualStyleBackColor = true;
            this.m_radioButtonDataset.CheckedChanged += new System.EventHandler(this.UpdataControlEnableState);
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(122, 29);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.SelectedDataset = null;
            this.m_comboBoxDataset.Size = new System.Drawing.Size(171, 22);
            this.m_comboBoxDataset.TabIndex = 3;
            // 
            // m_radioButtonFile
            // 
            this.m_radioButtonFile.AutoSize = true;
            this.m_radioButtonFile.Location = new System.Drawing.Point(3, 56);
            this.m_radioButtonFile.Name = "m_radioButtonFile";
            this.m_radioButtonFile.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonFile.TabIndex = 4;
            this.m_radioButtonFile.TabStop = true;
            this.m_radioButtonFile.Text = "fromFile:";
            this.m_radioButtonFile.UseVisualStyleBackColor = true;
            this.m_radioButtonFile.CheckedChanged += new System.EventHandler(this.UpdataControlEnableState);
            // 
            // m_textBoxWithButton
            // 
            this.m_textBoxWithButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxWithButton.Description = "";
            this.m_textBoxWithButton.FileDialogType = FileDialogType.Open;
            this.m_textBoxWithButton.Filter = "";
            this.m_textBoxWithButton.InitialDirectory = null;
            this.m_textBoxWithButton.Location = new System.Drawing.Point(122, 55);
            this.m_textBoxWithButton.MultiSelect = false;
            this.m_textBoxWithButton.Name = "m_textBoxWithButton";
            this.m_textBoxWithButton.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxWithButton.TabIndex = 5;
            this.m_textBoxWithButton.Title = "";
            // 
            // CopyPrjCoordSysUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxWithButton);
            this.Controls.Add(this.m_radioButtonFile);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_radioButtonDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_radioButtonDatasource);
            this.Name = "CopyPrjCoordSysUserControl";
            this.Size = new System.Drawing.Size(298, 81);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
