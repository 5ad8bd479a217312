using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Controls;
using System.Windows.Forms.Design;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    partial class FormMapCacheBuilder
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxClipRegion;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxClipRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxClipLeft;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxClipBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxClipTop;
        private SuperMap.Desktop.UI.UIButton m_buttonClipGeometryBounds;
        private SuperMap.Desktop.UI.UILabel m_labelClipTop;
        private SuperMap.Desktop.UI.UILabel m_labelClipBottom;
        private SuperMap.Desktop.UI.UILabel m_labelClipLeft;
        private SuperMap.Desktop.UI.UILabel m_labelClipRight;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxImageSize;
        private SuperMap.Desktop.UI.UILabel m_labelImageSize;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialog;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonBuild;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsTransparent;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStorageType;
        private SuperMap.Desktop.UI.UILabel m_labelStorageType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCacheVersion;
        private SuperMap.Desktop.UI.UILabel m_labelCacheVersion;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTileFormat;
        private SuperMap.Desktop.UI.UILabel m_labelImageType;
        private SuperMap.Desktop.UI.UILabel m_labelImageCompress;
        private System.Windows.Forms.NumericUpDown m_numericUpDown;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxProperties;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxIndexBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxIndexRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxIndexLeft;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxIndexBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxIndexTop;
        private SuperMap.Desktop.UI.UILabel m_labelIndexTop;
        private SuperMap.Desktop.UI.UILabel m_labelIndexBottom;
        private SuperMap.Desktop.UI.UILabel m_labelIndexLeft;
        private SuperMap.Desktop.UI.UILabel m_labelIndexRight;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOutputInfo;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripScalesInfo;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDefaultScale;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddScale;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemoveScale;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAllScale;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInvertScale;
        private SuperMap.Desktop.UI.UIButton m_buttonClipEntireMap;
        private SuperMap.Desktop.UI.UIButton m_buttonClipCurrentWindow;
        private SuperMap.Desktop.UI.UIButton m_buttonIndexCurrentWindow;
        private SuperMap.Desktop.UI.UIButton m_buttonIndexEntireMap;
        private SuperMap.Desktop.UI.UIButton m_buttonIndexSelectObject;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFilterSelectedLyr;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFillMargin;
        private SuperMap.Desktop.UI.UITabControl tabControl1;
        private SuperMap.Desktop.UI.UITabPage m_tabPageOtherSetting;
        private SuperMap.Desktop.UI.UITabPage m_tabPageBounds;
        private SuperMap.Desktop.UI.UIButton m_buttonPassword;
        private SuperMap.Desktop.UI.UILabel m_label_SettingPassword;
        private SuperMap.Desktop.UI.UILabel m_labelTileType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTileType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private SuperMap.Desktop.UI.UITabPage m_tabPageBasic;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxOutputFolder;
        private SuperMap.Desktop.UI.UILabel m_labelOutputFolder;
        private SuperMap.Desktop.UI.UITextBox m_textBoxCacheName;
        private SuperMap.Desktop.UI.UILabel m_labelCacheName;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPathSettings;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFormatSettings;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxIsUpdate;
        private SuperMap.Desktop.UI.UILabel m_uiLabelConfigPath;
        private SuperMap.Desktop.UI.UILabel m_labelConfigFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridView m_dataGridViewScalesInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnNumber;
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_ColumnLevels;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnScale;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnCaption;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripSplitButtonImport;
        private System.Windows.Forms.ToolStripMenuItem m_importXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripSplitButtonExport;
        private System.Windows.Forms.ToolStripMenuItem m_exportXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_importConfiurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_exportConfigurationToolStripMenuItem;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeepOn;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripDropDownButtonAddscale;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemaddScale;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemaddDefaultScale;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayProgressForm;
        private System.Windows.Forms.Label m_labelServer;
        private System.Windows.Forms.TextBox m_textBoxServer;
        private System.Windows.Forms.Label m_labelDatabase;
        private System.Windows.Forms.TextBox m_textBoxDatabase;
        private System.Windows.Forms.TextBox m_textBoxPassword;
        private System.Windows.Forms.Label m_labelPassword;
        private System.Windows.Forms.TextBox m_textBoxUser;
        private System.Windows.Forms.Label m_labelUser;
    }
}
