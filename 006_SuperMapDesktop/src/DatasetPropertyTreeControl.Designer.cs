using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

// ReSharper disable CheckNamespace
namespace SuperMap.Desktop
// ReSharper restore CheckNamespace
{
    partial class DatasetPropertyTreeControl
    {
        #region ★代理定义
        internal delegate void SetPropertyControlDelegate(Dataset[] datasets, bool bSave);
        #endregion

        #region ★成员变量

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Dictionary<PropertyTreeNodeType, SetPropertyControlDelegate> m_setPropertyControlDelegates;

        #endregion


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UI.CommonToolkit.DockControlBarClosingEvent -= new UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
                UI.CommonToolkit.PropertyControlDataChangingEvent -= new UI.CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChaningEvent);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DatasetVectorPropertyTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DatasetVectorPropertyTreeControl";
            this.Size = new System.Drawing.Size(248, 337);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
