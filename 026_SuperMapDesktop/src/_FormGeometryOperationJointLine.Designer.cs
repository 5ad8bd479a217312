using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;
using System.ComponentModel;
using System.Drawing;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormGeometryOperationJointLine
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        private UILabel m_labelJointType;
        private UIComboBox m_comboBoxJointType;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelJointType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxJointType = new SuperMap.Desktop.UI.UIComboBox();
            this.SuspendLayout();
            // 
            // m_comboBoxEditLayer
            // 
            this.m_comboBoxEditLayer.Location = new System.Drawing.Point(84, 10);
            this.m_comboBoxEditLayer.Size = new System.Drawing.Size(139, 22);
            // 
            // m_labelJointType
            // 
            this.m_labelJointType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_labelJointType.AutoSize = true;
            this.m_labelJointType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelJointType.Location = new System.Drawing.Point(254, 15);
            this.m_labelJointType.Name = "m_labelJointType";
            this.m_labelJointType.Size = new System.Drawing.Size(65, 12);
            this.m_labelJointType.TabIndex = 12;
            this.m_labelJointType.Text = "JointType:";
            // 
            // m_comboBoxJointType
            // 
            this.m_comboBoxJointType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_comboBoxJointType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxJointType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxJointType.FormattingEnabled = true;
            this.m_comboBoxJointType.Location = new System.Drawing.Point(326, 12);
            this.m_comboBoxJointType.Name = "m_comboBoxJointType";
            this.m_comboBoxJointType.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxJointType.TabIndex = 1;
            // 
            // _FormGeometryOperationJointLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 313);
            this.Controls.Add(this.m_comboBoxJointType);
            this.Controls.Add(this.m_labelJointType);
            this.Name = "_FormGeometryOperationJointLine";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.m_comboBoxEditLayer, 0);
            this.Controls.SetChildIndex(this.m_comboBoxGeometry, 0);
            this.Controls.SetChildIndex(this.m_labelJointType, 0);
            this.Controls.SetChildIndex(this.m_comboBoxJointType, 0);
            this.Controls.SetChildIndex(this.m_comboBoxWeigth, 0);
            this.Controls.SetChildIndex(this.m_radioButtonNull, 0);
            this.Controls.SetChildIndex(this.m_radioButtonSum, 0);
            this.Controls.SetChildIndex(this.m_radioButtonGeometry, 0);
            this.Controls.SetChildIndex(this.m_radioButtonAVG, 0);
            this.Controls.SetChildIndex(this.m_listView, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.m_buttonCancel, 0);
            this.Controls.SetChildIndex(this.m_buttonOK, 0);
            this.Controls.SetChildIndex(this.m_labelEditLayer, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
