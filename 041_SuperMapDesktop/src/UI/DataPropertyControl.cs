/*
 * Base user control for data property pages. It keeps a modified flag that callers set and read,
 * and lets subclasses raise DataPropertyChanged through OnDataPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
namespace SuperMap.Desktop.UI
{
    /// <summary> 
    /// 用户自定义控件的基类。 
    /// </summary>
    public class DataPropertyControl : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null ;
        /// <summary>
        /// Plain storage behind IsModifyed. Nothing in this class sets it to true.
        /// </summary>
        private bool m_bIsModifyed = false;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public bool IsModifyed
        {
            get
            {
                return this.m_bIsModifyed;
            }
            set
            {
                this.m_bIsModifyed = value;
            }
        }

        public DataPropertyControl()
        {
            InitializeComponent();
            this.m_bIsModifyed = false;
        }

        private EventHandler m_dataPropertyChanged;

        public event EventHandler DataPropertyChanged
        {
           add
           {
               m_dataPropertyChanged += value;
           }
           remove
           {
               m_dataPropertyChanged -= value;
           }
        }
        /// <summary>
        /// Protected, so only this class and its subclasses can raise the event. It does nothing
        /// when no handler is attached, and it sends empty EventArgs with this control as the
        /// sender.
        /// </summary>
        protected void OnDataPropertyChanged()
        {
            if (this.m_dataPropertyChanged != null)
            {
                this.m_dataPropertyChanged(this, new EventArgs());
            }
        }
    }
}
