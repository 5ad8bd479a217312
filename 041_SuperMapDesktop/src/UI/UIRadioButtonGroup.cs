/*
 * Shows a GroupBox with a transparent RadioButton laid over its caption area, so the box is titled
 * by a selectable option. The Text property hides GroupBox.Text and reads or writes the radio
 * button's caption instead, returning an empty string when there is no button. OnPaint draws the
 * box as usual and then paints the parent background again inside the radio button's rectangle, so
 * the frame line does not show behind the button.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    internal class UIRadioButtonGroup : GroupBox
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton m_radioButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_radioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // m_radioButton
            this.m_radioButton.AutoSize = true;
            this.m_radioButton.Location = new System.Drawing.Point(0, 0);
            this.m_radioButton.Name = "m_radioButton";
            this.m_radioButton.Size = new System.Drawing.Size(104, 24);
            this.m_radioButton.TabIndex = 0;
            this.m_radioButton.TabStop = true;
            this.m_radioButton.UseVisualStyleBackColor = true;
            this.m_radioButton.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButton.Text = "";
            this.Controls.Add(this.m_radioButton);
            this.ResumeLayout(false);
        }

        #endregion 组件设计器生成的代码

        public RadioButton RadioButton
        {
            get
            {
                return this.m_radioButton;
            }
        }

        /// <summary>
        /// This is declared without override, so it only hides GroupBox.Text: code that holds this
        /// control as a GroupBox or Control still reaches the base Text, not the radio button
        /// caption.
        /// </summary>
        public string Text
        {
            get
            {
                if (this.m_radioButton != null)
                {
                    return this.m_radioButton.Text;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (this.m_radioButton != null)
                {
                    this.m_radioButton.Text = value;
                }
            }
        }

        public UIRadioButtonGroup()
        {
            this.InitializeComponent();
            this.BackColor = Color.Transparent;
            // Moves the button 5 pixels in from the left edge; OnPaint clears the background at
            // wherever the button is, so the two stay in step.
            this.m_radioButton.Location = new Point(5, 0);
            if (this.Text != "")
            {
                if (this.m_radioButton != null)
                {
                    this.m_radioButton.Text = this.Text;
                }
                this.Text = "";
            }
        }

        public UIRadioButtonGroup(System.ComponentModel.IContainer container)
        {
            // Added to the container before the controls are built, so disposing the container
            // also disposes this group box.
            container.Add(this);
            this.InitializeComponent();
            this.BackColor = Color.Transparent;
            this.m_radioButton.Location = new Point(5, 0);
            if (this.Text != "")
            {
                if (this.m_radioButton != null)
                {
                    this.m_radioButton.Text = this.Text;
                }
                this.Text = "";
            }
        }

        /// <summary>
        /// Raises the Paint event.
        /// </summary>
        /// <param name="e">A PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);

                // The rectangle is in the group box's own coordinates, because the radio button is
                // one of its child controls.
                Rectangle rect = new Rectangle(this.m_radioButton.Location, this.m_radioButton.ClientSize);
                GroupBoxRenderer.DrawParentBackground(e.Graphics, rect, this);
            }
            catch
            {
                // If painting throws, the exception does not leave the paint handler; the control
                // asks to be painted again instead.
                this.Invalidate();
            }
        }
    }
}
