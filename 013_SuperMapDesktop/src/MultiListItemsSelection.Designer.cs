using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class MultiListItemsSelection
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_listViewSourceItems = new System.Windows.Forms.ListView();
            this.m_ButtonAddItem = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonRemoveItem = new SuperMap.Desktop.UI.UIButton();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.uiGroupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_listViewTargetItems = new System.Windows.Forms.ListView();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_listViewSourceItems
            // 
            this.m_listViewSourceItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewSourceItems.Location = new System.Drawing.Point(6, 20);
            this.m_listViewSourceItems.Name = "m_listViewSourceItems";
            this.m_listViewSourceItems.Size = new System.Drawing.Size(124, 200);
            this.m_listViewSourceItems.TabIndex = 0;
            this.m_listViewSourceItems.UseCompatibleStateImageBehavior = false;
            this.m_listViewSourceItems.View = System.Windows.Forms.View.List;
            this.m_listViewSourceItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listViewSourceItems_MouseDoubleClick);
            this.m_listViewSourceItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listViewSourceItems_KeyDown);
            // 
            // m_ButtonAddItem
            // 
            this.m_ButtonAddItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonAddItem.Location = new System.Drawing.Point(149, 68);
            this.m_ButtonAddItem.Name = "m_ButtonAddItem";
            this.m_ButtonAddItem.Size = new System.Drawing.Size(48, 23);
            this.m_ButtonAddItem.TabIndex = 1;
            this.m_ButtonAddItem.Text = ">>";
            this.m_ButtonAddItem.UseVisualStyleBackColor = true;
            this.m_ButtonAddItem.Click += new System.EventHandler(this.m_ButtonAddItem_Click);
            // 
            // m_ButtonRemoveItem
            // 
            this.m_ButtonRemoveItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonRemoveItem.Location = new System.Drawing.Point(149, 97);
            this.m_ButtonRemoveItem.Name = "m_ButtonRemoveItem";
            this.m_ButtonRemoveItem.Size = new System.Drawing.Size(48, 23);
            this.m_ButtonRemoveItem.TabIndex = 1;
            this.m_ButtonRemoveItem.Text = "<<";
            this.m_ButtonRemoveItem.UseVisualStyleBackColor = true;
            this.m_ButtonRemoveItem.Click += new System.EventHandler(this.m_ButtonRemoveItem_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.m_listViewSourceItems);
            this.uiGroupBox1.Location = new System.Drawing.Point(9, 3);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(137, 232);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "Source";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.m_listViewTargetItems);
            this.uiGroupBox2.Location = new System.Drawing.Point(201, 3);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(137, 232);
            this.uiGroupBox2.TabIndex = 2;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "Target";
            // 
            // m_listViewTargetItems
            // 
            this.m_listViewTargetItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewTargetItems.Location = new System.Drawing.Point(6, 20);
            this.m_listViewTargetItems.Name = "m_listViewTargetItems";
            this.m_listViewTargetItems.Size = new System.Drawing.Size(124, 200);
            this.m_listViewTargetItems.TabIndex = 0;
            this.m_listViewTargetItems.UseCompatibleStateImageBehavior = false;
            this.m_listViewTargetItems.View = System.Windows.Forms.View.List;
            this.m_listViewTargetItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listViewTargetItems_MouseDoubleClick);
            this.m_listViewTargetItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listViewTargetItems_KeyDown);
            // 
            // MultiListItemsSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.m_ButtonRemoveItem);
            this.Controls.Add(this.m_ButtonAddItem);
            this.Name = "MultiListItemsSelection";
            this.Size = new System.Drawing.Size(345, 242);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView m_listViewSourceItems;
        private UIButton m_ButtonAddItem;
        private UIButton m_ButtonRemoveItem;
        private UIGroupBox uiGroupBox1;
        private UIGroupBox uiGroupBox2;
        private System.Windows.Forms.ListView m_listViewTargetItems;
    }
}
