/*
 * Settings dialog for a 3D marker drawn from an icon file; it edits the icon path and the marker's
 * anchor point. The constructor receives a GeoStyle3D and a file name. It shows the path in a
 * browse text box and converts the style's anchor X and Y into track bar values in hundredths.
 * After the dialog closes, the caller reads FileName, AnchorX and AnchorY back. The passed style
 * is only read here, never written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Controls.Events;
using SuperMap.Desktop.Controls.UI;
using SuperMap.Desktop.Enums;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data;
using FileDialogType = SuperMap.Desktop.UI.FileDialogType;
using Rectangle = System.Drawing.Rectangle;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维图标文件标记设置窗口的FormClass
    /// </summary>
    public class _FormMarker3DIconFileSetting : UIForm
    {
        #region 虚拟类中的方法和事件
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的
        private void InitializeComponent()
        {
            this.m_labelPicturePath = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButtonPath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_trackBarTextBoxHor = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_groupBoxAnchorSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_trackBarTextBoxVer = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelVer = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHor = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxAnchorSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelPicturePath
            // 
            this.m_labelPicturePath.AutoSize = true;
            this.m_labelPicturePath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPicturePath.Location = new System.Drawing.Point(12, 16);
            this.m_labelPicturePath.Name = "m_labelPicturePath";
            this.m_labelPicturePath.Size = new System.Drawing.Size(77, 12);
            this.m_labelPicturePath.TabIndex = 0;
            this.m_labelPicturePath.Text = "PicturePath:";
            // 
            // m_textBoxWithButtonPath
            // 
            this.m_textBoxWithButtonPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonPath.Description = "";
            this.m_textBoxWithButtonPath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFileDialog;
            this.m_textBoxWithButtonPath.Filter = "";
            this.m_textBoxWithButtonPath.InitialDirectory = null;
            this.m_textBoxWithButtonPath.Location = new System.Drawing.Point(95, 12);
            this.m_textBoxWithButtonPath.MultiSelect = false;
            this.m_textBoxWithButtonPath.Name = "m_textBoxWithButtonPath";
            this.m_textBoxWithButtonPath.Size = new System.Drawing.Size(169, 21);
            this.m_textBoxWithButtonPath.TabIndex = 0;
            this.m_textBoxWithButtonPath.Title = "";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(189, 125);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(108, 125);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_trackBarTextBoxHor
            // 
            this.m_trackBarTextBoxHor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarTextBoxHor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarTextBoxHor.Increment = 1;
            this.m_trackBarTextBoxHor.Location = new System.Drawing.Point(81, 20);
            this.m_trackBarTextBoxHor.MaxValue = 100;
            this.m_trackBarTextBoxHor.MinValue = -100;
            this.m_trackBarTextBoxHor.Name = "m_trackBarTextBoxHor";
            this.m_trackBarTextBoxHor.ReadOnly = false;
            this.m_trackBarTextBoxHor.Size = new System.Drawing.Size(161, 21);
            this.m_trackBarTextBoxHor.TabIndex = 0;
            this.m_trackBarTextBoxHor.Value = 0;
            // 
            // m_groupBoxAnchorSetting
            // 
            this.m_groupBoxAnchorSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAnchorSetting.Controls.Add(this.m_trackBarTextBoxVer);
            this.m_groupBoxAnchorSetting.Controls.Add(this.m_trackBarTextBoxHor);
            this.m_groupBoxAnchorSetting.Controls.Add(this.m_labelVer);
            this.m_groupBoxAnchorSetting.Controls.Add(this.m_labelHor);
            this.m_groupBoxAnchorSetting.Location = new System.Drawing.Point(14, 42);
            this.m_groupBoxAnchorSetting.Name = "m_groupBoxAnchorSetting";
            this.m_groupBoxAnchorSetting.Size = new System.Drawing.Size(250, 77);
            this.m_groupBoxAnchorSetting.TabIndex = 1;
            this.m_groupBoxAnchorSetting.TabStop = false;
            this.m_groupBoxAnchorSetting.Text = "AnchorSetting";
            // 
            // m_trackBarTextBoxVer
            // 
            this.m_trackBarTextBoxVer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarTextBoxVer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarTextBoxVer.Increment = 1;
            this.m_trackBarTextBoxVer.Location = new System.Drawing.Point(81, 47);
            this.m_trackBarTextBoxVer.MaxValue = 100;
            this.m_trackBarTextBoxVer.MinValue = -100;
            this.m_trackBarTextBoxVer.Name = "m_trackBarTextBoxVer";
            this.m_trackBarTextBoxVer.ReadOnly = false;
            this.m_trackBarTextBoxVer.Size = new System.Drawing.Size(161, 21);
            this.m_trackBarTextBoxVer.TabIndex = 1;
            this.m_trackBarTextBoxVer.Value = 0;
            // 
            // m_labelVer
            // 
            this.m_labelVer.AutoSize = true;
            this.m_labelVer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVer.Location = new System.Drawing.Point(7, 50);
            this.m_labelVer.Name = "m_labelVer";
            this.m_labelVer.Size = new System.Drawing.Size(59, 12);
            this.m_labelVer.TabIndex = 0;
            this.m_labelVer.Text = "Vertical:";
            // 
            // m_labelHor
            // 
            this.m_labelHor.AutoSize = true;
            this.m_labelHor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHor.Location = new System.Drawing.Point(7, 25);
            this.m_labelHor.Name = "m_labelHor";
            this.m_labelHor.Size = new System.Drawing.Size(71, 12);
            this.m_labelHor.TabIndex = 0;
            this.m_labelHor.Text = "Horizontal:";
            // 
            // _FormMarker3DIconFileSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(276, 160);
            this.Controls.Add(this.m_groupBoxAnchorSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_textBoxWithButtonPath);
            this.Controls.Add(this.m_labelPicturePath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMarker3DIconFileSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormMarker3DIconFileSetting";
            this.m_groupBoxAnchorSetting.ResumeLayout(false);
            this.m_groupBoxAnchorSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private UILabel m_labelPicturePath;
        private UITextBoxWithButton m_textBoxWithButtonPath;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UITrackBarTextBox m_trackBarTextBoxHor;
        private UIGroupBox m_groupBoxAnchorSetting;
        private UITrackBarTextBox m_trackBarTextBoxVer;
        private UILabel m_labelVer;
        private UILabel m_labelHor;
        #endregion

        /// <summary>
        /// Initial file name from the caller. FileName reads the text box, not this field.
        /// </summary>
        private string m_fileName = string.Empty;
        /// <summary>
        /// Style passed in by the caller; only its MarkerAnchorPoint is read, to set the starting
        /// track bar values.
        /// </summary>
        private GeoStyle3D m_geoStyle3D;

        public _FormMarker3DIconFileSetting(GeoStyle3D geoStyle3D, string fileName)
        {
            InitializeComponent();
            InitializeResources();
            this.m_geoStyle3D = geoStyle3D;
            this.m_fileName = fileName;
            this.m_textBoxWithButtonPath.Text = this.m_fileName;
            // Anchor fractions are scaled by 100 and truncated to int, so X = 0.505 becomes 50.
            // The track bars span -100 to 100, which is -1.0 to 1.0 as a fraction.
            this.m_trackBarTextBoxHor.Value = (int)(this.m_geoStyle3D.MarkerAnchorPoint.X * 100);
            this.m_trackBarTextBoxVer.Value = (int)(this.m_geoStyle3D.MarkerAnchorPoint.Y * 100);
            this.m_textBoxWithButtonPath.FileDialogType = FileDialogType.OpenFileDialog;
            this.m_textBoxWithButtonPath.Filter = RealspaceViewResources.String_SceneMarkerIconFileFilter;
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = Resources.String_Button_Setting;
                this.m_labelPicturePath.Text = RealspaceViewResources.String_Label_MarkerFilePath;
                this.m_groupBoxAnchorSetting.Text = RealspaceViewResources.String_Marker3DIconFile_AnchorSetting;
                this.m_labelHor.Text = RealspaceViewResources.String_Marker3DIconFile_AnchorHorzontal;
                this.m_labelVer.Text = RealspaceViewResources.String_Marker3DIconFile_AnchorVertical;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns whatever the path box holds now. This differs from the constructor's file name
        /// if the user browsed to or typed a new path.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.m_textBoxWithButtonPath.Text;
            }
        }

        public double AnchorX
        {
            get
            {
                // Reverses the constructor's scaling, so a track bar value of -25 returns -0.25.
                // Dividing by 100.0 keeps the result a double rather than an integer quotient.
                return this.m_trackBarTextBoxHor.Value / 100.0;
            }
        }

        public double AnchorY
        {
            get
            {
                return this.m_trackBarTextBoxVer.Value / 100.0;
            }
        }

        #region 自定义的ui事件

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.m_buttonOK.Focus();
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Sets the Cancel result, matching the button's designer DialogResult.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
