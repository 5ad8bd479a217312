using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
	partial class ControlProcessStreamOrder
	{
		private IContainer components = null;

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

		private void InitializeComponent()
		{
            this.m_comboBoxStreamOrderType = new SuperMap.Desktop.ComboBoxStreamOrderType();
            this.m_labelStreamOrderType = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxStreamData.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxDirectionData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxStreamData
            // 
            this.m_groupBoxStreamData.Controls.Add(this.m_labelStreamOrderType);
            this.m_groupBoxStreamData.Controls.Add(this.m_comboBoxStreamOrderType);
            this.m_groupBoxStreamData.Size = new System.Drawing.Size(321, 105);
            this.m_groupBoxStreamData.Text = "水系数据";
            this.m_groupBoxStreamData.Controls.SetChildIndex(this.m_comboBoxStreamOrderType, 0);
            this.m_groupBoxStreamData.Controls.SetChildIndex(this.m_comboBoxStreamDataset, 0);
            this.m_groupBoxStreamData.Controls.SetChildIndex(this.m_labelStreamOrderType, 0);
            this.m_groupBoxStreamData.Controls.SetChildIndex(this.m_labelStreamDatasource, 0);
            this.m_groupBoxStreamData.Controls.SetChildIndex(this.m_comboBoxStreamDatasource, 0);
            this.m_groupBoxStreamData.Controls.SetChildIndex(this.m_labelStreamDataset, 0);
            // 
            // m_labelStreamDataset
            // 
            this.m_labelStreamDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelStreamDataset.Text = "数据集:";
            // 
            // m_labelStreamDatasource
            // 
            this.m_labelStreamDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelStreamDatasource.Text = "数据源:";
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelTargetDataset.Text = "数据集:";
            // 
            // m_labelDirectionDataset
            // 
            this.m_labelDirectionDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDirectionDataset.Text = "数据集:";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 195);
            this.m_groupBoxTargetData.Text = "结果数据";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelTargetDatasource.Text = "数据源:";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Text = "StreamLinkResult";
            this.m_textBoxTargetDataset.TextChanged += new System.EventHandler(this.m_textBoxTargetDataset_TextChanged);
            // 
            // m_labelDirectionDatasource
            // 
            this.m_labelDirectionDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDirectionDatasource.Text = "数据源:";
            // 
            // m_groupBoxDirectionData
            // 
            this.m_groupBoxDirectionData.Location = new System.Drawing.Point(12, 114);
            this.m_groupBoxDirectionData.Text = "流向数据";
            // 
            // m_comboBoxStreamOrderType
            // 
            this.m_comboBoxStreamOrderType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStreamOrderType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStreamOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStreamOrderType.FormattingEnabled = true;
            this.m_comboBoxStreamOrderType.Information = "";
            this.m_comboBoxStreamOrderType.Location = new System.Drawing.Point(100, 72);
            this.m_comboBoxStreamOrderType.Name = "m_comboBoxStreamOrderType";
            this.m_comboBoxStreamOrderType.Size = new System.Drawing.Size(215, 20);
            this.m_comboBoxStreamOrderType.Sorted = true;
            this.m_comboBoxStreamOrderType.TabIndex = 4;
            // 
            // m_labelStreamOrderType
            // 
            this.m_labelStreamOrderType.AutoSize = true;
            this.m_labelStreamOrderType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStreamOrderType.Location = new System.Drawing.Point(6, 76);
            this.m_labelStreamOrderType.Name = "m_labelStreamOrderType";
            this.m_labelStreamOrderType.Size = new System.Drawing.Size(65, 12);
            this.m_labelStreamOrderType.TabIndex = 4;
            this.m_labelStreamOrderType.Text = "OrderType:";
            // 
            // ControlProcessStreamOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ControlProcessStreamOrder";
            this.Size = new System.Drawing.Size(345, 286);
            this.m_groupBoxStreamData.ResumeLayout(false);
            this.m_groupBoxStreamData.PerformLayout();
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxDirectionData.ResumeLayout(false);
            this.m_groupBoxDirectionData.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private ComboBoxStreamOrderType m_comboBoxStreamOrderType;
        private UI.UILabel m_labelStreamOrderType;
	}
}
