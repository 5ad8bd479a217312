namespace ImportTxt
{
    partial class ImportTxtForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonML = new System.Windows.Forms.Button();
            this.textBoxML = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxUdbName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonUDB = new System.Windows.Forms.Button();
            this.textBoxUDB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxR = new System.Windows.Forms.TextBox();
            this.textBoxL = new System.Windows.Forms.TextBox();
            this.textBoxP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonE = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonNO = new System.Windows.Forms.Button();
            this.checkBoxP = new System.Windows.Forms.CheckBox();
            this.checkBoxL = new System.Windows.Forms.CheckBox();
            this.checkBoxR = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonML);
            this.groupBox1.Controls.Add(this.textBoxML);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(316, 53);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "源数据";
            // 
            // buttonML
            // 
            this.buttonML.Location = new System.Drawing.Point(267, 18);
            this.buttonML.Name = "buttonML";
            this.buttonML.Size = new System.Drawing.Size(43, 23);
            this.buttonML.TabIndex = 2;
            this.buttonML.Text = "打开";
            this.buttonML.UseVisualStyleBackColor = true;
            this.buttonML.Click += new System.EventHandler(this.buttonML_Click);
            // 
            // textBoxML
            // 
            this.textBoxML.Location = new System.Drawing.Point(91, 20);
            this.textBoxML.Name = "textBoxML";
            this.textBoxML.Size = new System.Drawing.Size(170, 21);
            this.textBoxML.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文本文件";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxUdbName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.buttonUDB);
            this.groupBox2.Controls.Add(this.textBoxUDB);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(12, 71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(316, 81);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "生成的UDB";
            // 
            // textBoxUdbName
            // 
            this.textBoxUdbName.Location = new System.Drawing.Point(91, 50);
            this.textBoxUdbName.Name = "textBoxUdbName";
            this.textBoxUdbName.Size = new System.Drawing.Size(170, 21);
            this.textBoxUdbName.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "数据源名称";
            // 
            // buttonUDB
            // 
            this.buttonUDB.Location = new System.Drawing.Point(267, 20);
            this.buttonUDB.Name = "buttonUDB";
            this.buttonUDB.Size = new System.Drawing.Size(43, 23);
            this.buttonUDB.TabIndex = 2;
            this.buttonUDB.Text = "打开";
            this.buttonUDB.UseVisualStyleBackColor = true;
            this.buttonUDB.Click += new System.EventHandler(this.buttonUDB_Click);
            // 
            // textBoxUDB
            // 
            this.textBoxUDB.Location = new System.Drawing.Point(91, 20);
            this.textBoxUDB.Name = "textBoxUDB";
            this.textBoxUDB.Size = new System.Drawing.Size(170, 21);
            this.textBoxUDB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "数据源文件";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxR);
            this.groupBox3.Controls.Add(this.checkBoxL);
            this.groupBox3.Controls.Add(this.checkBoxP);
            this.groupBox3.Controls.Add(this.textBoxR);
            this.groupBox3.Controls.Add(this.textBoxL);
            this.groupBox3.Controls.Add(this.textBoxP);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.radioButtonE);
            this.groupBox3.Location = new System.Drawing.Point(12, 169);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(316, 143);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "结果数据集";
            // 
            // textBoxR
            // 
            this.textBoxR.Location = new System.Drawing.Point(91, 116);
            this.textBoxR.Name = "textBoxR";
            this.textBoxR.Size = new System.Drawing.Size(170, 21);
            this.textBoxR.TabIndex = 11;
            this.textBoxR.Text = "Region";
            // 
            // textBoxL
            // 
            this.textBoxL.Location = new System.Drawing.Point(91, 85);
            this.textBoxL.Name = "textBoxL";
            this.textBoxL.Size = new System.Drawing.Size(170, 21);
            this.textBoxL.TabIndex = 10;
            this.textBoxL.Text = "Line";
            // 
            // textBoxP
            // 
            this.textBoxP.Location = new System.Drawing.Point(91, 56);
            this.textBoxP.Name = "textBoxP";
            this.textBoxP.Size = new System.Drawing.Size(170, 21);
            this.textBoxP.TabIndex = 9;
            this.textBoxP.Text = "Point";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "数据集类型";
            // 
            // radioButtonE
            // 
            this.radioButtonE.AutoSize = true;
            this.radioButtonE.Checked = true;
            this.radioButtonE.Location = new System.Drawing.Point(91, 23);
            this.radioButtonE.Name = "radioButtonE";
            this.radioButtonE.Size = new System.Drawing.Size(83, 16);
            this.radioButtonE.TabIndex = 0;
            this.radioButtonE.TabStop = true;
            this.radioButtonE.Text = "二维数据集";
            this.radioButtonE.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(224, 318);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(49, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonNO
            // 
            this.buttonNO.Location = new System.Drawing.Point(279, 318);
            this.buttonNO.Name = "buttonNO";
            this.buttonNO.Size = new System.Drawing.Size(49, 23);
            this.buttonNO.TabIndex = 4;
            this.buttonNO.Text = "取消";
            this.buttonNO.UseVisualStyleBackColor = true;
            this.buttonNO.Click += new System.EventHandler(this.buttonNO_Click);
            // 
            // checkBoxP
            // 
            this.checkBoxP.AutoSize = true;
            this.checkBoxP.Checked = true;
            this.checkBoxP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxP.Location = new System.Drawing.Point(12, 56);
            this.checkBoxP.Name = "checkBoxP";
            this.checkBoxP.Size = new System.Drawing.Size(78, 16);
            this.checkBoxP.TabIndex = 15;
            this.checkBoxP.Text = "点数据集P";
            this.checkBoxP.UseVisualStyleBackColor = true;
            // 
            // checkBoxL
            // 
            this.checkBoxL.AutoSize = true;
            this.checkBoxL.Checked = true;
            this.checkBoxL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxL.Location = new System.Drawing.Point(12, 87);
            this.checkBoxL.Name = "checkBoxL";
            this.checkBoxL.Size = new System.Drawing.Size(78, 16);
            this.checkBoxL.TabIndex = 16;
            this.checkBoxL.Text = "线数据集L";
            this.checkBoxL.UseVisualStyleBackColor = true;
            // 
            // checkBoxR
            // 
            this.checkBoxR.AutoSize = true;
            this.checkBoxR.Checked = true;
            this.checkBoxR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxR.Location = new System.Drawing.Point(12, 118);
            this.checkBoxR.Name = "checkBoxR";
            this.checkBoxR.Size = new System.Drawing.Size(78, 16);
            this.checkBoxR.TabIndex = 17;
            this.checkBoxR.Text = "面数据集R";
            this.checkBoxR.UseVisualStyleBackColor = true;
            // 
            // ImportTxtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 353);
            this.Controls.Add(this.buttonNO);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportTxtForm";
            this.Text = "导入TXT文件";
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
        private System.Windows.Forms.Button buttonML;
        private System.Windows.Forms.TextBox textBoxML;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButtonE;
        private System.Windows.Forms.TextBox textBoxR;
        private System.Windows.Forms.TextBox textBoxL;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonNO;
        private System.Windows.Forms.Button buttonUDB;
        private System.Windows.Forms.TextBox textBoxUDB;
        private System.Windows.Forms.TextBox textBoxUdbName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxR;
        private System.Windows.Forms.CheckBox checkBoxL;
        private System.Windows.Forms.CheckBox checkBoxP;
    }
}
