using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    partial class GeometryPropertyOtherVertexInfoControl
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 属性对象表格控件
        /// </summary>
        private ObjectPropertyGrid m_objectPropertyGrid;

        /// <summary>
        /// 几何类型文本框
        /// </summary>
        private UITextBox m_textBoxGeometryType;

        /// <summary>
        /// 几何类型标签
        /// </summary>
        private UILabel m_labelGeometryType;

        /// <summary>
        /// “应用”按钮
        /// </summary>
        private UIButton m_buttonApply;

        private DataGridView m_dataGridView;

        private UIPanel m_panelControlPointsInfo;

        private UILabel m_labelControlPointsInfo;

        private DataGridViewTextBoxColumn m_columnIndex;
        private DataGridViewNumbricTextBoxColumn m_columnX;
        private DataGridViewNumbricTextBoxColumn m_columnY;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_objectPropertyGrid = new ObjectPropertyGrid();
            this.m_textBoxGeometryType = new UITextBox();
            this.m_labelGeometryType = new UILabel();
            this.m_buttonApply = new UIButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_panelControlPointsInfo = new UIPanel();
            this.m_labelControlPointsInfo = new UILabel();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnX = new DataGridViewNumbricTextBoxColumn();
            this.m_columnY = new DataGridViewNumbricTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_panelControlPointsInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_objectPropertyGrid
            // 
            this.m_objectPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_objectPropertyGrid.HelpVisible = false;
            this.m_objectPropertyGrid.Location = new System.Drawing.Point(10, 42);
            this.m_objectPropertyGrid.Name = "m_objectPropertyGrid";
            this.m_objectPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.m_objectPropertyGrid.Size = new System.Drawing.Size(270, 251);
            this.m_objectPropertyGrid.TabIndex = 2;
            this.m_objectPropertyGrid.ToolbarVisible = false;
            // 
            // m_textBoxGeometryType
            // 
            this.m_textBoxGeometryType.Location = new System.Drawing.Point(90, 15);
            this.m_textBoxGeometryType.Name = "m_textBoxGeometryType";
            this.m_textBoxGeometryType.ReadOnly = true;
            this.m_textBoxGeometryType.Size = new System.Drawing.Size(190, 21);
            this.m_textBoxGeometryType.TabIndex = 1;
            // 
            // m_labelGeometryType
            // 
            this.m_labelGeometryType.AutoSize = true;
            this.m_labelGeometryType.Location = new System.Drawing.Point(7, 18);
            this.m_labelGeometryType.Name = "m_labelGeometryType";
            this.m_labelGeometryType.Size = new System.Drawing.Size(83, 12);
            this.m_labelGeometryType.TabIndex = 0;
            this.m_labelGeometryType.Text = "geometryType:";
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(208, 299);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(72, 22);
            this.m_buttonApply.TabIndex = 3;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnX,
            this.m_columnY});
            this.m_dataGridView.Location = new System.Drawing.Point(0, 21);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.Size = new System.Drawing.Size(260, 199);
            this.m_dataGridView.TabIndex = 4;
            // 
            // m_panelControlPointsInfo
            // 
            this.m_panelControlPointsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelControlPointsInfo.Controls.Add(this.m_dataGridView);
            this.m_panelControlPointsInfo.Controls.Add(this.m_labelControlPointsInfo);
            this.m_panelControlPointsInfo.Location = new System.Drawing.Point(3, 33);
            this.m_panelControlPointsInfo.Name = "m_panelControlPointsInfo";
            this.m_panelControlPointsInfo.Size = new System.Drawing.Size(260, 221);
            this.m_panelControlPointsInfo.TabIndex = 5;
            // 
            // m_labelControlPointsInfo
            // 
            this.m_labelControlPointsInfo.AutoSize = true;
            this.m_labelControlPointsInfo.Location = new System.Drawing.Point(-2, 4);
            this.m_labelControlPointsInfo.Name = "m_labelControlPointsInfo";
            this.m_labelControlPointsInfo.Size = new System.Drawing.Size(107, 12);
            this.m_labelControlPointsInfo.TabIndex = 0;
            this.m_labelControlPointsInfo.Text = "ControlPointsInfo";
            // 
            // m_columnIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnIndex.FillWeight = 40F;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnX
            // 
            this.m_columnX.HeaderText = "X";
            this.m_columnX.Name = "m_columnX";
            this.m_columnX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnY
            // 
            this.m_columnY.HeaderText = "Y";
            this.m_columnY.Name = "m_columnY";
            this.m_columnY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GeometryPropertyOtherVertexInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_panelControlPointsInfo);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_textBoxGeometryType);
            this.Controls.Add(this.m_labelGeometryType);
            this.Controls.Add(this.m_objectPropertyGrid);
            this.Name = "GeometryPropertyOtherVertexInfoControl";
            this.Size = new System.Drawing.Size(295, 335);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_panelControlPointsInfo.ResumeLayout(false);
            this.m_panelControlPointsInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
