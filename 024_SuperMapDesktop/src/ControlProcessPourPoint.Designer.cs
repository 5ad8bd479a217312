using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Analyst.TerrainAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class ControlProcessPourPoint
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TextBoxAreaLimit = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_ComboBoxAccumulateDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelAreaLimit = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelAccumulateDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_LabelAccumulateDataseource = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxSourceDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_GroupBoxAccumulationData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxAccumulateDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_LabelDirectDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_ComboBoxResultDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelDirectDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxDirectData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxAccumulationData.SuspendLayout();
            this.m_GroupBoxResultData.SuspendLayout();
            this.m_GroupBoxDirectData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TextBoxAreaLimit
            // 
            this.m_TextBoxAreaLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxAreaLimit.DecimalDigits = 22;
            this.m_TextBoxAreaLimit.Location = new System.Drawing.Point(112, 174);
            this.m_TextBoxAreaLimit.MaxValue = 2147483647;
            this.m_TextBoxAreaLimit.MinValue = -2147483648;
            this.m_TextBoxAreaLimit.Name = "m_TextBoxAreaLimit";
            this.m_TextBoxAreaLimit.NeedLimitDecimalDigits = false;
            this.m_TextBoxAreaLimit.Size = new System.Drawing.Size(186, 21);
            this.m_TextBoxAreaLimit.TabIndex = 13;
            this.m_TextBoxAreaLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxAreaLimit.Value = 0D;
            this.m_TextBoxAreaLimit.TextChanged += new System.EventHandler(this.m_TextBoxAreaLimit_ValueChanged);
            // 
            // m_ComboBoxAccumulateDatasource
            // 
            this.m_ComboBoxAccumulateDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxAccumulateDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxAccumulateDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxAccumulateDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxAccumulateDatasource.FormattingEnabled = true;
            this.m_ComboBoxAccumulateDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxAccumulateDatasource.Name = "m_ComboBoxAccumulateDatasource";
            this.m_ComboBoxAccumulateDatasource.Size = new System.Drawing.Size(186, 22);
            this.m_ComboBoxAccumulateDatasource.TabIndex = 1;
            this.m_ComboBoxAccumulateDatasource.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxAccumulateDatasource_SelectedIndexChanged);
            // 
            // m_LabelAreaLimit
            // 
            this.m_LabelAreaLimit.AutoSize = true;
            this.m_LabelAreaLimit.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAreaLimit.Location = new System.Drawing.Point(18, 177);
            this.m_LabelAreaLimit.Name = "m_LabelAreaLimit";
            this.m_LabelAreaLimit.Size = new System.Drawing.Size(65, 12);
            this.m_LabelAreaLimit.TabIndex = 12;
            this.m_LabelAreaLimit.Text = "AreaLimit:";
            // 
            // m_LabelAccumulateDataset
            // 
            this.m_LabelAccumulateDataset.AutoSize = true;
            this.m_LabelAccumulateDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAccumulateDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelAccumulateDataset.Name = "m_LabelAccumulateDataset";
            this.m_LabelAccumulateDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelAccumulateDataset.TabIndex = 2;
            this.m_LabelAccumulateDataset.Text = "Dataset:";
            // 
            // m_ComboBoxSourceDataset
            // 
            this.m_ComboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDataset.FormattingEnabled = true;
            this.m_ComboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxSourceDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxSourceDataset.Name = "m_ComboBoxSourceDataset";
            this.m_ComboBoxSourceDataset.Size = new System.Drawing.Size(186, 22);
            this.m_ComboBoxSourceDataset.TabIndex = 3;
            this.m_ComboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDataset_SelectedIndexChanged);
            //
            // m_LabelAccumulateDataseource
            //
            this.m_LabelAccumulateDataseource.AutoSize = true;
            this.m_LabelAccumulateDataseource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAccumulateDataseource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelAccumulateDataseource.Name = "m_LabelAccumulateDataseource";
            this.m_LabelAccumulateDataseource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelAccumulateDataseource.TabIndex = 0;
            this.m_LabelAccumulateDataseource.Text = "Datasource:";
            // 
            // m_ComboBoxSourceDatasouce
            // 
            this.m_ComboBoxSourceDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDatasouce.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxSourceDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDatasouce.FormattingEnabled = true;
            this.m_ComboBoxSourceDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxSourceDatasouce.Name = "m_ComboBoxSourceDatasouce";
            this.m_ComboBoxSourceDatasouce.Size = new System.Drawing.Size(186, 22);
            this.m_ComboBoxSourceDatasouce.TabIndex = 1;
            this.m_ComboBoxSourceDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDatasouce_SelectedIndexChanged);
            // 
            // m_GroupBoxAccumulationData
            // 
            this.m_GroupBoxAccumulationData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxAccumulationData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_ComboBoxAccumulateDataset);
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_ComboBoxAccumulateDatasource);
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_LabelAccumulateDataset);
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_LabelAccumulateDataseource);
            this.m_GroupBoxAccumulationData.Location = new System.Drawing.Point(12, 84);
            this.m_GroupBoxAccumulationData.Name = "m_GroupBoxAccumulationData";
            this.m_GroupBoxAccumulationData.Size = new System.Drawing.Size(292, 75);
            this.m_GroupBoxAccumulationData.TabIndex = 11;
            this.m_GroupBoxAccumulationData.TabStop = false;
            this.m_GroupBoxAccumulationData.Text = "AccumulationData";
            // 
            // m_ComboBoxAccumulateDataset
            // 
            this.m_ComboBoxAccumulateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxAccumulateDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxAccumulateDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxAccumulateDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxAccumulateDataset.FormattingEnabled = true;
            this.m_ComboBoxAccumulateDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxAccumulateDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxAccumulateDataset.Name = "m_ComboBoxAccumulateDataset";
            this.m_ComboBoxAccumulateDataset.Size = new System.Drawing.Size(186, 22);
            this.m_ComboBoxAccumulateDataset.TabIndex = 3;
            this.m_ComboBoxAccumulateDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxAccumulateDataset_SelectedIndexChanged);
            //
            // m_LabelDirectDataset
            //
            this.m_LabelDirectDataset.AutoSize = true;
            this.m_LabelDirectDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDirectDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelDirectDataset.Name = "m_LabelDirectDataset";
            this.m_LabelDirectDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelDirectDataset.TabIndex = 2;
            this.m_LabelDirectDataset.Text = "Dataset:";
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResultDataset);
            this.m_GroupBoxResultData.Controls.Add(this.m_ComboBoxResultDatasouce);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDatasource);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDataset);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(12, 201);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(292, 75);
            this.m_GroupBoxResultData.TabIndex = 14;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "ResultData";
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(100, 44);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(186, 21);
            this.m_TextBoxResultDataset.TabIndex = 3;
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            // 
            // m_ComboBoxResultDatasouce
            // 
            this.m_ComboBoxResultDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxResultDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxResultDatasouce.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxResultDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxResultDatasouce.FormattingEnabled = true;
            this.m_ComboBoxResultDatasouce.IncludeReadOnly = false;
            this.m_ComboBoxResultDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxResultDatasouce.Name = "m_ComboBoxResultDatasouce";
            this.m_ComboBoxResultDatasouce.Size = new System.Drawing.Size(186, 22);
            this.m_ComboBoxResultDatasouce.TabIndex = 1;
            this.m_ComboBoxResultDatasouce.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxResultDatasouce_SelectedIndexChanged);
            // 
            // m_LabelResultDatasource
            // 
            this.m_LabelResultDatasource.AutoSize = true;
            this.m_LabelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelResultDatasource.Name = "m_LabelResultDatasource";
            this.m_LabelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelResultDatasource.TabIndex = 0;
            this.m_LabelResultDatasource.Text = "Datasource:";
            // 
            // m_LabelResultDataset
            // 
            this.m_LabelResultDataset.AutoSize = true;
            this.m_LabelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDataset.Location = new System.Drawing.Point(6, 48);
            this.m_LabelResultDataset.Name = "m_LabelResultDataset";
            this.m_LabelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelResultDataset.TabIndex = 2;
            this.m_LabelResultDataset.Text = "Dataset:";
            // 
            // m_LabelDirectDatasource
            // 
            this.m_LabelDirectDatasource.AutoSize = true;
            this.m_LabelDirectDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDirectDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelDirectDatasource.Name = "m_LabelDirectDatasource";
            this.m_LabelDirectDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelDirectDatasource.TabIndex = 0;
            this.m_LabelDirectDatasource.Text = "Datasource:";
            // 
            // m_GroupBoxDirectData
            // 
            this.m_GroupBoxDirectData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDirectData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDatasouce);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelDirectDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelDirectDatasource);
            this.m_GroupBoxDirectData.Location = new System.Drawing.Point(12, 3);
            this.m_GroupBoxDirectData.Name = "m_GroupBoxDirectData";
            this.m_GroupBoxDirectData.Size = new System.Drawing.Size(292, 75);
            this.m_GroupBoxDirectData.TabIndex = 10;
            this.m_GroupBoxDirectData.TabStop = false;
            this.m_GroupBoxDirectData.Text = "DirectData";
            // 
            // ControlProcessPourPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TextBoxAreaLimit);
            this.Controls.Add(this.m_LabelAreaLimit);
            this.Controls.Add(this.m_GroupBoxAccumulationData);
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_GroupBoxDirectData);
            this.Name = "ControlProcessPourPoint";
            this.Size = new System.Drawing.Size(316, 287);
            this.Load += new System.EventHandler(this.NodePourPoint_Load);
            this.m_GroupBoxAccumulationData.ResumeLayout(false);
            this.m_GroupBoxAccumulationData.PerformLayout();
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.m_GroupBoxDirectData.ResumeLayout(false);
            this.m_GroupBoxDirectData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxAreaLimit;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxAccumulateDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelAreaLimit;
        private SuperMap.Desktop.UI.UILabel m_LabelAccumulateDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_ComboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelAccumulateDataseource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxSourceDatasouce;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxAccumulationData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_ComboBoxAccumulateDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelDirectDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_TextBoxResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxResultDatasouce;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelDirectDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxDirectData;
    }
}
