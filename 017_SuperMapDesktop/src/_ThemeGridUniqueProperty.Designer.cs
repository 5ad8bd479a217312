using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    partial class _ThemeGridUniqueProperty
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 配色方案名称label。
        /// </summary>
        private UILabel m_labelColorScheme;
        /// <summary>
        /// 配色方案列表框。
        /// </summary>
        private ComboBoxColorScheme m_comboBoxColorGradient;        
        /// <summary>
        /// 栅格唯一专题图设置控件
        /// </summary>
        private ThemeGridUniqueItemsManager m_themeGridUniqueManager;       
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelColorScheme = new UILabel();
            this.m_comboBoxColorGradient = new ComboBoxColorScheme();
            this.m_themeGridUniqueManager = new ThemeGridUniqueItemsManager();
            this.SuspendLayout();
            // 
            // m_labelColorScheme
            // 
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorScheme.Location = new System.Drawing.Point(5, 13);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
            this.m_labelColorScheme.TabIndex = 38;
            this.m_labelColorScheme.Text = "ColorScheme:";
            this.m_labelColorScheme.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_comboBoxColorGradient
            // 
            this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorGradient.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownHeight = 200;
            this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.IntegralHeight = false;
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(99, 8);
            this.m_comboBoxColorGradient.MaxDropDownItems = 22;
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(105, 22);
            this.m_comboBoxColorGradient.TabIndex = 39;
            //
            // m_themeGridUniqueManager
            //
            this.m_themeGridUniqueManager.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_themeGridUniqueManager.AutoScroll = true;
            this.m_themeGridUniqueManager.BackColor = System.Drawing.SystemColors.Control;
            this.m_themeGridUniqueManager.DatasetGrid = null;
            this.m_themeGridUniqueManager.Location = new System.Drawing.Point(3, 36);
            this.m_themeGridUniqueManager.Name = "m_themeGridUniqueManager";
            this.m_themeGridUniqueManager.Size = new System.Drawing.Size(201, 347);
            this.m_themeGridUniqueManager.TabIndex = 40;
            this.m_themeGridUniqueManager.ThemeGridUnique = null;
            // 
            // _ThemeGridUniqueProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_themeGridUniqueManager);
            this.Controls.Add(this.m_labelColorScheme);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Name = "_ThemeGridUniqueProperty";
            this.Size = new System.Drawing.Size(207, 386);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion       
        #region 美化界面程序添加语句
        public _ThemeGridUniqueProperty()
        {
            InitializeComponent();
            this.Load += new EventHandler(_ThemeGridUniqueProperty_Load);
            this.m_bNeedSave = false;
            this.m_comboBoxColorGradient.InitializeColorScheme();
            this.m_comboBoxColorGradient.SelectedIndex = 0;
            this.m_themeGridUniqueManager.ThemeGridUniqueItemChanged += new ThemeGridUniqueItemChangedEventHanlder(m_themeGridUniqueManager_ThemeGridUniqueItemChanged);
            this.m_comboBoxColorGradient.SelectedIndexChanged += new EventHandler(m_comboBoxColorGradient_SelectedIndexChanged);
        }

        /// <summary>
        /// 界面字符显示的国际化处理
        /// </summary>
        void _ThemeGridUniqueProperty_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }
        private void ProcessUIString()
        {
            try
            {
                this.m_labelColorScheme.Text = MapViewResources.String_Label_ColorScheme;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_themeGridUniqueManager_ThemeGridUniqueItemChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    this.RefreshTheme();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 让专题图生效并刷新
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                ThemeGridUnique tgu = this.m_layer.Theme as ThemeGridUnique;
                tgu.Clear();
                tgu.FromXML(this.m_theme.ToXML());
                this.m_formMap.MapControl.Map.Refresh();
                this.RefreshLayersTreeNode();
                this.m_bNeedSave = false;
            }
            catch
            {
            }
        }
        private void RefreshLayersTreeNode()
        {
            try
            {
                SuperMap.UI.LayersTree layersTree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                SuperMap.UI.LayersTreeNodeBase node = layersTree.FindNode(m_layer);
                layersTree.RefreshNode(node);
            }
            catch
            {
            }


        }


        public DatasetGrid DatasetGrid
        {
            get { return this.m_datasetGrid; }
            set { this.m_datasetGrid = value; }
        }
        /// <summary>
        /// 得到或设置图层
        /// </summary>
        public Layer Layer
        {
            get { return this.m_layer; }
            set { this.m_layer = value; }
        }
        public ThemeGridUnique Theme
        {
            get { return this.m_theme; }
            set
            {
                this.m_theme = value;
                if (this.m_theme != null)
                {
                    this.UpdateControl();
                }
            }
        }
        private void UpdateControl()
        {
            try
            {
                this.m_themeGridUniqueManager.ThemeGridUnique = m_theme;
                this.m_themeGridUniqueManager.ThemeUniqueItemAddManager.SetThemeFromLayer(m_layer);
                this.m_themeGridUniqueManager.DatasetGrid = this.m_datasetGrid;
                if (this.m_comboBoxColorGradient.Items.Count > 0)
                {
                    this.GetColorScheme();
                }
            }
            catch
            {
            }
        }
        private bool IsColorsEquals(Color color1, Color color2)
        {
            bool result = true;
            result = (color1.R >= color2.R - 3 && color1.R <= color2.R + 3);
            result = result && (color1.G >= color2.G - 3 && color1.G <= color2.G + 3);
            result = result && (color1.B >= color2.B - 3 && color1.B <= color2.B + 3);
            return result;
        }
        /// <summary>
        /// 得到配色方案
        /// </summary>
        private void GetColorScheme()
        {
            try
            {
                int index = ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid");
                this.m_comboBoxColorGradient.SelectedIndex = Math.Max(index, 0);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 得到或设置主窗口
        /// </summary>
        public IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
            set
            {
                this.m_formMap = value;
            }
        }
        /// <summary>
        /// 专题图的类型
        /// </summary>
        internal string ThemeGridUniqueName
        {
            get
            {
                return this.m_themeGridUniqueName;
            }
            set
            {
                this.m_themeGridUniqueName = value;
            }
        }

        


        /// <summary>
        /// 改变当前选择的色阶方案
        /// </summary>
        void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxColorGradient.Focused == false)
                {
                    return;
                }
                if (this.m_comboBoxColorGradient.SelectedIndex == this.m_comboBoxColorGradient.Items.Count - 1)
                {
                }
                else
                {
                    ColorScheme item = this.m_comboBoxColorGradient.SelectedColorScheme;
                    // 设置专题图信息
                    Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(
                       this.m_themeGridUniqueManager.ThemeUniqueItemAddManager.ThemeUniqueCount);
                    this.m_themeGridUniqueManager.ThemeUniqueItemAddManager.SetThemeUniqueColors(colors, null);
                    this.m_theme = this.m_themeGridUniqueManager.ThemeUniqueItemAddManager.ThemeUnique as ThemeGridUnique;
                    this.m_themeGridUniqueManager.ThemeGridUnique = m_theme;
                    this.m_bNeedSave = true;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.RefreshTheme();
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
