/*
 * An import settings panel for Excel sources that adds a "first row holds field names" check box
 * to the vector import panel. The constructor runs InitializeComponent, then ProcessUIString, then
 * RegistEvent, because the later two use the check box the first one creates. A change to the
 * check box is written to the import setting of every entry in m_dataFileInfos, both by property
 * name through SetProperty and directly as ImportSettingExcel.IsFirstRowField. UpdateControls
 * reads those settings back and shows Checked, Unchecked or Indeterminate, with both handlers
 * detached while it writes the state.
 */
using System;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.CommonControls;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// ImportSettingPanelExcel 没有使用的方法屏蔽
    /// </summary>
    public class ImportSettingPanelExcel : ImportSettingPanelVectorBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 首行为字段名复选框
        /// </summary>
        private UICheckBox m_uiCheckBoxFirstRowIsField;

        /// <summary>
        /// 首行为字段名属性
        /// </summary>
        private static string m_propertyNameFirstRowIsField = "FirstRowIsField";
    
        /// <summary>
        /// 构造一个 ImportSettingPanelExcel 控件的新实例
        /// </summary>
        public ImportSettingPanelExcel()
        {
            // Must run first: it creates m_uiCheckBoxFirstRowIsField, which ProcessUIString and
            // RegistEvent both use.
            InitializeComponent();
            this.ProcessUIString(ConversionResources.String_FormImportExcel_Text);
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
            this.m_uiCheckBoxFirstRowIsField = new UICheckBox();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 76);
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.Location = new System.Drawing.Point(397, 78);
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(266, 85);
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.Location = new System.Drawing.Point(6, 85);
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(127, 83);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(547, 31);
            // 
            // m_uiLabelConversionMode
            // 
            this.m_uiLabelConversionMode.Location = new System.Drawing.Point(5, 25);
            this.m_uiLabelConversionMode.Visible = false;
            // 
            // m_uiComboBoxImportMode
            // 
            this.m_uiComboBoxImportMode.Location = new System.Drawing.Point(118, 22);
            this.m_uiComboBoxImportMode.Visible = false;
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxFirstRowIsField);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 116);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 57);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxFirstRowIsField, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(526, 301);
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(11, 12);
            this.m_uiGroupBoxSourceFile.Visible = false;
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 195);
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(456, 193);
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(8, 195);
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(265, 87);
            // 
            // m_uiCheckBoxCreateFieldIndex
            // 
            this.m_uiCheckBoxCreateFieldIndex.Location = new System.Drawing.Point(6, 50);
            // 
            // m_uiCheckBoxFirstRowIsField
            // 
            this.m_uiCheckBoxFirstRowIsField.AutoSize = true;
            this.m_uiCheckBoxFirstRowIsField.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxFirstRowIsField.Location = new System.Drawing.Point(6, 24);
            this.m_uiCheckBoxFirstRowIsField.Name = "m_uiCheckBoxFirstRowIsField";
            this.m_uiCheckBoxFirstRowIsField.Size = new System.Drawing.Size(102, 16);
            this.m_uiCheckBoxFirstRowIsField.TabIndex = 10;
            this.m_uiCheckBoxFirstRowIsField.Text = "firstRowField";
            this.m_uiCheckBoxFirstRowIsField.UseVisualStyleBackColor = false;
            this.m_uiCheckBoxFirstRowIsField.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxFirstRowIsField_CheckedChanged_1);
            // 
            // ImportSettingPanelExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelExcel";
            this.Size = new System.Drawing.Size(547, 242);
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
        /// 文本处理，包括"首行为字段名"的复选框名称改变
        /// </summary>
        /// <param name="headerCaption">弹出对话框的标题</param>
        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);

            // Replaces the designer placeholder text "firstRowField" with the localized caption.
            this.m_uiCheckBoxFirstRowIsField.Text = ConversionResources.String_ImportSettingPanel_Checkbox_FirstRowisField;
        }

        /// <summary>
        /// 内部的各组件注册事件，其中包括首行为字段名复选框的事件，其余注册事件的方法在父类中进行
        /// </summary>
        protected override void RegistEvent()
        {
            base.RegistEvent();

            // Excel相关的组件
            this.m_uiCheckBoxFirstRowIsField.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxFirstRowIsField_CheckedChanged);
            // Both events are handled, and each one writes the flag to all settings through its
            // own path.
            this.m_uiCheckBoxFirstRowIsField.CheckStateChanged += new EventHandler(this.m_uiCheckBoxFirstRowIsField_CheckStateChanged);
        }

        /// <summary>
        /// 首行为字段名更改后，回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxFirstRowIsField_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checked is boxed to object for SetProperty; in WinForms Checked is true for
                // Indeterminate as well as for Checked.
                object checkValue = this.m_uiCheckBoxFirstRowIsField.Checked;
                foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                {
                    // Sets the property named "FirstRowIsField" on each file's import setting.
                    SetProperty(dataFileInfo.ImportSetting, ImportSettingPanelExcel.m_propertyNameFirstRowIsField, checkValue);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged as a stack trace to the application output instead of
                // leaving the event handler.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 首行为字段名更改后，回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxFirstRowIsField_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a fully checked box counts as true; Indeterminate gives false here.
                object checkValue = this.m_uiCheckBoxFirstRowIsField.CheckState == CheckState.Checked ? true : false;

                foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                {
                    ImportSettingExcel importSetting = dataFileInfo.ImportSetting as ImportSettingExcel;
                    // A setting that is not ImportSettingExcel yields null, so the assignment
                    // throws, the exception is logged below and the remaining files are not
                    // updated.
                    importSetting.IsFirstRowField = (bool)checkValue;
                }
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
            base.UpdateControls();

            // Detached so that setting CheckState below does not fire the handlers and write the
            // shown state back into every file's setting.
            this.m_uiCheckBoxFirstRowIsField.CheckedChanged -= new EventHandler(this.m_uiCheckBoxFirstRowIsField_CheckedChanged);
            this.m_uiCheckBoxFirstRowIsField.CheckStateChanged -= new EventHandler(this.m_uiCheckBoxFirstRowIsField_CheckStateChanged);

            // Index 0 requires at least one entry, and its value is the reference the other files
            // are compared against.
            ImportSettingExcel importSettingFirst = m_dataFileInfos[0].ImportSetting as ImportSettingExcel;
            bool isFirstRowField = importSettingFirst.IsFirstRowField;
            bool firstRowIsFieldAllSame = true;

            ImportSettingExcel importSetting = null;
            foreach (DataFileInfo fileInfo in this.m_dataFileInfos)
            {
                // The reference comparison skips the first setting itself.
                if (fileInfo.ImportSetting != importSettingFirst)
                {
                    importSetting = fileInfo.ImportSetting as ImportSettingExcel;
                    // Stops at the first mismatch; for example, three files with true, true, false
                    // end the loop at the third and show Indeterminate.
                    if (importSetting.FirstRowIsField != isFirstRowField)
                    {
                        firstRowIsFieldAllSame = false;
                        break;
                    }
                }
            }

            if (firstRowIsFieldAllSame)
            {
                m_uiCheckBoxFirstRowIsField.CheckState = isFirstRowField ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                m_uiCheckBoxFirstRowIsField.CheckState = CheckState.Indeterminate;
            }

            // Reattached only after the displayed state has been set.
            m_uiCheckBoxFirstRowIsField.CheckedChanged += new EventHandler(m_uiCheckBoxFirstRowIsField_CheckedChanged);
            m_uiCheckBoxFirstRowIsField.CheckStateChanged += new EventHandler(m_uiCheckBoxFirstRowIsField_CheckStateChanged);
        }

        private void m_uiCheckBoxFirstRowIsField_CheckedChanged_1(object sender, EventArgs e)
        {

        }
    }
}
