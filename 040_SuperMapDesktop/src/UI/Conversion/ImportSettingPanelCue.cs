/*
 * Shows a hint panel in place of import settings. It reuses the vector base layout with the
 * parameter and source groups hidden and the target-dataset controls disabled. Setting CueType
 * calls UpdateControls, which picks the header caption and hint text for that type and clears the
 * datasource combo. The constructor sets only the add-files title, so the hint label keeps its
 * designer text until CueType is assigned.
 */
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
    /// 给添加数据集和源数据文件等情况下添加提示性信息。
    /// </summary>
    public class ImportSettingPanelCue : ImportSettingPanelVectorBase
    {
        #region 公开的字段和属性

        /// <summary>
        /// 获取或设置提示信息的类型。
        /// </summary>
        public CueType CueType
        {
            get { return m_cueType; }
            set
            {
                m_cueType = value;
                // Every assignment refreshes the panel, even one that repeats the current value.
                OnCueTypeChanged();
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public ImportSettingPanelCue()
        {
            InitializeComponent();
            // Only the header caption is set here; the hint label still reads its designer text.
            ProcessUIString(ConversionResources.String_ImportSettingPanel_CueTitle_AddFiles);
        }

        #endregion
        #region "组件设计器产生的代码"

        //组件设计器必须的变量
        private IContainer components = null;
        private UILabel m_uiLabel;
        /// <summary>
        /// The field starts at the enum's default value until the CueType setter runs.
        /// </summary>
        private CueType m_cueType;

        //UserControl 重写 Dispose 以清理组件列表。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        //组件设计器生成的代码
        private void InitializeComponent()
        {
            this.m_uiLabel = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 73);
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxImportAsCAD.Visible = false;
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Visible = false;
            // 
            // m_uiComboBoxDatasource
            // 
            this.m_uiComboBoxDatasource.Enabled = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Enabled = false;
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_uiComboBoxImportMode
            // 
            this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 113);
            this.m_uiGroupBoxConversionParams.Visible = false;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 195);
            this.m_uiGroupBoxSourceFile.Visible = false;
            // 
            // m_comboBoxCharsetSource
            // 
            this.m_comboBoxCharsetSource.Size = new System.Drawing.Size(132, 20);
            // 
            // m_uiTextBoxDatasetName
            // 
            this.m_uiTextBoxDatasetName.Enabled = false;
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 169);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(457, 166);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 172);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.Visible = false;
            // 
            // m_uiCheckBoxCreateFieldIndex
            // 
            this.m_uiCheckBoxCreateFieldIndex.Visible = false;
            // 
            // m_uiLabel
            // 
            this.m_uiLabel.AutoSize = true;
            this.m_uiLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.m_uiLabel.Location = new System.Drawing.Point(192, 153);
            this.m_uiLabel.Name = "m_uiLabel";
            this.m_uiLabel.Size = new System.Drawing.Size(53, 12);
            this.m_uiLabel.TabIndex = 2;
            this.m_uiLabel.Text = "uiLabel1";
            // 
            // ImportSettingPanelCue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiLabel);
            this.Name = "ImportSettingPanelCue";
            this.Size = new System.Drawing.Size(540, 276);
            this.Controls.SetChildIndex(this.m_uiGroupBoxSourceFile, 0);
            this.Controls.SetChildIndex(this.m_uiButtonProperty1, 0);
            this.Controls.SetChildIndex(this.m_uiTextBoxSourceFile1, 0);
            this.Controls.SetChildIndex(this.m_uiLabel, 0);
            this.Controls.SetChildIndex(this.m_uiLabelFilePath1, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxConversionParams, 0);
            this.Controls.SetChildIndex(this.m_importSettingPanelHeader, 0);
            this.Controls.SetChildIndex(this.m_groupBoxTargetDatasetInfo, 0);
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
        #region 方法


        private void OnCueTypeChanged()
        {
            this.UpdateControls();
        }

        /// <summary>
        /// 刷新控件状态。
        /// </summary>
        protected override void UpdateControls()
        {
            // A cue type with no matching case leaves both the header and the hint label empty.
            string headerCaption = string.Empty;
            string cue = string.Empty;
            switch (this.m_cueType)
            {
                case CueType.AddFiles:
                    headerCaption = ConversionResources.String_ImportSettingPanel_CueTitle_AddFiles;
                    cue = ConversionResources.String_ImportSettingPanel_Cue_AddFiles;
                    break;
                case CueType.SelectFiles:
                    headerCaption = ConversionResources.String_ImportSettingPanel_CueTitle_SelectFiles;
                    cue = ConversionResources.String_ImportSettingPanel_Cue_SelectFiles;
                    break;
                case CueType.AddOrSelectFiles:
                    headerCaption = ConversionResources.String_ImportSettingPanel_CueTitle_AddOrSelectFiles;
                    cue = ConversionResources.String_ImportSettingPanel_Cue_AddOrSelectFiles;
                    break;
                default:
                    break;
            }
            this.m_importSettingPanelHeader.Text = headerCaption;
            this.m_uiLabel.Text = cue;
            // This override does not call base.UpdateControls; it only clears the datasource
            // choices, which fits the panel's disabled datasource combo.
            this.m_uiComboBoxDatasource.Items.Clear();
        }

        #endregion

    }
}
