namespace SuperMap.Desktop.UI
{
    internal partial class _FormTextStyleManager : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer m_splitContainerParent;
        private UIPanel m_panelBasicInfo;
        private UIPanel m_panelResult;
        private UIGroupBox m_groupBoxBasicInfo;
        private UIGroupBox m_groupBoxFontEffect;
        private UICheckBox m_checkBoxBold;
        private UICheckBox m_checkBoxStrikeout;
        private UICheckBox m_checkBoxItalic;
        private UICheckBox m_checkBoxUnderline;
        private UICheckBox m_checkBoxShadow;
        private UICheckBox m_checkBoxFixedSize;
        private UICheckBox m_checkBoxOutline;
        private UICheckBox m_checkBoxTransparent;
        private UIGroupBox m_groupBoxPreview;
        private UILabel m_labelRotation;
        private UILabel m_labelAlignment;
        private UILabel m_labelWidth;
        private UILabel m_labelHeight;
        private UILabel m_labelFontSize;
        private UILabel m_labelFontName;
        private ComboBoxNumeric m_comboBoxFontSize;
        private UIComboBox m_comboBoxFontName;
        private UIComboBox m_comboBoxAlignment;
        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripChildNodesRelating;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripRootNodeRelating;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChildNodeNewGroup;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRootNodeNewGroup;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRootNodeRename;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChildNodeRename;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorRootNodeRelating;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRootNodePaste;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChildNodeCopy;
        private System.Windows.Forms.ToolStripDropDownButton m_toolStripDropDownButtonFile;
        private System.Windows.Forms.ToolStripDropDownButton m_toolStripDropDownButtonEdit;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelIconStyle;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonLargeIcon;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSmallIcon;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonList;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDetails;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorWindowLayout;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelWindowLayout;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonWholeShow;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonHideLeft;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonHideBottom;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonOnlyList;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorEdit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemNewGroup;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorHistory;
        private System.Windows.Forms.ToolStripTextBox m_toolStripTextBoxTextStylePath;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorNewGroup;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRename;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChildNodePaste;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChildNodeDelete;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorChildNode;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChildNodeExport;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRootNodeExport;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRootNodeImport;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorRootNodeRelating1;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripListViewRelating;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewIconStyle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewSmallIcon;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewLargeIcon;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewList;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewDetails;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewCopy;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewPaste;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewRename;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewDelete;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorListViewRelating0;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemListViewExport;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemOpenTextStyleFile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCloseTextStyleFile;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorFile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemImportTextStyleFile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportTextStyleFile;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorQuit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExit;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripSplitButtonBack0ff;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripSplitButtonForward;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemImportTextStyleFolder;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemImportSingleTextStyleFile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportTextStyleFolder;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportAppointTextStyleFile;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontHeight;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRotation;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontWidth;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparatorListViewRelating1;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemListViewNewTextStyleTemplate;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemListViewModify;
        private UITreeView m_treeViewTemplate;
        private System.Windows.Forms.ListView m_listViewTextStyles;
        private UILabel m_labelForeColor;
        private ColorButton m_colorButtonForeColor;
        private UILabel m_labelBackColor;
        private ColorButton m_colorButtonBackColor;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelSymbolPath;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem2;
        private UIToolStrip m_toolStrip1;
        private UIToolStrip m_toolStrip2;
        private System.Windows.Forms.ImageList m_listViewLargeImageList;
        private System.Windows.Forms.ImageList m_listViewSmallImageList;
        private System.Collections.Generic.List<string> m_listTextStyleFilePath;
        private System.Windows.Forms.ImageList m_TreeViewimageList;
        private string m_strSelectCopyNodeName;
        private string m_strSelectCopyNodeText;
        private bool m_TreeViewboolean;
        private bool m_listViewboolean;
        private System.Collections.Generic.List<System.Windows.Forms.ListViewItem> m_selectCopyItems;
        private int m_currentIndex;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemhistory;
        private SuperMap.UI.MapControl m_mapControlPreView;
        private bool m_bCancel;
        private bool m_bAll;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private SuperMap.Data.TextStyle m_textStyle;
        private SuperMap.UI.MapControl m_mapControl;
        private SuperMap.UI.MapLayoutControl m_mapLayoutControl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
