/*
 * A modal dialog that lets the user pick a datasource, choose one of two source options and one of
 * two conflict-handling options, then confirm or cancel. The SelectedDatasource property reads the
 * combo box selection and hands back the Datasource stored on the chosen item.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Xml.Serialization;
using SuperMap.Data.Conversion;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.UI.Docking;
using SuperMap.Desktop.Utilities;

namespace SuperMap.Desktop
{
    public class _FormDuplicateSync : UIForm
    {        
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UILabel m_labelSourceDatasource;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        /// <summary>
        /// The two source radio buttons sit in groupBox2 and the two conflict radio buttons in
        /// groupBox1, so each pair is mutually exclusive on its own.
        /// </summary>
        private UIRadioButton m_radioButtonDiffDataset;
        private UIRadioButton m_radioButtonDuplicate;
        private UIGroupBox groupBox1;
        private UIRadioButton m_radioButtonCurrent;
        private UIRadioButton m_radioButtonTarget;
        private UIGroupBox groupBox2;
               

        public _FormDuplicateSync()
        {
            // Must run first, because every control field is null until this builds them.
            InitializeComponent();
           
        }

        /// <summary>
        /// Returns null when nothing is selected. Any exception is written to the application
        /// output as a stack trace, and null is returned.
        /// </summary>
        public Datasource SelectedDatasource
        {
            get
            {
                Datasource sourceDatasource = null;

                try
                {
                    if (m_comboBoxSourceDatasource.SelectedItem != null)
                    {
                        // If the item is not a ComboBoxItem, the cast gives null, the next line
                        // throws, and the catch makes the property return null.
                        ComboBoxItem selectedItem = m_comboBoxSourceDatasource.SelectedItem as ComboBoxItem;
                        sourceDatasource = selectedItem.Data as Datasource; 
                    }                    
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }                
                return sourceDatasource;
            }
        }
     
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets this button's DialogResult to Cancel, so the dialog closes
            // with Cancel either way.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {

        }      

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components must not be touched.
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

            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_radioButtonDiffDataset = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonDuplicate = new SuperMap.Desktop.UI.UIRadioButton();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonTarget = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonCurrent = new SuperMap.Desktop.UI.UIRadioButton();
            this.groupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(83, 46);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.SelectedDatasource = null;
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(221, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 17;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 49);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelSourceDatasource.TabIndex = 16;
            this.m_labelSourceDatasource.Text = "数据源:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(247, 152);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 14;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(166, 152);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 15;
            this.m_buttonOK.Text = "同步";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_radioButtonDiffDataset
            // 
            this.m_radioButtonDiffDataset.AutoSize = true;
            this.m_radioButtonDiffDataset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_radioButtonDiffDataset.Location = new System.Drawing.Point(6, 20);
            this.m_radioButtonDiffDataset.Name = "m_radioButtonDiffDataset";
            this.m_radioButtonDiffDataset.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonDiffDataset.TabIndex = 20;
            this.m_radioButtonDiffDataset.TabStop = true;
            this.m_radioButtonDiffDataset.Text = "通过差异包导入";
            this.m_radioButtonDiffDataset.UseVisualStyleBackColor = true;
            this.m_radioButtonDiffDataset.CheckedChanged += new System.EventHandler(this.m_radioButtonDiffDataset_CheckedChanged);
            // 
            // m_radioButtonDuplicate
            // 
            this.m_radioButtonDuplicate.AutoSize = true;
            this.m_radioButtonDuplicate.Location = new System.Drawing.Point(145, 20);
            this.m_radioButtonDuplicate.Name = "m_radioButtonDuplicate";
            this.m_radioButtonDuplicate.Size = new System.Drawing.Size(131, 16);
            this.m_radioButtonDuplicate.TabIndex = 20;
            this.m_radioButtonDuplicate.TabStop = true;
            this.m_radioButtonDuplicate.Text = "通过复本数据集同步";
            this.m_radioButtonDuplicate.UseVisualStyleBackColor = true;
            this.m_radioButtonDuplicate.CheckedChanged += new System.EventHandler(this.m_radioButtonDuplicate_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_radioButtonCurrent);
            this.groupBox1.Controls.Add(this.m_radioButtonTarget);
            this.groupBox1.Location = new System.Drawing.Point(12, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 51);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "冲突处理方式";
            // 
            // m_radioButtonTarget
            // 
            this.m_radioButtonTarget.AutoSize = true;
            this.m_radioButtonTarget.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_radioButtonTarget.Location = new System.Drawing.Point(6, 20);
            this.m_radioButtonTarget.Name = "m_radioButtonTarget";
            this.m_radioButtonTarget.Size = new System.Drawing.Size(131, 16);
            this.m_radioButtonTarget.TabIndex = 20;
            this.m_radioButtonTarget.TabStop = true;
            this.m_radioButtonTarget.Text = "保持目标数据的修改";
            this.m_radioButtonTarget.UseVisualStyleBackColor = true;
            this.m_radioButtonTarget.CheckedChanged += new System.EventHandler(this.m_radioButtonTarget_CheckedChanged);
            // 
            // m_radioButtonCurrent
            // 
            this.m_radioButtonCurrent.AutoSize = true;
            this.m_radioButtonCurrent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_radioButtonCurrent.Location = new System.Drawing.Point(145, 20);
            this.m_radioButtonCurrent.Name = "m_radioButtonCurrent";
            this.m_radioButtonCurrent.Size = new System.Drawing.Size(131, 16);
            this.m_radioButtonCurrent.TabIndex = 20;
            this.m_radioButtonCurrent.TabStop = true;
            this.m_radioButtonCurrent.Text = "保持当前数据的修改";
            this.m_radioButtonCurrent.UseVisualStyleBackColor = true;
            this.m_radioButtonCurrent.CheckedChanged += new System.EventHandler(this.m_radioButtonCurrent_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_radioButtonDuplicate);
            this.groupBox2.Controls.Add(this.m_labelSourceDatasource);
            this.groupBox2.Controls.Add(this.m_comboBoxSourceDatasource);
            this.groupBox2.Controls.Add(this.m_radioButtonDiffDataset);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 77);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "源设置";
            // 
            // _FormDuplicateSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 187);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDuplicateSync";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "同步";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private void m_radioButtonDiffDataset_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_radioButtonDuplicate_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_radioButtonTarget_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_radioButtonCurrent_CheckedChanged(object sender, EventArgs e)
        {
        }       
    }
}
