/*
 * Configures the import of ArcInfo binary grid, RAW, BIL, BSQ and BIP raster files on top of the
 * raster base panel, adding a pyramid-building check box and an ignore-mode / ignore-values group.
 * The header caption is chosen from the type of the first data file, both when the panel is built
 * and whenever DataFileInfos is set. The constructor builds the controls, sets their captions,
 * fills the dataset and encode type choices and then wires events. Control edits are written
 * through SetProperty into the ImportSetting of every file in m_dataFileInfos, gated by m_isFocus.
 * UpdateControls reads the other way, from m_propertiesFirst and m_propertyAllSameFlags, keyed by
 * the three property names this class registers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 配置通用栅格导入栅格数据的UI界面。
    /// </summary>
    public class ImportSettingPanelCommonGrid : ImportSettingPanelRasterBase
    {
        #region 公开的字段和属性

        /// <summary>
        /// 设置要导入的数据文件信息。
        /// </summary>
        public override DataFileInfo[] DataFileInfos
        {
            set
            {
                // The base setter runs first, and the caption below is then chosen from
                // m_dataFileInfos.
                base.DataFileInfos = value;

                // The GRD caption is the fallback for a null or empty list, and for a first file
                // whose type matches no case. Only the first file decides: a list that starts with
                // a BIL file gets the BIL caption whatever the later files are.
                string headerText = ConversionResources.String_FormImportGRD_Text;
                if (m_dataFileInfos != null && m_dataFileInfos.Count > 0)
                {
                    FileType fileType = m_dataFileInfos[0].TypeInfo.FileType;
                    switch (fileType)
                    {
                        case FileType.ArcInfoBinGrid:
                            headerText = ConversionResources.String_FormImportGRD_Text;
                            break;
                        case FileType.RAW:
                            headerText = ConversionResources.String_FormImportRAW_Text;
                            break;
                        case FileType.BIL:
                            headerText = ConversionResources.String_FormImportBIL_Text;
                            break;
                        case FileType.BSQ:
                            headerText = ConversionResources.String_FormImportBSQ_Text;
                            break;
                        case FileType.BIP:
                            headerText = ConversionResources.String_FormImportBIP_Text;
                            break;
                    }
                }
                // The caption is written straight to the header here rather than through
                // ProcessUIString, so the other control captions are not reset.
                this.m_importSettingPanelHeader.Text = headerText;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public ImportSettingPanelCommonGrid()
        {
            // This must come first, because ProcessUIString, the Initialize calls and RegistEvent
            // all touch controls it creates.
            InitializeComponent();

            // This repeats the setter's choice for whatever m_dataFileInfos holds at construction;
            // if that is null or empty, the GRD caption is used.
            string headerText = ConversionResources.String_FormImportGRD_Text;
            if (m_dataFileInfos != null && m_dataFileInfos.Count > 0)
            {
                FileType fileType = m_dataFileInfos[0].TypeInfo.FileType;
                switch (fileType)
                {
                    case FileType.ArcInfoBinGrid:
                        headerText = ConversionResources.String_FormImportGRD_Text;
                        break;
                    case FileType.RAW:
                        headerText = ConversionResources.String_FormImportRAW_Text;
                        break;
                    case FileType.BIL:
                        headerText = ConversionResources.String_FormImportBIL_Text;
                        break;
                    case FileType.BSQ:
                        headerText = ConversionResources.String_FormImportBSQ_Text;
                        break;
                    case FileType.BIP:
                        headerText = ConversionResources.String_FormImportBIP_Text;
                        break;
                }
            }

            ProcessUIString(headerText);

            // Fills the dataset type and GRID encode type choices.
            InitializeDatasetType();
            InitializeGRIDEncodeType();

            // Handlers are attached last, after captions and choices are set.
            RegistEvent();
        }

        #endregion

        #region "组件设计器产生的代码"

        //组件设计器必须的变量
        private IContainer components = null;

        /// <summary>
        /// Its state maps to the IsPyramidBuilt import property.
        /// </summary>
        private UICheckBox m_uiCheckBoxIsPyramidBuilt;
        /// <summary>
        /// The designer creates this group and all of its child controls hidden.
        /// </summary>
        private UIGroupBox m_uiGroupBoxIgnoreSetting;
        private UILabel m_uiLabelIgnoreValues;
        private UILabel m_uiLabelIgnoreMode;
        private UIButton m_uiButtonIgnoreValues;
        private ComboBoxIgnoreMode m_uiComboBoxIgnoreMode;

        //UserControl 重写 Dispose 以清理组件列表。
        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base class disposes its own.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        //组件设计器生成的代码
        private void InitializeComponent()
        {
            ComboBoxItem comboBoxItem1 = new ComboBoxItem();
            ComboBoxItem comboBoxItem2 = new ComboBoxItem();
            ComboBoxItem comboBoxItem3 = new ComboBoxItem();
            this.m_uiCheckBoxIsPyramidBuilt = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiGroupBoxIgnoreSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiComboBoxIgnoreMode = new SuperMap.Desktop.UI.Conversion.ComboBoxIgnoreMode();
            this.m_uiLabelIgnoreValues = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelIgnoreMode = new SuperMap.Desktop.UI.UILabel();
            this.m_uiButtonIgnoreValues = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.m_uiGroupBoxIgnoreSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasetType
            // 
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxDatasetType.Visible = false;
            // 
            // m_labelDatasetType
            // 
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(263, 51);
            this.m_uiLabelDatasetType.Visible = false;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.Location = new System.Drawing.Point(8, 51);
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(118, 48);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(542, 31);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxIsPyramidBuilt);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxIsPyramidBuilt, 0);
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(10, 353);
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(458, 347);
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(123, 350);
            this.m_uiTextBoxSourceFile.Visible = false;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(5, 173);
            this.m_uiGroupBoxSourceFile.TabIndex = 4;
            // 
            // m_uiCheckBoxIsPyramidBuilt
            // 
            this.m_uiCheckBoxIsPyramidBuilt.AutoSize = true;
            this.m_uiCheckBoxIsPyramidBuilt.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsPyramidBuilt.Location = new System.Drawing.Point(265, 22);
            this.m_uiCheckBoxIsPyramidBuilt.Name = "m_uiCheckBoxIsPyramidBuilt";
            this.m_uiCheckBoxIsPyramidBuilt.Size = new System.Drawing.Size(108, 16);
            this.m_uiCheckBoxIsPyramidBuilt.TabIndex = 8;
            this.m_uiCheckBoxIsPyramidBuilt.Text = "IsPyramidBuilt";
            this.m_uiCheckBoxIsPyramidBuilt.UseVisualStyleBackColor = false;
            // 
            // m_uiGroupBoxIgnoreSetting
            // 
            this.m_uiGroupBoxIgnoreSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiComboBoxIgnoreMode);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiLabelIgnoreValues);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiLabelIgnoreMode);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiButtonIgnoreValues);
            this.m_uiGroupBoxIgnoreSetting.Location = new System.Drawing.Point(5, 376);
            this.m_uiGroupBoxIgnoreSetting.Name = "m_uiGroupBoxIgnoreSetting";
            this.m_uiGroupBoxIgnoreSetting.Size = new System.Drawing.Size(534, 55);
            this.m_uiGroupBoxIgnoreSetting.TabIndex = 3;
            this.m_uiGroupBoxIgnoreSetting.TabStop = false;
            this.m_uiGroupBoxIgnoreSetting.Text = "IgnoreSetting";
            this.m_uiGroupBoxIgnoreSetting.Visible = false;
            // 
            // m_uiComboBoxIgnoreMode
            // 
            this.m_uiComboBoxIgnoreMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_uiComboBoxIgnoreMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxIgnoreMode.FormattingEnabled = true;
            comboBoxItem1.Data = IgnoreMode.IgnoreNone;
            comboBoxItem1.Image = null;
            comboBoxItem1.Name = "不忽略";
            comboBoxItem2.Data = IgnoreMode.IgnoreBorder;
            comboBoxItem2.Image = null;
            comboBoxItem2.Name = "按扫描线忽略";
            comboBoxItem3.Data = IgnoreMode.IgnoreSignal;
            comboBoxItem3.Image = null;
            comboBoxItem3.Name = "按值忽略";
            this.m_uiComboBoxIgnoreMode.Items.AddRange(new object[] {
            comboBoxItem1,
            comboBoxItem2,
            comboBoxItem3});
            this.m_uiComboBoxIgnoreMode.Location = new System.Drawing.Point(118, 22);
            this.m_uiComboBoxIgnoreMode.Name = "m_uiComboBoxIgnoreMode";
            this.m_uiComboBoxIgnoreMode.SelectedImportMode = SuperMap.Data.Conversion.IgnoreMode.IgnoreNone;
            this.m_uiComboBoxIgnoreMode.Size = new System.Drawing.Size(132, 20);
            this.m_uiComboBoxIgnoreMode.TabIndex = 1;
            this.m_uiComboBoxIgnoreMode.Visible = false;
            // 
            // m_uiLabelIgnoreValues
            // 
            this.m_uiLabelIgnoreValues.AutoSize = true;
            this.m_uiLabelIgnoreValues.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelIgnoreValues.Location = new System.Drawing.Point(263, 25);
            this.m_uiLabelIgnoreValues.Name = "m_uiLabelIgnoreValues";
            this.m_uiLabelIgnoreValues.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelIgnoreValues.TabIndex = 2;
            this.m_uiLabelIgnoreValues.Text = "Ignore Values:";
            this.m_uiLabelIgnoreValues.Visible = false;
            // 
            // m_uiLabelIgnoreMode
            // 
            this.m_uiLabelIgnoreMode.AutoSize = true;
            this.m_uiLabelIgnoreMode.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelIgnoreMode.Location = new System.Drawing.Point(8, 25);
            this.m_uiLabelIgnoreMode.Name = "m_uiLabelIgnoreMode";
            this.m_uiLabelIgnoreMode.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelIgnoreMode.TabIndex = 0;
            this.m_uiLabelIgnoreMode.Text = "Ignore Mode:";
            this.m_uiLabelIgnoreMode.Visible = false;
            // 
            // m_uiButtonIgnoreValues
            // 
            this.m_uiButtonIgnoreValues.Location = new System.Drawing.Point(396, 20);
            this.m_uiButtonIgnoreValues.Name = "m_uiButtonIgnoreValues";
            this.m_uiButtonIgnoreValues.Size = new System.Drawing.Size(132, 22);
            this.m_uiButtonIgnoreValues.TabIndex = 3;
            this.m_uiButtonIgnoreValues.Text = "IgnoreTable";
            this.m_uiButtonIgnoreValues.UseVisualStyleBackColor = true;
            this.m_uiButtonIgnoreValues.Visible = false;
            // 
            // ImportSettingPanelCommonGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiGroupBoxIgnoreSetting);
            this.Name = "ImportSettingPanelCommonGrid";
            this.Size = new System.Drawing.Size(542, 257);
            this.Controls.SetChildIndex(this.m_uiGroupBoxConversionParams, 0);
            this.Controls.SetChildIndex(this.m_importSettingPanelHeader, 0);
            this.Controls.SetChildIndex(this.m_uiLabelFilePath, 0);
            this.Controls.SetChildIndex(this.m_groupBoxTargetDatasetInfo, 0);
            this.Controls.SetChildIndex(this.m_uiButtonProperty, 0);
            this.Controls.SetChildIndex(this.m_uiTextBoxSourceFile, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxSourceFile, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxIgnoreSetting, 0);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            this.m_uiGroupBoxIgnoreSetting.ResumeLayout(false);
            this.m_uiGroupBoxIgnoreSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 方法

        /// <summary>
        ///  设置控件的名称。
        /// </summary>
        /// <param name="headerCaption">面板的标题。</param>
        protected override void ProcessUIString(string headerCaption)
        {
            // The base captions are set first. If a resource lookup throws, the exception is only
            // logged, and the captions after the failing line keep their designer text.
            base.ProcessUIString(headerCaption);
            try
            {
                this.m_uiCheckBoxIsPyramidBuilt.Text = ConversionResources.String_ImportImageGridParamContro_CheckBoxIsPyramidBuilt;
                this.m_uiGroupBoxIgnoreSetting.Text = ConversionResources.String_ImportSettingRasterSetting_GroupBoxIgnoreSetting;
                this.m_uiLabelIgnoreMode.Text = ConversionResources.String_ImportSettingRasterSetting_LabelIgnoreMode;
                this.m_uiLabelIgnoreValues.Text = ConversionResources.String_ImportSettingRasterSetting_LabelIgnoreValues;
                this.m_uiButtonIgnoreValues.Text = ConversionResources.String_ImportSettingRasterSetting_ButtonIgnoreValues;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册控件相关的事件。
        /// </summary>
        protected override void RegistEvent()
        {
            base.RegistEvent();
            try
            {
                // A user toggle of a two-state check box raises both CheckStateChanged and
                // CheckedChanged, so IsPyramidBuilt is written twice with the same value.
                this.m_uiCheckBoxIsPyramidBuilt.CheckStateChanged += new EventHandler(m_uiCheckBoxIsPyramidBuilt_CheckStateChanged);
                this.m_uiCheckBoxIsPyramidBuilt.CheckedChanged += new EventHandler(m_uiCheckBoxIsPyramidBuilt_CheckedChanged);
                this.m_uiComboBoxIgnoreMode.SelectedIndexChanged += new EventHandler(m_uiComboBoxIgnoreMode_SelectedIndexChanged);
                this.m_uiButtonIgnoreValues.Click += new EventHandler(m_uiButtonIgnoreValues_Click);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiButtonIgnoreValues_Click(object sender, EventArgs e)
        {
            try
            {
                // The current ignore values come from the first file's cached properties. If that
                // entry is null, the click does nothing.
                object propertyValue = this.m_propertiesFirst[m_propertyNameIgnoreValues];
                if (propertyValue != null)
                {
                    // A stored value that is not a double[] throws here; the catch below logs the
                    // exception.
                    double[] ignoreValues = (double[])propertyValue;
                    _FormImportSettingIgnoreValues formIgnoreValues = new _FormImportSettingIgnoreValues();
                    formIgnoreValues.IgnoreVlaues = ignoreValues;
                    // Only an OK result commits the edit. Cancel leaves the settings and the cache
                    // unchanged.
                    if (formIgnoreValues.ShowDialog(this) == DialogResult.OK)
                    {
                        propertyValue = formIgnoreValues.IgnoreVlaues;
                        // Every file receives the same edited value object, so all files end up
                        // sharing one ignore list.
                        foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                        {
                            this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIgnoreValues, propertyValue);
                            // The cache update sits inside the loop and is repeated for each file;
                            // the result is the same as setting it once.
                            this.m_propertiesFirst[m_propertyNameIgnoreValues] = propertyValue;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiComboBoxIgnoreMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes happen only while m_isFocus is set; other selection changes leave the
                // import settings untouched.
                if (this.m_isFocus)
                {
                    IgnoreMode ignoreMode = this.m_uiComboBoxIgnoreMode.SelectedImportMode;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        // The mode chosen in the combo is applied to every loaded file, not just
                        // the first.
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIgnoreMode, ignoreMode);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsPyramidBuilt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // This is true only for Checked, so an Indeterminate state is written as
                    // false.
                    object propertyValue = (this.m_uiCheckBoxIsPyramidBuilt.CheckState == CheckState.Checked);
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsPyramidBuilt, propertyValue);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsPyramidBuilt_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    object propertyValue = (this.m_uiCheckBoxIsPyramidBuilt.CheckState == CheckState.Checked);
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        // This does the same write as the CheckedChanged handler.
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsPyramidBuilt, propertyValue);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将属性设置项的名称加入到列表中。
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();
            try
            {
                // The names are appended after the base names. They are the keys the handlers and
                // UpdateControls use in m_propertiesFirst and m_propertyAllSameFlags.
                this.m_propertyNames.AddRange(new string[] { m_propertyNameIsPyramidBuilt, m_propertyNameIgnoreMode, m_propertyNameIgnoreValues });
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新控件状态。
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();
            try
            {
                // The check box is refreshed from the all-same flag and the first file's value.
                this.UpdateCheckBox(this.m_uiCheckBoxIsPyramidBuilt, this.m_propertyAllSameFlags[m_propertyNameIsPyramidBuilt], this.m_propertiesFirst[m_propertyNameIsPyramidBuilt], false);
                if (this.m_uiComboBoxIgnoreMode != null)
                {
                    object ignoreMode = this.m_propertiesFirst[m_propertyNameIgnoreMode];
                    // When the files disagree on ignore mode, the combo is left as it was.
                    if (this.m_propertyAllSameFlags[m_propertyNameIgnoreMode])
                    {
                        // A shared non-null mode selects that mode and enables the combo.
                        if (ignoreMode != null)
                        {
                            this.m_uiComboBoxIgnoreMode.Enabled = true;
                            this.m_uiComboBoxIgnoreMode.SelectedImportMode = (IgnoreMode)ignoreMode;
                        }
                        else
                        {
                            // A shared null mode disables the combo and clears its selection.
                            this.m_uiComboBoxIgnoreMode.Enabled = false;
                            this.m_uiComboBoxIgnoreMode.SelectedItem = null;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

        #endregion

        #region 字段

        /// <summary>
        /// These strings are both the property names passed to SetProperty and the dictionary keys
        /// for the cached values and all-same flags.
        /// </summary>
        private static string m_propertyNameIsPyramidBuilt = "IsPyramidBuilt";
        private static string m_propertyNameIgnoreMode = "IgnoreMode";
        private static string m_propertyNameIgnoreValues = "IgnoreValues";

        #endregion

    }
}
