namespace SuperMap.Desktop
{
    partial class _FormAddAnimationModel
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
            this.components = new System.ComponentModel.Container();
            this.m_comboBoxLayer3D = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonAddLayer3D = new SuperMap.Desktop.UI.UIButton();
            this.m_labelKMLLayer = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_labelModel = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButtonModel = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxLayer3D
            // 
            this.m_comboBoxLayer3D.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxLayer3D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLayer3D.FormattingEnabled = true;
            this.m_comboBoxLayer3D.Location = new System.Drawing.Point(104, 12);
            this.m_comboBoxLayer3D.Name = "m_comboBoxLayer3D";
            this.m_comboBoxLayer3D.Size = new System.Drawing.Size(146, 20);
            this.m_comboBoxLayer3D.TabIndex = 1;
            // 
            // m_buttonAddLayer3D
            // 
            this.m_buttonAddLayer3D.Location = new System.Drawing.Point(256, 12);
            this.m_buttonAddLayer3D.Name = "m_buttonAddLayer3D";
            this.m_buttonAddLayer3D.Size = new System.Drawing.Size(87, 23);
            this.m_buttonAddLayer3D.TabIndex = 2;
            this.m_buttonAddLayer3D.Text = "New...";
            this.m_buttonAddLayer3D.UseVisualStyleBackColor = true;
            this.m_buttonAddLayer3D.Click += new System.EventHandler(this.m_buttonAddLayer3D_Click);
            // 
            // m_labelKMLLayer
            // 
            this.m_labelKMLLayer.AutoSize = true;
            this.m_labelKMLLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelKMLLayer.Location = new System.Drawing.Point(9, 15);
            this.m_labelKMLLayer.Name = "m_labelKMLLayer";
            this.m_labelKMLLayer.Size = new System.Drawing.Size(89, 12);
            this.m_labelKMLLayer.TabIndex = 0;
            this.m_labelKMLLayer.Text = "KML(KMZ)Layer:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(187, 67);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(268, 67);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_labelModel
            // 
            this.m_labelModel.AutoSize = true;
            this.m_labelModel.BackColor = System.Drawing.Color.Transparent;
            this.m_labelModel.Location = new System.Drawing.Point(9, 43);
            this.m_labelModel.Name = "m_labelModel";
            this.m_labelModel.Size = new System.Drawing.Size(41, 12);
            this.m_labelModel.TabIndex = 3;
            this.m_labelModel.Text = "Model:";
            // 
            // m_textBoxWithButtonModel
            // 
            this.m_textBoxWithButtonModel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonModel.Description = "";
            this.m_textBoxWithButtonModel.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFile;
            this.m_textBoxWithButtonModel.Filter = "";
            this.m_textBoxWithButtonModel.InitialDirectory = null;
            this.m_textBoxWithButtonModel.Location = new System.Drawing.Point(104, 39);
            this.m_textBoxWithButtonModel.MultiSelect = false;
            this.m_textBoxWithButtonModel.Name = "m_textBoxWithButtonModel";
            this.m_textBoxWithButtonModel.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxWithButtonModel.TabIndex = 4;
            this.m_textBoxWithButtonModel.Title = "Open";
            this.m_textBoxWithButtonModel.TextChanged += new System.EventHandler(this.m_textBoxWithButtonModel_TextChanged);
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // _FormAddAnimationModel
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(353, 98);
            this.Controls.Add(this.m_textBoxWithButtonModel);
            this.Controls.Add(this.m_labelModel);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxLayer3D);
            this.Controls.Add(this.m_buttonAddLayer3D);
            this.Controls.Add(this.m_labelKMLLayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormAddAnimationModel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormAddAnimationModel";
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLayer3D;
        private SuperMap.Desktop.UI.UIButton m_buttonAddLayer3D;
        private SuperMap.Desktop.UI.UILabel m_labelKMLLayer;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UILabel m_labelModel;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonModel;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
    }
}
