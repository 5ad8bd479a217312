/*
 * Base panel for editing a 3D theme: it holds the theme, its scene form and a pending-update flag
 * as overridable auto-properties, and UpdateTheme3D does nothing unless a subclass overrides it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _ThemeCustom3DSettingControlBase:SuperMap.Desktop.UI.UIUserControl
    {
        public _ThemeCustom3DSettingControlBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }

        #endregion

        
        private IContainer components = null;

        /// <summary>
        /// A plain auto-property until overridden; nothing in this class sets it.
        /// </summary>
        virtual public bool NeedUpDateTheme
        {
            get;
            set;
        }

        virtual internal Theme3D Theme
        {
            get;
            set;
        }

        virtual internal IFormScene FormScene
        {
            get;
            set;
        }


        /// <summary>
        /// Empty by default, so calling it on the base class leaves the scene unchanged.
        /// </summary>
        virtual internal void UpdateTheme3D()
        {
        }
    }
}
