using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	partial class _FormOutputDataset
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

		#region Windows Form Designer generated code

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_labelDatasource = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_labelDataset = new UILabel();
            this.m_textBoxDataset = new UITextBox();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_labelLayer = new UILabel();
            this.m_comboBoxLayer = new ComboBoxLayer();
            this.m_labelCodeType = new UILabel();
            this.m_comboBoxCodeType = new UIComboBox();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 39);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(99, 36);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(183, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 65);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDataset.Location = new System.Drawing.Point(99, 62);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(183, 21);
            this.m_textBoxDataset.TabIndex = 3;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(122, 117);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(77, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(205, 117);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(77, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelLayer
            // 
            this.m_labelLayer.AutoSize = true;
            this.m_labelLayer.Location = new System.Drawing.Point(12, 13);
            this.m_labelLayer.Name = "m_labelLayer";
            this.m_labelLayer.Size = new System.Drawing.Size(41, 12);
            this.m_labelLayer.TabIndex = 6;
            this.m_labelLayer.Text = "Layer:";
            // 
            // m_comboBoxLayer
            // 
            this.m_comboBoxLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLayer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLayer.FormattingEnabled = true;
            this.m_comboBoxLayer.Location = new System.Drawing.Point(99, 10);
            this.m_comboBoxLayer.Name = "m_comboBoxLayer";
            this.m_comboBoxLayer.SelectedLayer = null;
            this.m_comboBoxLayer.Size = new System.Drawing.Size(183, 22);
            this.m_comboBoxLayer.TabIndex = 7;
            // 
            // m_labelCodeType
            // 
            this.m_labelCodeType.AutoSize = true;
            this.m_labelCodeType.Location = new System.Drawing.Point(12, 91);
            this.m_labelCodeType.Name = "m_labelCodeType";
            this.m_labelCodeType.Size = new System.Drawing.Size(59, 12);
            this.m_labelCodeType.TabIndex = 8;
            this.m_labelCodeType.Text = "CodeType:";
            // 
            // m_comboBoxCodeType
            // 
            this.m_comboBoxCodeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCodeType.FormattingEnabled = true;
            this.m_comboBoxCodeType.Location = new System.Drawing.Point(99, 87);
            this.m_comboBoxCodeType.Name = "m_comboBoxCodeType";
            this.m_comboBoxCodeType.Size = new System.Drawing.Size(183, 20);
            this.m_comboBoxCodeType.TabIndex = 9;
            // 
            // _FormOutputDataset
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(296, 152);
            this.Controls.Add(this.m_comboBoxCodeType);
            this.Controls.Add(this.m_labelCodeType);
            this.Controls.Add(this.m_comboBoxLayer);
            this.Controls.Add(this.m_labelLayer);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormOutputDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormOutputDataset";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
        private ErrorProvider m_errorProvider;
        private UILabel m_labelDatasource;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelDataset;
        private UITextBox m_textBoxDataset;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UILabel m_labelLayer;
        private ComboBoxLayer m_comboBoxLayer;
        private UILabel m_labelCodeType;
        private UIComboBox m_comboBoxCodeType;
	}
}
