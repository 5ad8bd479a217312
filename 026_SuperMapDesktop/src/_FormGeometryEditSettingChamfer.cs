/*
 * Dialog for two chamfer distances and a flag for clipping the source line. Both numeric boxes
 * take doubles with a minimum of zero, and clipping is on by default. While both boxes are valid,
 * each edit raises ChamferSettingChanged with the current values; otherwise OK is disabled.
 * Callers read the values through Setting, which builds a ChamferSetting on the first read and
 * refreshes that same object on later reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _FormGeometryEditSettingChamfer : SuperMap.Desktop.UI.UIForm,IFormSetting
    {
        private ChamferSetting m_setting;
        /// <summary>
        /// The event is raised with a null sender, carrying the two current distances and the clip
        /// flag.
        /// </summary>
        public event EventHandler<ChamferSettingChangedEventArgs> ChamferSettingChanged;

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelChamferDistanceTwo;
        private SuperMap.Desktop.UI.UILabel m_labelChamferDistanceOne;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxChamferDistanceTwo;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxChamferDistanceOne;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxClipSource;

        /// <summary>
        /// Each read copies the control values into the setting, so an object returned earlier also
        /// changes whenever Setting is read again.
        /// </summary>
        public IBaseSetting Setting
        {
            get
            {
                if (m_setting==null)
                {
                    m_setting = new ChamferSetting(this.m_textBoxChamferDistanceTwo.Value, this.m_textBoxChamferDistanceOne.Value, this.m_checkBoxClipSource.Checked);
                }
                else
                {
                    m_setting.ChamferDistanceTwo = this.m_textBoxChamferDistanceTwo.Value;
                    m_setting.ChamferDistanceOne = this.m_textBoxChamferDistanceOne.Value;
                    m_setting.IsClipSourceLine = this.m_checkBoxClipSource.Checked;
                }
                return m_setting;
            }
        }

        public DialogResult FormShowDialog()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// Upper bound for the second distance box; the getter converts the box's MaxValue to a
        /// double.
        /// </summary>
        public double MaxChamferDistanceTwo
        {
            get
            {
                return Convert.ToDouble(this.m_textBoxChamferDistanceTwo.MaxValue);
            }
            set
            {
                this.m_textBoxChamferDistanceTwo.MaxValue = value;
            }
        }

        public double MaxChamferDistanceOne
        {
            get
            {
                return Convert.ToDouble(this.m_textBoxChamferDistanceOne.MaxValue);
            }
            set
            {
                this.m_textBoxChamferDistanceOne.MaxValue = value;
            }
        }


        public _FormGeometryEditSettingChamfer()
        {
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// The given distances are set after InitializeControls, so they replace the zero defaults.
        /// </summary>
        public _FormGeometryEditSettingChamfer( double distanceTwo, double distanceOne)
        {
            InitializeComponent();
            InitializeControls();
            this.m_textBoxChamferDistanceTwo.Value = distanceTwo;
            this.m_textBoxChamferDistanceOne.Value = distanceOne;
        }

        private void InitializeControls()
        {
            // Both boxes accept doubles with zero as the minimum, and their upper limits come from
            // the MaxChamferDistance properties.
            this.m_textBoxChamferDistanceTwo.ValueType = TextBoxNumeric.NumericType.Double;
            this.m_textBoxChamferDistanceTwo.MinValue = 0;
            this.m_textBoxChamferDistanceTwo.RangeType = RangeType.None;
            this.m_textBoxChamferDistanceOne.ValueType = TextBoxNumeric.NumericType.Double;
            this.m_textBoxChamferDistanceOne.MinValue = 0;
            this.m_textBoxChamferDistanceOne.RangeType = RangeType.None;
            this.m_checkBoxClipSource.Checked = true;
        }

        private void InitializeResources()
        {
            this.Text = MapEditorResources.String_GeometryOperation_Chamfer_Title;
            this.m_labelChamferDistanceOne.Text = MapEditorResources.String_GeometryOperation_Chamfer_DistanceOne;
            this.m_labelChamferDistanceTwo.Text = MapEditorResources.String_GeometryOperation_Chamfer_DistanceTwo;
            this.m_checkBoxClipSource.Text = MapEditorResources.String_GeometryEdit_ClipSourceLine;
            m_buttonOK.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// Localized texts are applied on Load and replace the placeholder texts from
        /// InitializeComponent.
        /// </summary>
        private void _FormGeometryEditSettingChamfer_Load(object sender, EventArgs e)
        {
            InitializeResources();
        }

        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // OK is enabled and the change is sent only when both boxes report NoError. If one
                // box rejects its value, OK is disabled and listeners keep the last values that
                // were sent.
                if (m_textBoxChamferDistanceTwo.CurrentErrorType  == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.NoError&&
                    m_textBoxChamferDistanceOne.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.NoError)
                {
                    this.m_buttonOK.Enabled = true;
                    this.SendChamferSettingChanged();
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex1)
            {
                Application.ActiveApplication.Output.Output(ex1.StackTrace, InfoType.Exception);
            }

        }

        private void SendChamferSettingChanged()
        {
            if (ChamferSettingChanged != null)
            {
                ChamferSettingChanged(null, new ChamferSettingChangedEventArgs(m_textBoxChamferDistanceTwo.Value, m_textBoxChamferDistanceOne.Value, m_checkBoxClipSource.Checked));
            }
        }

        /// <summary>
        /// Toggling clip sends the change without checking the boxes, so listeners can receive
        /// values while OK is disabled.
        /// </summary>
        private void m_checkBoxClipSource_CheckedChanged(object sender, EventArgs e)
        {
            this.SendChamferSettingChanged();
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then disposes the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry the matching DialogResult values and act as the accept and cancel
        /// buttons, so Enter and Escape close ShowDialog with those results. Both text boxes share
        /// one TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormGeometryEditSettingChamfer));
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelChamferDistanceTwo = new SuperMap.Desktop.UI.UILabel();
            this.m_labelChamferDistanceOne = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxChamferDistanceTwo = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxChamferDistanceOne = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxClipSource = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(267, 77);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(186, 77);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_labelChamferDistanceTwo
            // 
            this.m_labelChamferDistanceTwo.AutoSize = true;
            this.m_labelChamferDistanceTwo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelChamferDistanceTwo.Location = new System.Drawing.Point(12, 48);
            this.m_labelChamferDistanceTwo.Name = "m_labelChamferDistanceTwo";
            this.m_labelChamferDistanceTwo.Size = new System.Drawing.Size(119, 12);
            this.m_labelChamferDistanceTwo.TabIndex = 2;
            this.m_labelChamferDistanceTwo.Text = "ChamferDistanceTwo:";
            // 
            // m_labelChamferDistanceOne
            // 
            this.m_labelChamferDistanceOne.AutoSize = true;
            this.m_labelChamferDistanceOne.BackColor = System.Drawing.Color.Transparent;
            this.m_labelChamferDistanceOne.Location = new System.Drawing.Point(12, 17);
            this.m_labelChamferDistanceOne.Name = "m_labelChamferDistanceOne";
            this.m_labelChamferDistanceOne.Size = new System.Drawing.Size(119, 12);
            this.m_labelChamferDistanceOne.TabIndex = 3;
            this.m_labelChamferDistanceOne.Text = "ChamferDistanceOne:";
            // 
            // m_textBoxChamferDistanceTwo
            // 
            this.m_textBoxChamferDistanceTwo.DecimalDigits = 22;
            this.m_textBoxChamferDistanceTwo.Value = 0D;
            this.m_textBoxChamferDistanceTwo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxChamferDistanceTwo.Value = 0D;
            this.m_textBoxChamferDistanceTwo.Location = new System.Drawing.Point(153, 45);
            this.m_textBoxChamferDistanceTwo.Name = "m_textBoxChamferDistanceTwo";
            this.m_textBoxChamferDistanceTwo.Size = new System.Drawing.Size(189, 21);
            this.m_textBoxChamferDistanceTwo.TabIndex = 1;
            this.m_textBoxChamferDistanceTwo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxChamferDistanceTwo.TextChanged += new System.EventHandler(this.m_textBox_TextChanged);
            // 
            // m_textBoxChamferDistanceOne
            // 
            this.m_textBoxChamferDistanceOne.DecimalDigits = 22;
            this.m_textBoxChamferDistanceOne.Value = 0D;
            this.m_textBoxChamferDistanceOne.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxChamferDistanceOne.Value = 0D;
            this.m_textBoxChamferDistanceOne.Location = new System.Drawing.Point(153, 14);
            this.m_textBoxChamferDistanceOne.Name = "m_textBoxChamferDistanceOne";
            this.m_textBoxChamferDistanceOne.Size = new System.Drawing.Size(189, 21);
            this.m_textBoxChamferDistanceOne.TabIndex = 0;
            this.m_textBoxChamferDistanceOne.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxChamferDistanceOne.TextChanged += new System.EventHandler(this.m_textBox_TextChanged);
            // 
            // m_checkBoxClipSource
            // 
            this.m_checkBoxClipSource.AutoSize = true;
            this.m_checkBoxClipSource.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxClipSource.Location = new System.Drawing.Point(12, 81);
            this.m_checkBoxClipSource.Name = "m_checkBoxClipSource";
            this.m_checkBoxClipSource.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxClipSource.TabIndex = 2;
            this.m_checkBoxClipSource.Text = "clip";
            this.m_checkBoxClipSource.UseVisualStyleBackColor = true;
            this.m_checkBoxClipSource.CheckedChanged += new System.EventHandler(this.m_checkBoxClipSource_CheckedChanged);
            // 
            // _FormGeometryEditSettingChamfer
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(354, 112);
            this.Controls.Add(this.m_checkBoxClipSource);
            this.Controls.Add(this.m_textBoxChamferDistanceOne);
            this.Controls.Add(this.m_textBoxChamferDistanceTwo);
            this.Controls.Add(this.m_labelChamferDistanceOne);
            this.Controls.Add(this.m_labelChamferDistanceTwo);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGeometryEditSettingChamfer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormChamfer";
            this.Load += new System.EventHandler(this._FormGeometryEditSettingChamfer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
