/*
 * A settings panel for a pause step: a group box holding a label and a numeric box for the pause
 * time, with that time exposed as a double through WaitTime. The constructor builds the layout
 * first and then replaces the designer's placeholder captions with localized resource strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public class _ControlPauseStop : SuperMap.Desktop.UI.UIUserControl
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPauseSetting;
        private SuperMap.Desktop.UI.UILabel m_labelPauseTime;
        private NumericUpDown m_numericUpDownPauseTime;
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxPauseSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownPauseTime = new System.Windows.Forms.NumericUpDown();
            this.m_labelPauseTime = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPauseSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownPauseTime)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxPauseSetting
            // 
            this.m_groupBoxPauseSetting.Controls.Add(this.m_numericUpDownPauseTime);
            this.m_groupBoxPauseSetting.Controls.Add(this.m_labelPauseTime);
            this.m_groupBoxPauseSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxPauseSetting.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxPauseSetting.Name = "m_groupBoxPauseSetting";
            this.m_groupBoxPauseSetting.Size = new System.Drawing.Size(460, 242);
            this.m_groupBoxPauseSetting.TabIndex = 3;
            this.m_groupBoxPauseSetting.TabStop = false;
            this.m_groupBoxPauseSetting.Text = "PauseSetting";
            // 
            // m_numericUpDownPauseTime
            // 
            this.m_numericUpDownPauseTime.Location = new System.Drawing.Point(229, 20);
            this.m_numericUpDownPauseTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numericUpDownPauseTime.Name = "m_numericUpDownPauseTime";
            this.m_numericUpDownPauseTime.Size = new System.Drawing.Size(225, 21);
            this.m_numericUpDownPauseTime.TabIndex = 1;
            // 
            // m_labelPauseTime
            // 
            this.m_labelPauseTime.AutoSize = true;
            this.m_labelPauseTime.Location = new System.Drawing.Point(6, 22);
            this.m_labelPauseTime.Name = "m_labelPauseTime";
            this.m_labelPauseTime.Size = new System.Drawing.Size(59, 12);
            this.m_labelPauseTime.TabIndex = 0;
            this.m_labelPauseTime.Text = "PauseTime";
            // 
            // _ControlPauseStop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxPauseSetting);
            this.Name = "_ControlPauseStop";
            this.Size = new System.Drawing.Size(460, 242);
            this.m_groupBoxPauseSetting.ResumeLayout(false);
            this.m_groupBoxPauseSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownPauseTime)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 暂停停止时间
        /// </summary>
        public double WaitTime
        {
            // The numeric box's range is 0 to 1000 (Minimum keeps its default of 0, Maximum is set
            // in InitializeComponent), so assigning a value outside it, for example 1500, makes
            // NumericUpDown throw ArgumentOutOfRangeException.
            set
            {
                this.m_numericUpDownPauseTime.Value =Convert.ToDecimal( value);
            }
            get
            {
                // The value is read back as decimal and widened to double, so a value set through
                // this property returns unchanged within the box's range.
                return Convert.ToDouble(this.m_numericUpDownPauseTime.Value);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public _ControlPauseStop()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because it writes to the group box and
            // label created there; it also overwrites the "PauseSetting" and "PauseTime"
            // placeholder texts.
            this.ProcessUIString();
            this.Load += new EventHandler(_ControlPauseStop_Load);
        }

        private void _ControlPauseStop_Load(object sender, EventArgs e)
        {
          
        }
        #endregion
        /// <summary>
        /// 对控件中的所有带可国际化文字的控件作UI上的中文显示处理
        /// </summary>
        private void ProcessUIString()
        {
            this.m_groupBoxPauseSetting.Text = RealspaceViewResources.String_ControlPauseStop_groupBoxPauseSetting;
            this.m_labelPauseTime.Text = RealspaceViewResources.String_ControlPauseStop_labelPauseTime;
        }
    }
}
