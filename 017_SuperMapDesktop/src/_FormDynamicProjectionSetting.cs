/*
 * Form that only stores the map window it was opened for; its designer setup does nothing beyond
 * resuming layout.
 */
using SuperMap.Desktop.UI;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    class _FormDynamicProjectionSetting : UIForm
    {
        private System.ComponentModel.IContainer components;

        public _FormDynamicProjectionSetting()
        {
            InitializeComponent();
        }
        private IFormMap m_formMap;
        public IFormMap CurrentFormMap
        {
            get
            {
                return m_formMap;
            }
            set
            {
                // Null is ignored, so once a map window is assigned it cannot be cleared, and the
                // last non-null value stays.
                if (value!=null)
                {
                    m_formMap = value;
                }
            }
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
            this.ResumeLayout(false);
        }
    }
}
