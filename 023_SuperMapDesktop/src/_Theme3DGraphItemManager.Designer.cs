using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class _Theme3DGraphItemManager : UIUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        private DataGridView m_dataGridViewExpression;
        private int m_nColumnExpression;
        private int m_nColumnStyle;
        private int m_nColumnTitle;
        private UIPanel panel1;
        private UIToolStrip toolStrip1;
        private ToolStripButton m_toolStripButtonRemoveItem;
        private ToolStripDropDownButton m_toolStripButtonAddItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonSetItemStyle;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_toolStripButtonItemTop;
        private ToolStripButton m_toolStripButtonItemUp;
        private ToolStripButton m_toolStripButtonDown;
        private ToolStripButton m_toolStripButtonBottom;

        public _Theme3DGraphItemManager()
        {
            this.InitializeComponent();
            m_nColumnExpression = this.m_dataGridViewExpression.Columns.Add(new DataGridViewComboBoxColumn());
            this.m_dataGridViewExpression.Columns[m_nColumnExpression].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            (this.m_dataGridViewExpression.Columns[m_nColumnExpression] as DataGridViewComboBoxColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            m_nColumnStyle = this.m_dataGridViewExpression.Columns.Add(new DataGridViewImageColumn());
            this.m_dataGridViewExpression.Columns[m_nColumnStyle].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_nColumnTitle = this.m_dataGridViewExpression.Columns.Add(new DataGridViewTextBoxColumn());
            this.m_dataGridViewExpression.Columns[m_nColumnTitle].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ProcessUIString();
        }
        private void ProcessUIString()
        {
            this.m_toolStripButtonRemoveItem.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_RemoveItem;
            this.m_toolStripButtonAddItem.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_AddItem;
            this.m_toolStripButtonSetItemStyle.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_SetItemStyle;
            this.m_toolStripButtonItemTop.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemTop;
            this.m_toolStripButtonItemUp.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemUp;
            this.m_toolStripButtonDown.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemDown;
            this.m_toolStripButtonBottom.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemBottom;
    
            this.m_dataGridViewExpression.Columns[m_nColumnExpression].HeaderText = RealspaceViewResources.String_Theme3DGraphProperty_ClmExpression;
            this.m_dataGridViewExpression.Columns[m_nColumnStyle].HeaderText = RealspaceViewResources.String_Theme3DGraphProperty_ClmStyle;
            this.m_dataGridViewExpression.Columns[m_nColumnTitle].HeaderText = RealspaceViewResources.String_Theme3DGraphProperty_ClmTitle;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_Theme3DGraphItemManager));
            this.m_dataGridViewExpression = new System.Windows.Forms.DataGridView();
            this.panel1 = new SuperMap.Desktop.UI.UIPanel();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonRemoveItem = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAddItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSetItemStyle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonItemTop = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonItemUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonBottom = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewExpression)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewExpression
            // 
            this.m_dataGridViewExpression.AllowUserToDeleteRows = false;
            this.m_dataGridViewExpression.AllowUserToResizeRows = false;
            this.m_dataGridViewExpression.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewExpression.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewExpression.Location = new System.Drawing.Point(4, 28);
            this.m_dataGridViewExpression.Name = "m_dataGridViewExpression";
            this.m_dataGridViewExpression.RowHeadersWidth = 30;
            this.m_dataGridViewExpression.RowTemplate.Height = 23;
            this.m_dataGridViewExpression.Size = new System.Drawing.Size(256, 304);
            this.m_dataGridViewExpression.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 28);
            this.panel1.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonRemoveItem,
            this.m_toolStripButtonAddItem,
            this.toolStripSeparator1,
            this.m_toolStripButtonSetItemStyle,
            this.toolStripSeparator2,
            this.m_toolStripButtonItemTop,
            this.m_toolStripButtonItemUp,
            this.m_toolStripButtonDown,
            this.m_toolStripButtonBottom});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(262, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonRemoveItem
            // 
            this.m_toolStripButtonRemoveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemoveItem.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete_16;
            this.m_toolStripButtonRemoveItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemoveItem.Name = "m_toolStripButtonRemoveItem";
            this.m_toolStripButtonRemoveItem.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonRemoveItem.Text = "toolStripButton1";
            // 
            // m_toolStripButtonAddItem
            // 
            this.m_toolStripButtonAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddItem.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_AddItem_16;
            this.m_toolStripButtonAddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddItem.Name = "m_toolStripButtonAddItem";
            this.m_toolStripButtonAddItem.Size = new System.Drawing.Size(29, 22);
            this.m_toolStripButtonAddItem.Text = "toolStripButton2";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonSetItemStyle
            // 
            this.m_toolStripButtonSetItemStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetItemStyle.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Setting_16;
            this.m_toolStripButtonSetItemStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetItemStyle.Name = "m_toolStripButtonSetItemStyle";
            this.m_toolStripButtonSetItemStyle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSetItemStyle.Text = "toolStripButton3";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonItemTop
            // 
            this.m_toolStripButtonItemTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonItemTop.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveFirst_16;
            this.m_toolStripButtonItemTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonItemTop.Name = "m_toolStripButtonItemTop";
            this.m_toolStripButtonItemTop.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonItemTop.Text = "toolStripButton4";
            // 
            // m_toolStripButtonItemUp
            // 
            this.m_toolStripButtonItemUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonItemUp.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveUp_16;
            this.m_toolStripButtonItemUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonItemUp.Name = "m_toolStripButtonItemUp";
            this.m_toolStripButtonItemUp.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonItemUp.Text = "toolStripButton5";
            // 
            // m_toolStripButtonDown
            // 
            this.m_toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDown.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveDown_16;
            this.m_toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDown.Name = "m_toolStripButtonDown";
            this.m_toolStripButtonDown.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonDown.Text = "toolStripButton6";
            // 
            // m_toolStripButtonBottom
            // 
            this.m_toolStripButtonBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonBottom.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveLast_16;
            this.m_toolStripButtonBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonBottom.Name = "m_toolStripButtonBottom";
            this.m_toolStripButtonBottom.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonBottom.Text = "toolStripButton7";
            // 
            // _Theme3DGraphItemManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_dataGridViewExpression);
            this.Name = "_Theme3DGraphItemManager";
            this.Size = new System.Drawing.Size(262, 336);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewExpression)).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
