/*
 * Panel for a label theme's unique-value style: an expression combo box and a color-scheme combo
 * box, each with a label, at fixed positions. It also stores the dataset, layer, map window and
 * theme it is given through plain get/set properties.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 唯一值风格界面
    /// </summary>
    class _ThemeLabelUniqueStyle : SuperMap.Desktop.UI.UIUserControl
    {
        #region 构造器

        public _ThemeLabelUniqueStyle()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性
        public DatasetVector DatasetVector
        {
            get { return this.m_datasetVector; }
            set { this.m_datasetVector = value; }
        }

        public Layer Layer
        {
            get { return this.m_layer; }
            set { this.m_layer = value; }
        }

        internal IFormMap FormMap
        {
            get { return this.m_formMap; }
            set { this.m_formMap = value; }
        }

        public ThemeLabel ThemeLabel
        {
            get { return this.m_themeLabel; }
            set { this.m_themeLabel = value; }
        }
        #endregion

        #region 公共方法

        public void RefreshTheme()
        {
        }
        #endregion

        #region 组件

        /// <summary>
        /// The component container is disposed only on an explicit Dispose call, and then the base
        /// class finishes disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four controls and sets their positions, sizes and tab order. They are added
        /// between SuspendLayout and ResumeLayout so layout runs once at the end, and both combo
        /// boxes are anchored left and right so they stretch with the panel's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_comboBoxRangeExpression = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelRangeExpression = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_labelColorScheme
            // 
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.Location = new System.Drawing.Point(3, 38);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
            this.m_labelColorScheme.TabIndex = 13;
            this.m_labelColorScheme.Text = "ColorScheme:";
            // 
            // m_comboBoxColorGradient
            // 
            this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(86, 35);
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.SelectedColorScheme = null;
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(128, 22);
            this.m_comboBoxColorGradient.TabIndex = 14;
            // 
            // m_comboBoxRangeExpression
            // 
            this.m_comboBoxRangeExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRangeExpression.FormattingEnabled = true;
            this.m_comboBoxRangeExpression.Location = new System.Drawing.Point(86, 9);
            this.m_comboBoxRangeExpression.Name = "m_comboBoxRangeExpression";
            this.m_comboBoxRangeExpression.Size = new System.Drawing.Size(128, 20);
            this.m_comboBoxRangeExpression.TabIndex = 16;
            // 
            // m_labelRangeExpression
            // 
            this.m_labelRangeExpression.AutoSize = true;
            this.m_labelRangeExpression.Location = new System.Drawing.Point(3, 12);
            this.m_labelRangeExpression.Name = "m_labelRangeExpression";
            this.m_labelRangeExpression.Size = new System.Drawing.Size(71, 12);
            this.m_labelRangeExpression.TabIndex = 15;
            this.m_labelRangeExpression.Text = "Expression:";
            // 
            // _ThemeLabelUniqueStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_comboBoxRangeExpression);
            this.Controls.Add(this.m_labelRangeExpression);
            this.Controls.Add(this.m_labelColorScheme);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Name = "_ThemeLabelUniqueStyle";
            this.Size = new System.Drawing.Size(217, 355);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 字段

        private DatasetVector m_datasetVector;
        private Layer m_layer;
        private IFormMap m_formMap;
        private ThemeLabel m_themeLabel;

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxRangeExpression;
        private SuperMap.Desktop.UI.UILabel m_labelRangeExpression;
        #endregion
    }
}
