using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal class _FormUserDefineCoordinateSystem : UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancle;
        private UserDefinitionCoordinateSystemControl m_userDefinitionCoordinateSystemControl;
        private GeoCoordinateSystemControl m_geoCoordinateSystemControl;
        private ProjectionParamsArry m_paramsArry;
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
            this.m_geoCoordinateSystemControl = new GeoCoordinateSystemControl();    //坐标系界面
            this.m_userDefinitionCoordinateSystemControl = new UserDefinitionCoordinateSystemControl();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(292, 419);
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
            this.m_buttonCancle.Location = new System.Drawing.Point(373, 419);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 3;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);

            this.m_geoCoordinateSystemControl.BackColor = System.Drawing.Color.Transparent;
            this.m_geoCoordinateSystemControl.GeoCoorSys = null;
            this.m_geoCoordinateSystemControl.Location = new System.Drawing.Point(12, 149);
            this.m_geoCoordinateSystemControl.Name = "m_geoCoordinateSystemControl";
            this.m_geoCoordinateSystemControl.ParamersArry = null;
            this.m_geoCoordinateSystemControl.Size = new System.Drawing.Size(420, 251);
            this.m_geoCoordinateSystemControl.TabIndex = 1;
            // 
            // m_userDefinitionCoordinateSystemControl
            // 
            this.m_userDefinitionCoordinateSystemControl.Location = new System.Drawing.Point(1, 2);
            this.m_userDefinitionCoordinateSystemControl.Name = "m_userDefinitionCoordinateSystemControl";
            this.m_userDefinitionCoordinateSystemControl.PrjCoordSysObj = null;
            this.m_userDefinitionCoordinateSystemControl.Projection = null;
            this.m_userDefinitionCoordinateSystemControl.ProjectionParameter = null;
            this.m_userDefinitionCoordinateSystemControl.ShowGeoControl = true;
            this.m_userDefinitionCoordinateSystemControl.Size = new System.Drawing.Size(457, 419);
            this.m_userDefinitionCoordinateSystemControl.TabIndex = 0;
            // 
            // _FormUserDefineCoordinateSystem
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(460, 449);
            this.Controls.Add(this.m_geoCoordinateSystemControl);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_userDefinitionCoordinateSystemControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(466, 466);
            this.Name = "_FormUserDefineCoordinateSystem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserDefinedPrjCoordSys";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._FormUserDefineCoordinateSystem_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        public bool CreateCoorSys
        {
            get
            {
                return m_bCreateCoorSys;
            }
        }
        private bool m_bCreateCoorSys = true;

        public _FormUserDefineCoordinateSystem(Dictionary<string, Dictionary<string, ProjectionParamsArry>> geoDictionary, ProjectionParamsArry paramsArry)
        {
            InitializeComponent();

            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_UserDefined_PrjCoordSys;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_paramsArry = paramsArry;
            m_userDefinitionCoordinateSystemControl.InitalizeControlParam(_ProjectionLoad.GetPrjCoordSys(paramsArry), paramsArry);
            m_userDefinitionCoordinateSystemControl.TabPageChanged += new UserDefinitionCoordinateSystemControl.SelectedIndexChanged(UserDefineControl_TabPageChanged);
            m_userDefinitionCoordinateSystemControl.PrjCoordSysTypeChanged += new UserDefinitionCoordinateSystemControl.PrjCoordSysTypeSelectedIndexChanged(UserDefineControl_PrjCoordSysTypeChanged);
            m_geoCoordinateSystemControl.GeoDictionary = geoDictionary;
            m_geoCoordinateSystemControl.InitalizeControlParam(_ProjectionLoad.GetPrjCoordSys(paramsArry).GeoCoordSys, paramsArry);
            m_userDefinitionCoordinateSystemControl.AddControl(m_geoCoordinateSystemControl);
        }
        void UserDefineControl_TabPageChanged(object sender, EventArgs e)
        {
            try
            {
                m_geoCoordinateSystemControl.GetResultParamsArry(this.m_paramsArry);
                m_geoCoordinateSystemControl.Visible = this.m_userDefinitionCoordinateSystemControl.ShowGeoControl;
            }
            catch (System.Exception)
            {
            }
        }
        void UserDefineControl_PrjCoordSysTypeChanged(object sender, EventArgs e)
        {
            try
            {
                PrjCoordSys pc = m_userDefinitionCoordinateSystemControl.PrjCoordSysObj;
                ProjectionParamsArry paramsArry = new ProjectionParamsArry();
                _ProjectionLoad.GetPrjCoordSysparams(pc, paramsArry);
                m_geoCoordinateSystemControl.InitalizeControlParam(pc.GeoCoordSys, paramsArry);
            }
            catch (System.Exception)
            {
            }
        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_bCreateCoorSys = true;
                m_geoCoordinateSystemControl.GetResultParamsArry(m_paramsArry);
                m_userDefinitionCoordinateSystemControl.GetResultParamArry(m_paramsArry);
                if (m_paramsArry.CoorSysTypeCode == -1 || m_paramsArry.GeoTypeCode == -1)
                {
                    m_paramsArry.CoorSysTypeCode = -1;
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception)
            {
            }
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                m_bCreateCoorSys = false;
                this.DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception)
            {
            }
        }

        private void _FormUserDefineCoordinateSystem_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                if (this.DialogResult != DialogResult.OK)
                {
                    this.m_bCreateCoorSys = false;
                }
            }
            catch
            {
            }
        }
    }
}
