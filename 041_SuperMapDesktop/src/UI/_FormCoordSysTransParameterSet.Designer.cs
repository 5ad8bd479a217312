namespace SuperMap.Desktop.UI
{
    partial class _FormCoordSysTransParameterSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancle;
        private SetCoordSysTransParameterControl m_setCoordSysTransParameterControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new UIButton();
            this.m_buttonCancle = new UIButton();
            this.m_setCoordSysTransParameterControl = new SuperMap.Desktop.UI.SetCoordSysTransParameterControl();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.m_buttonOK.Location = new System.Drawing.Point(296, 255);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 26);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(377, 254);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 26);
            this.m_buttonCancle.TabIndex = 2;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // m_setCoordSysTransParameterControl
            // 
            this.m_setCoordSysTransParameterControl.BackColor = System.Drawing.Color.Transparent;
            this.m_setCoordSysTransParameterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_setCoordSysTransParameterControl.Location = new System.Drawing.Point(0, 0);
            this.m_setCoordSysTransParameterControl.Name = "m_setCoordSysTransParameterControl";
            this.m_setCoordSysTransParameterControl.PrjTransMethod = SuperMap.Data.CoordSysTransMethod.PositionVector;
            this.m_setCoordSysTransParameterControl.Size = new System.Drawing.Size(459, 286);
            this.m_setCoordSysTransParameterControl.TabIndex = 3;
            this.m_setCoordSysTransParameterControl.TarPrjCoordSysButtonVisible = true;
            // 
            // _FormCoordSysTransParameterSet
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(459, 286);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_setCoordSysTransParameterControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCoordSysTransParameterSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TransParamsSettion";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
