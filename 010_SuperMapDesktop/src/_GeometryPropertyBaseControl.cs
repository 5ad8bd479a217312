/*
 * A base user control for layout element property panels. It holds the layout window and the
 * element geometry the panel works with. When it is built, it subscribes to the main form's
 * MdiChildActivate. Whenever an MDI child activates, FormLayout is reset to the application's
 * active form if that form is a layout window, and to null otherwise. Derived panels can override
 * either property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局空间集合属性控件基类
    /// </summary>
    public class _GeometryPropertyBaseControl : UIUserControl
    {
        private System.ComponentModel.IContainer components;        
        protected override void  Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        public _GeometryPropertyBaseControl()
        {
            // The main form must already exist and be a Form, because the result of the cast is
            // used directly.
            InitializeComponent();
            (Application.ActiveApplication.MainForm  as Form).MdiChildActivate += new EventHandler(MainForm_MdiChildActivate);
        }

        private FormLayout m_formLayout;

        /// <summary>
        /// 属性控件对应的布局窗口
        /// </summary>
        public virtual FormLayout FormLayout
        {
            set
            {
                m_formLayout = value;
            }
            get
            {
                return m_formLayout;
            }
        }

        /// <summary>
        /// 属性控件对应的布局元素所对应的空间对象
        /// </summary>
        public virtual Geometry ElementGeometry
        {
            get;
            set;
        }

       
        /// <summary>
        /// 布局窗口激活时候类成员窗口设置
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // The as cast yields null when the active form is not a FormLayout, which clears
                // the panel's window.
                m_formLayout = Application.ActiveForm as FormLayout;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }        
        }

        
    }
}
