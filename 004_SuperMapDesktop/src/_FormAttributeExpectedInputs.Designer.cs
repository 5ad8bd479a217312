namespace SuperMap.Desktop
{
    partial class _FormAttributeExpectedInputs 
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.m_listBoxAttributeExpected = new System.Windows.Forms.ListBox();
            this.m_listBoxAttributeResulted = new System.Windows.Forms.ListBox();
            this.m_ButtonAddInfosCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonAddInfosOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonAddInfo = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonRemoveInfo = new SuperMap.Desktop.UI.UIButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_listBoxAttributeExpected
            // 
            this.m_listBoxAttributeExpected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_listBoxAttributeExpected.FormattingEnabled = true;
            this.m_listBoxAttributeExpected.HorizontalScrollbar = true;
            this.m_listBoxAttributeExpected.ItemHeight = 12;
            this.m_listBoxAttributeExpected.Location = new System.Drawing.Point(6, 19);
            this.m_listBoxAttributeExpected.Name = "m_listBoxAttributeExpected";
            this.m_listBoxAttributeExpected.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBoxAttributeExpected.Size = new System.Drawing.Size(189, 244);
            this.m_listBoxAttributeExpected.TabIndex = 0;
            this.m_listBoxAttributeExpected.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listBoxAttributeExpected_MouseDoubleClick);
            this.m_listBoxAttributeExpected.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listBoxAttributeExpected_KeyDown);
            // 
            // m_listBoxAttributeResulted
            // 
            this.m_listBoxAttributeResulted.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_listBoxAttributeResulted.FormattingEnabled = true;
            this.m_listBoxAttributeResulted.HorizontalScrollbar = true;
            this.m_listBoxAttributeResulted.ItemHeight = 12;
            this.m_listBoxAttributeResulted.Location = new System.Drawing.Point(6, 19);
            this.m_listBoxAttributeResulted.Name = "m_listBoxAttributeResulted";
            this.m_listBoxAttributeResulted.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBoxAttributeResulted.Size = new System.Drawing.Size(189, 244);
            this.m_listBoxAttributeResulted.TabIndex = 0;
            this.m_listBoxAttributeResulted.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listBoxAttributeResulted_MouseDoubleClick);
            this.m_listBoxAttributeResulted.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listBoxAttributeResulted_KeyDown);
            // 
            // m_ButtonAddInfosCancle
            // 
            this.m_ButtonAddInfosCancle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ButtonAddInfosCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonAddInfosCancle.Location = new System.Drawing.Point(398, 288);
            this.m_ButtonAddInfosCancle.Name = "m_ButtonAddInfosCancle";
            this.m_ButtonAddInfosCancle.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonAddInfosCancle.TabIndex = 16;
            this.m_ButtonAddInfosCancle.Text = "Cancel";
            this.m_ButtonAddInfosCancle.UseVisualStyleBackColor = true;
            // 
            // m_ButtonAddInfosOK
            // 
            this.m_ButtonAddInfosOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ButtonAddInfosOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ButtonAddInfosOK.Location = new System.Drawing.Point(317, 288);
            this.m_ButtonAddInfosOK.Name = "m_ButtonAddInfosOK";
            this.m_ButtonAddInfosOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonAddInfosOK.TabIndex = 16;
            this.m_ButtonAddInfosOK.Text = "OK";
            this.m_ButtonAddInfosOK.UseVisualStyleBackColor = true;
            this.m_ButtonAddInfosOK.Click += new System.EventHandler(this.m_ButtonAddInfosOK_Click);
            // 
            // m_ButtonAddInfo
            // 
            this.m_ButtonAddInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ButtonAddInfo.Location = new System.Drawing.Point(213, 105);
            this.m_ButtonAddInfo.Name = "m_ButtonAddInfo";
            this.m_ButtonAddInfo.Size = new System.Drawing.Size(59, 23);
            this.m_ButtonAddInfo.TabIndex = 16;
            this.m_ButtonAddInfo.Text = "Add >>";
            this.m_ButtonAddInfo.UseVisualStyleBackColor = true;
            this.m_ButtonAddInfo.Click += new System.EventHandler(this.m_ButtonAddInfo_Click);
            // 
            // m_ButtonRemoveInfo
            // 
            this.m_ButtonRemoveInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ButtonRemoveInfo.Location = new System.Drawing.Point(213, 134);
            this.m_ButtonRemoveInfo.Name = "m_ButtonRemoveInfo";
            this.m_ButtonRemoveInfo.Size = new System.Drawing.Size(59, 23);
            this.m_ButtonRemoveInfo.TabIndex = 16;
            this.m_ButtonRemoveInfo.Text = "Remove <<";
            this.m_ButtonRemoveInfo.UseVisualStyleBackColor = true;
            this.m_ButtonRemoveInfo.Click += new System.EventHandler(this.m_ButtonRemoveInfo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.m_listBoxAttributeExpected);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(201, 269);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exist";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.m_listBoxAttributeResulted);
            this.groupBox2.Location = new System.Drawing.Point(278, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(201, 269);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Result";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 277);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(470, 5);
            this.uiGroupBox1.TabIndex = 18;
            this.uiGroupBox1.TabStop = false;
            // 
            // _FormAttributeExpectedInputs
            // 
            this.AcceptButton = this.m_ButtonAddInfosOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonAddInfosCancle;
            this.ClientSize = new System.Drawing.Size(484, 323);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_ButtonRemoveInfo);
            this.Controls.Add(this.m_ButtonAddInfo);
            this.Controls.Add(this.m_ButtonAddInfosOK);
            this.Controls.Add(this.m_ButtonAddInfosCancle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 361);
            this.Name = "_FormAttributeExpectedInputs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "add";
            this.Load += new System.EventHandler(this._FormAttributeExpectedInputs_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
