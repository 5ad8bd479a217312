using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal partial class _ControlSunTimeTrackBar : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_trackBar = new System.Windows.Forms.TrackBar();
            this.m_LabelCurrentTime = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartTime = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEndTime = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDateTime = new SuperMap.Desktop.UI.UILabel();
            this.m_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // m_trackBar
            // 
            this.m_trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBar.AutoSize = false;
            this.m_trackBar.Location = new System.Drawing.Point(2, 28);
            this.m_trackBar.Maximum = 24;
            this.m_trackBar.Name = "m_trackBar";
            this.m_trackBar.Size = new System.Drawing.Size(313, 23);
            this.m_trackBar.TabIndex = 0;
            this.m_trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // m_LabelCurrentTime
            // 
            this.m_LabelCurrentTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_LabelCurrentTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCurrentTime.Location = new System.Drawing.Point(0, 13);
            this.m_LabelCurrentTime.Name = "m_LabelCurrentTime";
            this.m_LabelCurrentTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_LabelCurrentTime.Size = new System.Drawing.Size(313, 12);
            this.m_LabelCurrentTime.TabIndex = 1;
            this.m_LabelCurrentTime.Text = "CurrentTime";
            this.m_LabelCurrentTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_labelStartTime
            // 
            this.m_labelStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelStartTime.AutoSize = true;
            this.m_labelStartTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartTime.Location = new System.Drawing.Point(1, 57);
            this.m_labelStartTime.Name = "m_labelStartTime";
            this.m_labelStartTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_labelStartTime.Size = new System.Drawing.Size(59, 12);
            this.m_labelStartTime.TabIndex = 2;
            this.m_labelStartTime.Text = "StartTime";
            // 
            // m_labelEndTime
            // 
            this.m_labelEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelEndTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndTime.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_labelEndTime.Location = new System.Drawing.Point(131, 54);
            this.m_labelEndTime.Name = "m_labelEndTime";
            this.m_labelEndTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_labelEndTime.Size = new System.Drawing.Size(182, 12);
            this.m_labelEndTime.TabIndex = 3;
            this.m_labelEndTime.Text = "EndTime";
            this.m_labelEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labelDateTime
            // 
            this.m_labelDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelDateTime.AutoSize = true;
            this.m_labelDateTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDateTime.Location = new System.Drawing.Point(3, 84);
            this.m_labelDateTime.Name = "m_labelDateTime";
            this.m_labelDateTime.Size = new System.Drawing.Size(59, 12);
            this.m_labelDateTime.TabIndex = 4;
            this.m_labelDateTime.Text = "DateTime:";
            // 
            // m_dateTimePicker
            // 
            this.m_dateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePicker.Location = new System.Drawing.Point(89, 78);
            this.m_dateTimePicker.Name = "m_dateTimePicker";
            this.m_dateTimePicker.ShowUpDown = true;
            this.m_dateTimePicker.Size = new System.Drawing.Size(224, 21);
            this.m_dateTimePicker.TabIndex = 7;
            // 
            // _ControlSunTimeTrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dateTimePicker);
            this.Controls.Add(this.m_labelDateTime);
            this.Controls.Add(this.m_labelEndTime);
            this.Controls.Add(this.m_labelStartTime);
            this.Controls.Add(this.m_LabelCurrentTime);
            this.Controls.Add(this.m_trackBar);
            this.Name = "_ControlSunTimeTrackBar";
            this.Size = new System.Drawing.Size(316, 102);
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 私有的控件

        private System.Windows.Forms.TrackBar m_trackBar;
        private SuperMap.Desktop.UI.UILabel m_LabelCurrentTime;
        private SuperMap.Desktop.UI.UILabel m_labelStartTime;
        private SuperMap.Desktop.UI.UILabel m_labelEndTime;
        private SuperMap.Desktop.UI.UILabel m_labelDateTime;
        private System.Windows.Forms.DateTimePicker m_dateTimePicker;

        #endregion

        
    }
}
