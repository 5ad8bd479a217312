/*
 * An import settings panel for SIT raster sources that adds a password box to the raster import
 * panel and hides the dataset type and single-file source controls. Typing in the box writes the
 * password, under the name "Password", to every file's import setting through SetProperty.
 * AddPropertyNamesToList registers that same name, and UpdateControls looks it up in
 * m_propertiesFirst and m_propertyAllSameFlags to decide whether the box is enabled and what it
 * shows. The constructor creates the controls before the steps that set their text and register
 * their events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// ImportSettingPanelSIT 没有使用的方法屏蔽
    /// </summary>
    public class ImportSettingPanelSIT : ImportSettingPanelRasterBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 密码输入框
        /// </summary>
        protected UITextBox m_uiTextBoxPassword;

        /// <summary>
        /// 密码标签
        /// </summary>
        protected UILabel m_uiLabelPassword;

        /// <summary>
        /// 密码属性的名称
        /// </summary>
        protected static string m_propertyNamePassword = "Password";

        /// <summary>
        /// 构造一个 ImportSettingPanelSIT 控件的新实例
        /// </summary>
        public ImportSettingPanelSIT()
        {
            InitializeComponent();
            this.InitializeDatasetType();
            this.InitializeImageEncodeType();
            this.ProcessUIString(ConversionResources.String_FormImportSIT_Text);
            this.RegistEvent();
        }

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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiTextBoxPassword = new UITextBox();
            this.m_uiLabelPassword = new UILabel();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_uiComboBoxDatasetType
            // 
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxDatasetType.Visible = false;
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Visible = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(544, 31);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxPassword);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelPassword);
            this.m_uiGroupBoxConversionParams.TabIndex = 1;
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelPassword, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxPassword, 0);
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(3, 292);
            this.m_uiLabelFilePath.TabIndex = 2;
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(451, 286);
            this.m_uiButtonProperty.TabIndex = 4;
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(116, 289);
            this.m_uiTextBoxSourceFile.TabIndex = 3;
            this.m_uiTextBoxSourceFile.Visible = false;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 173);
            // 
            // m_uiTextBoxPassword
            // 
            this.m_uiTextBoxPassword.Location = new System.Drawing.Point(396, 19);
            this.m_uiTextBoxPassword.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiTextBoxPassword.Name = "m_uiTextBoxPassword";
            this.m_uiTextBoxPassword.Size = new System.Drawing.Size(132, 21);
            this.m_uiTextBoxPassword.TabIndex = 3;
            this.m_uiTextBoxPassword.UseSystemPasswordChar = true;
            // 
            // m_uiLabelPassword
            // 
            this.m_uiLabelPassword.AutoSize = true;
            this.m_uiLabelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelPassword.Location = new System.Drawing.Point(263, 22);
            this.m_uiLabelPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_uiLabelPassword.Name = "m_uiLabelPassword";
            this.m_uiLabelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelPassword.TabIndex = 2;
            this.m_uiLabelPassword.Text = "Password:";
            // 
            // ImportSettingPanelSIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelSIT";
            this.Size = new System.Drawing.Size(544, 261);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 处理文本的改变
        /// </summary>
        /// <param name="headerCaption">弹出对话框的标题</param>
        protected override void ProcessUIString(string headerCaption)
        {
            try
            {
                base.ProcessUIString(headerCaption);

                // Replaces the designer text "Password:" with the localized caption.
                this.m_uiLabelPassword.Text = ConversionResources.String_ImportImageGridParamControl_LabelPassword;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 内部的各组件注册事件，其中密码框的事件在此进行了注册，其余注册事件的方法在父类中进行
        /// </summary>
        protected override void RegistEvent()
        {
            try
            {
                base.RegistEvent();

                this.m_uiLabelPassword.TextChanged += new EventHandler(this.m_uiLabelPassword_TextChanged);
                // The label handler does nothing; only the text box handler writes settings.
                this.m_uiTextBoxPassword.TextChanged += new EventHandler(this.m_uiTextBoxPassword_TextChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 密码框被修改时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiTextBoxPassword_TextChanged(object sender, System.EventArgs e)
        {
            // UpdateControls sets Text in code, which also raises TextChanged; the Focused check
            // keeps those changes from being written back, so only typing in the box writes the
            // password.
            if (this.m_uiTextBoxPassword.Focused)
            {
                string password = this.m_uiTextBoxPassword.Text;
                foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                {
                    // Every keystroke rewrites the password on all files, so every file ends up
                    // with the same password.
                    SetProperty(dataFileInfo.ImportSetting, ImportSettingPanelSIT.m_propertyNamePassword, password);
                }
            }
        }

        /// <summary>
        /// 密码标签的文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiLabelPassword_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 添加当前面板的密码属性
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            //密码
            base.AddPropertyNamesToList();
            try
            {
                // UpdateControls looks up m_propertiesFirst and m_propertyAllSameFlags by this
                // name, so it is added here after the base names.
                this.m_propertyNames.AddRange(new string[] { ImportSettingPanelSIT.m_propertyNamePassword });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新界面控件的状态
        /// </summary>
        protected override void UpdateControls()
        {
            try
            {
                string password = this.m_uiTextBoxPassword.Text;
                base.UpdateControls();
                // If any file lacks the property, the box is left as it was.
                if (CheckAllDataHasThisProperty(m_propertyNamePassword))
                {
                    object propertyFirst = m_propertiesFirst[m_propertyNamePassword];
                    // All files have the same non-null password: the box is enabled and shows it.
                    // The shared value is null, or the values differ (for example "a" and "b"):
                    // the box is disabled and cleared.
                    if (m_propertyAllSameFlags[m_propertyNamePassword])
                    {
                        if (propertyFirst != null)
                        {
                            this.m_uiTextBoxPassword.Enabled = true;
                            this.m_uiTextBoxPassword.Text = propertyFirst as string;
                        }
                        else
                        {
                            this.m_uiTextBoxPassword.Enabled = false;
                            this.m_uiTextBoxPassword.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.m_uiTextBoxPassword.Enabled = false;
                        this.m_uiTextBoxPassword.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during the refresh is logged to the application output instead of
                // being raised.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
    }
}
