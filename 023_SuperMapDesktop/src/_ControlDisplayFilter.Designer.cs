using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _ControlDisplayFilter
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_LabelAttributeFilter = new UILabel();
            this.m_TextBoxAttributeFilter = new UITextBox();
            this.m_ButtonSQLDialog = new UIButton();
            this.m_ButtonJoinItems = new UIButton();
            this.SuspendLayout();
            // 
            // m_LabelAttributeFilter
            // 
            this.m_LabelAttributeFilter.AutoSize = true;
            this.m_LabelAttributeFilter.Location = new System.Drawing.Point(14, 10);
            this.m_LabelAttributeFilter.Name = "m_LabelAttributeFilter";
            this.m_LabelAttributeFilter.Size = new System.Drawing.Size(107, 12);
            this.m_LabelAttributeFilter.TabIndex = 0;
            this.m_LabelAttributeFilter.Text = "FilterExpression:";
            // 
            // m_TextBoxAttributeFilter
            // 
            this.m_TextBoxAttributeFilter.Location = new System.Drawing.Point(127, 7);
            this.m_TextBoxAttributeFilter.Name = "m_TextBoxAttributeFilter";
            this.m_TextBoxAttributeFilter.Size = new System.Drawing.Size(141, 21);
            this.m_TextBoxAttributeFilter.TabIndex = 1;
            // 
            // m_ButtonSQLDialog
            // 
            this.m_ButtonSQLDialog.Location = new System.Drawing.Point(274, 5);
            this.m_ButtonSQLDialog.Name = "m_ButtonSQLDialog";
            this.m_ButtonSQLDialog.Size = new System.Drawing.Size(32, 23);
            this.m_ButtonSQLDialog.TabIndex = 2;
            this.m_ButtonSQLDialog.Text = "...";
            this.m_ButtonSQLDialog.UseVisualStyleBackColor = true;
            this.m_ButtonSQLDialog.Click += new System.EventHandler(this.m_ButtonSQLDialog_Click);
            // 
            // m_ButtonJoinItems
            // 
            this.m_ButtonJoinItems.Location = new System.Drawing.Point(16, 37);
            this.m_ButtonJoinItems.Name = "m_ButtonJoinItems";
            this.m_ButtonJoinItems.Size = new System.Drawing.Size(252, 23);
            this.m_ButtonJoinItems.TabIndex = 3;
            this.m_ButtonJoinItems.Text = "setJoinField...";
            this.m_ButtonJoinItems.UseVisualStyleBackColor = true;
            this.m_ButtonJoinItems.Click += new System.EventHandler(this.m_ButtonJoinItems_Click);
            // 
            // _ControlDisplayFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ButtonJoinItems);
            this.Controls.Add(this.m_ButtonSQLDialog);
            this.Controls.Add(this.m_TextBoxAttributeFilter);
            this.Controls.Add(this.m_LabelAttributeFilter);
            this.Name = "_ControlDisplayFilter";
            this.Size = new System.Drawing.Size(314, 73);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UILabel m_LabelAttributeFilter;
        private UITextBox m_TextBoxAttributeFilter;
        private UIButton m_ButtonSQLDialog;
        private UIButton m_ButtonJoinItems;
    }
}
