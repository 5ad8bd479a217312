using System;
using SuperMap.Desktop;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    partial class _FormGeoCoordinateSystem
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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_geoCoordinateSystemControl = new SuperMap.Desktop.UI.GeoCoordinateSystemControl();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(273, 254);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(352, 254);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 3;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // m_geoCoordinateSystemControl
            // 
            this.m_geoCoordinateSystemControl.BackColor = System.Drawing.Color.Transparent;
            this.m_geoCoordinateSystemControl.GeoCoorSys = null;
            this.m_geoCoordinateSystemControl.Location = new System.Drawing.Point(1, 2);
            this.m_geoCoordinateSystemControl.Name = "m_geoCoordinateSystemControl";
            this.m_geoCoordinateSystemControl.ParamersArry = null;
            this.m_geoCoordinateSystemControl.Size = new System.Drawing.Size(426, 249);
            this.m_geoCoordinateSystemControl.TabIndex = 2;
            // 
            // _FormGeoCoordinateSystem
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(429, 280);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_geoCoordinateSystemControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(437, 314);
            this.Name = "_FormGeoCoordinateSystem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GeoCoordSys";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._FormGeoCoordinateSystem_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion


    }
}
