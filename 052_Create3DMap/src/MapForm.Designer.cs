namespace Create3DMap
{
    partial class MapForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SdatasetCbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SdatasourceCbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.HFCbx = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.newMapRbn = new System.Windows.Forms.RadioButton();
            this.oldMapRbn = new System.Windows.Forms.RadioButton();
            this.RdatasetTbx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.RdatasourceCbx = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SdatasetCbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SdatasourceCbx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(21, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 109);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "源数据";
            // 
            // SdatasetCbx
            // 
            this.SdatasetCbx.FormattingEnabled = true;
            this.SdatasetCbx.Location = new System.Drawing.Point(106, 66);
            this.SdatasetCbx.Name = "SdatasetCbx";
            this.SdatasetCbx.Size = new System.Drawing.Size(235, 23);
            this.SdatasetCbx.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "数据集：";
            // 
            // SdatasourceCbx
            // 
            this.SdatasourceCbx.FormattingEnabled = true;
            this.SdatasourceCbx.Location = new System.Drawing.Point(106, 25);
            this.SdatasourceCbx.Name = "SdatasourceCbx";
            this.SdatasourceCbx.Size = new System.Drawing.Size(235, 23);
            this.SdatasourceCbx.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据源：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.HFCbx);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(21, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(364, 76);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "参数设置";
            // 
            // HFCbx
            // 
            this.HFCbx.FormattingEnabled = true;
            this.HFCbx.Location = new System.Drawing.Point(106, 33);
            this.HFCbx.Name = "HFCbx";
            this.HFCbx.Size = new System.Drawing.Size(235, 23);
            this.HFCbx.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "拉升高度：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.newMapRbn);
            this.groupBox3.Controls.Add(this.oldMapRbn);
            this.groupBox3.Controls.Add(this.RdatasetTbx);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.RdatasourceCbx);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(21, 209);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(364, 164);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "结果";
            // 
            // newMapRbn
            // 
            this.newMapRbn.AutoSize = true;
            this.newMapRbn.Location = new System.Drawing.Point(223, 117);
            this.newMapRbn.Name = "newMapRbn";
            this.newMapRbn.Size = new System.Drawing.Size(118, 19);
            this.newMapRbn.TabIndex = 5;
            this.newMapRbn.TabStop = true;
            this.newMapRbn.Text = "添加到新地图";
            this.newMapRbn.UseVisualStyleBackColor = true;
            // 
            // oldMapRbn
            // 
            this.oldMapRbn.AutoSize = true;
            this.oldMapRbn.Checked = true;
            this.oldMapRbn.Location = new System.Drawing.Point(27, 117);
            this.oldMapRbn.Name = "oldMapRbn";
            this.oldMapRbn.Size = new System.Drawing.Size(133, 19);
            this.oldMapRbn.TabIndex = 4;
            this.oldMapRbn.TabStop = true;
            this.oldMapRbn.Text = "添加到当前地图";
            this.oldMapRbn.UseVisualStyleBackColor = true;
            // 
            // RdatasetTbx
            // 
            this.RdatasetTbx.Location = new System.Drawing.Point(106, 66);
            this.RdatasetTbx.Name = "RdatasetTbx";
            this.RdatasetTbx.Size = new System.Drawing.Size(235, 25);
            this.RdatasetTbx.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "数据集：";
            // 
            // RdatasourceCbx
            // 
            this.RdatasourceCbx.FormattingEnabled = true;
            this.RdatasourceCbx.Location = new System.Drawing.Point(106, 25);
            this.RdatasourceCbx.Name = "RdatasourceCbx";
            this.RdatasourceCbx.Size = new System.Drawing.Size(235, 23);
            this.RdatasourceCbx.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "数据源：";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(291, 383);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(94, 36);
            this.OK.TabIndex = 3;
            this.OK.Text = "确定";
            this.OK.UseVisualStyleBackColor = true;
            // 
            // MapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 430);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapForm";
            this.ShowIcon = false;
            this.Text = "创建立体效果地图";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox SdatasetCbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SdatasourceCbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox HFCbx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox RdatasetTbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox RdatasourceCbx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.RadioButton newMapRbn;
        private System.Windows.Forms.RadioButton oldMapRbn;
    }
}
