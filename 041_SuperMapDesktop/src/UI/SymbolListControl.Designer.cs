namespace SuperMap.Desktop.UI
{
    partial class SymbolListControl
    {
        private System.ComponentModel.IContainer components;
        private UIPanel m_panelSymbolGroupTree;
        private UIPanel m_panelSymbolListView;
        private UITreeView m_treeViewSymbolGroup;
        private SymbolListControl.SymbolListView m_symbolListView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSymbolGroupTree = new UIPanel();
            this.m_treeViewSymbolGroup = new UITreeView();
            this.m_panelSymbolListView = new UIPanel();
            this.m_symbolListView = new SymbolListControl.SymbolListView();
            this.m_panelSymbolGroupTree.SuspendLayout();
            this.m_panelSymbolListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSymbolGroupTree
            // 
            this.m_panelSymbolGroupTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_panelSymbolGroupTree.Controls.Add(this.m_treeViewSymbolGroup);
            this.m_panelSymbolGroupTree.Location = new System.Drawing.Point(3, 3);
            this.m_panelSymbolGroupTree.Name = "m_panelSymbolGroupTree";
            this.m_panelSymbolGroupTree.Size = new System.Drawing.Size(112, 273);
            this.m_panelSymbolGroupTree.TabIndex = 0;
            // 
            // m_treeViewSymbolGroup
            // 
            this.m_treeViewSymbolGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewSymbolGroup.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewSymbolGroup.Name = "m_treeViewSymbolGroup";
            this.m_treeViewSymbolGroup.Size = new System.Drawing.Size(112, 273);
            this.m_treeViewSymbolGroup.TabIndex = 0;
            // 
            // m_panelSymbolListView
            // 
            this.m_panelSymbolListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSymbolListView.Controls.Add(this.m_symbolListView);
            this.m_panelSymbolListView.Location = new System.Drawing.Point(121, 3);
            this.m_panelSymbolListView.Name = "m_panelSymbolListView";
            this.m_panelSymbolListView.Size = new System.Drawing.Size(129, 273);
            this.m_panelSymbolListView.TabIndex = 1;
            // 
            // m_symbolListView
            // 
            this.m_symbolListView.Alignment = System.Windows.Forms.ListViewAlignment.Top;
            this.m_symbolListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_symbolListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_symbolListView.HideSelection = false;
            this.m_symbolListView.Location = new System.Drawing.Point(0, 0);
            this.m_symbolListView.MultiSelect = false;
            this.m_symbolListView.Name = "m_symbolListView";
            this.m_symbolListView.Size = new System.Drawing.Size(129, 273);
            this.m_symbolListView.SymbolID = 0;
            this.m_symbolListView.SymbolLibrary = null;
            this.m_symbolListView.TabIndex = 0;
            this.m_symbolListView.UseCompatibleStateImageBehavior = false;
            this.m_symbolListView.SymbolIDChanged += new SymbolIDChangedEventHandler(this.m_symbolListView_SymbolIDChanged);
            // 
            // SymbolListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_panelSymbolListView);
            this.Controls.Add(this.m_panelSymbolGroupTree);
            this.Name = "SymbolListControl";
            this.Size = new System.Drawing.Size(253, 279);
            this.m_panelSymbolGroupTree.ResumeLayout(false);
            this.m_panelSymbolListView.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
