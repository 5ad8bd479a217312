namespace SuperMap.Desktop
{
    partial class _FormCtrlAction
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormCtrlAction));
            this.listBoxCtrlAction = new System.Windows.Forms.ListBox();
            this.textBoxAssembly = new SuperMap.Desktop.UI.UITextBox();
            this.labelAssembly = new SuperMap.Desktop.UI.UILabel();
            this.labelCtrlAction = new SuperMap.Desktop.UI.UILabel();
            this.buttonDllFileDialog = new SuperMap.Desktop.UI.UIButton();
            this.buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // listBoxCtrlAction
            // 
            this.listBoxCtrlAction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxCtrlAction.Font = new System.Drawing.Font(this.Font.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxCtrlAction.FormattingEnabled = true;
            this.listBoxCtrlAction.Location = new System.Drawing.Point(14, 72);
            this.listBoxCtrlAction.Name = "listBoxCtrlAction";
            this.listBoxCtrlAction.Size = new System.Drawing.Size(388, 329);
            this.listBoxCtrlAction.Sorted = true;
            this.listBoxCtrlAction.TabIndex = 5;
            // 
            // textBoxAssembly
            // 
            this.textBoxAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAssembly.Font = new System.Drawing.Font(this.Font.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxAssembly.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAssembly.Location = new System.Drawing.Point(14, 24);
            this.textBoxAssembly.Name = "textBoxAssembly";
            this.textBoxAssembly.Size = new System.Drawing.Size(356, 23);
            this.textBoxAssembly.TabIndex = 2;
            // 
            // labelAssembly
            // 
            this.labelAssembly.AutoSize = true;
            this.labelAssembly.BackColor = System.Drawing.Color.Transparent;
            this.labelAssembly.Location = new System.Drawing.Point(12, 9);
            this.labelAssembly.Name = "labelAssembly";
            this.labelAssembly.Size = new System.Drawing.Size(41, 12);
            this.labelAssembly.TabIndex = 1;
            this.labelAssembly.Text = "label1";
            // 
            // labelCtrlAction
            // 
            this.labelCtrlAction.AutoSize = true;
            this.labelCtrlAction.BackColor = System.Drawing.Color.Transparent;
            this.labelCtrlAction.Location = new System.Drawing.Point(12, 56);
            this.labelCtrlAction.Name = "labelCtrlAction";
            this.labelCtrlAction.Size = new System.Drawing.Size(41, 12);
            this.labelCtrlAction.TabIndex = 4;
            this.labelCtrlAction.Text = "label2";
            // 
            // buttonDllFileDialog
            // 
            this.buttonDllFileDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDllFileDialog.Location = new System.Drawing.Point(369, 24);
            this.buttonDllFileDialog.Name = "buttonDllFileDialog";
            this.buttonDllFileDialog.Size = new System.Drawing.Size(34, 23);
            this.buttonDllFileDialog.TabIndex = 3;
            this.buttonDllFileDialog.Text = "...";
            this.buttonDllFileDialog.UseVisualStyleBackColor = true;
            this.buttonDllFileDialog.Click += new System.EventHandler(this.buttonDllFileDialog_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(246, 414);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(327, 414);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // _FormCtrlAction
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(414, 449);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonDllFileDialog);
            this.Controls.Add(this.labelCtrlAction);
            this.Controls.Add(this.labelAssembly);
            this.Controls.Add(this.textBoxAssembly);
            this.Controls.Add(this.listBoxCtrlAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCtrlAction";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "_FormCtrlAction";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBoxCtrlAction;
        private SuperMap.Desktop.UI.UITextBox textBoxAssembly;
        private SuperMap.Desktop.UI.UILabel labelAssembly;
        private SuperMap.Desktop.UI.UILabel labelCtrlAction;
        private SuperMap.Desktop.UI.UIButton buttonDllFileDialog;
        private SuperMap.Desktop.UI.UIButton buttonOK;
        private SuperMap.Desktop.UI.UIButton buttonCancel;
    }
}
