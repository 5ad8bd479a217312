using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    partial class FormDatasetBrowse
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatasetBrowse));
            this.m_btnOk = new SuperMap.Desktop.UI.UIButton();
            this.m_btnCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_listView = new System.Windows.Forms.ListView();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripLabelPath = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripTextBoxFilePath = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelDisplayMode = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolStripMenuItemDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemList = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectReve = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelDisplayType = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripTextBoxSearch = new SuperMap.Desktop.UI._ToolStripIconTextBox();
            this.m_panelWorkspaceTree = new SuperMap.Desktop.UI.UIPanel();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOk.Location = new System.Drawing.Point(516, 299);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 1;
            this.m_btnOk.Text = "Ok";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(597, 299);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_listView
            // 
            this.m_listView.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listView.Location = new System.Drawing.Point(165, 28);
            this.m_listView.Name = "m_listView";
            this.m_listView.Size = new System.Drawing.Size(507, 265);
            this.m_listView.TabIndex = 6;
            this.m_listView.UseCompatibleStateImageBehavior = false;
            this.m_listView.SelectedIndexChanged += new System.EventHandler(this.m_listView_SelectedIndexChanged);
            this.m_listView.DoubleClick += new System.EventHandler(this.m_listView_DoubleClick);
            this.m_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_listView_ColumnClick);
            this.m_listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listView_KeyDown);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripLabelPath,
            this.m_toolStripTextBoxFilePath,
            this.toolStripSeparator1,
            this.m_toolStripLabelDisplayMode,
            this.toolStripDropDownButton1,
            this.toolStripSeparator4,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectReve,
            this.toolStripSeparator2,
            this.m_toolStripLabelDisplayType,
            this.m_toolStripComboBoxType,
            this.toolStripSeparator3,
            this.m_toolStripTextBoxSearch});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(677, 25);
            this.m_toolStrip.TabIndex = 4;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripLabelPath
            // 
            this.m_toolStripLabelPath.Name = "m_toolStripLabelPath";
            this.m_toolStripLabelPath.Size = new System.Drawing.Size(33, 22);
            this.m_toolStripLabelPath.Text = "Path";
            // 
            // m_toolStripTextBoxFilePath
            // 
            this.m_toolStripTextBoxFilePath.Name = "m_toolStripTextBoxFilePath";
            this.m_toolStripTextBoxFilePath.ReadOnly = true;
            this.m_toolStripTextBoxFilePath.Size = new System.Drawing.Size(152, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripLabelDisplayMode
            // 
            this.m_toolStripLabelDisplayMode.Name = "m_toolStripLabelDisplayMode";
            this.m_toolStripLabelDisplayMode.Size = new System.Drawing.Size(85, 22);
            this.m_toolStripLabelDisplayMode.Text = "DisplayMode";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemDetail,
            this.m_toolStripMenuItemList,
            this.m_toolStripMenuItemLargeIcon,
            this.m_toolStripMenuItemSmallIcon});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(13, 22);
            // 
            // m_toolStripMenuItemDetail
            // 
            this.m_toolStripMenuItemDetail.Name = "m_toolStripMenuItemDetail";
            this.m_toolStripMenuItemDetail.Size = new System.Drawing.Size(134, 22);
            this.m_toolStripMenuItemDetail.Text = "Detail";
            this.m_toolStripMenuItemDetail.Click += new System.EventHandler(this.DetailsToolStripMenuItem_Click);
            // 
            // m_toolStripMenuItemList
            // 
            this.m_toolStripMenuItemList.Name = "m_toolStripMenuItemList";
            this.m_toolStripMenuItemList.Size = new System.Drawing.Size(134, 22);
            this.m_toolStripMenuItemList.Text = "List";
            this.m_toolStripMenuItemList.Click += new System.EventHandler(this.ListToolStripMenuItem_Click);
            // 
            // m_toolStripMenuItemLargeIcon
            // 
            this.m_toolStripMenuItemLargeIcon.Name = "m_toolStripMenuItemLargeIcon";
            this.m_toolStripMenuItemLargeIcon.Size = new System.Drawing.Size(134, 22);
            this.m_toolStripMenuItemLargeIcon.Text = "LargeIcon";
            this.m_toolStripMenuItemLargeIcon.Click += new System.EventHandler(this.LargeIconToolStripMenuItem_Click);
            // 
            // m_toolStripMenuItemSmallIcon
            // 
            this.m_toolStripMenuItemSmallIcon.Name = "m_toolStripMenuItemSmallIcon";
            this.m_toolStripMenuItemSmallIcon.Size = new System.Drawing.Size(134, 22);
            this.m_toolStripMenuItemSmallIcon.Text = "SmallIcon";
            this.m_toolStripMenuItemSmallIcon.Click += new System.EventHandler(this.SmallIconToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image) (resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(41, 22);
            this.m_toolStripButtonSelectAll.Text = "all";
            // 
            // m_toolStripButtonSelectReve
            // 
            this.m_toolStripButtonSelectReve.Image = ((System.Drawing.Image) (resources.GetObject("m_toolStripButtonSelectReve.Image")));
            this.m_toolStripButtonSelectReve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectReve.Name = "m_toolStripButtonSelectReve";
            this.m_toolStripButtonSelectReve.Size = new System.Drawing.Size(69, 22);
            this.m_toolStripButtonSelectReve.Text = "Revese";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripLabelDisplayType
            // 
            this.m_toolStripLabelDisplayType.Name = "m_toolStripLabelDisplayType";
            this.m_toolStripLabelDisplayType.Size = new System.Drawing.Size(78, 22);
            this.m_toolStripLabelDisplayType.Text = "DisplayType";
            // 
            // m_toolStripComboBoxType
            // 
            this.m_toolStripComboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxType.Name = "m_toolStripComboBoxType";
            this.m_toolStripComboBoxType.Size = new System.Drawing.Size(110, 25);
            this.m_toolStripComboBoxType.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxType_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripTextBoxSearch
            // 
            this.m_toolStripTextBoxSearch.AcceptsReturn = true;
            this.m_toolStripTextBoxSearch.AutoToolTip = true;
            this.m_toolStripTextBoxSearch.Name = "m_toolStripTextBoxSearch";
            this.m_toolStripTextBoxSearch.Size = new System.Drawing.Size(110, 21);
            this.m_toolStripTextBoxSearch.ToolTipText = "Search";
            this.m_toolStripTextBoxSearch.TextChanged += new System.EventHandler(this.m_toolStripTextBox_TextChanged);
            // 
            // m_panelWorkspaceTree
            // 
            this.m_panelWorkspaceTree.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_panelWorkspaceTree.BackColor = System.Drawing.SystemColors.Window;
            this.m_panelWorkspaceTree.Location = new System.Drawing.Point(4, 28);
            this.m_panelWorkspaceTree.Name = "m_panelWorkspaceTree";
            this.m_panelWorkspaceTree.Size = new System.Drawing.Size(155, 265);
            this.m_panelWorkspaceTree.TabIndex = 7;
            // 
            // FormDatasetBrowse
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(677, 332);
            this.Controls.Add(this.m_panelWorkspaceTree);
            this.Controls.Add(this.m_listView);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDatasetBrowse";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select";
            this.Load += new System.EventHandler(this.FormDatasetBrowse_Load);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_btnOk;
        private SuperMap.Desktop.UI.UIButton m_btnCancel;
        private System.Windows.Forms.ListView m_listView;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelPath;
        private System.Windows.Forms.ToolStripTextBox m_toolStripTextBoxFilePath;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelDisplayMode;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemDetail;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemList;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemLargeIcon;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemSmallIcon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelDisplayType;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private SuperMap.Desktop.UI._ToolStripIconTextBox m_toolStripTextBoxSearch;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectReve;
        private SuperMap.Desktop.UI.UIPanel m_panelWorkspaceTree;
    }
}
