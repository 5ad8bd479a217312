namespace SuperMap.Desktop.UI
{
    partial class OptionsForm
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
            this.m_panelOption = new UIPanel();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_listBoxOptions = new ListBoxOptions();
            this.SuspendLayout();
            // 
            // m_panelOption
            // 
            this.m_panelOption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelOption.BackColor = System.Drawing.Color.Transparent;
            this.m_panelOption.Location = new System.Drawing.Point(222, 12);
            this.m_panelOption.Name = "m_panelOption";
            this.m_panelOption.Size = new System.Drawing.Size(487, 370);
            this.m_panelOption.TabIndex = 3;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(537, 388);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(83, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(626, 388);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(83, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_listBoxOptions
            // 
            this.m_listBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_listBoxOptions.BackColor = System.Drawing.Color.White;
            this.m_listBoxOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listBoxOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_listBoxOptions.IntegralHeight = false;
            this.m_listBoxOptions.ItemHeight = 28;
            this.m_listBoxOptions.Location = new System.Drawing.Point(12, 12);
            this.m_listBoxOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_listBoxOptions.Name = "m_listBoxOptions";
            this.m_listBoxOptions.Size = new System.Drawing.Size(204, 370);
            this.m_listBoxOptions.TabIndex = 0;
            this.m_listBoxOptions.SelectedIndexChanged += new System.EventHandler(this.m_listBoxOptions_SelectedIndexChanged);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(721, 416);
            this.Controls.Add(this.m_panelOption);
            this.Controls.Add(this.m_listBoxOptions);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Deskpro .NET Options";
            this.ResumeLayout(false);
        }

        private UIPanel m_panelOption;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private ListBoxOptions m_listBoxOptions;
    }
}
