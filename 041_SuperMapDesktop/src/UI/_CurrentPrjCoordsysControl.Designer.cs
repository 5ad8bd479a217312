namespace SuperMap.Desktop.UI
{
    internal partial class _CurrentPrjCoordsysControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GeoCoordinateSystemControl m_geoCoordinateSystemControlSub;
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_geoCoordinateSystemControlSub = new SuperMap.Desktop.UI.GeoCoordinateSystemControl();
            this.m_userDefinitionCoordinateSystemControl = new SuperMap.Desktop.UI.UserDefinitionCoordinateSystemControl();
            this.m_geoCoordinateSystemControl = new SuperMap.Desktop.UI.GeoCoordinateSystemControl();
            this.SuspendLayout();
            // 
            // m_geoCoordinateSystemControlSub
            // 
            this.m_geoCoordinateSystemControlSub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_geoCoordinateSystemControlSub.BackColor = System.Drawing.Color.Transparent;
            this.m_geoCoordinateSystemControlSub.GeoCoorSys = null;
            this.m_geoCoordinateSystemControlSub.Location = new System.Drawing.Point(20, 154);
            this.m_geoCoordinateSystemControlSub.Name = "m_geoCoordinateSystemControlSub";
            this.m_geoCoordinateSystemControlSub.ParamersArry = null;
            this.m_geoCoordinateSystemControlSub.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_geoCoordinateSystemControlSub.Size = new System.Drawing.Size(412, 245);
            this.m_geoCoordinateSystemControlSub.TabIndex = 4;
            // 
            // m_userDefinitionCoordinateSystemControl
            // 
            this.m_userDefinitionCoordinateSystemControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_userDefinitionCoordinateSystemControl.Location = new System.Drawing.Point(3, 3);
            this.m_userDefinitionCoordinateSystemControl.Name = "m_userDefinitionCoordinateSystemControl";
            this.m_userDefinitionCoordinateSystemControl.PrjCoordSysObj = null;
            this.m_userDefinitionCoordinateSystemControl.Projection = null;
            this.m_userDefinitionCoordinateSystemControl.ProjectionParameter = null;
            this.m_userDefinitionCoordinateSystemControl.ShowGeoControl = true;
            this.m_userDefinitionCoordinateSystemControl.Size = new System.Drawing.Size(443, 411);
            this.m_userDefinitionCoordinateSystemControl.TabIndex = 2;
            // 
            // m_geoCoordinateSystemControl
            // 
            this.m_geoCoordinateSystemControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_geoCoordinateSystemControl.BackColor = System.Drawing.Color.Transparent;
            this.m_geoCoordinateSystemControl.GeoCoorSys = null;
            this.m_geoCoordinateSystemControl.Location = new System.Drawing.Point(6, 3);
            this.m_geoCoordinateSystemControl.Name = "m_geoCoordinateSystemControl";
            this.m_geoCoordinateSystemControl.ParamersArry = null;
            this.m_geoCoordinateSystemControl.Size = new System.Drawing.Size(440, 254);
            this.m_geoCoordinateSystemControl.TabIndex = 5;
            this.m_geoCoordinateSystemControl.Visible = false;
            // 
            // _CurrentPrjCoordsysControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_geoCoordinateSystemControl);
            this.Controls.Add(this.m_geoCoordinateSystemControlSub);
            this.Controls.Add(this.m_userDefinitionCoordinateSystemControl);
            this.Name = "_CurrentPrjCoordsysControl";
            this.Size = new System.Drawing.Size(456, 417);
            this.ResumeLayout(false);

        }

        #endregion

        private UserDefinitionCoordinateSystemControl m_userDefinitionCoordinateSystemControl;
        private GeoCoordinateSystemControl m_geoCoordinateSystemControl;

    }
}
