using System.Windows.Forms;
using Janus.Windows.GridEX;
namespace SuperMap.Desktop.UI
{
    internal partial class SymbolStyleMarkerPicker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_listViewSymbol = new SymbolListControl();
            this.m_labelMarkerColor = new UILabel();
            this.m_labelMarkerSize = new UILabel();
            this.m_buttonMarkerColor = new UIButton();
            this.m_numericUpDownMarkerSize = new System.Windows.Forms.NumericUpDown();
            this.m_labelMarkerAngle = new UILabel();
            this.m_numericUpDownAngle = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMarkerSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_listViewSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_listViewSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_listViewSymbol.Location = new System.Drawing.Point(3, 3);
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            this.m_listViewSymbol.Size = new System.Drawing.Size(270, 237);
            this.m_listViewSymbol.SymbolID = 0;
            this.m_listViewSymbol.SymbolLibrary = null;
            this.m_listViewSymbol.TabIndex = 2;
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(279, 8);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerColor.TabIndex = 1;
            this.m_labelMarkerColor.Text = "MarkerColor:";
            // 
            // m_labelMarkerSize
            // 
            this.m_labelMarkerSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelMarkerSize.AutoSize = true;
            this.m_labelMarkerSize.Location = new System.Drawing.Point(279, 32);
            this.m_labelMarkerSize.Name = "m_labelMarkerSize";
            this.m_labelMarkerSize.Size = new System.Drawing.Size(71, 12);
            this.m_labelMarkerSize.TabIndex = 1;
            this.m_labelMarkerSize.Text = "MarkerSize:";
            // 
            // m_buttonMarkerColor
            // 
            this.m_buttonMarkerColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMarkerColor.Location = new System.Drawing.Point(362, 3);
            this.m_buttonMarkerColor.Name = "m_buttonMarkerColor";
            this.m_buttonMarkerColor.Size = new System.Drawing.Size(120, 21);
            this.m_buttonMarkerColor.TabIndex = 0;
            this.m_buttonMarkerColor.UseVisualStyleBackColor = true;
            this.m_buttonMarkerColor.Click += new System.EventHandler(this.m_buttonLineColor_Click);
            // 
            // m_numericUpDownMarkerSize
            // 
            this.m_numericUpDownMarkerSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownMarkerSize.DecimalPlaces = 1;
            this.m_numericUpDownMarkerSize.Location = new System.Drawing.Point(362, 30);
            this.m_numericUpDownMarkerSize.Name = "m_numericUpDownMarkerSize";
            this.m_numericUpDownMarkerSize.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownMarkerSize.TabIndex = 1;
            this.m_numericUpDownMarkerSize.ValueChanged += new System.EventHandler(this.m_numericUpDownLineWidth_ValueChanged);
            // 
            // m_labelMarkerAngle
            //
            this.m_labelMarkerAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelMarkerAngle.AutoSize = true;
            this.m_labelMarkerAngle.Location = new System.Drawing.Point(279, 56);
            this.m_labelMarkerAngle.Name = "m_labelMarkerAngle";
            this.m_labelMarkerAngle.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerAngle.TabIndex = 1;
            this.m_labelMarkerAngle.Text = "MarkerAngle:";
            this.m_labelMarkerAngle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_numericUpDownAngle
            //
            this.m_numericUpDownAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownAngle.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_numericUpDownAngle.Location = new System.Drawing.Point(362, 54);
            this.m_numericUpDownAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownAngle.Name = "m_numericUpDownAngle";
            this.m_numericUpDownAngle.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownAngle.TabIndex = 3;
            this.m_numericUpDownAngle.ValueChanged += new System.EventHandler(this.m_numericUpDownAngle_ValueChanged);
            //
            // SymbolStyleMarkerPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numericUpDownAngle);
            this.Controls.Add(this.m_numericUpDownMarkerSize);
            this.Controls.Add(this.m_buttonMarkerColor);
            this.Controls.Add(this.m_labelMarkerAngle);
            this.Controls.Add(this.m_labelMarkerSize);
            this.Controls.Add(this.m_labelMarkerColor);
            this.Controls.Add(this.m_listViewSymbol);
            this.Name = "SymbolStyleMarkerPicker";
            this.Size = new System.Drawing.Size(484, 243);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMarkerSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private UILabel m_labelMarkerColor;
        private UILabel m_labelMarkerSize;
        private UIButton m_buttonMarkerColor;
        private System.Windows.Forms.NumericUpDown m_numericUpDownMarkerSize;
        private System.Windows.Forms.Label m_labelMarkerAngle;
        private System.Windows.Forms.NumericUpDown m_numericUpDownAngle;
        private SymbolListControl m_listViewSymbol;
    }
}
