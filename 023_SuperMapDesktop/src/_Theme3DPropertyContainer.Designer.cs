using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    partial class _Theme3DPropertyContainer
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxTheme3DLayer = new SuperMap.Desktop.UI.ComboBoxLayer3D();
            this.m_labelTheme3DLayer = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_RefreshButton = new SuperMap.Desktop.UI.UIButton();
            this.m_panelProperty = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_comboBoxTheme3DLayer
            // 
            this.m_comboBoxTheme3DLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTheme3DLayer.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxTheme3DLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTheme3DLayer.FormattingEnabled = true;
            this.m_comboBoxTheme3DLayer.Location = new System.Drawing.Point(106, 9);
            this.m_comboBoxTheme3DLayer.Name = "m_comboBoxTheme3DLayer";
            this.m_comboBoxTheme3DLayer.Size = new System.Drawing.Size(201, 22);
            this.m_comboBoxTheme3DLayer.TabIndex = 0;
            this.m_comboBoxTheme3DLayer.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTheme3DLayer_SelectedIndexChanged);
            // 
            // m_labelTheme3DLayer
            // 
            this.m_labelTheme3DLayer.AutoSize = true;
            this.m_labelTheme3DLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTheme3DLayer.Location = new System.Drawing.Point(3, 14);
            this.m_labelTheme3DLayer.Name = "m_labelTheme3DLayer";
            this.m_labelTheme3DLayer.Size = new System.Drawing.Size(83, 12);
            this.m_labelTheme3DLayer.TabIndex = 2;
            this.m_labelTheme3DLayer.Text = "Theme3DLayer:";
            // 
            // m_checkBoxRefresh
            // 
            this.m_checkBoxRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxRefresh.AutoSize = true;
            this.m_checkBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRefresh.Location = new System.Drawing.Point(6, 440);
            this.m_checkBoxRefresh.Name = "m_checkBoxRefresh";
            this.m_checkBoxRefresh.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxRefresh.TabIndex = 6;
            this.m_checkBoxRefresh.Text = "RefreshIntime";
            this.m_checkBoxRefresh.UseVisualStyleBackColor = true;
            this.m_checkBoxRefresh.CheckedChanged += new System.EventHandler(this.m_checkBoxRefresh_CheckedChanged);
            // 
            // m_RefreshButton
            // 
            this.m_RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_RefreshButton.Location = new System.Drawing.Point(232, 436);
            this.m_RefreshButton.Name = "m_RefreshButton";
            this.m_RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.m_RefreshButton.TabIndex = 5;
            this.m_RefreshButton.Text = "Apply";
            this.m_RefreshButton.UseVisualStyleBackColor = true;
            this.m_RefreshButton.Click += new System.EventHandler(this.m_RefreshButton_Click);
            // 
            // m_panelProperty
            // 
            this.m_panelProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelProperty.Location = new System.Drawing.Point(3, 37);
            this.m_panelProperty.Name = "m_panelProperty";
            this.m_panelProperty.Size = new System.Drawing.Size(304, 393);
            this.m_panelProperty.TabIndex = 7;
            // 
            // _Theme3DPropertyContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_panelProperty);
            this.Controls.Add(this.m_checkBoxRefresh);
            this.Controls.Add(this.m_RefreshButton);
            this.Controls.Add(this.m_labelTheme3DLayer);
            this.Controls.Add(this.m_comboBoxTheme3DLayer);
            this.Name = "_Theme3DPropertyContainer";
            this.Size = new System.Drawing.Size(310, 462);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBoxLayer3D m_comboBoxTheme3DLayer;
        private UILabel m_labelTheme3DLayer;
        private UICheckBox m_checkBoxRefresh;
        private UIButton m_RefreshButton;
        private Panel m_panelProperty;
    }
}
