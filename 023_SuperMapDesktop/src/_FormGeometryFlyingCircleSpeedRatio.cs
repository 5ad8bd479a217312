using System;
using System.Globalization;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Dialog that asks for the speed ratio of a circle flight round the selected geometry. A ratio
    /// of 0 is handed on as given; the flying command then flies at 2.
    /// </summary>
    internal class _FormGeometryFlyingCircleSpeedRatio : SuperMap.Desktop.UI.UIForm
    {
        private SuperMap.Desktop.UI.UILabel m_labelRatio;
        private SuperMap.Desktop.UI.UITextBox m_textBoxRatio;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        public _FormGeometryFlyingCircleSpeedRatio()
        {
            this.m_labelRatio = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRatio = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            this.m_labelRatio.AutoSize = true;
            this.m_labelRatio.Location = new System.Drawing.Point(12, 15);
            this.m_labelRatio.Text = "Speed Ratio:";
            this.m_textBoxRatio.Location = new System.Drawing.Point(100, 12);
            this.m_textBoxRatio.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxRatio.Text = "2";
            this.m_buttonOK.Location = new System.Drawing.Point(64, 45);
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(145, 45);
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.Text = "Cancel";
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(234, 80);
            this.Controls.Add(this.m_labelRatio);
            this.Controls.Add(this.m_textBoxRatio);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Flying Circle";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The ratio typed in the box.
        /// </summary>
        public double FlyingCircleSpeedRatio
        {
            get
            {
                double ratio;
                return double.TryParse(this.m_textBoxRatio.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out ratio) ? ratio : 0;
            }
            set { this.m_textBoxRatio.Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
