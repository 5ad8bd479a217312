/*
 * Edits the line width and line color of a GeoStyle held by reference. Assigning GeoStyle copies
 * its values into the width spinner and the color button. Each user edit writes straight back into
 * that same object and then raises GeoStyleChanged with it. The width spinner counts in tenths of
 * the style's LineWidth, from 1 to 100. The GeoStyle3D getter copies the 2D style into the stored
 * 3D style before returning it. A GeoStyle must be assigned before edits have any effect, because
 * the handlers and UpdateControlValue swallow every exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop.UI
{
	internal class _ControlLineSetting : UIUserControl
    {
        private IContainer components;
        private ColorButton m_buttonLineColor;
        private UILabel m_labelLineColor;
        private UILabel m_labelLineWidth;
        private UILabel label1;
        private _IntegerUpDownControl m_lineWidthControl;
        /// <summary>
        /// Shared with whoever assigned GeoStyle; changes made here are visible to that caller
        /// without a copy.
        /// </summary>
        private SuperMap.Data.GeoStyle m_geoStyle;
        private SuperMap.Data.GeoStyle3D m_geoStyle3D;

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.m_buttonLineColor = new ColorButton();
            this.m_labelLineColor = new UILabel();
            this.m_labelLineWidth = new UILabel();
            this.label1 = new UILabel();
            this.m_lineWidthControl = new _IntegerUpDownControl();
            this.SuspendLayout();
            // 
            // m_buttonLineColor
            // 
            this.m_buttonLineColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonLineColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonLineColor.Location = new System.Drawing.Point(288, 14);
            this.m_buttonLineColor.Name = "m_buttonLineColor";
            this.m_buttonLineColor.Size = new System.Drawing.Size(85, 20);
            this.m_buttonLineColor.TabIndex = 4;
            this.m_buttonLineColor.UseVisualStyleBackColor = true;
            this.m_buttonLineColor.ColorChanged += new EventHandler(this.m_buttonLineColor_ColorChanged);
            // 
            // m_labelLineColor
            // 
            this.m_labelLineColor.AutoSize = true;
            this.m_labelLineColor.Location = new System.Drawing.Point(217, 18);
            this.m_labelLineColor.Name = "m_labelLineColor";
            this.m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineColor.TabIndex = 3;
            this.m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.AutoSize = true;
            this.m_labelLineWidth.Location = new System.Drawing.Point(5, 18);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineWidth.TabIndex = 0;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(162, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "0.1mm";
            // 
            // m_lineWidthControl
            // 
            this.m_lineWidthControl.Location = new System.Drawing.Point(84, 14);
            this.m_lineWidthControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_lineWidthControl.Maximum = 100;
            this.m_lineWidthControl.Minimum = 1;
            this.m_lineWidthControl.Name = "m_lineWidthControl";
            this.m_lineWidthControl.Size = new System.Drawing.Size(74, 20);
            this.m_lineWidthControl.TabIndex = 1;
            this.m_lineWidthControl.Value = 1;
            // 
            // _ControlLineSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_lineWidthControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_buttonLineColor);
            this.Controls.Add(this.m_labelLineColor);
            this.Controls.Add(this.m_labelLineWidth);
            this.Name = "_ControlLineSetting";
            this.Size = new System.Drawing.Size(378, 46);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 风格改变事件
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;

        /// <summary>
        /// 三维风格改变事件
        /// </summary>
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _ControlLineSetting()
        {
            this.InitializeComponent();
            this.ProcessUIString();
            // Attached only after InitializeComponent has set the spinner to 1, so that designer
            // value cannot reach a style that has not been assigned yet.
            this.m_lineWidthControl.ValueChanged += new EventHandler(this.m_lineWidthControl_ValueChanged);
        }
        private void ProcessUIString()
        {
            // If a resource lookup throws, the designer's English captions stay.
            try
            {
                this.m_labelLineWidth.Text = CoreResources.String_Label_LineWidth;
                this.m_labelLineColor.Text = CoreResources.String_Label_LineColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新IntegerUpDoenControl的值
        /// </summary>
        public void UpdateControlValue()
        {
            // With no style assigned, reading m_geoStyle throws, the catch ignores it, and both
            // controls keep their values.
            try
            {
                this.m_buttonLineColor.Color = this.m_geoStyle.LineColor;
                // LineWidth 0.5 becomes 5. Convert.ToInt32 rounds halves to even, so 0.25 gives
                // 2.5 and then 2.
                this.m_lineWidthControl.Value = Convert.ToInt32(this.m_geoStyle.LineWidth * 10);
            }
            catch
            {
            }
        }

        /// <summary>
        /// GeoStyle
        /// </summary>
        public SuperMap.Data.GeoStyle GeoStyle
        {
            get
            {
                return this.m_geoStyle;
            }
            set
            {
                this.m_geoStyle = value;
                this.UpdateControlValue();
            }
        }
        /// <summary>
        /// GeoStyle3D
        /// </summary>
        public SuperMap.Data.GeoStyle3D GeoStyle3D
        {
            get
            {
                // Runs on every read, so the returned 3D style always carries the latest 2D width
                // and color as converted for a line symbol.
                CommonToolkit.GeoStyleToGeoStyle3D(m_geoStyle, m_geoStyle3D, _SymbolType.Line);
                return this.m_geoStyle3D;
            }
            set
            {
                // A null assignment is ignored and the previous 3D style is kept.
                if (value != null)
                {
                    this.m_geoStyle3D = value;
                }
            }
        }

        private void m_lineWidthControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Spinner value 15 becomes LineWidth 1.5. Without an assigned style this throws
                // before the event is raised, and nothing happens.
                this.m_geoStyle.LineWidth = Convert.ToDouble(this.m_lineWidthControl.Value) / 10;
                if (this.GeoStyleChanged != null)
                {
                    // The event arguments carry the same GeoStyle instance that was just changed,
                    // not a snapshot.
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.GeoStyle));
                }
            }
            catch
            {
            }
        }

        private void m_buttonLineColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Takes the button's color as it is, including the Transparent value the designer
                // gives it.
                this.m_geoStyle.LineColor = this.m_buttonLineColor.Color;
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.GeoStyle));
                }
            }
            catch
            {
            }
        }
    }
}
