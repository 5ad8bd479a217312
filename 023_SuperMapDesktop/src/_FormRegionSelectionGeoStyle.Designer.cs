using System;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _FormRegionSelectionGeoStyle : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelForeColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonForeColor;
        private SuperMap.Desktop.UI.UILabel m_labelOpacity;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_trackBarOpacity;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private System.Windows.Forms.CheckBox m_checkBoxIsClampToObject;
        private SuperMap.Realspace.Layer3D m_layer3D;
        private Color m_color;
        private int m_alpha;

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
            this.m_labelForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelOpacity = new SuperMap.Desktop.UI.UILabel();
            this.m_trackBarOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxIsClampToObject = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForeColor.Location = new System.Drawing.Point(13, 13);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelForeColor.TabIndex = 0;
            this.m_labelForeColor.Text = "ForeColor:";
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.AlphaEnabled = false;
            this.m_colorButtonForeColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Empty;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(119, 8);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(180, 23);
            this.m_colorButtonForeColor.TabIndex = 1;
            this.m_colorButtonForeColor.Text = "button1";
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            this.m_colorButtonForeColor.ColorChanged += new System.EventHandler(this.m_colorButtonForeColor_ColorChanged);
            // 
            // m_labelOpacity
            // 
            this.m_labelOpacity.AutoSize = true;
            this.m_labelOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOpacity.Location = new System.Drawing.Point(13, 42);
            this.m_labelOpacity.Name = "m_labelOpacity";
            this.m_labelOpacity.Size = new System.Drawing.Size(53, 12);
            this.m_labelOpacity.TabIndex = 2;
            this.m_labelOpacity.Text = "Opacity:";
            // 
            // m_trackBarOpacity
            // 
            this.m_trackBarOpacity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_trackBarOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarOpacity.Increment = 1;
            this.m_trackBarOpacity.Location = new System.Drawing.Point(119, 37);
            this.m_trackBarOpacity.MaxValue = 2147483647;
            this.m_trackBarOpacity.MinValue = -2147483648;
            this.m_trackBarOpacity.Name = "m_trackBarOpacity";
            this.m_trackBarOpacity.ReadOnly = false;
            this.m_trackBarOpacity.Size = new System.Drawing.Size(179, 21);
            this.m_trackBarOpacity.TabIndex = 3;
            this.m_trackBarOpacity.Value = 0;
            this.m_trackBarOpacity.TextChanged += new System.EventHandler(this.m_trackBarOpacity_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(142, 93);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(223, 93);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxIsClampToObject
            // 
            this.m_checkBoxIsClampToObject.AutoSize = true;
            this.m_checkBoxIsClampToObject.Location = new System.Drawing.Point(15, 64);
            this.m_checkBoxIsClampToObject.Name = "m_checkBoxIsClampToObject";
            this.m_checkBoxIsClampToObject.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxIsClampToObject.TabIndex = 4;
            this.m_checkBoxIsClampToObject.Text = "ClampToObject";
            this.m_checkBoxIsClampToObject.UseVisualStyleBackColor = true;
            // 
            // _FormRegionSelectionGeoStyle
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(310, 123);
            this.Controls.Add(this.m_checkBoxIsClampToObject);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_trackBarOpacity);
            this.Controls.Add(this.m_labelOpacity);
            this.Controls.Add(this.m_colorButtonForeColor);
            this.Controls.Add(this.m_labelForeColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRegionSelectionGeoStyle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormRegionSelectionGeoStyle";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public _FormRegionSelectionGeoStyle(Layer3D layer)
        {
            this.InitializeComponent();
            this.m_layer3D = layer;
            this.InitializeResource();
            this.FillControl();
        }

        private void m_trackBarOpacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_alpha = this.GetAFromOpacity(this.m_trackBarOpacity.Value);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
          
        }

        private void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_color = Color.FromArgb(255, this.m_colorButtonForeColor.Color);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                GeoStyle3D style = this.m_layer3D.Selection.Style;
                style.FillForeColor = Color.FromArgb(this.m_alpha ,this.m_color);
                if (m_checkBoxIsClampToObject.Checked)
                {
                    if(style.AltitudeMode != AltitudeMode.ClampToObject)
                    {
                        style.AltitudeMode = AltitudeMode.ClampToObject;
                    }        
                }
                else
                {
                    if (style.AltitudeMode == AltitudeMode.ClampToObject)
                    {
                        if(this.m_layer3D.Type == Layer3DType.Dataset)
                        {
                            style.AltitudeMode = (((this.m_layer3D as Layer3DDataset).AdditionalSetting) as Layer3DSettingVector).Style.AltitudeMode;
                        }
                        else if(this.m_layer3D.Type == Layer3DType.Model)
                        {
                            style.AltitudeMode = (this.m_layer3D as Layer3DVectorFile).Style.AltitudeMode;
                        }
                    }
                }
                this.m_layer3D.Selection.Style = style;
                this.m_layer3D.Selection.UpdateData();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }          
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResource()
        {
            try
            {
                this.Text = Properties.RealspaceViewResources.String_FormText_RegionSelectionGeoStyle;
                this.m_labelForeColor.Text = Properties.RealspaceViewResources.String_Label_FillForeColor;
                this.m_labelOpacity.Text = Properties.RealspaceViewResources.String_Label_Opacity;
                this.m_checkBoxIsClampToObject.Text = Properties.RealspaceViewResources.String_CheckBox_IsClampToObject;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FillControl()
        {
            try
            {
                this.m_trackBarOpacity.MinValue = 0;
                this.m_trackBarOpacity.MaxValue = 100;
                if (this.m_layer3D != null)
                {
                    Color color = this.m_layer3D.Selection.Style.FillForeColor;
                    this.m_colorButtonForeColor.Color = Color.FromArgb(255, color);
                   this.m_trackBarOpacity.Value =(int)( this.GetOpacityFromA(color.A));
                   this.m_alpha = color.A;
                   this.m_color = Color.FromArgb(255, color);
                }
                this.m_checkBoxIsClampToObject.Checked = this.m_layer3D.Selection.Style.AltitudeMode == AltitudeMode.ClampToObject;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private int GetOpacityFromA(int alpha)
        {
            int opacity = 0;
            try
            {
                opacity = (int)(100 - alpha * 1.0 / 255 * 100);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return opacity;

        }

        private int GetAFromOpacity(int opacity)
        {
            int alpha = 0;
            try
            {
                alpha = (int)((100 - opacity) * 1.0 / 100 * 255);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return alpha;
        }
    }
}
