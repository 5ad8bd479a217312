/*
 * Holds the network 3D style being edited and a changed flag for a settings panel. Derived panels
 * override Style and UpdateControl, and call OnStyleChanged to raise NetStyleChanged with the
 * current Style.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    partial class ControlNetStyle3DSettingBase : SuperMap.Desktop.UI.UIUserControl
    {
        #region 定义变量

        /// <summary>
        /// The base class never sets this, so IsStyleChanged stays false unless a derived class
        /// sets it.
        /// </summary>
        protected bool m_isStyleChanged=false;
        protected NetStyle3D m_style;

        #endregion

        #region 定义属性

        [Browsable(false)]
        internal virtual bool IsStyleChanged
        {
            get
            {
                return m_isStyleChanged;
            }
        }

        [Browsable(false)]
        internal virtual NetStyle3D Style
        {
            get
            {
                return m_style;
            }
            set
            {
                // Stores the reference only; it neither refreshes any control nor resets the
                // change flag.
                m_style = value;
            }
        }

        #endregion

        #region 构造函数

        public ControlNetStyle3DSettingBase()
        {
            InitializeComponent();
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Empty here; a derived panel overrides it to copy the stored style into its controls.
        /// </summary>
        internal virtual void UpdateControl()
        {
            
        }

        #endregion

        #region 保护方法

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 事件

        internal event NetStyle3DChangedEventHandler NetStyleChanged;

        protected virtual void OnStyleChanged()
        {
            // With no handler attached nothing is raised. The args read the Style property, so an
            // overriding Style getter decides what listeners receive.
            if (NetStyleChanged != null)
            {
                NetStyleChanged(this, new NetStyle3DChangedEventArgs(this.Style));
            }
        }

        #endregion
    }
}
