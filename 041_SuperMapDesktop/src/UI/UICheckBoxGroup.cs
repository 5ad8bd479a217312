/*
 * A group box whose caption is its own UICheckBox at (5, 0) rather than the plain frame text,
 * separate from the check box that UIGroupBox creates for TitleType CheckBox. It hides the
 * inherited CheckBox and Text members with new ones, so reading or writing Text through this type
 * goes to the check box text instead of the stored title of UIGroupBox. Painting covers the area
 * under the check box with the parent background, so the frame the base class draws does not show
 * behind it.
 */
namespace SuperMap.Desktop.UI
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// UI的GroupBox
    /// </summary>
    internal class UICheckBoxGroup : UIGroupBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent, so it is non-null once either constructor has run.
        /// </summary>
        private UICheckBox m_checkBox;

        /// <summary>
        /// UI化的复选框
        /// </summary>
        public new UICheckBox CheckBox
        {
            get
            {
                return this.m_checkBox;
            }
        }

        /// <summary>
        /// <para>获取或设置与此控件关联的文本。</para>
        /// </summary>
        public new string Text
        {
            // Reads return an empty string when there is no check box, and writes are dropped in
            // that case; otherwise both go only to the check box, never to the base caption.
            get
            {
                if (this.m_checkBox != null)
                {
                    // 在有复选框的情况下，返回复选框的文本。
                    return this.m_checkBox.Text;
                }
                return "";
            }
            set
            {
                if (this.m_checkBox != null)
                {
                    this.m_checkBox.Text = value;
                }
            }
        }

        public UICheckBoxGroup()
        {
            this.InitializeComponent();

            // A transparent back color lets the parent background show through the frame area.
            this.BackColor = Color.Transparent;
            this.m_checkBox.Location = new Point(5, 0);

            if(this.Text != "")
            {
                if (this.m_checkBox != null)
                {
                    this.m_checkBox.Text = this.Text;
                }
                this.Text = "";
            }
        }

        public UICheckBoxGroup(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();

            this.BackColor = Color.Transparent;
            this.m_checkBox.Location = new Point(5, 0);

            if (this.Text != "")
            {
                if (this.m_checkBox != null)
                {
                    this.m_checkBox.Text = this.Text;
                }
                this.Text = "";
            }
        }

        /// <summary>
        /// 绘制背景事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // The rectangle uses the check box location and client size, which is the area it
                // covers at the top-left of the frame.
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(this.m_checkBox.Location, this.m_checkBox.ClientSize);
                GroupBoxRenderer.DrawParentBackground(e.Graphics, r, this);
            }
            catch
            {
                // If painting throws, another paint is requested and the exception does not
                // escape.
                this.Invalidate();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the check box is a child in
            // Controls, so the base Dispose handles it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_checkBox = new UICheckBox();
            this.SuspendLayout();
            // 
            // m_checkBox
            // 
            this.m_checkBox.AutoSize = true;
            this.m_checkBox.Location = new System.Drawing.Point(5, 0);
            this.m_checkBox.Name = "m_checkBox";
            this.m_checkBox.Size = new System.Drawing.Size(24, 24);
            this.m_checkBox.TabIndex = 0;
            this.m_checkBox.UseVisualStyleBackColor = false;
            this.m_checkBox.BackColor = Color.Transparent;
            this.m_checkBox.Text = "";
            this.Controls.Add(this.m_checkBox);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
