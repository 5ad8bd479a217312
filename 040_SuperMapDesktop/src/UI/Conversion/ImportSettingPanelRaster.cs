/*
 * A WinForms panel for editing the raster import settings of one or more selected source files at
 * once: multiband import mode, password and world file path, on top of what the base panel offers.
 * UpdateControls reads each setting from the base's shared state, which holds the first file's
 * value and a flag saying whether every file agrees, and shows it in a control. User edits flow
 * back through the event handlers, which write one value to the ImportSetting of each entry in
 * m_dataFileInfos through SetProperty. Focus checks in those handlers stop values set by code from
 * being written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap. Desktop;

namespace SuperMap.Desktop.UI.Conversion
{
    public class ImportSettingPanelRaster : ImportSettingPanelRasterBase
    {
        private IContainer components;
        #region UI控件

        /// <summary>
        /// 多波段导入方式下拉列表
        /// </summary>	
        protected ComboBoxMultiBandImportMode m_comboBoxMultiBandImportMode;

        /// <summary>
        /// 多波段导入方式标签
        /// </summary>	
        protected SuperMap.Desktop.UI.UILabel m_uiLabelMultiBandImportMode;

        protected SuperMap.Desktop.UI.UITextBox m_uiTextBoxPassword;

        protected SuperMap.Desktop.UI.UILabel m_uiLabelPassword;

        protected SuperMap.Desktop.UI.UITextBoxWithButton m_uiTextBoxWorldFilePath;

        protected SuperMap.Desktop.UI.UILabel m_uiLabelWordFilePath;

        #endregion
        #region 变量

        /// <summary>
        /// Passed to SetProperty and used as a key into m_propertiesFirst and
        /// m_propertyAllSameFlags, so it must match the property name on the import setting or both
        /// reading and writing of the world file path stop working.
        /// </summary>
        protected static string m_propertyNameWorldFilePath = "WorldFilePath";

        /// <summary>
        /// 多波段导入方式在导入设置实例中的字段名称
        /// </summary>		
        protected static string m_propertyNameMultiBandImportMode = "MultiBandImportMode";

        /// <summary>
        /// Key for the password setting, used the same way as the other property-name keys for
        /// reading and writing.
        /// </summary>
        protected static string m_propertyNamePassword = "Password";

        #endregion
        #region 构造函数和释放

        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the three new label and input pairs to the conversion group and calls
        /// SetChildIndex(…, 0) for each, so the last one added ends up frontmost. Hides the base's
        /// source file label, text box, button and target name. The dataset and encode type lists
        /// start empty, and the constructor then calls InitializeDatasetType and
        /// InitializeEncodeType. The three designer combo items, with MultiBand preselected, are
        /// replaced by ResetItems in UpdateControls.
        /// </summary>
        private void InitializeComponent()
        {
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem1 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem2 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem3 = new SuperMap.Desktop.UI.ComboBoxItem();
            this.m_comboBoxMultiBandImportMode = new SuperMap.Desktop.UI.ComboBoxMultiBandImportMode();
            this.m_uiLabelMultiBandImportMode = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiLabelPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxWorldFilePath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_uiLabelWordFilePath = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_uiComboBoxDatasetType
            // 
            this.m_uiComboBoxDatasetType.Location = new System.Drawing.Point(396, 20);
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(261, 23);
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(543, 31);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxWorldFilePath);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelWordFilePath);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxPassword);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelPassword);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_comboBoxMultiBandImportMode);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelMultiBandImportMode);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 108);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelMultiBandImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_comboBoxMultiBandImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelPassword, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxPassword, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelWordFilePath, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxWorldFilePath, 0);
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(8, 349);
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(456, 343);
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(121, 346);
            this.m_uiTextBoxSourceFile.Visible = false;
            // 
            // m_uiLabelDatasetName
            // 
            this.m_uiLabelDatasetName.Visible = false;
            // 
            // m_uiTextBoxTargetName
            // 
            this.m_uiTextBoxTargetName.Location = new System.Drawing.Point(396, 20);
            this.m_uiTextBoxTargetName.Visible = false;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 230);
            // 
            // m_comboBoxMultiBandImportMode
            // 
            this.m_comboBoxMultiBandImportMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMultiBandImportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMultiBandImportMode.FormattingEnabled = true;
            comboBoxItem1.Data = SuperMap.Data.Conversion.MultiBandImportMode.SingleBand;
            comboBoxItem1.Image = null;
            comboBoxItem1.Name = "多个单波段";
            comboBoxItem2.Data = SuperMap.Data.Conversion.MultiBandImportMode.MultiBand;
            comboBoxItem2.Image = null;
            comboBoxItem2.Name = "多波段";
            comboBoxItem3.Data = SuperMap.Data.Conversion.MultiBandImportMode.Composite;
            comboBoxItem3.Image = null;
            comboBoxItem3.Name = "合成波段";
            this.m_comboBoxMultiBandImportMode.Items.AddRange(new object[] {
            comboBoxItem1,
            comboBoxItem2,
            comboBoxItem3});
            this.m_comboBoxMultiBandImportMode.Location = new System.Drawing.Point(396, 19);
            this.m_comboBoxMultiBandImportMode.Margin = new System.Windows.Forms.Padding(2);
            this.m_comboBoxMultiBandImportMode.Name = "m_comboBoxMultiBandImportMode";
            this.m_comboBoxMultiBandImportMode.SelectedImportMode = SuperMap.Data.Conversion.MultiBandImportMode.MultiBand;
            this.m_comboBoxMultiBandImportMode.Size = new System.Drawing.Size(132, 20);
            this.m_comboBoxMultiBandImportMode.TabIndex = 5;
            // 
            // m_uiLabelMultiBandImportMode
            // 
            this.m_uiLabelMultiBandImportMode.AutoSize = true;
            this.m_uiLabelMultiBandImportMode.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelMultiBandImportMode.Location = new System.Drawing.Point(263, 22);
            this.m_uiLabelMultiBandImportMode.Name = "m_uiLabelMultiBandImportMode";
            this.m_uiLabelMultiBandImportMode.Size = new System.Drawing.Size(137, 12);
            this.m_uiLabelMultiBandImportMode.TabIndex = 4;
            this.m_uiLabelMultiBandImportMode.Text = "MultiBand Import Mode:";
            // 
            // m_uiTextBoxPassword
            // 
            this.m_uiTextBoxPassword.Location = new System.Drawing.Point(118, 48);
            this.m_uiTextBoxPassword.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiTextBoxPassword.Name = "m_uiTextBoxPassword";
            this.m_uiTextBoxPassword.Size = new System.Drawing.Size(132, 21);
            this.m_uiTextBoxPassword.TabIndex = 7;
            this.m_uiTextBoxPassword.UseSystemPasswordChar = true;
            // 
            // m_uiLabelPassword
            // 
            this.m_uiLabelPassword.AutoSize = true;
            this.m_uiLabelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelPassword.Location = new System.Drawing.Point(6, 51);
            this.m_uiLabelPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_uiLabelPassword.Name = "m_uiLabelPassword";
            this.m_uiLabelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelPassword.TabIndex = 6;
            this.m_uiLabelPassword.Text = "Password:";
            // 
            // m_uiTextBoxWorldFilePath
            // 
            this.m_uiTextBoxWorldFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxWorldFilePath.Description = SuperMap.Desktop.Properties.ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_uiTextBoxWorldFilePath.Filter = SuperMap.Desktop.Properties.ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.InitialDirectory = null;
            this.m_uiTextBoxWorldFilePath.Location = new System.Drawing.Point(118, 76);
            this.m_uiTextBoxWorldFilePath.Margin = new System.Windows.Forms.Padding(5);
            this.m_uiTextBoxWorldFilePath.MultiSelect = false;
            this.m_uiTextBoxWorldFilePath.Name = "m_uiTextBoxWorldFilePath";
            this.m_uiTextBoxWorldFilePath.Size = new System.Drawing.Size(408, 21);
            this.m_uiTextBoxWorldFilePath.TabIndex = 11;
            this.m_uiTextBoxWorldFilePath.Title = SuperMap.Desktop.Properties.ConversionResources.String;
            // 
            // m_uiLabelWordFilePath
            // 
            this.m_uiLabelWordFilePath.AutoSize = true;
            this.m_uiLabelWordFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelWordFilePath.Location = new System.Drawing.Point(6, 81);
            this.m_uiLabelWordFilePath.Name = "m_uiLabelWordFilePath";
            this.m_uiLabelWordFilePath.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelWordFilePath.TabIndex = 10;
            this.m_uiLabelWordFilePath.Text = "World File Path:";
            // 
            // ImportSettingPanelRaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelRaster";
            this.Size = new System.Drawing.Size(543, 320);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        # region 构造函数

        /// <summary>
        /// Order matters: every later step touches controls created by InitializeComponent.
        /// RegistEvent runs last, so the designer's SelectedImportMode assignment fires no handler.
        /// </summary>
        public ImportSettingPanelRaster()
        {
            InitializeComponent();
            InitializeDatasetType();
            InitializeEncodeType();
            ProcessUIString(ConversionResources.String_FormImportRaster_Text);
            RegistEvent();
        }

        #endregion
        #region 重写父类方法
        /// <summary>
        /// 根据不同的窗口类型初始化控件上的字符串
        /// </summary>
        protected override void ProcessUIString(string headerCaption)
        {
            // Base captions come first. The English designer texts on the three new labels are
            // then replaced with resource strings.
            base.ProcessUIString(headerCaption);
            this.m_uiLabelMultiBandImportMode.Text = ConversionResources.String_ImportImageGridParamControl_LabelBandImportMode;
            this.m_uiLabelWordFilePath.Text = ConversionResources.String_FormExport_LabelWorldFile;
            this.m_uiLabelPassword.Text = ConversionResources.String_ImportImageGridParamControl_LabelPassword;
        }

        /// <summary>
        /// 注册相关事件
        /// </summary>
        protected override void RegistEvent()
        {
            // The base subscriptions are kept, and the three new controls are added on top.
            base.RegistEvent();

            this.m_comboBoxMultiBandImportMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMultiBandImportMode_SelectedIndexChanged);
            this.m_uiTextBoxPassword.TextChanged += m_uiTextBoxPassword_TextChanged;
            this.m_uiTextBoxWorldFilePath.TextChanged += this.m_uiTextBoxWorldFilePath_TextChanged;
        }
        #endregion
        #region 控件事件

        private void m_uiTextBoxWorldFilePath_TextChanged(object sender, EventArgs e)
        {
            // The handler writes only while the user is editing. The control is composite, so
            // focus may sit on an inner child, which is why ContainsFocus is checked rather than
            // Focused. Without this guard, UpdateControls setting Text (including clearing it for
            // mixed values) would overwrite the path of every selected file.
            if (this.m_uiTextBoxWorldFilePath.ContainsFocus)
            {
                var propertyValue = this.m_uiTextBoxWorldFilePath.Text;
                foreach (var dataFileInfo in this.m_dataFileInfos)
                {
                    this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameWorldFilePath, propertyValue);
                }
            }
        }

        /// <summary>
        /// The text is written to the Password of each selected file only while the text box itself
        /// has focus, so text assigned by UpdateControls is not pushed back.
        /// </summary>
        private void m_uiTextBoxPassword_TextChanged(object sender, EventArgs e)
        {
            if (this.m_uiTextBoxPassword.Focused)
            {
                var propertyValue = this.m_uiTextBoxPassword.Text;
                foreach (var dataFileInfo in this.m_dataFileInfos)
                {
                    this.SetProperty(dataFileInfo.ImportSetting, m_propertyNamePassword, propertyValue);
                }
            }
        }

        /// <summary>
        /// 当多波段导入方式改变时更新属性表中多波段导入方式的值
        /// </summary>
        private void m_comboBoxMultiBandImportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // m_isFocus is managed outside this method. While it is false, a selection made by
            // code changes no setting.
            if (m_isFocus)
            {
                MultiBandImportMode multiBandImportMode = this.m_comboBoxMultiBandImportMode.SelectedImportMode;

                foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                {
                    // Files that do not support the chosen mode keep their old value and get an
                    // output message naming their source path and the mode. For example, choosing
                    // Composite for two files where only one supports it produces one message and
                    // one update.
                    if (!dataFileInfo.IsSupportMultiBandImportMode(multiBandImportMode))
                    {
                        string outPut = string.Format(ConversionResources.String_DataImport_MultiBandImportMode_NotSupport, dataFileInfo.ImportSetting.SourceFilePath, ComboBoxMultiBandImportMode.GetImportModeName(multiBandImportMode));
                        Application.ActiveApplication.Output.Output(outPut);
                    }
                    else
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameMultiBandImportMode, multiBandImportMode);
                    }
                }
            }
        }

        /// <summary>
        /// 数据集类型改变，那么波段导入方式也得改变
        /// </summary>
        protected override void m_uiComboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // True only for Grid. Choosing any other type writes false to every selected
                    // file.
                    bool isImportingAsGrid = this.m_uiComboBoxDatasetType.SelectedDatasetType == DatasetType.Grid;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, ImportSettingPanelRasterBase.m_propertyNameImportingAsGrid, isImportingAsGrid);
                    }

                    // The mode list is rebuilt from the first file's supported modes and its
                    // current value only. With a mixed selection, the other files' supported modes
                    // do not shape the list.
                    if (this.m_comboBoxMultiBandImportMode.Enabled)
                    {
                        MultiBandImportMode[] supportMultiBandImportModes = this.m_dataFileInfos[0].GetSupportMultiBandImportModes();
                        var importSettings = this.m_dataFileInfos[0].ImportSetting;
                        this.m_comboBoxMultiBandImportMode.ResetItems(supportMultiBandImportModes);

                        object propertyValue = this.GetProperty(importSettings, "MultiBandImportMode");
                        if (propertyValue != null)
                        {
                            MultiBandImportMode multiBandImportMode = (MultiBandImportMode)propertyValue;
                            // The choice falls back in a fixed order: keep the current mode if it
                            // is supported, else Composite, else MultiBand, else the first item.
                            // For example, current SingleBand with supported {MultiBand,
                            // Composite} selects Composite.
                            if (DataFileInfo.CantainMultiBandImportMode(supportMultiBandImportModes, multiBandImportMode))
                            {
                                this.m_comboBoxMultiBandImportMode.SelectedImportMode = multiBandImportMode;
                            }
                            else
                            {
                                if (DataFileInfo.CantainMultiBandImportMode(supportMultiBandImportModes, MultiBandImportMode.Composite))
                                {
                                    this.m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.Composite;
                                }
                                else if (DataFileInfo.CantainMultiBandImportMode(supportMultiBandImportModes, MultiBandImportMode.MultiBand))
                                {
                                    this.m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.MultiBand;
                                }
                                else
                                {
                                    this.m_comboBoxMultiBandImportMode.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // With no stored mode, the first item of the rebuilt list is selected.
                            this.m_comboBoxMultiBandImportMode.SelectedIndex = 0;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Only the stack trace is written to output and nothing is rethrown. Files updated
                // before the failure keep their new ImportingAsGrid value.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 继承虚方法

        /// <summary>
        /// 将属性名称填充到属性名称列表中
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            // These three names are appended after the base names, so the base's per-property
            // lookups also cover them.
            base.AddPropertyNamesToList();
            try
            {
                this.m_propertyNames.AddRange(new string[]{m_propertyNameWorldFilePath, m_propertyNameMultiBandImportMode, m_propertyNamePassword
                    });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 依据属性值决定控件的值，是否可用等
        /// </summary>
        protected override void UpdateControls()
        {
            try
            {
                // The base fills its shared property state and its own controls before the values
                // below are read.
                base.UpdateControls();

                #region 多波段导入方式
                // If any selected file lacks the property, the combo is disabled.
                if (this.CheckAllDataHasThisProperty(m_propertyNameMultiBandImportMode))
                {
                    if (this.m_comboBoxMultiBandImportMode != null)
                    {
                        object propertyValue = this.m_propertiesFirst[m_propertyNameMultiBandImportMode];

                        // Items are reset from m_supportMultiBandImportModes before a value is
                        // selected, so the value shown comes from this rebuilt list.
                        this.m_comboBoxMultiBandImportMode.ResetItems(this.m_supportMultiBandImportModes.ToArray());
                        // There are three cases. All files agree on a non-null value: the combo is
                        // enabled and shows that value. All agree on null: it is disabled and
                        // empty. Values differ: it is enabled but empty, so the user can pick one
                        // value for all files.
                        if (m_propertyAllSameFlags[m_propertyNameMultiBandImportMode])
                        {
                            if (propertyValue != null)
                            {
                                this.m_comboBoxMultiBandImportMode.Enabled = true;
                                this.m_comboBoxMultiBandImportMode.SelectedImportMode = (MultiBandImportMode)propertyValue;
                            }
                            else
                            {
                                this.m_comboBoxMultiBandImportMode.Enabled = false;
                                this.m_comboBoxMultiBandImportMode.SelectedItem = null;
                            }
                        }
                        else
                        {
                            this.m_comboBoxMultiBandImportMode.Enabled = true;
                            this.m_comboBoxMultiBandImportMode.SelectedItem = null;
                        }
                        // Whatever the branch above chose, a single JPG, PNG or BMP setting in the
                        // selection disables and clears the combo. For example, TIF plus PNG
                        // leaves it disabled.
                        foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                        {
                            if (dataFileInfo.ImportSetting is ImportSettingJPG || dataFileInfo.ImportSetting is ImportSettingPNG || dataFileInfo.ImportSetting is ImportSettingBMP)
                            {
                                this.m_comboBoxMultiBandImportMode.Enabled = false;
                                this.m_comboBoxMultiBandImportMode.SelectedItem = null;
                            }
                        }
                    }
                }
                else
                {
                    this.m_comboBoxMultiBandImportMode.Enabled = false;
                }
                #endregion

                #region m_uiTextBoxPassword

                // A hidden password box is left untouched.
                if (this.m_uiTextBoxPassword.Visible)
                {
                    if (this.CheckAllDataHasThisProperty(m_propertyNamePassword))
                    {
                        object propertyValue = this.m_propertiesFirst[m_propertyNamePassword];
                        // Same three-way rule as the mode combo. Differing passwords show an empty
                        // but enabled box. Since the box has no focus here, these assignments are
                        // not written back.
                        if (this.m_propertyAllSameFlags[m_propertyNamePassword])
                        {
                            if (propertyValue != null)
                            {
                                this.m_uiTextBoxPassword.Enabled = true;
                                this.m_uiTextBoxPassword.Text = propertyValue as string;
                            }
                            else
                            {
                                this.m_uiTextBoxPassword.Enabled = false;
                                this.m_uiTextBoxPassword.Text = string.Empty;
                            }
                        }
                        else
                        {
                            this.m_uiTextBoxPassword.Enabled = true;
                            this.m_uiTextBoxPassword.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.m_uiTextBoxPassword.Enabled = false;
                    }

                }

                #endregion

                #region m_uiTextBoxWorldFilePath
                if (this.m_uiTextBoxWorldFilePath.Visible)
                {
                    if (this.CheckAllDataHasThisProperty(m_propertyNameWorldFilePath))
                    {
                        // The filter is filled only when it is empty, so a filter set earlier is
                        // kept.
                        if (string.IsNullOrEmpty(this.m_uiTextBoxWorldFilePath.Filter))
                        {
                            this.m_uiTextBoxWorldFilePath.Filter = ConversionResources.String_FilterWorldFilePath;
                        }

                        object propertyValue = this.m_propertiesFirst[m_propertyNameWorldFilePath];
                        // Same three-way rule. The Text assignments here rely on the ContainsFocus
                        // guard in the handler so that they do not overwrite each file's path.
                        if (this.m_propertyAllSameFlags[m_propertyNameWorldFilePath])
                        {
                            if (propertyValue != null)
                            {
                                this.m_uiTextBoxWorldFilePath.Enabled = true;
                                this.m_uiTextBoxWorldFilePath.Text = propertyValue as string;
                            }
                            else
                            {
                                this.m_uiTextBoxWorldFilePath.Enabled = false;
                                this.m_uiTextBoxWorldFilePath.Text = string.Empty;
                            }
                        }
                        else
                        {
                            this.m_uiTextBoxWorldFilePath.Enabled = true;
                            this.m_uiTextBoxWorldFilePath.Text = string.Empty;
                        }
                    }
                    else
                    {
                        // If any file lacks a world file path property, the box is disabled and
                        // cleared.
                        this.m_uiTextBoxWorldFilePath.Enabled = false;
                        this.m_uiTextBoxWorldFilePath.Text = string.Empty;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure while refreshing only logs the stack trace, so the controls updated
                // before it keep their new state.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
