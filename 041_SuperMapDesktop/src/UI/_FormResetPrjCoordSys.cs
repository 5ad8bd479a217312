/*
 * A modal dialog for editing a projected or geographic coordinate system. Setting PrjCoordSysObj
 * loads the system's parameters into m_paramsArry, keeps a snapshot of them in m_preParams, and
 * shows either the standalone geographic control or the user-definition control with its hosted
 * sub control. The Reset button swaps in a system chosen in FormCoordSysSetting. OK gathers the
 * edited parameters and compares them with the snapshot: when they match the dialog returns
 * Cancel, and otherwise it stores the new system. The transformation parameter and method are held
 * separately and returned through their own properties.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 内部窗体  作为坐标系设置中的用户自定义 的设置
    /// </summary>
    internal class _FormResetPrjCoordSys : UIForm
    {
        /// <summary>
        /// 控件存储的投影参数信息
        /// </summary>
        private ProjectionParamsArry m_paramsArry;
        /// <summary>
        /// 保存最原始的信息
        /// </summary>
        private ProjectionParamsArry m_preParams;
        /// <summary>
        /// 用于结果生成的坐标系
        /// </summary>
        private SuperMap.Data.PrjCoordSys m_prjCoordSys;

        /// <summary>
        /// 用于转换的参数
        /// </summary>
        private SuperMap.Data.CoordSysTransParameter m_coordSysTransParameter;
        /// <summary>
        /// 用于转换的方法
        /// </summary>
        private SuperMap.Data.CoordSysTransMethod m_CoordSysTransMethod;

        private System.ComponentModel.IContainer components;
        private UserDefinitionCoordinateSystemControl m_userDefinitionCoordinateSystemControl;
        /// <summary>
        /// Shown alone when the system is plain longitude/latitude.
        /// </summary>
        private GeoCoordinateSystemControl m_geoCoordinateSystemControl;
        private UIButton m_buttonReSetPrjCoordSys;
        private UIButton m_buttonCancle;
        private UIButton m_buttonOK;
        /// <summary>
        /// Hosted inside the user-definition control for projected systems, where it edits the
        /// underlying geographic system.
        /// </summary>
        private GeoCoordinateSystemControl m_geoCoordinateSystemControlSub;

        /// <summary>
        /// 要初始化的数据
        /// </summary>
        public SuperMap.Data.PrjCoordSys PrjCoordSysObj
        {
            get
            {
                return m_prjCoordSys;
            }
            set
            {
                // A null value is ignored and the previous state is kept.
                if (value!=null)
                {
                    m_prjCoordSys = value;
                    m_paramsArry = new ProjectionParamsArry();
                    _ProjectionLoad.GetPrjCoordSysparams(m_prjCoordSys, m_paramsArry);
                    // This baseline is built once here, and m_buttonOK_Click compares the edited
                    // values against it.
                    m_preParams = new ProjectionParamsArry(m_paramsArry);
                    // The sub control is placed inside the user-definition control before
                    // visibility and parameters are applied.
                    m_userDefinitionCoordinateSystemControl.AddControl(m_geoCoordinateSystemControlSub);
                    //1.1 显示控件的可见性
                    SetVisibleControlAndParameter();
                }
            }
        }

        /// <summary>
        /// 投影坐标系转换参数
        /// </summary>
        public SuperMap.Data.CoordSysTransParameter PrjCoordSysTransParameter
        {
            get
            {
                return m_coordSysTransParameter;
            }
            set
            {
                m_coordSysTransParameter = value;
            }
        }
        /// <summary>
        /// 转换方式
        /// </summary>
        public SuperMap.Data.CoordSysTransMethod PrjTransMethod
        {
            get
            {
                return m_CoordSysTransMethod;
            }
        }

        public _FormResetPrjCoordSys()
        {
            InitializeComponent();
            Text = Properties.ControlsResources.String_SetProjection_Caption;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonReSetPrjCoordSys.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_ResetPrjCoordSys;
            //0 控件事件的初始化
            m_userDefinitionCoordinateSystemControl.TabPageChanged += new UserDefinitionCoordinateSystemControl.SelectedIndexChanged(UserDefineControl_TabPageChanged);
            m_userDefinitionCoordinateSystemControl.PrjCoordSysTypeChanged += new UserDefinitionCoordinateSystemControl.PrjCoordSysTypeSelectedIndexChanged(UserDefineControl_PrjCoordSysTypeChanged);
        }

        private void SetVisibleControlAndParameter()
        {
            try
            {
                // For an EarthLongitudeLatitude system only the standalone geographic control is
                // shown; for any other type the user-definition control edits the projection and
                // the sub control edits its geographic part.
                if (IsGeoCoordSys(m_prjCoordSys))
                {
                    m_geoCoordinateSystemControl.Visible = true;
                    m_userDefinitionCoordinateSystemControl.Visible = false;
                    m_geoCoordinateSystemControlSub.Visible = false;
                    m_geoCoordinateSystemControl.InitalizeControlParam(m_prjCoordSys.GeoCoordSys, m_paramsArry);
                }
                else
                {
                    m_geoCoordinateSystemControl.Visible = false;
                    m_userDefinitionCoordinateSystemControl.Visible = true;
                    // The sub control follows the user-definition control's ShowGeoControl flag.
                    m_geoCoordinateSystemControlSub.Visible = m_userDefinitionCoordinateSystemControl.ShowGeoControl;
                    // The controls receive objects newly built from m_prjCoordSys rather than the
                    // stored instance itself.
                    m_userDefinitionCoordinateSystemControl.InitalizeControlParam(new PrjCoordSys(m_prjCoordSys), m_paramsArry);
                    m_geoCoordinateSystemControlSub.InitalizeControlParam(new GeoCoordSys(m_prjCoordSys.GeoCoordSys), m_paramsArry);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 投影坐标系控件选中项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserDefineControl_PrjCoordSysTypeChanged(object sender, EventArgs e)
        {
            try
            {
                // The parameters are read into a fresh array, so m_paramsArry is left as it is
                // while the sub control shows the geographic system of the newly chosen
                // projection.
                PrjCoordSys prjCoordSys = m_userDefinitionCoordinateSystemControl.PrjCoordSysObj;
                ProjectionParamsArry paramsArry = new ProjectionParamsArry();
                _ProjectionLoad.GetPrjCoordSysparams(prjCoordSys, paramsArry);
                m_geoCoordinateSystemControlSub.InitalizeControlParam(new GeoCoordSys(prjCoordSys.GeoCoordSys), paramsArry);
            }
            catch
            {
            }
        }
        /// <summary>
        /// UserDefineControl中TabControl中的控件改变时，地理坐标系控件发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserDefineControl_TabPageChanged(object sender, EventArgs e)
        {
            try
            {
                // Before the sub control may be hidden, its current values are written into
                // m_paramsArry so that OK still finds them.
                m_geoCoordinateSystemControlSub.GetResultParamsArry(m_paramsArry);
                m_geoCoordinateSystemControlSub.Visible = m_userDefinitionCoordinateSystemControl.ShowGeoControl;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据坐标系判断坐标系类型
        /// </summary>
        /// <returns></returns>
        private bool IsGeoCoordSys(PrjCoordSys prjCoordSys)
        {
            bool result = false;
            try
            {
                // Any other type returns false, and so does a null argument, because reading Type
                // throws and the exception is caught.
                if (prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }
        private void m_buttonReSetPrjCoordSys_Click(object sender, EventArgs e)
        {
            try
            {
                FormCoordSysSetting coordSys = new FormCoordSysSetting();

                if (coordSys.ShowDialog() == DialogResult.OK)
                {

                    m_prjCoordSys = coordSys.CurrentPrjCoordSys;
                   
                    // A NonEarth choice closes the dialog at once with OK and the new system,
                    // skipping parameter extraction.
                    if (m_prjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    
                    // m_preParams is not rebuilt here, so OK still compares against the parameters
                    // loaded when PrjCoordSysObj was set.
                    m_paramsArry = new ProjectionParamsArry();
                    _ProjectionLoad.GetPrjCoordSysparams(m_prjCoordSys, m_paramsArry);
                    SetVisibleControlAndParameter();
                }
            }
            catch
            {
            }
        }

        private void m_buttonTranslatorset_Click(object sender, EventArgs e)
        {
            try
            {
                _FormCoordSysTransParameterSet dia = new _FormCoordSysTransParameterSet();
                dia.EventDialogOK += new EventHandler(formTransParameter_EventDialogOK);
                dia.ShowDialog();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 转换参数设置窗口OK按钮处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void formTransParameter_EventDialogOK(object sender, EventArgs e)
        {
            try
            {
                // Values are copied only when the sender is a _FormCoordSysTransParameterSet;
                // PrjTransMethod then exposes the stored method.
                _FormCoordSysTransParameterSet innerDia = sender as _FormCoordSysTransParameterSet;
                if (innerDia != null)
                {
                    m_coordSysTransParameter = innerDia.PrjCoordSysTransParameter;
                    m_CoordSysTransMethod = innerDia.PrjTransMethod;
                }
            }
            catch
            {
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            //如果执行OK时，投影信息未变化，则返回 Cancel
            DialogResult result = DialogResult.OK;
            try
            {
                //1.得到输入的坐标系
                if (m_geoCoordinateSystemControl.Visible)//2.0当只选择地理坐标系时
                {
                    m_geoCoordinateSystemControl.GetResultParamsArry(m_paramsArry);
                    //使坐标系名称符合地理坐标系命名规则
                    m_paramsArry.CoorSysCaption = m_paramsArry.GeoTypeName;
                    GeoCoordSys coordSys = _ProjectionLoad.GetGeoCoordSys(m_paramsArry);

                    // Only caption, coordinate-system type code, PJ type code and geographic type
                    // code are compared. An edit that leaves all four equal yields Cancel and
                    // leaves m_prjCoordSys as it was.
                    if (m_preParams.CoorSysCaption.Equals(m_paramsArry.CoorSysCaption) && m_preParams.CoorSysTypeCode == m_paramsArry.CoorSysTypeCode &&
                        m_preParams.PJTypeCode == m_paramsArry.PJTypeCode && m_preParams.GeoTypeCode == m_paramsArry.GeoTypeCode)
                    {
                        //取消
                        result = DialogResult.Cancel;
                    }
                    else
                    {
                        // On a change, only the geographic part of the stored system is replaced.
                        m_prjCoordSys.GeoCoordSys = coordSys;
                    }
                }
                else //2.1当选择投影时
                {
                    // The order of these steps matters. The sub control writes its values first; a
                    // geographic type code of -1 then sets the coordinate-system type code to -1;
                    // finally the user-definition control writes, so any field it sets overrides
                    // the earlier values.
                    m_geoCoordinateSystemControlSub.GetResultParamsArry(m_paramsArry);
                    if (m_paramsArry.GeoTypeCode == -1)
                    {
                        m_paramsArry.CoorSysTypeCode = -1;
                    }
                    m_userDefinitionCoordinateSystemControl.GetResultParamArry(m_paramsArry);
                    // ProjectionTypeCode is also compared here, because the projection itself can
                    // change in this branch.
                    if (m_preParams.CoorSysCaption.Equals(m_paramsArry.CoorSysCaption) && m_preParams.CoorSysTypeCode == m_paramsArry.CoorSysTypeCode &&
                        m_preParams.PJTypeCode == m_paramsArry.PJTypeCode && m_preParams.ProjectionTypeCode == m_paramsArry.ProjectionTypeCode && m_preParams.GeoTypeCode == m_paramsArry.GeoTypeCode)
                    {
                        //取消
                        result = DialogResult.Cancel;
                    }
                    else
                    {
                        // A new instance replaces m_prjCoordSys, and callers read it through
                        // PrjCoordSysObj after the dialog closes.
                        m_prjCoordSys = _ProjectionLoad.GetPrjCoordSys(m_paramsArry);
                    }
                }
            }
            catch
            {
            }
            // This assignment sits outside the try, so an exception still closes the dialog with
            // whatever result held at that point, OK by default.
            DialogResult = result;
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also sets this button's DialogResult to Cancel, so the dialog
                // closes this way as well.
                DialogResult = DialogResult.Cancel;
            }
            catch
            {
            }
        }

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
            this.m_buttonReSetPrjCoordSys = new UIButton();
            this.m_buttonCancle = new UIButton();
            this.m_buttonOK = new UIButton();
            this.m_geoCoordinateSystemControl = new GeoCoordinateSystemControl();
            this.m_geoCoordinateSystemControlSub = new GeoCoordinateSystemControl();
            this.m_userDefinitionCoordinateSystemControl = new UserDefinitionCoordinateSystemControl();
            this.SuspendLayout();
            //
            // m_buttonReSetPrjCoordSys
            //
            this.m_buttonReSetPrjCoordSys.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_buttonReSetPrjCoordSys.Location = new System.Drawing.Point(5, 420);
            this.m_buttonReSetPrjCoordSys.Name = "m_buttonReSetPrjCoordSys";
            this.m_buttonReSetPrjCoordSys.Size = new System.Drawing.Size(115, 23);
            this.m_buttonReSetPrjCoordSys.TabIndex = 2;
            this.m_buttonReSetPrjCoordSys.Text = "Reset...";
            this.m_buttonReSetPrjCoordSys.UseVisualStyleBackColor = true;
            this.m_buttonReSetPrjCoordSys.Click += new System.EventHandler(this.m_buttonReSetPrjCoordSys_Click);
            //
            // m_buttonCancle
            //
            this.m_buttonCancle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(373, 420);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 4;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(292, 420);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            //
            // m_geoCoordinateSystemControl
            //
            this.m_geoCoordinateSystemControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_geoCoordinateSystemControl.BackColor = System.Drawing.Color.Transparent;
            this.m_geoCoordinateSystemControl.GeoCoorSys = null;
            this.m_geoCoordinateSystemControl.Location = new System.Drawing.Point(0, 0);
            this.m_geoCoordinateSystemControl.Name = "m_geoCoordinateSystemControl";
            this.m_geoCoordinateSystemControl.ParamersArry = null;
            this.m_geoCoordinateSystemControl.Size = new System.Drawing.Size(448, 254);
            this.m_geoCoordinateSystemControl.TabIndex = 1;
            this.m_geoCoordinateSystemControl.Visible = false;
            //
            // m_geoCoordinateSystemControlSub
            //
            this.m_geoCoordinateSystemControlSub.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_geoCoordinateSystemControlSub.BackColor = System.Drawing.Color.Transparent;
            this.m_geoCoordinateSystemControlSub.GeoCoorSys = null;
            this.m_geoCoordinateSystemControlSub.Location = new System.Drawing.Point(17, 148);
            this.m_geoCoordinateSystemControlSub.Name = "m_geoCoordinateSystemControlSub";
            this.m_geoCoordinateSystemControlSub.ParamersArry = null;
            this.m_geoCoordinateSystemControlSub.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_geoCoordinateSystemControlSub.Size = new System.Drawing.Size(419, 245);
            this.m_geoCoordinateSystemControlSub.TabIndex = 1;
            //
            // m_userDefinitionCoordinateSystemControl
            //
            this.m_userDefinitionCoordinateSystemControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_userDefinitionCoordinateSystemControl.Location = new System.Drawing.Point(0, 0);
            this.m_userDefinitionCoordinateSystemControl.Name = "m_userDefinitionCoordinateSystemControl";
            this.m_userDefinitionCoordinateSystemControl.PrjCoordSysObj = null;
            this.m_userDefinitionCoordinateSystemControl.Projection = null;
            this.m_userDefinitionCoordinateSystemControl.ProjectionParameter = null;
            this.m_userDefinitionCoordinateSystemControl.ShowGeoControl = true;
            this.m_userDefinitionCoordinateSystemControl.Size = new System.Drawing.Size(455, 411);
            this.m_userDefinitionCoordinateSystemControl.TabIndex = 0;
            //
            // _FormResetPrjCoordSys
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(454, 447);
            this.Controls.Add(this.m_geoCoordinateSystemControl);
            this.Controls.Add(this.m_geoCoordinateSystemControlSub);
            this.Controls.Add(this.m_buttonReSetPrjCoordSys);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_userDefinitionCoordinateSystemControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 475);
            this.Name = "_FormResetPrjCoordSys";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrjCoordSysSettion";
            this.ResumeLayout(false);

        }
    }
}
