/*
 * A user control that fills its parent and hosts one option: a single-column table into which the
 * assigned control is added, docked to fill. Header exposes the header field but does not create
 * it. Assigning Control keeps the reference and, when it is not null, adds the control to the
 * table; null is stored without touching the table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 选项条目对应的控件
    /// </summary>
    internal class OptionItem : UIUserControl
    {
        private OptionItemHeader m_itemHeader;
        private TableLayoutPanel m_tableLayoutPanel;
        private Control m_control;

        /// <summary>
        /// 构造函数
        /// </summary>
        public OptionItem()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 获取选项条目的标题控件
        /// </summary>
        public OptionItemHeader Header
        {
            get
            {
                return m_itemHeader;
            }
        }

        /// <summary>
        /// 获取选项条目对应的控件
        /// </summary>
        public Control Control
        {
            get
            {
                return m_control;
            }
            set
            {
                m_control = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    // The row index equals the number of controls already in the table, so each
                    // added control goes below the earlier ones.
                    m_tableLayoutPanel.Controls.Add(value, 0, m_tableLayoutPanel.Controls.Count);
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.AutoSize = false;
            this.m_tableLayoutPanel.ColumnCount = 1;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 1;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(609, 51);
            this.m_tableLayoutPanel.TabIndex = 0;
            // 
            // OptionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Name = "OptionItem";
            this.Size = new System.Drawing.Size(609, 51);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
