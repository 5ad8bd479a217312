/*
 * Base class for one wizard page: the wizard docks it into its content panel, shows StepTitle in
 * the header, calls LoadData after showing it and Save before leaving it, and a false from Save
 * keeps the wizard on this page.
 */
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _ControlStep : UIUserControl
    {
        private _FormMapReleaseWizard m_container;
        private IContainer components;

        protected _FormMapReleaseWizard Container
        {
            get { return m_container; }
        }

        public virtual string StepTitle
        {
            get { return string.Empty; }
        }


        public _ControlStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the owning wizard so derived pages can reach shared state through Container; the
        /// parameterless constructor leaves it null.
        /// </summary>
        public _ControlStep(_FormMapReleaseWizard container)
        {
            InitializeComponent();
            m_container = container;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public virtual void LoadData()
        {
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public virtual bool Save()
        {
            return true;
        }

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
            this.SuspendLayout();
            // 
            // _ControlStep
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "_ControlStep";
            this.Size = new Size(568, 237);
            this.ResumeLayout(false);
        }
    }
}
