namespace SuperMap.Desktop
{
    partial class _ControlPathGuideContainer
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
            this.SuspendLayout();
            // 
            // _ControlPathGuideContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlPathGuideContainer";
            this.Size = new System.Drawing.Size(374, 227);
            this.ResumeLayout(false);

        }

        #endregion

        // 缓存结果集窗口控件，避免重复加载
        private _ControlPathGuide m_parameterControl = null;

        // 缓存三维结果集窗口控件，避免重复加载
        private _ControlPathGuide3D m_parameter3DControl = null;
    }
}
