/*
 * A WinForms control that shows a map layer's name, caption, display scales, transparency and
 * visibility, and writes the edited values back to that layer. Assigning Layer fills the fields
 * through SetInfo and disables Apply. Editing any field enables Apply again. ApplyButton_Click and
 * SaveChange both copy the fields onto the layer. Scales round-trip as "1:" plus the number, and
 * errors are logged to the application output as stack traces rather than rethrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class BasePropertyTabPageControl : UIUserControl
    {
        /// <summary>
        /// Layer being edited; when null, SetInfo leaves the fields as they were.
        /// </summary>
        private Layer m_layer;

        private System.ComponentModel.IContainer components;

        private UILabel LayerNameLab;
        private UITextBox LayerNameTextBox;
        private UITextBox LayerCaptionTextBox;
        private UILabel LayerCaptionLab;
        private UITextBox LayerMaxScaleTextBox;
        private UILabel LayerMaxScaleLab;
        private UITextBox LayerMinScaleTextBox;
        private UILabel LayerMinScaleLab;
        private UICheckBox VisibleCheckBox;
        private Button ApplyButton;
        private UILabel TransparentRateLab;
        private NumericUpDown TransparentRateNumericUpDown;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The name box is disabled, so the layer name is read-only,
        /// and each editable field's change event is wired to enable Apply.
        /// </summary>
        private void InitializeComponent()
        {
            this.LayerNameLab = new SuperMap.Desktop.UI.UILabel();
            this.LayerNameTextBox = new SuperMap.Desktop.UI.UITextBox();
            this.LayerCaptionTextBox = new SuperMap.Desktop.UI.UITextBox();
            this.LayerCaptionLab = new SuperMap.Desktop.UI.UILabel();
            this.LayerMaxScaleTextBox = new SuperMap.Desktop.UI.UITextBox();
            this.LayerMaxScaleLab = new SuperMap.Desktop.UI.UILabel();
            this.LayerMinScaleTextBox = new SuperMap.Desktop.UI.UITextBox();
            this.LayerMinScaleLab = new SuperMap.Desktop.UI.UILabel();
            this.VisibleCheckBox = new SuperMap.Desktop.UI.UICheckBox();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.TransparentRateLab = new SuperMap.Desktop.UI.UILabel();
            this.TransparentRateNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.TransparentRateNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // LayerNameLab
            // 
            this.LayerNameLab.AutoSize = true;
            this.LayerNameLab.BackColor = System.Drawing.Color.Transparent;
            this.LayerNameLab.Location = new System.Drawing.Point(21, 29);
            this.LayerNameLab.Name = "LayerNameLab";
            this.LayerNameLab.Size = new System.Drawing.Size(77, 12);
            this.LayerNameLab.TabIndex = 0;
            this.LayerNameLab.Text = "LayerNameLab";
            // 
            // LayerNameTextBox
            // 
            this.LayerNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LayerNameTextBox.Enabled = false;
            this.LayerNameTextBox.Location = new System.Drawing.Point(176, 26);
            this.LayerNameTextBox.Name = "LayerNameTextBox";
            this.LayerNameTextBox.Size = new System.Drawing.Size(223, 21);
            this.LayerNameTextBox.TabIndex = 1;
            // 
            // LayerCaptionTextBox
            // 
            this.LayerCaptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LayerCaptionTextBox.Location = new System.Drawing.Point(176, 53);
            this.LayerCaptionTextBox.Name = "LayerCaptionTextBox";
            this.LayerCaptionTextBox.Size = new System.Drawing.Size(223, 21);
            this.LayerCaptionTextBox.TabIndex = 3;
            this.LayerCaptionTextBox.TextChanged += new System.EventHandler(this.LayerCaptionTextBox_TextChanged);
            // 
            // LayerCaptionLab
            // 
            this.LayerCaptionLab.AutoSize = true;
            this.LayerCaptionLab.BackColor = System.Drawing.Color.Transparent;
            this.LayerCaptionLab.Location = new System.Drawing.Point(21, 56);
            this.LayerCaptionLab.Name = "LayerCaptionLab";
            this.LayerCaptionLab.Size = new System.Drawing.Size(95, 12);
            this.LayerCaptionLab.TabIndex = 2;
            this.LayerCaptionLab.Text = "LayerCaptionLab";
            // 
            // LayerMaxScaleTextBox
            // 
            this.LayerMaxScaleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LayerMaxScaleTextBox.Location = new System.Drawing.Point(176, 80);
            this.LayerMaxScaleTextBox.Name = "LayerMaxScaleTextBox";
            this.LayerMaxScaleTextBox.Size = new System.Drawing.Size(223, 21);
            this.LayerMaxScaleTextBox.TabIndex = 5;
            this.LayerMaxScaleTextBox.TextChanged += new System.EventHandler(this.LayerMaxScaleTextBox_TextChanged);
            // 
            // LayerMaxScaleLab
            // 
            this.LayerMaxScaleLab.AutoSize = true;
            this.LayerMaxScaleLab.BackColor = System.Drawing.Color.Transparent;
            this.LayerMaxScaleLab.Location = new System.Drawing.Point(21, 83);
            this.LayerMaxScaleLab.Name = "LayerMaxScaleLab";
            this.LayerMaxScaleLab.Size = new System.Drawing.Size(101, 12);
            this.LayerMaxScaleLab.TabIndex = 4;
            this.LayerMaxScaleLab.Text = "LayerMaxScaleLab";
            // 
            // LayerMinScaleTextBox
            // 
            this.LayerMinScaleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LayerMinScaleTextBox.Location = new System.Drawing.Point(176, 107);
            this.LayerMinScaleTextBox.Name = "LayerMinScaleTextBox";
            this.LayerMinScaleTextBox.Size = new System.Drawing.Size(223, 21);
            this.LayerMinScaleTextBox.TabIndex = 7;
            this.LayerMinScaleTextBox.TextChanged += new System.EventHandler(this.LayerMinScaleTextBox_TextChanged);
            // 
            // LayerMinScaleLab
            // 
            this.LayerMinScaleLab.AutoSize = true;
            this.LayerMinScaleLab.BackColor = System.Drawing.Color.Transparent;
            this.LayerMinScaleLab.Location = new System.Drawing.Point(21, 110);
            this.LayerMinScaleLab.Name = "LayerMinScaleLab";
            this.LayerMinScaleLab.Size = new System.Drawing.Size(101, 12);
            this.LayerMinScaleLab.TabIndex = 6;
            this.LayerMinScaleLab.Text = "LayerMinScaleLab";
            // 
            // VisibleCheckBox
            // 
            this.VisibleCheckBox.AutoSize = true;
            this.VisibleCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.VisibleCheckBox.Location = new System.Drawing.Point(23, 176);
            this.VisibleCheckBox.Name = "VisibleCheckBox";
            this.VisibleCheckBox.Size = new System.Drawing.Size(114, 16);
            this.VisibleCheckBox.TabIndex = 8;
            this.VisibleCheckBox.Text = "VisibleCheckBox";
            this.VisibleCheckBox.UseVisualStyleBackColor = true;
            this.VisibleCheckBox.CheckedChanged += new System.EventHandler(this.VisibleCheckBox_CheckedChanged);
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new System.Drawing.Point(324, 269);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.ApplyButton.TabIndex = 9;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // TransparentRateLab
            // 
            this.TransparentRateLab.AutoSize = true;
            this.TransparentRateLab.BackColor = System.Drawing.Color.Transparent;
            this.TransparentRateLab.Location = new System.Drawing.Point(21, 137);
            this.TransparentRateLab.Name = "TransparentRateLab";
            this.TransparentRateLab.Size = new System.Drawing.Size(113, 12);
            this.TransparentRateLab.TabIndex = 10;
            this.TransparentRateLab.Text = "TransparentRateLab";
            // 
            // TransparentRateNumericUpDown
            // 
            this.TransparentRateNumericUpDown.Location = new System.Drawing.Point(176, 135);
            this.TransparentRateNumericUpDown.Name = "TransparentRateNumericUpDown";
            this.TransparentRateNumericUpDown.Size = new System.Drawing.Size(223, 21);
            this.TransparentRateNumericUpDown.TabIndex = 11;
            this.TransparentRateNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TransparentRateNumericUpDown.ValueChanged += new System.EventHandler(this.TransparentRateNumericUpDown_ValueChanged);
            this.TransparentRateNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // BasePropertyTabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TransparentRateNumericUpDown);
            this.Controls.Add(this.TransparentRateLab);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.VisibleCheckBox);
            this.Controls.Add(this.LayerMinScaleTextBox);
            this.Controls.Add(this.LayerMinScaleLab);
            this.Controls.Add(this.LayerMaxScaleTextBox);
            this.Controls.Add(this.LayerMaxScaleLab);
            this.Controls.Add(this.LayerCaptionTextBox);
            this.Controls.Add(this.LayerCaptionLab);
            this.Controls.Add(this.LayerNameTextBox);
            this.Controls.Add(this.LayerNameLab);
            this.Name = "BasePropertyTabPageControl";
            this.Size = new System.Drawing.Size(412, 327);
            ((System.ComponentModel.ISupportInitialize)(this.TransparentRateNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public BasePropertyTabPageControl()
        {
            // The designer's placeholder texts are replaced by localized resource strings once the
            // controls exist.
            InitializeComponent();
            this.LayerNameLab.Text = MapViewResources.String_LayerName;
            this.LayerCaptionLab.Text = MapViewResources.String_LayerCaption;
            this.LayerMaxScaleLab.Text = MapViewResources.String_MaxDisplayScale;
            this.LayerMinScaleLab.Text = MapViewResources.String_MinDisplayScale;
            this.TransparentRateLab.Text = MapViewResources.String_transparentRate;
            this.VisibleCheckBox.Text = MapViewResources.String_Visible;
        
            this.ApplyButton.Text = Properties.Resources.String_Button_Apply;
        }

        public Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
                // Assigning refreshes the fields at once; for null, the only effect is that Apply
                // is disabled.
                SetInfo();
            }
        }

        private void SetInfo()
        {
            try
            {
                if (m_layer != null)
                {
                    this.LayerNameTextBox.Text = m_layer.Name;
                    this.LayerCaptionTextBox.Text = m_layer.Caption;
                    // Scales are shown with a two-character "1:" prefix: a scale of 5000 shows as
                    // "1:5000". Both save paths strip exactly two characters to parse it back.
                    this.LayerMaxScaleTextBox.Text = "1:" + m_layer.MaxVisibleScale.ToString();
                    this.LayerMinScaleTextBox.Text = "1:" + m_layer.MinVisibleScale.ToString();
                    // The box shows transparency as the complement of the layer's opacity, so an
                    // OpaqueRate of 80 shows as 20. A value outside the box's range throws here,
                    // is logged, and leaves the visibility box unset.
                    TransparentRateNumericUpDown.Value = 100 - m_layer.OpaqueRate;
                    this.VisibleCheckBox.Checked = m_layer.IsVisible;
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Filling the fields fires the change handlers, which enable Apply; disabling it
                // last keeps it off until the user actually edits something.
                ApplyButton.Enabled = false;
            }
        }

        /// <summary>
        /// 保存更改
        /// </summary>
        public void SaveChange()
        {
            try
            {
                // Visibility, caption and opacity are set first, so they still change when a
                // scale text fails to parse.
                m_layer.IsVisible = VisibleCheckBox.Checked;
                m_layer.Caption = LayerCaptionTextBox.Text;
                m_layer.OpaqueRate = 100 - Convert.ToInt16(TransparentRateNumericUpDown.Value);
                // Text shorter than two characters, or a remainder that is not a number, throws
                // here. The exception skips the remaining assignment and is logged; a null layer
                // fails and is logged the same way.
                m_layer.MaxVisibleScale = Convert.ToDouble(LayerMaxScaleTextBox.Text.Substring(2));
                m_layer.MinVisibleScale = Convert.ToDouble(LayerMinScaleTextBox.Text.Substring(2));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the same values as SaveChange, but caption and scales come first, so a scale that
        /// fails to parse leaves visibility and opacity unchanged.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            try
            {
                m_layer.Caption = LayerCaptionTextBox.Text;
                m_layer.MaxVisibleScale = Convert.ToDouble(LayerMaxScaleTextBox.Text.Substring(2));
                m_layer.MinVisibleScale = Convert.ToDouble(LayerMinScaleTextBox.Text.Substring(2));
                m_layer.IsVisible = VisibleCheckBox.Checked;
                m_layer.OpaqueRate = 100 - Convert.ToInt16(TransparentRateNumericUpDown.Value);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Any edit to caption, scales, visibility or transparency enables Apply.
        /// </summary>
        private void LayerCaptionTextBox_TextChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        private void LayerMaxScaleTextBox_TextChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        private void LayerMinScaleTextBox_TextChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        private void VisibleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        private void TransparentRateNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }


    }
}
