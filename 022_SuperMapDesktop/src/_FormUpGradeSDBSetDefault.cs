/*
 * A modal dialog that applies one target folder and one charset to the parent upgrade form in a
 * single step. The constructor builds the controls, localizes their text, fills the charset list,
 * preloads the values it was given, and then sets the OK button state. Each checkbox enables its
 * own input. Every change to a checkbox, the folder text or the charset selection reruns
 * CheckButtonOKEnabled. On OK, only the checked settings are pushed to the parent through
 * RefreshTargetFolder and RefreshTargetCharset, and the dialog closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 升级SDB结果设置窗口
    /// </summary>
    internal class _FormUpGradeSDBSetDefault : SuperMap.Desktop.UI.UIForm
    {
        #region 字段

        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxResultSetting;
        private UIComboBox m_comboBoxCharset;
        private UITextBoxWithButton m_textBoxWithButtonTargetDatasource;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private CheckBox m_checkBoxDatasource;
        private CheckBox m_checkBoxCharset;

        /// <summary>
        /// Receives the chosen values on OK, so it must be non-null whenever OK is clicked with a
        /// box checked.
        /// </summary>
        private _FormUpGradeSDB m_parentForm;
        /// <summary>
        /// Initial values shown in the controls; the controls never write back to these two fields.
        /// </summary>
        private string m_targetFolder;
        private string m_targetCharset;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormUpGradeSDBSetDefault(string targetFolder, string targetCharset, _FormUpGradeSDB parentForm)
        {
            // InitializeComponent must run first because the later steps set properties on the
            // controls it creates. FillControl runs before CheckButtonOKEnabled so the button
            // state reflects the preloaded values.
            InitializeComponent();
            this.m_targetFolder = targetFolder;
            this.m_targetCharset = targetCharset;
            this.m_parentForm = parentForm;
            this.InitializeResources();
            this.FillControl();
            this.CheckButtonOKEnabled();
        }
        #endregion

        #region 窗体设计

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_groupBoxResultSetting = new UIGroupBox();
            this.m_checkBoxCharset = new CheckBox();
            this.m_checkBoxDatasource = new CheckBox();
            this.m_comboBoxCharset = new UIComboBox();
            this.m_textBoxWithButtonTargetDatasource = new UITextBoxWithButton();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.BackColor = Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxCharset);
            this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxDatasource);
            this.m_groupBoxResultSetting.Controls.Add(this.m_comboBoxCharset);
            this.m_groupBoxResultSetting.Controls.Add(this.m_textBoxWithButtonTargetDatasource);
            this.m_groupBoxResultSetting.Location = new Point(13, 13);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new Size(317, 80);
            this.m_groupBoxResultSetting.TabIndex = 0;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // m_checkBoxCharset
            // 
            this.m_checkBoxCharset.AutoSize = true;
            this.m_checkBoxCharset.Location = new Point(14, 50);
            this.m_checkBoxCharset.Name = "m_checkBoxCharset";
            this.m_checkBoxCharset.Size = new Size(72, 16);
            this.m_checkBoxCharset.TabIndex = 2;
            this.m_checkBoxCharset.Text = "Charset:";
            this.m_checkBoxCharset.UseVisualStyleBackColor = true;
            this.m_checkBoxCharset.CheckedChanged += new EventHandler(this.m_checkBoxCharset_CheckedChanged);
            // 
            // m_checkBoxDatasource
            // 
            this.m_checkBoxDatasource.AutoSize = true;
            this.m_checkBoxDatasource.Location = new Point(14, 22);
            this.m_checkBoxDatasource.Name = "m_checkBoxDatasource";
            this.m_checkBoxDatasource.Size = new Size(90, 16);
            this.m_checkBoxDatasource.TabIndex = 0;
            this.m_checkBoxDatasource.Text = "Datasource:";
            this.m_checkBoxDatasource.UseVisualStyleBackColor = true;
            this.m_checkBoxDatasource.CheckedChanged += new EventHandler(this.m_checkBoxDatasource_CheckedChanged);
            // 
            // m_comboBoxCharset
            // 
            this.m_comboBoxCharset.BackColor = SystemColors.Window;
            this.m_comboBoxCharset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxCharset.FormattingEnabled = true;
            this.m_comboBoxCharset.Location = new Point(108, 48);
            this.m_comboBoxCharset.Name = "m_comboBoxCharset";
            this.m_comboBoxCharset.Size = new Size(203, 20);
            this.m_comboBoxCharset.TabIndex = 3;
            this.m_comboBoxCharset.SelectedIndexChanged += new EventHandler(this.m_comboBoxCharset_SelectedIndexChanged);
            // 
            // m_textBoxWithButtonTargetDatasource
            // 
            this.m_textBoxWithButtonTargetDatasource.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonTargetDatasource.Description = "";
            this.m_textBoxWithButtonTargetDatasource.FileDialogType = FileDialogType.OpenFolder;
            this.m_textBoxWithButtonTargetDatasource.Filter = "";
            this.m_textBoxWithButtonTargetDatasource.InitialDirectory = null;
            this.m_textBoxWithButtonTargetDatasource.Location = new Point(108, 20);
            this.m_textBoxWithButtonTargetDatasource.MultiSelect = false;
            this.m_textBoxWithButtonTargetDatasource.Name = "m_textBoxWithButtonTargetDatasource";
            this.m_textBoxWithButtonTargetDatasource.Size = new Size(203, 21);
            this.m_textBoxWithButtonTargetDatasource.TabIndex = 1;
            this.m_textBoxWithButtonTargetDatasource.Title = "打开";
            this.m_textBoxWithButtonTargetDatasource.TextChanged += new EventHandler(this.m_textBoxWithButtonTargetDatasource_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new Point(174, 99);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(255, 99);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormUpGradeSDBSetDefault
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(342, 131);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormUpGradeSDBSetDefault";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormUpGradeSDBSetDefault";
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.m_groupBoxResultSetting.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region 属性
        //结果文件存放路径
        public string TargetFolder
        {
            get
            {
                return this.m_targetFolder;
            }
            set
            {
                // Setting these after construction does not update the controls; they are only
                // read by FillControl in the constructor.
                this.m_targetFolder = value;
            }
        }

        //结果文件编码类型
        public string TargetCharset
        {
            get
            {
                return this.m_targetCharset;
            }
            set
            {
                this.m_targetCharset = value;
            }
        }
        #endregion

        #region 窗体显示时的信息内容
        /// <summary>
        /// 设置窗体的内容
        /// </summary>
        private void FillControl()
        {
            try
            {
                // The list is filled before Text is assigned so that the DropDownList combo can
                // match the charset string to an item. If the string matches no item, nothing is
                // selected.
                this.InitializeCharset();

                if (!string.IsNullOrEmpty(this.m_targetFolder))
                {
                    this.m_textBoxWithButtonTargetDatasource.Text = this.m_targetFolder;
                }

                if (!string.IsNullOrEmpty(this.m_targetCharset))
                {
                    this.m_comboBoxCharset.Text = this.m_targetCharset;
                }

                // Both checkboxes start unchecked from the designer, so both inputs start disabled
                // even when values were preloaded.
                this.m_textBoxWithButtonTargetDatasource.Enabled = this.m_checkBoxDatasource.Checked;
                this.m_comboBoxCharset.Enabled = this.m_checkBoxCharset.Checked;
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is logged and nothing is rethrown, so construction
                // continues with whatever was filled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 资源化窗体文本资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = AssistanceResources.String_ButtonUniteSet;
                this.m_groupBoxResultSetting.Text = Properties.Resources.String_GroupBox_ResultSetting;
                this.m_checkBoxDatasource.Text = AssistanceResources.String_Label_TargetDirectory;
                this.m_checkBoxCharset.Text = Properties.Resources.String_Label_Charset;
                this.m_textBoxWithButtonTargetDatasource.Description = AssistanceResources.String_Label_Description;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化编码类型列表
        /// </summary>
        private void InitializeCharset()
        {
            try
            {
                // Clearing first keeps repeated calls from duplicating entries. The list always
                // holds exactly two entries: the UTF8 name and the resource default entry.
                this.m_comboBoxCharset.Items.Clear();
                this.m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF8));
                this.m_comboBoxCharset.Items.Add(AssistanceResources.String_UpGradeSDB_CharsetDefault);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 界面判断设置

        /// <summary>
        /// 检查OK按钮的可用性
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // A setting blocks OK only while its box is checked and its input is empty. For
                // example, Datasource checked with empty text disables OK, and Charset checked
                // with SelectedIndex -1 also disables it. With both boxes unchecked, OK is enabled
                // and clicking it changes nothing on the parent.
                if ((string.IsNullOrEmpty(this.m_textBoxWithButtonTargetDatasource.Text) && this.m_checkBoxDatasource.Checked) ||
                    (this.m_comboBoxCharset.SelectedIndex < 0 && this.m_checkBoxCharset.Checked))
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 结果文件存放路径的编辑框中的值发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxWithButtonTargetDatasource_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK按钮的鼠标点下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Unchecked settings are skipped, so the parent keeps its current value for them.
                if (this.m_checkBoxDatasource.Checked)
                {
                    this.m_parentForm.RefreshTargetFolder(this.m_textBoxWithButtonTargetDatasource.Text);
                }

                if (this.m_checkBoxCharset.Checked)
                {
                    this.m_parentForm.RefreshTargetCharset(this.m_comboBoxCharset.Text);
                }

                // Assigning DialogResult closes the modal dialog. If a refresh call throws, the
                // catch logs the error and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //结果文件存放路径的Check框的值变化
        private void m_checkBoxDatasource_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the box keeps its text, which is ignored on OK while unchecked.
            this.m_textBoxWithButtonTargetDatasource.Enabled = this.m_checkBoxDatasource.Checked;
            this.CheckButtonOKEnabled();
        }

        //结果文件编码类型的Check框的值变化
        private void m_checkBoxCharset_CheckedChanged(object sender, EventArgs e)
        {
            // The combo keeps its selection while disabled; it is re-validated when the box is
            // checked again.
            this.m_comboBoxCharset.Enabled = this.m_checkBoxCharset.Checked;
            this.CheckButtonOKEnabled();
        }

        //结果文件编码类型的选择项变化
        private void m_comboBoxCharset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Needed because a DropDownList changes selection without raising TextChanged on the
            // folder box, so OK would otherwise stay disabled after the first pick.
            this.CheckButtonOKEnabled();
        }
        #endregion
    }
}
