using SuperMap.Desktop.Localization;
using SuperMap.Desktop.Properties;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
	partial class _FormMapIDSelect
	{
		#region Windows 窗体设计器生成的代码

		//IContainer类的对象用于实现组件的垃圾回收
		private System.ComponentModel.IContainer components;

		//Dispose是.NET中的标准的处理不需要的变量的方法，将内存进行回收
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_listBoxOptionValues = new System.Windows.Forms.ListBox();
            this.m_listBoxValues = new System.Windows.Forms.ListBox();
            this.m_buttonAdd = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAddAll = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonRemove = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonRemoveAll = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripTextBoxSearch = new SuperMap.Desktop.UI._ToolStripIconTextBox();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(370, 206);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(289, 206);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_listBoxOptionValues
            // 
            this.m_listBoxOptionValues.ItemHeight = 12;
            this.m_listBoxOptionValues.Location = new System.Drawing.Point(12, 28);
            this.m_listBoxOptionValues.Name = "m_listBoxOptionValues";
            this.m_listBoxOptionValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBoxOptionValues.Size = new System.Drawing.Size(170, 172);
            this.m_listBoxOptionValues.TabIndex = 1;
            // 
            // m_listBoxValues
            // 
            this.m_listBoxValues.FormattingEnabled = true;
            this.m_listBoxValues.ItemHeight = 12;
            this.m_listBoxValues.Location = new System.Drawing.Point(263, 28);
            this.m_listBoxValues.Name = "m_listBoxValues";
            this.m_listBoxValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBoxValues.Size = new System.Drawing.Size(182, 172);
            this.m_listBoxValues.TabIndex = 6;
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Location = new System.Drawing.Point(200, 58);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(44, 22);
            this.m_buttonAdd.TabIndex = 2;
            this.m_buttonAdd.Text = ">";
            this.m_buttonAdd.UseVisualStyleBackColor = true;
            // 
            // m_buttonAddAll
            // 
            this.m_buttonAddAll.Location = new System.Drawing.Point(200, 86);
            this.m_buttonAddAll.Name = "m_buttonAddAll";
            this.m_buttonAddAll.Size = new System.Drawing.Size(44, 22);
            this.m_buttonAddAll.TabIndex = 3;
            this.m_buttonAddAll.Text = ">>";
            this.m_buttonAddAll.UseVisualStyleBackColor = true;
            // 
            // m_buttonRemove
            // 
            this.m_buttonRemove.Location = new System.Drawing.Point(200, 115);
            this.m_buttonRemove.Name = "m_buttonRemove";
            this.m_buttonRemove.Size = new System.Drawing.Size(44, 22);
            this.m_buttonRemove.TabIndex = 4;
            this.m_buttonRemove.Text = "<";
            this.m_buttonRemove.UseVisualStyleBackColor = true;
            // 
            // m_buttonRemoveAll
            // 
            this.m_buttonRemoveAll.Location = new System.Drawing.Point(200, 144);
            this.m_buttonRemoveAll.Name = "m_buttonRemoveAll";
            this.m_buttonRemoveAll.Size = new System.Drawing.Size(44, 22);
            this.m_buttonRemoveAll.TabIndex = 5;
            this.m_buttonRemoveAll.Text = "<<";
            this.m_buttonRemoveAll.UseVisualStyleBackColor = true;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.m_toolStripTextBoxSearch});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(457, 25);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripTextBoxSearch
            // 
            this.m_toolStripTextBoxSearch.Name = "m_toolStripTextBoxSearch";
            this.m_toolStripTextBoxSearch.Size = new System.Drawing.Size(100, 25);
            // 
            // _FormMapIDSelect
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(457, 241);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonRemoveAll);
            this.Controls.Add(this.m_buttonRemove);
            this.Controls.Add(this.m_buttonAddAll);
            this.Controls.Add(this.m_buttonAdd);
            this.Controls.Add(this.m_listBoxValues);
            this.Controls.Add(this.m_listBoxOptionValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapIDSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormMapIDSelect";
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private UI.UIButton m_buttonCancel;
        private UI.UIButton m_buttonOK;
        private System.Windows.Forms.ListBox m_listBoxValues;
        private UI.UIButton m_buttonAdd;
        private UI.UIButton m_buttonAddAll;
        private UI.UIButton m_buttonRemove;
        private UI.UIButton m_buttonRemoveAll;
        private System.Windows.Forms.ToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private UI._ToolStripIconTextBox m_toolStripTextBoxSearch;
        private System.Windows.Forms.ListBox m_listBoxOptionValues;
	}
}
