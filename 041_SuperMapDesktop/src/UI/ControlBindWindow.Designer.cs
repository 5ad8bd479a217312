namespace SuperMap.Desktop.UI
{
    partial class ControlBindWindow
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
            this.m_listViewForms = new System.Windows.Forms.ListView();
            this.m_buttonSelectAll = new UIButton();
            this.m_buttonReverse = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_buttonIcon = new UIButton();
            this.buttonClearIcon = new UIButton();
            this.SuspendLayout();
            // 
            // m_listViewForms
            // 
            this.m_listViewForms.Location = new System.Drawing.Point(3, 2);
            this.m_listViewForms.Name = "m_listViewForms";
            this.m_listViewForms.Size = new System.Drawing.Size(503, 298);
            this.m_listViewForms.TabIndex = 0;
            this.m_listViewForms.UseCompatibleStateImageBehavior = false;
            this.m_listViewForms.View = System.Windows.Forms.View.List;
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Location = new System.Drawing.Point(3, 302);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(96, 23);
            this.m_buttonSelectAll.TabIndex = 1;
            this.m_buttonSelectAll.Text = "SelectAll";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_buttonReverse
            // 
            this.m_buttonReverse.Location = new System.Drawing.Point(105, 302);
            this.m_buttonReverse.Name = "m_buttonReverse";
            this.m_buttonReverse.Size = new System.Drawing.Size(96, 23);
            this.m_buttonReverse.TabIndex = 2;
            this.m_buttonReverse.Text = "Reverse";
            this.m_buttonReverse.UseVisualStyleBackColor = true;
            this.m_buttonReverse.Click += new System.EventHandler(this.m_buttonReverse_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(410, 302);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(96, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonIcon
            // 
            this.m_buttonIcon.Location = new System.Drawing.Point(207, 302);
            this.m_buttonIcon.Name = "m_buttonIcon";
            this.m_buttonIcon.Size = new System.Drawing.Size(96, 23);
            this.m_buttonIcon.TabIndex = 4;
            this.m_buttonIcon.Text = "Icon";
            this.m_buttonIcon.UseVisualStyleBackColor = true;
            this.m_buttonIcon.Click += new System.EventHandler(this.m_buttonIcon_Click);
            // 
            // buttonClearIcon
            // 
            this.buttonClearIcon.Location = new System.Drawing.Point(309, 302);
            this.buttonClearIcon.Name = "buttonClearIcon";
            this.buttonClearIcon.Size = new System.Drawing.Size(96, 23);
            this.buttonClearIcon.TabIndex = 5;
            this.buttonClearIcon.Text = "ClearIcon";
            this.buttonClearIcon.UseVisualStyleBackColor = true;
            this.buttonClearIcon.Click += new System.EventHandler(this.buttonClearIcon_Click);
            // 
            // ControlBindWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(205, 221, 240);
            this.Controls.Add(this.buttonClearIcon);
            this.Controls.Add(this.m_buttonIcon);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonReverse);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_listViewForms);
            this.Name = "ControlBindWindow";
            this.Size = new System.Drawing.Size(512, 329);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView m_listViewForms;
        private UIButton m_buttonSelectAll;
        private UIButton m_buttonReverse;
        private UIButton m_buttonOK;
        private UIButton m_buttonIcon;
        private UIButton buttonClearIcon;
    }
}
