/*
 * A property control for several 3D layers at once, built on the base layer-property control. On
 * first access to Controller it creates its own Layer3DPropertyController and keeps it. Focus and
 * control-value filling are passed straight to the base class. The designer code only moves and
 * resizes the inherited filter group box.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 多个图层的属性
    /// </summary>
    internal class _ControlMultiLayer3DProperty : _ControlLayer3DProperty
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 指示图层属性控件的控制类。
        /// </summary>
        public override Layer3DPropertyController Controller
        {
            get
            {
                // Created on the first read and reused afterwards, so every caller gets the same
                // controller instance.
                if (this.m_controller == null)
                {
                    this.m_controller = new Layer3DPropertyController();
                }
                return this.m_controller;
            }
        }

        /// <summary>
        /// 判断是否有焦点, 因为控件一直也处于活动状态, 所以有焦点和这个
        /// </summary>
        public override bool Focused
        {
            get
            {
                return base.Focused;
            }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _ControlMultiLayer3DProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="container"></param>
        public _ControlMultiLayer3DProperty(_ControlLayer3DPropertyContainer container)
            : base(container)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置当前的控件值
        /// </summary>
        protected override void OnSetControlsValue(Layer3D[] layers)
        {
            // No multi-layer specific handling is added; the base class fills the controls from
            // the given layers.
            base.OnSetControlsValue(layers);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the layout of m_GroupBoxFilter is changed here; that group box is declared in the
        /// base class, not in this one.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GroupBoxFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxFilter
            // 
            this.m_GroupBoxFilter.Location = new Point(3, 67);
            this.m_GroupBoxFilter.Size = new Size(294, 73);
            // 
            // _ControlMultiLayer3DProperty
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "_ControlMultiLayer3DProperty";
            this.Size = new Size(300, 418);
            this.m_GroupBoxFilter.ResumeLayout(false);
            this.m_GroupBoxFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
