/*
 * Import settings panel for MrSID raster files. It extends the raster base panel with a multi-band
 * import mode box, a world file path box and a hidden ignore-value group. UpdateControls fills
 * these controls from m_propertiesFirst and m_propertyAllSameFlags, using the four keys registered
 * in AddPropertyNamesToList. The change handlers write the user's choice back into the
 * ImportSetting of every entry in m_dataFileInfos through SetProperty. The mode, ignore-mode and
 * world-file handlers write only while the control has focus or m_isFocus is set, so values loaded
 * into the controls are not written back as edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using SuperMap.Data;
using SuperMap.UI.Controls;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Controls;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 栅格数据源导入设置面板。
    /// </summary>
    public class ImportSettingPanelMrSID : ImportSettingPanelRasterBase
    {
        /// <summary>
        /// Property names passed to GetProperty and SetProperty and used as keys into the cached
        /// property tables; the two protected ones can also be used by subclasses.
        /// </summary>
        protected static string m_propertyNameMultiBandImportMode = "MultiBandImportMode";
        protected static string m_propertyNameWorldFilePath = "WorldFilePath";
        private static string m_propertyNameIgnoreMode = "IgnoreMode";
        private static string m_propertyNameIgnoreValues = "IgnoreValues";

        /// <summary>
        /// Designer component container, released in Dispose when it is non-null.
        /// </summary>
        private IContainer components;
        private SuperMap.Desktop.UI.UILabel m_uiLabelMultiBandImportMode;
        private SuperMap.Desktop.UI.ComboBoxMultiBandImportMode m_comboBoxMultiBandImportMode;
        protected SuperMap.Desktop.UI.UITextBoxWithButton m_uiTextBoxWorldFilePath;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelWordFilePath;
        private SuperMap.Desktop.UI.UIGroupBox m_uiGroupBoxIgnoreSetting;
        private SuperMap.Desktop.UI.Conversion.ComboBoxIgnoreMode m_uiComboBoxIgnoreMode;
        private SuperMap.Desktop.UI.UILabel m_uiLabelIgnoreValues;
        private SuperMap.Desktop.UI.UILabel m_uiLabelIgnoreMode;
        private SuperMap.Desktop.UI.UIButton m_uiButtonIgnoreValues;

        public ImportSettingPanelMrSID()
        {
            // The controls must exist before the dataset type list, the captions and the event
            // handlers below are applied to them.
            InitializeComponent();
            this.InitializeDatasetType();
            this.ProcessUIString(ConversionResources.String_FormImportMrSID_Text);
            this.RegistEvent();
        }

        /// <summary>
        /// 处理界面上需要 ui 化字符串
        /// </summary>
        protected override void ProcessUIString(string headerCaption)
        {
            try
            {
                // The lines below caption only the controls this panel adds; any exception is
                // written to the output window as a stack trace instead of escaping the
                // constructor.
                base.ProcessUIString(headerCaption);

                this.m_uiLabelMultiBandImportMode.Text = ConversionResources.String_ImportImageGridParamControl_LabelBandImportMode;
                this.m_uiLabelWordFilePath.Text = ConversionResources.String_FormExport_LabelWorldFile;
                this.m_uiGroupBoxIgnoreSetting.Text = ConversionResources.String_ImportSettingRasterSetting_GroupBoxIgnoreSetting;
                this.m_uiLabelIgnoreMode.Text = ConversionResources.String_ImportSettingRasterSetting_LabelIgnoreMode;
                this.m_uiLabelIgnoreValues.Text = ConversionResources.String_ImportSettingRasterSetting_LabelIgnoreValues;
                this.m_uiButtonIgnoreValues.Text = ConversionResources.String_ImportSettingRasterSetting_ButtonIgnoreValues;

            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册各种控件事件
        /// </summary>
        protected override void RegistEvent()
        {
            // Inherited handlers are registered first; the dataset type combo is inherited, but
            // its handler is attached here.
            base.RegistEvent();
            try
            {
                this.m_uiComboBoxDatasetType.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxDatasetType_SelectedIndexChanged);
                this.m_comboBoxMultiBandImportMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMultiBandImportMode_SelectedIndexChanged);
                this.m_uiTextBoxWorldFilePath.TextChanged += new System.EventHandler(this.m_uiTextBoxWorldFilePath_TextChanged);
                this.m_uiComboBoxIgnoreMode.SelectedIndexChanged += new EventHandler(m_uiComboBoxIgnoreMode_SelectedIndexChanged);
                this.m_uiButtonIgnoreValues.Click += new EventHandler(m_uiButtonIgnoreValues_Click);

            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集类型 发生改变时触发。
        /// </summary>
        private void m_ComboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection other than Grid is treated as an image import, which also picks the
            // image encode list further down.
            bool isImportAsGrid = this.m_uiComboBoxDatasetType.SelectedDatasetType == DatasetType.Grid;

            foreach (DataFileInfo fileInfo in this.m_dataFileInfos)
            {
                // The grid flag is written to every file's setting, not only the first.
                this.SetProperty(fileInfo.ImportSetting, m_propertyNameImportingAsGrid, isImportAsGrid);
            }

            // The band mode list is rebuilt only while the box is enabled, since UpdateControls
            // disables it when no mode is stored or when a JPG, PNG or BMP source is present. The
            // supported modes come from the first file alone, so m_dataFileInfos must then hold at
            // least one entry.
            if (this.m_comboBoxMultiBandImportMode.Enabled)
            {
                MultiBandImportMode[] supportModes = this.m_dataFileInfos[0].GetSupportMultiBandImportModes();
                ImportSetting importSetting = this.m_dataFileInfos[0].ImportSetting;
                this.m_comboBoxMultiBandImportMode.ResetItems(supportModes);
                object modeValue = this.GetProperty(importSetting, "MultiBandImportMode");
                if (modeValue != null)
                {
                    MultiBandImportMode mode = (MultiBandImportMode)modeValue;
                    // The stored mode is kept if still supported; otherwise SingleBand, then
                    // Composite, then the first item. For example, a stored MultiBand with
                    // supported modes {SingleBand, Composite} selects SingleBand.
                    if (DataFileInfo.CantainMultiBandImportMode(supportModes, mode))
                    {
                        this.m_comboBoxMultiBandImportMode.SelectedImportMode = mode;
                    }
                    else if (DataFileInfo.CantainMultiBandImportMode(supportModes, MultiBandImportMode.SingleBand))
                    {
                        this.m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.SingleBand;//多个单波段
                    }
                    else if (DataFileInfo.CantainMultiBandImportMode(supportModes, MultiBandImportMode.Composite))
                    {
                        this.m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.Composite;//合成波段
                    }
                    else
                    {
                        this.m_comboBoxMultiBandImportMode.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no stored mode the first list item is selected.
                    this.m_comboBoxMultiBandImportMode.SelectedIndex = 0;
                }
            }

            if (isImportAsGrid)
            {
                // The encode list is refilled for the new dataset type, so a previously chosen
                // encode type may no longer be listed.
                this.InitializeGRIDEncodeType();
            }
            else
            {
                this.InitializeImageEncodeType();
            }

            // Guards the empty list; with items present the first encode type becomes the default.
            if (this.m_comboBoxEncodeType.Items.Count > 0)
            {
                this.m_comboBoxEncodeType.SelectedIndex = 0;
            }

            EncodeType encodeType = this.m_comboBoxEncodeType.SelectedEncode;

            // The same encode type is applied to every file, overwriting any per-file choice.
            foreach (DataFileInfo fileInfo in this.m_dataFileInfos)
            {
                fileInfo.ImportSetting.TargetEncodeType = encodeType;
            }

        }

        void m_uiButtonIgnoreValues_Click(object sender, EventArgs e)
        {
            try
            {
                 // The dialog opens only when the first file's cached ignore values are non-null;
                 // the value must be a double[], or the cast throws and is logged.
                 object value = this.m_propertiesFirst[m_propertyNameIgnoreValues];
                 if (value != null)
                 {
                     double[] ignoreVlaues = (double[])value;
                     _FormImportSettingIgnoreValues form = new _FormImportSettingIgnoreValues();
                     form.IgnoreVlaues = ignoreVlaues;
                     // On OK the edited values go to every file's setting and to the cache, so the
                     // next opening of the dialog shows them; on cancel nothing changes.
                     if (form.ShowDialog(this) == DialogResult.OK)
                     {
                         value = form.IgnoreVlaues;
                         foreach (DataFileInfo fileInfo in this.m_dataFileInfos)
                         {
                             this.SetProperty(fileInfo.ImportSetting, m_propertyNameIgnoreValues, value);
                             this.m_propertiesFirst[m_propertyNameIgnoreValues] = value;
                         }
                     }
                 }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        void m_uiComboBoxIgnoreMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only index changes made while m_isFocus is set are written to the settings, so
                // refilling the combo does not overwrite the files.
                if (this.m_isFocus)
                {
                    IgnoreMode ignoreMode = this.m_uiComboBoxIgnoreMode.SelectedImportMode;

                    foreach (DataFileInfo fileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(fileInfo.ImportSetting, m_propertyNameIgnoreMode, ignoreMode);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入世界文件路径文本变化事件处理。
        /// </summary>
        private void m_uiTextBoxWorldFilePath_TextChanged(object sender, EventArgs e)
        {
            // Text assigned while the box lacks focus is not written back, so loading a path does
            // not count as an edit.
            if (this.m_uiTextBoxWorldFilePath.ContainsFocus)
            {
                string filePath = this.m_uiTextBoxWorldFilePath.Text;

                foreach (DataFileInfo fileInfo in this.m_dataFileInfos)
                {
                    // Every file gets the same world file path, including an empty string when the
                    // box is cleared.
                    this.SetProperty(fileInfo.ImportSetting, m_propertyNameWorldFilePath, filePath);
                }
            }
        }

        private void m_comboBoxMultiBandImportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the world file box, this handler is gated on the panel-level m_isFocus flag
            // rather than on the control's own focus.
            if (this.m_isFocus)
            {
                MultiBandImportMode multiBandImportMode = this.m_comboBoxMultiBandImportMode.SelectedImportMode;

                foreach (DataFileInfo fileInfo in this.m_dataFileInfos)
                {
                    // Files that do not support the chosen mode keep their old value and get a
                    // message in the output window. For example, with three files of which one
                    // lacks Composite, two change and one does not, so their modes can then
                    // differ.
                    if (!fileInfo.IsSupportMultiBandImportMode(multiBandImportMode))
                    {
                        string outputInfo = string.Format(ConversionResources.String_DataImport_MultiBandImportMode_NotSupport, fileInfo.ImportSetting.SourceFilePath, ComboBoxMultiBandImportMode.GetImportModeName(multiBandImportMode));
                        Application.ActiveApplication.Output.Output(outputInfo);
                        continue;
                    }

                    this.SetProperty(fileInfo.ImportSetting, m_propertyNameMultiBandImportMode, multiBandImportMode);
                }
            }
        }

        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();

            try
            {
                // UpdateControls and the ignore-values button read these four keys from
                // m_propertiesFirst and m_propertyAllSameFlags, so they are registered here in
                // addition to the base names.
                this.m_propertyNames.AddRange(new string[]
                    {
                        ImportSettingPanelMrSID.m_propertyNameMultiBandImportMode,
                        ImportSettingPanelMrSID.m_propertyNameWorldFilePath,
                        ImportSettingPanelMrSID.m_propertyNameIgnoreMode,
                        ImportSettingPanelMrSID.m_propertyNameIgnoreValues
                    });
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新数据。
        /// </summary>
        protected override void UpdateControls()
        {
            // The base refresh runs first, so the cached property tables and
            // m_supportMultiBandImportModes are already filled when they are read below.
            base.UpdateControls();

            if (this.m_comboBoxMultiBandImportMode != null)
            {
                object multiBandImportModeValue = this.m_propertiesFirst[ImportSettingPanelMrSID.m_propertyNameMultiBandImportMode];
                // Items are rebuilt from the supported mode list on every refresh, before a
                // selection is applied.
                this.m_comboBoxMultiBandImportMode.ResetItems(this.m_supportMultiBandImportModes.ToArray());

                // The three cases are: all files agree on a value, so it is shown and enabled; all
                // agree on null, so the box is disabled and empty; the values differ, so the box
                // is enabled and empty for the user to pick one.
                if (this.m_propertyAllSameFlags[ImportSettingPanelMrSID.m_propertyNameMultiBandImportMode])
                {
                    if (multiBandImportModeValue != null)
                    {
                        this.m_comboBoxMultiBandImportMode.Enabled = true;
                        this.m_comboBoxMultiBandImportMode.SelectedImportMode = (MultiBandImportMode)multiBandImportModeValue;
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

                // Any JPG, PNG or BMP setting in the set disables the box and clears it,
                // overriding the result above.
                foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                {
                    if (dataFileInfo.ImportSetting is ImportSettingJPG ||
                        dataFileInfo.ImportSetting is ImportSettingPNG ||
                        dataFileInfo.ImportSetting is ImportSettingBMP)
                    {
                        this.m_comboBoxMultiBandImportMode.Enabled = false;
                        this.m_comboBoxMultiBandImportMode.SelectedItem = null;
                    }
                }
                
            }

            if (this.m_uiTextBoxWorldFilePath != null)
            {
                // The filter is set only when empty, so a filter assigned elsewhere is kept.
                if (string.IsNullOrEmpty(this.m_uiTextBoxWorldFilePath.Filter))
                {
                    this.m_uiTextBoxWorldFilePath.Filter = ConversionResources.String_FilterWorldFilePath;
                }

                object worldFilePath = this.m_propertiesFirst[ImportSettingPanelMrSID.m_propertyNameWorldFilePath];

                // This follows the same agree/null/differ rule as the band mode box, with an empty
                // text standing for no selection.
                if (this.m_propertyAllSameFlags[ImportSettingPanelMrSID.m_propertyNameWorldFilePath])
                {
                    if (worldFilePath != null)
                    {
                        this.m_uiTextBoxWorldFilePath.Enabled = true;
                        this.m_uiTextBoxWorldFilePath.Text = worldFilePath as string;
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

            if (this.m_uiComboBoxIgnoreMode != null)
            {
                object ignoreModeValue = this.m_propertiesFirst[ImportSettingPanelMrSID.m_propertyNameIgnoreMode];
                // There is no branch for differing values, so when files disagree the ignore mode
                // combo keeps its previous state.
                if (this.m_propertyAllSameFlags[ImportSettingPanelMrSID.m_propertyNameIgnoreMode])
                {
                    if (ignoreModeValue != null)
                    {
                        this.m_uiComboBoxIgnoreMode.Enabled = true;
                        this.m_uiComboBoxIgnoreMode.SelectedImportMode = (IgnoreMode)ignoreModeValue;
                    }
                    else
                    {
                        this.m_uiComboBoxIgnoreMode.Enabled = false;
                        this.m_uiComboBoxIgnoreMode.SelectedItem = null;
                    }
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base class
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComboBoxItem comboBoxItem1 = new ComboBoxItem();
            ComboBoxItem comboBoxItem2 = new ComboBoxItem();
            ComboBoxItem comboBoxItem3 = new ComboBoxItem();
            ComboBoxItem comboBoxItem4 = new ComboBoxItem();
            ComboBoxItem comboBoxItem5 = new ComboBoxItem();
            ComboBoxItem comboBoxItem6 = new ComboBoxItem();
            this.m_uiLabelMultiBandImportMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMultiBandImportMode = new SuperMap.Desktop.UI.ComboBoxMultiBandImportMode();
            this.m_uiTextBoxWorldFilePath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_uiLabelWordFilePath = new SuperMap.Desktop.UI.UILabel();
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
            // m_uiComboBoxDatasetType
            // 
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxWorldFilePath);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelWordFilePath);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_comboBoxMultiBandImportMode);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelMultiBandImportMode);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 81);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelMultiBandImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_comboBoxMultiBandImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelWordFilePath, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxWorldFilePath, 0);
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(12, 400);
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(456, 389);
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(121, 397);
            this.m_uiTextBoxSourceFile.Visible = false;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 203);
            this.m_uiGroupBoxSourceFile.TabIndex = 4;
            // 
            // m_uiLabelMultiBandImportMode
            // 
            this.m_uiLabelMultiBandImportMode.AutoSize = true;
            this.m_uiLabelMultiBandImportMode.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelMultiBandImportMode.Location = new System.Drawing.Point(269, 21);
            this.m_uiLabelMultiBandImportMode.Name = "m_uiLabelMultiBandImportMode";
            this.m_uiLabelMultiBandImportMode.Size = new System.Drawing.Size(119, 12);
            this.m_uiLabelMultiBandImportMode.TabIndex = 2;
            this.m_uiLabelMultiBandImportMode.Text = "MultiBandImportMode";
            // 
            // m_comboBoxMultiBandImportMode
            // 
            this.m_comboBoxMultiBandImportMode.BackColor = System.Drawing.SystemColors.Window;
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
            this.m_comboBoxMultiBandImportMode.Location = new System.Drawing.Point(405, 18);
            this.m_comboBoxMultiBandImportMode.Name = "m_comboBoxMultiBandImportMode";
            this.m_comboBoxMultiBandImportMode.SelectedImportMode = SuperMap.Data.Conversion.MultiBandImportMode.MultiBand;
            this.m_comboBoxMultiBandImportMode.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxMultiBandImportMode.TabIndex = 4;
            // 
            // m_uiTextBoxWorldFilePath
            // 
            this.m_uiTextBoxWorldFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxWorldFilePath.Description = ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_uiTextBoxWorldFilePath.Filter = ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.InitialDirectory = null;
            this.m_uiTextBoxWorldFilePath.Location = new System.Drawing.Point(118, 47);
            this.m_uiTextBoxWorldFilePath.Margin = new System.Windows.Forms.Padding(5);
            this.m_uiTextBoxWorldFilePath.MultiSelect = false;
            this.m_uiTextBoxWorldFilePath.Name = "m_uiTextBoxWorldFilePath";
            this.m_uiTextBoxWorldFilePath.Size = new System.Drawing.Size(408, 21);
            this.m_uiTextBoxWorldFilePath.TabIndex = 7;
            this.m_uiTextBoxWorldFilePath.Title = ConversionResources.String;
            // 
            // m_uiLabelWordFilePath
            // 
            this.m_uiLabelWordFilePath.AutoSize = true;
            this.m_uiLabelWordFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelWordFilePath.Location = new System.Drawing.Point(6, 51);
            this.m_uiLabelWordFilePath.Name = "m_uiLabelWordFilePath";
            this.m_uiLabelWordFilePath.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelWordFilePath.TabIndex = 6;
            this.m_uiLabelWordFilePath.Text = "World File Path:";
            // 
            // m_uiGroupBoxIgnoreSetting
            // 
            this.m_uiGroupBoxIgnoreSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiComboBoxIgnoreMode);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiLabelIgnoreValues);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiLabelIgnoreMode);
            this.m_uiGroupBoxIgnoreSetting.Controls.Add(this.m_uiButtonIgnoreValues);
            this.m_uiGroupBoxIgnoreSetting.Location = new System.Drawing.Point(11, 363);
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
            comboBoxItem4.Data = SuperMap.Data.Conversion.IgnoreMode.IgnoreNone;
            comboBoxItem4.Image = null;
            comboBoxItem4.Name = "不忽略";
            comboBoxItem5.Data = SuperMap.Data.Conversion.IgnoreMode.IgnoreBorder;
            comboBoxItem5.Image = null;
            comboBoxItem5.Name = "按扫描线忽略";
            comboBoxItem6.Data = SuperMap.Data.Conversion.IgnoreMode.IgnoreSignal;
            comboBoxItem6.Image = null;
            comboBoxItem6.Name = "按值忽略";
            this.m_uiComboBoxIgnoreMode.Items.AddRange(new object[] {
            comboBoxItem4,
            comboBoxItem5,
            comboBoxItem6});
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
            // ImportSettingPanelMrSID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiGroupBoxIgnoreSetting);
            this.Name = "ImportSettingPanelMrSID";
            this.Size = new System.Drawing.Size(540, 289);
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


    }
}
