using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class _ThemeLabelRangeStyle : SuperMap.Desktop.UI.UIUserControl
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
            this.m_labelRangeExpression = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRangeMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRangeCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRangeSize = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCaptionFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRangeExpression = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_comboBoxRangeMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxRangeCount = new SuperMap.Desktop.UI.UIComboBox();
            this.m_numericUpDownRangeSize = new System.Windows.Forms.NumericUpDown();
            this.m_comboBoxCaptionFormat = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_themeLabelRangeManager = new SuperMap.Desktop.UI.ThemeItemsManager();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRangeSize)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelRangeExpression
            // 
            this.m_labelRangeExpression.AutoSize = true;
            this.m_labelRangeExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeExpression.Location = new System.Drawing.Point(3, 10);
            this.m_labelRangeExpression.Name = "m_labelRangeExpression";
            this.m_labelRangeExpression.Size = new System.Drawing.Size(71, 12);
            this.m_labelRangeExpression.TabIndex = 0;
            this.m_labelRangeExpression.Text = "Expression:";
            // 
            // m_labelRangeMethod
            // 
            this.m_labelRangeMethod.AutoSize = true;
            this.m_labelRangeMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeMethod.Location = new System.Drawing.Point(3, 36);
            this.m_labelRangeMethod.Name = "m_labelRangeMethod";
            this.m_labelRangeMethod.Size = new System.Drawing.Size(77, 12);
            this.m_labelRangeMethod.TabIndex = 2;
            this.m_labelRangeMethod.Text = "RangeMethod:";
            // 
            // m_labelRangeCount
            // 
            this.m_labelRangeCount.AutoSize = true;
            this.m_labelRangeCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeCount.Location = new System.Drawing.Point(3, 61);
            this.m_labelRangeCount.Name = "m_labelRangeCount";
            this.m_labelRangeCount.Size = new System.Drawing.Size(71, 12);
            this.m_labelRangeCount.TabIndex = 4;
            this.m_labelRangeCount.Text = "RangeCount:";
            // 
            // m_labelRangeSize
            // 
            this.m_labelRangeSize.AutoSize = true;
            this.m_labelRangeSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeSize.Location = new System.Drawing.Point(3, 87);
            this.m_labelRangeSize.Name = "m_labelRangeSize";
            this.m_labelRangeSize.Size = new System.Drawing.Size(65, 12);
            this.m_labelRangeSize.TabIndex = 6;
            this.m_labelRangeSize.Text = "RangeSize:";
            // 
            // m_labelCaptionFormat
            // 
            this.m_labelCaptionFormat.AutoSize = true;
            this.m_labelCaptionFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionFormat.Location = new System.Drawing.Point(3, 115);
            this.m_labelCaptionFormat.Name = "m_labelCaptionFormat";
            this.m_labelCaptionFormat.Size = new System.Drawing.Size(89, 12);
            this.m_labelCaptionFormat.TabIndex = 8;
            this.m_labelCaptionFormat.Text = "CaptionFormat:";
            // 
            // m_comboBoxRangeExpression
            // 
            this.m_comboBoxRangeExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRangeExpression.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxRangeExpression.FormattingEnabled = true;
            this.m_comboBoxRangeExpression.Location = new System.Drawing.Point(99, 6);
            this.m_comboBoxRangeExpression.Name = "m_comboBoxRangeExpression";
            this.m_comboBoxRangeExpression.Size = new System.Drawing.Size(102, 20);
            this.m_comboBoxRangeExpression.TabIndex = 1;
            this.m_comboBoxRangeExpression.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeExpression_SelectedIndexChanged);
            // 
            // m_comboBoxRangeMethod
            // 
            this.m_comboBoxRangeMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRangeMethod.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxRangeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRangeMethod.FormattingEnabled = true;
            this.m_comboBoxRangeMethod.Location = new System.Drawing.Point(99, 32);
            this.m_comboBoxRangeMethod.Name = "m_comboBoxRangeMethod";
            this.m_comboBoxRangeMethod.Size = new System.Drawing.Size(102, 20);
            this.m_comboBoxRangeMethod.TabIndex = 3;
            this.m_comboBoxRangeMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeMethod_SelectedIndexChanged);
            // 
            // m_comboBoxRangeCount
            // 
            this.m_comboBoxRangeCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRangeCount.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxRangeCount.Location = new System.Drawing.Point(99, 58);
            this.m_comboBoxRangeCount.Name = "m_comboBoxRangeCount";
            this.m_comboBoxRangeCount.Size = new System.Drawing.Size(102, 20);
            this.m_comboBoxRangeCount.TabIndex = 5;
            // 
            // m_numericUpDownRangeSize
            // 
            this.m_numericUpDownRangeSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRangeSize.Location = new System.Drawing.Point(99, 84);
            this.m_numericUpDownRangeSize.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.m_numericUpDownRangeSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2146762752});
            this.m_numericUpDownRangeSize.Name = "m_numericUpDownRangeSize";
            this.m_numericUpDownRangeSize.Size = new System.Drawing.Size(102, 21);
            this.m_numericUpDownRangeSize.TabIndex = 7;
            this.m_numericUpDownRangeSize.Value = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.m_numericUpDownRangeSize.ValueChanged += new System.EventHandler(this.m_numericUpDownRangeSize_ValueChanged);
            // 
            // m_comboBoxCaptionFormat
            // 
            this.m_comboBoxCaptionFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCaptionFormat.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxCaptionFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCaptionFormat.FormattingEnabled = true;
            this.m_comboBoxCaptionFormat.Location = new System.Drawing.Point(99, 111);
            this.m_comboBoxCaptionFormat.Name = "m_comboBoxCaptionFormat";
            this.m_comboBoxCaptionFormat.Size = new System.Drawing.Size(102, 20);
            this.m_comboBoxCaptionFormat.TabIndex = 9;
            this.m_comboBoxCaptionFormat.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCaptionFormat_SelectedIndexChanged);
            // 
            // m_labelColorScheme
            // 
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorScheme.Location = new System.Drawing.Point(3, 140);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
            this.m_labelColorScheme.TabIndex = 10;
            this.m_labelColorScheme.Text = "ColorScheme:";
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
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(99, 137);
            this.m_comboBoxColorGradient.MaxDropDownItems = 22;
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(102, 22);
            this.m_comboBoxColorGradient.TabIndex = 11;
            // 
            // m_themeLabelRangeManager
            // 
            this.m_themeLabelRangeManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_themeLabelRangeManager.AutoScroll = true;
            this.m_themeLabelRangeManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.m_themeLabelRangeManager.CurrentDataset = null;
            this.m_themeLabelRangeManager.CurrentTheme = null;
            this.m_themeLabelRangeManager.LableFormat = null;
            this.m_themeLabelRangeManager.Location = new System.Drawing.Point(5, 165);
            this.m_themeLabelRangeManager.Map = null;
            this.m_themeLabelRangeManager.Name = "m_themeLabelRangeManager";
            this.m_themeLabelRangeManager.Precision = null;
            this.m_themeLabelRangeManager.Resouces = null;
            this.m_themeLabelRangeManager.Size = new System.Drawing.Size(196, 314);
            this.m_themeLabelRangeManager.TabIndex = 12;
            // 
            // _ThemeLabelRangeStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_themeLabelRangeManager);
            this.Controls.Add(this.m_labelColorScheme);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Controls.Add(this.m_numericUpDownRangeSize);
            this.Controls.Add(this.m_comboBoxRangeCount);
            this.Controls.Add(this.m_comboBoxRangeMethod);
            this.Controls.Add(this.m_comboBoxCaptionFormat);
            this.Controls.Add(this.m_comboBoxRangeExpression);
            this.Controls.Add(this.m_labelCaptionFormat);
            this.Controls.Add(this.m_labelRangeSize);
            this.Controls.Add(this.m_labelRangeCount);
            this.Controls.Add(this.m_labelRangeMethod);
            this.Controls.Add(this.m_labelRangeExpression);
            this.Name = "_ThemeLabelRangeStyle";
            this.Size = new System.Drawing.Size(207, 482);
            this.Load += new System.EventHandler(this._ThemeLabelRangeStyle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRangeSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelRangeExpression;
        private SuperMap.Desktop.UI.UILabel m_labelRangeMethod;
        private SuperMap.Desktop.UI.UILabel m_labelRangeCount;
        private SuperMap.Desktop.UI.UILabel m_labelRangeSize;
        private SuperMap.Desktop.UI.UILabel m_labelCaptionFormat;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxRangeExpression;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxRangeMethod;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxRangeCount;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRangeSize;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCaptionFormat;
        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
        private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
        private SuperMap.Desktop.UI.ThemeItemsManager m_themeLabelRangeManager;
        public bool m_bNeedSave;
        private string m_preRangeMode;//记录分段模式
        private RefreshLabelThemeEventHandler m_refreshLabelTheme;
        public event RefreshLabelThemeEventHandler RefreshLabelTheme
        {
            add
            {
                m_refreshLabelTheme = (RefreshLabelThemeEventHandler)Delegate.Combine(m_refreshLabelTheme, value);
            }
            remove
            {
                m_refreshLabelTheme = (RefreshLabelThemeEventHandler)Delegate.Remove(m_refreshLabelTheme, value);
            }
        }
        private int m_oldFieldCount = 0;
        private LayerRemovedEventHandler WeakLayerRemovedDelegate;

        public _ThemeLabelRangeStyle()
        {
            m_preRangeMode = SuperMap.Desktop.Properties.MapViewResources.String_RangeMode_EqualInterval;
            InitializeComponent();

            m_labelRangeExpression.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_Expression;
            m_labelRangeMethod.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_RangeMethed;
            m_labelRangeCount.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_RangeCount;
            m_labelRangeSize.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_RangeSize;
            m_labelCaptionFormat.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_CaptionFormat;
            m_labelColorScheme.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_ColorScheme;

            this.m_comboBoxRangeExpression.KeyDown += new KeyEventHandler(m_comboBoxRangeExpression_KeyDown);
            this.m_numericUpDownRangeSize.LostFocus += new EventHandler(m_numericUpDownRangeCount_LostFocus);
            this.m_comboBoxRangeCount.Items.Clear();

            //作为一张专题图，2-32段可以满足所有需求了。所以这边定了。
            for (int i = 2; i <= 32; i++)
            {
                this.m_comboBoxRangeCount.Items.Add(i);
            }
            this.m_comboBoxRangeCount.LostFocus += new EventHandler(m_comboBoxRangeCount_LostFocus);
            this.m_comboBoxRangeCount.KeyUp += new KeyEventHandler(m_comboBoxRangeCount_KeyUp);
            this.m_comboBoxRangeCount.SelectedIndexChanged += new EventHandler(m_comboBoxRangeCount_SelectedIndexChanged);
            this.InitializeControl();
           
            m_comboBoxColorGradient.SelectedIndexChanged += new EventHandler(m_comboBoxColorGradient_SelectedIndexChanged);
        }
        /// <summary>
        /// 专题图的分段数改变
        /// </summary>
        private void m_comboBoxRangeCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRangeCount();
        }

        private void m_comboBoxRangeCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetRangeCount();
            }
        }

        private void m_comboBoxRangeCount_LostFocus(object sender, System.EventArgs e)
        {
            SetRangeCount();
        }

        private void SetRangeCount()
        {
            try
            {
                int m_RangeCount = 0;
                try
                {
                    m_RangeCount = Convert.ToInt32(m_comboBoxRangeCount.Text);
                }
                catch
                {
                    //此处有错误,如获取到不对的值
                }

                if (m_RangeCount > 1 && m_RangeCount != m_themeLabel.Count)
                {
                    DoRebuildThemeRange();
                    m_bNeedSave = true;
                    if (null != m_refreshLabelTheme)
                    {
                        m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }

                    if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            finally
            {
                m_comboBoxRangeCount.Text = m_themeLabel.Count.ToString();
            }
        }

        /// <summary>
        /// uninumerice失去焦点
        /// </summary>
        private void m_numericUpDownRangeCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.NumericUpDown numerice = sender as System.Windows.Forms.NumericUpDown;
                decimal rangeCountValue = numerice.Value;
                string rangeCount = rangeCountValue.ToString();//当出现小数错误时才需要将数据转换为string，不然会被科学计数法转换，原数据为string，转换为decimal可能不能移除小数
                if (numerice.Text.Length == 0)
                {
                    numerice.Text = numerice.Value.ToString();
                }
                else
                {
                    DoRebuildThemeRange();
                    m_bNeedSave = true;
                    if (null != m_refreshLabelTheme)
                    {
                        m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }

                    if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch
            {
            }
        }

        private void m_comboBoxRangeExpression_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter && this.m_comboBoxRangeExpression.Text.Length > 0 && m_comboBoxRangeExpression.Focused)
                {
                    string strExpression = m_comboBoxRangeExpression.Text;

                    if (!this.m_comboBoxRangeExpression.Items.Contains(m_comboBoxRangeExpression.Text))
                    {
                        int index = this.m_comboBoxRangeExpression.Items.Count - 1;
                        if (index == -1)
                        {
                            index = 0;
                        }
                        this.m_comboBoxRangeExpression.Items.Insert(index, m_comboBoxRangeExpression.Text);
                    }
                    ComboBoxItem item = m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                    RangeMode rangMode = (RangeMode)item.Data;

                    bool isInvalid = false;
                    if (rangMode == RangeMode.SquareRoot || rangMode == RangeMode.Logarithm)
                    {
                        isInvalid = IsContainedNegative(strExpression);
                    }
                    if (strExpression.Length > 0)
                    {
                        if (isInvalid)
                        {
                            string strValue = string.Empty;
                            strValue = string.Format(SuperMap.Desktop.Properties.MapViewResources.String_MakeTheme_Error1, strExpression, item.Name);
                            MessageBox.Show(strValue);
                            m_comboBoxRangeExpression.SelectedIndex = m_comboBoxRangeExpression.FindString(m_themeLabel.RangeExpression);
                        }
                        else
                        {
                            m_themeLabel.RangeExpression = strExpression;
                            DoRebuildThemeRange();
                            m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                            if (m_formMap != null)
                            {
                                m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                            }

                            m_bNeedSave = true;
                            if (null != m_refreshLabelTheme)
                            {
                                m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                            }

                            if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                            {
                                UpdateTheme();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void UpdateTheme()
        {
            try
            {
                ThemeLabel curTheme = m_layer.Theme as ThemeLabel;
                curTheme.Clear();
                curTheme.FromXML(m_themeLabel.ToXML());
                
                //更新TreeNode的中的列表
                RefreshLayersTreeNode();
                
                //更新Map,Map刷新了，CtreatThemeDialog中的Theme就不需要在刷新了
                m_formMap.MapControl.Map.Refresh();

                m_bNeedSave = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当数据集改变时，主要就是SQL表达式改变了，重新制作统计专题图
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                ComboBoxItem item = m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                RangeMode rangMode = (RangeMode)item.Data;
                if (m_comboBoxRangeExpression.Text.Equals(m_themeLabel.RangeExpression) == false || m_themeLabel.RangeMode != rangMode)
                {
                    if (m_comboBoxRangeExpression.Text.Length > 0)
                    {
                        DoRebuildThemeRange();
                    }
                }

                UpdateTheme();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 连接字段改变,用于刷新该类中的组合框
        /// </summary>
        /// <param name="recordset"></param>
        public void ChangeJoinFields(Recordset recordset)
        {
            try
            {
                string selectItem = m_comboBoxRangeExpression.Text;
                FieldInfos fieldInfos = recordset.GetFieldInfos();

                int count = m_comboBoxRangeExpression.Items.Count - m_oldFieldCount;
                while (count != this.m_comboBoxRangeExpression.Items.Count)
                {
                    this.m_comboBoxRangeExpression.Items.RemoveAt(0);
                }

                for (int i = fieldInfos.Count - 1; i >= 0; i--)
                {
                    if ((fieldInfos[i].Type == FieldType.Double || fieldInfos[i].Type == FieldType.Int16 || fieldInfos[i].Type == FieldType.Int32 || fieldInfos[i].Type == FieldType.Single))
                    {
                        this.m_comboBoxRangeExpression.Items.Insert(0, fieldInfos[i].Name);
                    }
                }
                m_oldFieldCount = this.m_comboBoxRangeExpression.Items.Count - count;
                m_comboBoxRangeExpression.Text = selectItem;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 矢量数据集
        /// </summary>
        public SuperMap.Data.DatasetVector DatasetVector
        {
            get
            {
                return m_datasetVector;
            }
            set
            {
                m_datasetVector = value;
            }
        }

        /// <summary>
        /// 当前图层
        /// </summary>
        public SuperMap.Mapping.Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }

        /// <summary>
        /// 主窗口
        /// </summary>
        internal IFormMap FormMap
        {
            get
            {
                return m_formMap;
            }
            set
            {
                //1.先将当先窗口上的事件注销
                if (this.m_formMap != null
                    && this.m_formMap.MapControl != null
                    && this.m_formMap.MapControl.Map != null)
                {
                    m_formMap.MapControl.Map.Layers.LayerRemoved -= Layers_LayerRemoved;
                }

                //保存下
                if (m_formMap != value)
                {
                    //将所有释放窗口的都移除掉
                    List<Layer> removeLayers = new List<Layer>();
                    foreach (KeyValuePair<Layer, ComboBoxItem> item in m_themeSelItem)
                    {
                        if (item.Key.IsDisposed)
                        {
                            removeLayers.Add(item.Key);
                        }
                    }
                    for (int i = removeLayers.Count - 1; i >= 0; i--)
                    {
                        m_themeSelItem.Remove(removeLayers[i]);
                        m_themeColorScheme.Remove(removeLayers[i]);
                    }
                }
                m_formMap = value;

                

                if (this.m_formMap != null
                    && this.m_formMap.MapControl != null
                    && this.m_formMap.MapControl.Map != null)
                {
                    m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;

                    WeakLayerRemovedDelegate = Layers_LayerRemoved;
                    this.m_formMap.MapControl.Map.Layers.LayerRemoved += new WeakLayerRemovedEventHandler(WeakLayerRemovedDelegate) { RemoveDelegateCode = (weakEventHandler) => { m_formMap.MapControl.Map.Layers.LayerRemoved -= weakEventHandler; } };

                }
            }
        }

        /// <summary>
        /// 图层移除事件，同时从列表里面移除该图层
        /// </summary>
        void Layers_LayerRemoved(object sender, SuperMap.Mapping.LayerRemovedEventArgs args)
        {
            try
            {
                if (m_themeSelItem.ContainsKey(args.Layer))
                {
                    m_themeSelItem.Remove(args.Layer);
                    m_themeColorScheme.Remove(args.Layer);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 当前编辑的标签专题图
        /// </summary>
        public ThemeLabel ThemeLabel
        {
            get
            {
                return m_themeLabel;
            }
            set
            {
                m_themeLabel = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// 图层是否为公共的矢量图层，用于其取消创建后不能再进行预览操作
        /// </summary>
        public bool Matrixlabel
        {
            get
            {
                return m_bMatrixlabel;
            }
            set
            {
                m_bMatrixlabel = value;
            }
        }

        /// <summary>
        /// 分段式标签专题图的名称,设置用于区分原先的代码
        /// </summary>
        internal string ThemeLabelRangeName
        {
            get
            {
                return m_themeLabelRangeName;
            }
            set
            {
                m_themeLabelRangeName = value;
            }
        }

        #region 方法
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeControl()
        {
            try
            {
                m_comboBoxColorGradient.InitializeColorScheme();
                int yellowToRedColorIndex = ColorSchemeManager.Manager.GetColorSchemeIndexByName("Yellow to Red");
                m_comboBoxColorGradient.SelectedIndex = yellowToRedColorIndex;

                m_comboBoxRangeMethod.Items.Clear();
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.EqualInterval, SuperMap.Desktop.Properties.MapViewResources.String_RangeMode_EqualInterval));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.SquareRoot, SuperMap.Desktop.Properties.MapViewResources.String_RangeMode_SquareRoot));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.StdDeviation, SuperMap.Desktop.Properties.MapViewResources.String_RangeMode_StdDeviation));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.Logarithm, SuperMap.Desktop.Properties.MapViewResources.String_RangeMode_Logarithm));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.Quantile, SuperMap.Desktop.Properties.MapViewResources.String_RangeMode_Quantile));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.CustomInterval, SuperMap.Desktop.Properties.MapViewResources.String_RangeMode_CustomInterval));
                m_comboBoxRangeMethod.SelectedIndex = 0;

                m_comboBoxCaptionFormat.Items.Clear();
                m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0} - {1}", "0 - 100"));
                m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0}<= X <{1}", "0<= X <100"));
                m_themeLabelRangeManager.LableFormat = "{0}<= X <{1}";
                m_comboBoxCaptionFormat.SelectedIndex = 1;

                m_themeLabelRangeManager.ThemeLabelItemChanged += new ThemeLabelItemChangedEventHanlder(m_themeLabelRangeManager_ThemeLabelItemChanged);
                m_comboBoxRangeMethod.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        private void m_themeLabelRangeManager_ThemeLabelItemChanged(object sender, EventArgs e)
        {
            try
            {
                //分段数编辑除编辑的情况下，加载相应的分段数
                if (!this.m_comboBoxRangeCount.Focused)
                {
                    m_comboBoxRangeCount.Text = m_themeLabel.Count.ToString();
                }

                m_bNeedSave = true;
                if (null != m_refreshLabelTheme)
                {
                    m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                }

                if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                {
                    UpdateTheme();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 刷新图层树节点
        /// </summary>
        private void RefreshLayersTreeNode()
        {
            try
            {
                SuperMap.UI.LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                SuperMap.UI.LayersTreeNodeBase layersTreeNode = layersTree.FindNode(m_layer);
                layersTree.RefreshNode(layersTreeNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新专题图标签
        /// </summary>
        private void UpdateThemeLabel()
        {
            try
            {
                if (m_comboBoxRangeExpression.SelectedIndex != m_comboBoxRangeExpression.Items.Count - 1)
                {
                    string strExpression = m_comboBoxRangeExpression.Text;

                    ComboBoxItem item = m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                    RangeMode rangMode = (RangeMode)item.Data;

                    bool isInvalid = false;
                    if (rangMode == RangeMode.SquareRoot || rangMode == RangeMode.Logarithm)
                    {
                        isInvalid = IsContainedNegative(strExpression);
                    }
                    if (strExpression.Length > 0)
                    {
                        if (isInvalid)
                        {
                            string strValue = string.Empty;
                            strValue = string.Format(SuperMap.Desktop.Properties.MapViewResources.String_MakeTheme_Error1, strExpression, item.Name);
                            MessageBox.Show(strValue);
                            m_comboBoxRangeExpression.SelectedIndex = m_comboBoxRangeExpression.FindString(m_themeLabel.RangeExpression);
                        }
                        else
                        {
                            m_themeLabel.RangeExpression = strExpression;
                            if (!m_comboBoxRangeExpression.Items.Contains(strExpression))
                            {
                                m_comboBoxRangeExpression.Items.Insert(m_comboBoxRangeExpression.Items.Count - 1, strExpression);
                            }
                            RefreshTheme();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateControl()
        {
            try
            {
                m_comboBoxRangeExpression.Items.Clear();
                List<FieldInfo> lst = CommonToolkit.RecordsetWrap.GetJoinFieldInfos(m_layer);
                List<string> strLstFieldNames = CommonToolkit.RecordsetWrap.GetJoinFieldNames(m_layer);
                bool bExist = false;

                //只将数值类型的字段添加到组合框中
                for (int i = 0; i < lst.Count; i++)
                {
                    FieldInfo fieldInfo = lst[i];
                    string strFieldInfoName = strLstFieldNames[i];

                    if (fieldInfo.Type == FieldType.Double ||
                        fieldInfo.Type == FieldType.Int16 ||
                        fieldInfo.Type == FieldType.Int32 ||
                        fieldInfo.Type == FieldType.Single)
                    {
                        m_comboBoxRangeExpression.Items.Add(strFieldInfoName);

                        if (!bExist)
                        {
                            if (strFieldInfoName.Equals(m_themeLabel.RangeExpression))
                            {
                                bExist = true;
                            }
                        }
                    }
                }

                m_oldFieldCount = m_comboBoxRangeExpression.Items.Count;
                if (!bExist)
                {
                    this.m_comboBoxRangeExpression.Items.Add(m_themeLabel.RangeExpression);
                }
                string strItem = SuperMap.Desktop.Properties.MapViewResources.String_Theme_Expression;
                m_comboBoxRangeExpression.Items.Add(strItem);
                m_comboBoxRangeExpression.Text = m_themeLabel.RangeExpression;

                foreach (ComboBoxItem item in this.m_comboBoxRangeMethod.Items)
                {
                    if (item != null)
                    {
                        if ((RangeMode)item.Data == m_themeLabel.RangeMode)
                        {
                            m_comboBoxRangeMethod.SelectedItem = item;
                            break;
                        }
                    }
                }         

                if (m_themeLabel.Count >= 2)
                {
                    m_comboBoxRangeCount.Text = m_themeLabel.Count.ToString();
                }

                m_numericUpDownRangeSize.Value = System.Convert.ToDecimal(m_themeLabel.CustomInterval);

                if (m_themeLabel.Count > 0)
                {
                    if (m_themeLabel[0].Caption.Contains("<") || m_themeLabel[m_themeLabel.Count - 1].Caption.Contains("<"))
                    {
                        m_comboBoxCaptionFormat.SelectedIndex = 1;
                    }
                    else
                    {
                        m_comboBoxCaptionFormat.SelectedIndex = 0;
                    }
                }

                if (m_comboBoxColorGradient.Items.Count > 0)
                {
                    //添加专题图时分段色块设置默认色
                    GetColorScheme();
                }

                m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                if (m_formMap != null)
                {
                    m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                }

                this.EnableControls();
                if (Matrixlabel == false)
                {
                    UpdateTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加专题图时分段色块设置默认色,当图层中不存在对应的专题图时，将颜色方案赋值为
        /// Yellow to Red，当存在相对应的专题图时才会设置为相应的色值
        /// </summary>
        private void GetColorScheme()
        {
            try
            {
                if (!m_themeSelItem.ContainsKey(m_layer))
                {
                    int index = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("Yellow to Red"), 0);
                    ComboBoxItem item = m_comboBoxColorGradient.Items[index] as ComboBoxItem;
                    m_themeSelItem.Add(m_layer, item);
                    m_themeColorScheme.Add(m_layer, item.Data as ColorScheme);
                    m_comboBoxColorGradient.SelectedIndex = index;
                }
                else
                {
                    ComboBoxItem item = m_themeSelItem[m_layer];
                    if (m_comboBoxColorGradient.Items.Contains(item))
                    {
                        if (m_comboBoxColorGradient.Items.IndexOf(item) != m_comboBoxColorGradient.Items.Count - 1)
                        {
                            m_comboBoxColorGradient.SelectedItem = item;
                        }
                        else//自定义项取恢复
                        {
                            m_comboBoxColorGradient.IsTouchSelectIndexChanged = false;
                            m_comboBoxColorGradient.SelectedIndex = m_comboBoxColorGradient.Items.Count - 1;
                            ComboBoxItem curItem = m_comboBoxColorGradient.SelectedItem as ComboBoxItem;
                            curItem.Data = m_themeColorScheme[m_layer];
                            m_comboBoxColorGradient.IsTouchSelectIndexChanged = true;
                            m_comboBoxColorGradient.Focus();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到字段名称
        /// </summary>
        private string GetFiledName(string comboBoxItem)
        {
            string strFieldName = string.Empty;

            try
            {
                int index1 = comboBoxItem.LastIndexOf('.');
                strFieldName = comboBoxItem.Substring(index1 + 1);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return strFieldName;
        }

        private void OnControlValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 判断当前专题图的字段是否包含负数
        /// </summary>
        /// <param name="strExpreesion"></param>
        private bool IsContainedNegative(string strExpreesion)
        {
            bool isContained = false;
            Recordset recordSet = null;
            try
            {
                //使用SQLQuery,order 的方式，1：速度快，2：勾选“属性表只查当前视图范围的数据”的情况下也能效果好
                QueryParameter queryPara = new QueryParameter();
                queryPara.CursorType = CursorType.Static;
                queryPara.AttributeFilter = "(" + strExpreesion + ") is not null";
                queryPara.OrderBy = new string[] { strExpreesion };
                queryPara.ResultFields = new string[] { strExpreesion + " as abc" };

                recordSet = m_datasetVector.Query(queryPara);

                while (recordSet != null && !recordSet.IsEOF)
                {
                    double fieldValue = Convert.ToDouble(recordSet.GetFieldValue("abc"));
                    if (fieldValue < 0)
                    {
                        isContained = true;
                        break;
                    }

                    recordSet.MoveNext();
                }
            }
            catch
            {
            }

            CommonToolkit.ReleaseRecordset(ref recordSet);
            return isContained;
        }

        private void m_comboBoxRangeExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            Recordset currRecordset = null;
            try
            {
                if (m_comboBoxRangeExpression.Focused)
                {
                    string strExpression = m_themeLabel.RangeExpression;

                    //编辑字段
                    if (m_comboBoxRangeExpression.SelectedIndex == m_comboBoxRangeExpression.Items.Count - 1
                        && m_comboBoxRangeExpression.Text == SuperMap.Desktop.Properties.MapViewResources.String_Theme_Expression
                        && !m_expressionIsShown)
                    {
                        m_expressionIsShown = true;
                        //只支持单值专题图类型字段
                        List<FieldType> lstFieldType = new List<FieldType>();
                        lstFieldType.Add(FieldType.Byte);
                        lstFieldType.Add(FieldType.Int16);
                        lstFieldType.Add(FieldType.Int32);
                        lstFieldType.Add(FieldType.Int64);

                        JoinItems joinItems = SuperMap.Desktop.CommonToolkit.LayerWrap.GetJoinItems(m_layer);
                        List<string> aliasList = null;
                        currRecordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(m_layer.Dataset as DatasetVector, true, joinItems, out aliasList);

                        SuperMap.Desktop.UI.SQLExpressionForm sqlForm = new SuperMap.Desktop.UI.SQLExpressionForm(currRecordset, lstFieldType, aliasList);
                        sqlForm.SQLSentence = strExpression;
                        
                        if (sqlForm.ShowDialog() == DialogResult.OK)
                        {
                            strExpression = sqlForm.SQLSentence;
                            if (!this.m_comboBoxRangeExpression.Items.Contains(strExpression) && strExpression.Length > 0)
                            {
                                this.m_comboBoxRangeExpression.Items.Insert(m_comboBoxRangeExpression.Items.Count - 1, strExpression);
                            }
                        }
                        m_comboBoxRangeExpression.Text = strExpression;
                       
                        if (currRecordset != null)
                        {
                            currRecordset.Dispose();
                            currRecordset = null;
                        }

                        m_expressionIsShown = false;
                    }
                    else
                    {
                        strExpression = m_comboBoxRangeExpression.Text;
                    }
                    ComboBoxItem item = m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                    RangeMode rangMode = (RangeMode)item.Data;

                    bool isInvalid = false;
                    if (rangMode == RangeMode.SquareRoot || rangMode == RangeMode.Logarithm)
                    {
                        isInvalid = IsContainedNegative(strExpression);
                    }
                    if (strExpression.Length > 0)
                    {
                        if (isInvalid)
                        {
                            string strValue = string.Empty;
                            strValue = string.Format(SuperMap.Desktop.Properties.MapViewResources.String_MakeTheme_Error1, strExpression, item.Name);
                            MessageBox.Show(strValue);
                            m_comboBoxRangeExpression.SelectedIndex = m_comboBoxRangeExpression.FindString(m_themeLabel.RangeExpression);
                        }
                        else
                        {
                            if(!strExpression.Equals(m_themeLabel.RangeExpression))
                            {
                                m_themeLabel.RangeExpression = strExpression;
                                DoRebuildThemeRange();
                                m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                                if (m_formMap != null)
                                {
                                    m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                                }

                                m_bNeedSave = true;
                                if (null != m_refreshLabelTheme)
                                {
                                    m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                                }
                                if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                                {
                                    UpdateTheme();
                                }
                            }
                        }
                    }
                    else
                    {
                        m_comboBoxRangeExpression.Text = m_themeLabel.RangeExpression;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                //释放资源用
                if (currRecordset != null)
                {
                    currRecordset.Dispose();
                }
            }
        }

        /// <summary>
        /// 使控件有效或无效
        /// </summary>
        private void EnableControls()
        {
            try
            {
                ComboBoxItem item = m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                RangeMode rangMode = (RangeMode)item.Data;

                this.m_comboBoxRangeCount.Enabled = rangMode == RangeMode.EqualInterval || rangMode == RangeMode.Quantile || rangMode == RangeMode.Logarithm || rangMode == RangeMode.SquareRoot;
                m_numericUpDownRangeSize.Enabled = rangMode == RangeMode.CustomInterval;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 格式化标注专题图标签 commobox的内容
        /// </summary>
        /// <param name="format"></param>
        /// <param name="item"></param>
        private void FormatCaption(string format, ThemeLabelItem item)
        {
            try
            {
                string start = string.Empty;
                string end = string.Empty;
                if (item.Caption.IndexOf("min") != -1)
                {
                    start = "min";
                    //存在中文时要将"小于等于号"去除掉


                    string strEndVlew = string.Format(format, start, item.End); ;
                    int IsequalMore = strEndVlew.IndexOf('=');
                    if (IsequalMore > -1)
                    {
                        strEndVlew = strEndVlew.Replace("=", string.Empty);
                    }

                    item.Caption = strEndVlew;
                }
                else if (item.Caption.IndexOf("max") != -1)
                {
                    end = "max";
                    item.Caption = string.Format(format, item.Start, "max");
                }
                else
                {
                    item.Caption = string.Format(format, item.Start, item.End);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 格式化标题
        /// </summary>
        /// <param name="format">编辑的样式</param>
        /// <param name="start">开始点</param>
        /// <param name="end">结束点</param>
        private string FormatCaption(string format, double start, double end)
        {
            string strValue = string.Empty;
            try
            {
                strValue = string.Format(format, start, end);
            }
            catch
            {
            }

            return strValue;
        }

        /// <summary>
        /// 添加专题图分段父项
        /// </summary>
        private void AddThemeLabelItemRange(ThemeLabel labelThemeTemp, string captionFormat)
        {
            try
            {
                ThemeLabel preThemeLabl = new ThemeLabel(m_themeLabel);
                
                //格式化
                for (int i = 0; i < labelThemeTemp.Count; i++)
                {
                    FormatCaption(captionFormat, labelThemeTemp[i]);
                }
                
                labelThemeTemp.LabelExpression = this.m_themeLabel.LabelExpression;
                m_themeLabel.FromXML(labelThemeTemp.ToXML());

                if (m_themeLabel.Count >= 2)
                {
                    m_comboBoxRangeCount.Text = m_themeLabel.Count.ToString();
                }

                m_themeLabelRangeManager.CurrentTheme = m_themeLabel;

                //保存标签属性
                SavePreThemeLabelProperties(preThemeLabl, m_themeLabel);

                if (m_formMap != null)
                {
                    m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                }
                m_bNeedSave = true;
                if (null != m_refreshLabelTheme)
                {
                    m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                }

                if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                {
                    UpdateTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存原先标签设置
        /// </summary>
        public static void SavePreThemeLabelProperties(ThemeLabel preThemeLabel, ThemeLabel currentThemeLabel)
        {
            try
            {
                if (preThemeLabel != null && currentThemeLabel != null)
                {
                    if (preThemeLabel.BackShape != LabelBackShape.None)
                    {
                        currentThemeLabel.BackStyle = preThemeLabel.BackStyle;
                        currentThemeLabel.BackShape = preThemeLabel.BackShape;
                    }
                    currentThemeLabel.NumericPrecision = preThemeLabel.NumericPrecision;
                    currentThemeLabel.IsFlowEnabled = preThemeLabel.IsFlowEnabled;
                    currentThemeLabel.IsOverlapAvoided = preThemeLabel.IsOverlapAvoided;
                    currentThemeLabel.IsAllDirectionsOverlappedAvoided = preThemeLabel.IsAllDirectionsOverlappedAvoided;
                    currentThemeLabel.IsSmallGeometryLabeled = preThemeLabel.IsSmallGeometryLabeled;
                    currentThemeLabel.IsRepeatedLabelAvoided = preThemeLabel.IsRepeatedLabelAvoided;
                    currentThemeLabel.IsOffsetFixed = preThemeLabel.IsOffsetFixed;
                    currentThemeLabel.OffsetX = preThemeLabel.OffsetX;
                    currentThemeLabel.OffsetY = preThemeLabel.OffsetY;
                    currentThemeLabel.IsLeaderLineDisplayed = preThemeLabel.IsLeaderLineDisplayed;
                    currentThemeLabel.IsTextExpression = preThemeLabel.IsTextExpression;
                    currentThemeLabel.IsAlongLine = preThemeLabel.IsAlongLine;
                    currentThemeLabel.IsAngleFixed = preThemeLabel.IsAngleFixed;
                    currentThemeLabel.AlongLineDirection = preThemeLabel.AlongLineDirection;
                    if (preThemeLabel.OverLengthMode != OverLengthLabelMode.None)//未指定情况下，不应该暗示一个标签长度模式
                    {
                        currentThemeLabel.OverLengthMode = preThemeLabel.OverLengthMode;
                        currentThemeLabel.MaxLabelLength = preThemeLabel.MaxLabelLength;
                    }
                    currentThemeLabel.LabelRepeatInterval = preThemeLabel.LabelRepeatInterval;
                    currentThemeLabel.IsRepeatIntervalFixed = preThemeLabel.IsRepeatIntervalFixed;
                    currentThemeLabel.AlongLineSpaceRatio = preThemeLabel.AlongLineSpaceRatio;
                    currentThemeLabel.MaxTextHeight = preThemeLabel.MaxTextHeight;
                    currentThemeLabel.MinTextHeight = preThemeLabel.MinTextHeight;
                    currentThemeLabel.MaxTextWidth = preThemeLabel.MaxTextWidth;
                    currentThemeLabel.MinTextWidth = preThemeLabel.MinTextWidth;
                    currentThemeLabel.TextExtentInflation = preThemeLabel.TextExtentInflation;
                }
            }
            catch
            {
            }
        }

        private void MakeDefaultThemeLabel(RangeMode rangeMode, string rangeExpression, double param, string captionFormat)
        {
            try
            {
                ColorScheme colorSchem = m_comboBoxColorGradient.SelectedColorScheme;

                int count = m_themeLabel.Count;
                List<TextStyle> lstTextStyle = new List<TextStyle>();
                for (int i = 0; i < count; i++)
                {
                    lstTextStyle.Add(new TextStyle(m_themeLabel[i].Style));
                }

                JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.Layer);
                ThemeLabel themeLabel = ThemeLabel.MakeDefault(m_datasetVector, rangeExpression, rangeMode, param, ColorGradientType.YellowRed, joinItems);
                if (themeLabel != null)
                {
                    int count2 = themeLabel.Count;
                    if (count2 >= 2)
                    {
                        if (count2 == count)
                        {
                            for (int i = 0; i < lstTextStyle.Count; i++)
                            {
                                themeLabel[i].Style = lstTextStyle[i];
                            }
                        }
                        else
                        {
                            Colors colors = null;
                            if (colorSchem.IntervalColorBuildMethod == IntervalColorBuildMethod.AverageInterval)
                            {
                                colors = Colors.MakeGradient(count2, colorSchem.KeyColors.ToArray());
                            }
                            else
                            {
                                colors = new Colors(ColorBuilderRandom.Build(count2, colorSchem.KeyColors.ToArray()));
                            }
                            for (int i = 0; i < count2; i++)
                            {
                                themeLabel[i].Style.ForeColor = colors[i];
                            }
                        }
                        m_themeLabel.Clear();
                        AddThemeLabelItemRange(themeLabel, captionFormat);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 制作自定义间隔专题图
        /// </summary>
        private void BuildThemeRangeCustomInterval(string captionFormat)
        {
            Recordset recordSet = null;
            try
            {
                //10.1.1获取间隔
                double customInterval = Convert.ToDouble(m_numericUpDownRangeSize.Value);

                QueryParameter queryPara = new QueryParameter();
                queryPara.CursorType = CursorType.Static;
                queryPara.AttributeFilter = "(" + m_comboBoxRangeExpression.Text + ") is not null";
                queryPara.OrderBy = new string[] { m_comboBoxRangeExpression.Text };
                queryPara.ResultFields = new string[] { m_comboBoxRangeExpression.Text + " as abc" };

                JoinItems joinItems = SuperMap.Desktop.CommonToolkit.LayerWrap.GetJoinItems(this.Layer);
                queryPara.JoinItems = joinItems;

                recordSet = m_datasetVector.Query(queryPara);
                
                if (recordSet != null)
                {
                    recordSet.MoveFirst();
                    double min = Convert.ToDouble(recordSet.GetFieldValue("abc"));
                    recordSet.MoveLast();
                    double max = Convert.ToDouble(recordSet.GetFieldValue("abc"));
                    if ((max - min) / customInterval > 1000)
                    {
                        customInterval = (max - min) / 1000;
                        m_numericUpDownRangeSize.Value = Convert.ToDecimal(customInterval);
                    }
                }

                //10.1.2制作专题图分段
                MakeDefaultThemeLabel(RangeMode.CustomInterval, m_comboBoxRangeExpression.Text, customInterval, captionFormat);
            }
            catch
            {
            }

            CommonToolkit.ReleaseRecordset(ref recordSet);
        }

        /// <summary>
        /// 制作等间距专题图
        /// </summary>
        private void BuildThemeRangeEqualInterval(string captionFormat)
        {
            try
            {
                double rangeCount = Convert.ToDouble(m_comboBoxRangeCount.Text);
                if (rangeCount > 0)
                {
                    MakeDefaultThemeLabel(RangeMode.EqualInterval, m_comboBoxRangeExpression.Text, rangeCount, captionFormat);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 制作等计数专题图
        /// </summary>
        private void BuildThemeRangeQuantile(string captionFormat)
        {
            try
            {
                double rangeCount = Convert.ToDouble(m_comboBoxRangeCount.Text);
                if (rangeCount > 0)
                {
                    MakeDefaultThemeLabel(RangeMode.Quantile, m_comboBoxRangeExpression.Text, rangeCount, captionFormat);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.MapViewResources.String_MakeTheme_Error, InfoType.Warning);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 制作等对数专题图
        /// </summary>
        private void BuildThemeRangeLogarithm(string captionFormat)
        {
            try
            {
                double rangeCount = Convert.ToDouble(m_comboBoxRangeCount.Text);

                MakeDefaultThemeLabel(RangeMode.Logarithm, m_comboBoxRangeExpression.Text, rangeCount, captionFormat);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 制作平方根专题图
        /// </summary>
        private void BuildThemeRangeSquareRoot(string captionFormat)
        {
            try
            {
                double rangeCount = Convert.ToDouble(m_comboBoxRangeCount.Text);

                MakeDefaultThemeLabel(RangeMode.SquareRoot, m_comboBoxRangeExpression.Text, rangeCount, captionFormat);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 标准差专题图
        /// </summary>
        private void BuildThemeRangeStdDeviation(string captionFormat)
        {
            try
            {
                MakeDefaultThemeLabel(RangeMode.StdDeviation, m_comboBoxRangeExpression.Text, 0, captionFormat);
            }
            catch
            {
            }
        }



        /// <summary>
        /// 重新制作专题图分段
        /// </summary>
        private void DoRebuildThemeRange()
        {
            try
            {
                ComboBoxItem item = m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                RangeMode rangMode = (RangeMode)item.Data;

                ComboBoxItem captionItem = m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
                string strCaptionFormat = captionItem.Data as string;

                switch (rangMode)
                {
                    case RangeMode.CustomInterval:
                        BuildThemeRangeCustomInterval(strCaptionFormat);
                        break;
                    case RangeMode.EqualInterval:
                        BuildThemeRangeEqualInterval(strCaptionFormat);
                        break;
                    case RangeMode.Logarithm:
                        BuildThemeRangeLogarithm(strCaptionFormat);
                        break;
                    case RangeMode.Quantile:
                        BuildThemeRangeQuantile(strCaptionFormat);
                        break;
                    case RangeMode.SquareRoot:
                        BuildThemeRangeSquareRoot(strCaptionFormat);
                        break;
                    case RangeMode.StdDeviation:
                        BuildThemeRangeStdDeviation(strCaptionFormat);
                        break;

                }
            }
            catch
            {
            }
        }
        #endregion

        private void m_comboBoxRangeMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            Recordset recordSet = null;
            try
            {
                this.EnableControls();
                System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
                if (control.Focused)
                {
                    ComboBoxItem item = m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                    RangeMode rangMode = (RangeMode)item.Data;

                    if (rangMode == RangeMode.CustomInterval)
                    {
                        recordSet = CommonToolkit.RecordsetWrap.GetJoinRecordset(m_layer, false);
                        string fieldName = this.GetFiledName(m_comboBoxRangeExpression.Text);
                        double minvalue = recordSet.Statistic(fieldName, StatisticMode.Min);
                        double maxvalue = recordSet.Statistic(fieldName, StatisticMode.Max);
                        double customInterval = (maxvalue - minvalue) / 12;
                        m_numericUpDownRangeSize.Value = System.Convert.ToDecimal(customInterval);

                        recordSet.Dispose();
                        recordSet = null;
                    }
                    bool isInvalid = false;
                    if (rangMode == RangeMode.Logarithm || rangMode == RangeMode.SquareRoot)
                    {
                        isInvalid = IsContainedNegative(m_themeLabel.RangeExpression);
                        if (isInvalid)
                        {
                            string strValue = string.Empty;
                            strValue = string.Format(SuperMap.Desktop.Properties.MapViewResources.String_MakeTheme_Error1, m_themeLabel.RangeExpression, item.Name);
                            MessageBox.Show(strValue, SuperMap.Desktop.Properties.MapViewResources.String_UnMakeGridTitle);
                            m_comboBoxRangeMethod.SelectedIndex = m_comboBoxRangeMethod.FindString(m_preRangeMode);
                            return;
                        }
                    }
                    DoRebuildThemeRange();
                    m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                    if (m_formMap != null)
                    {
                        m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                    }

                    m_bNeedSave = true;
                    m_preRangeMode = item.Name;
                    if (null != m_refreshLabelTheme)
                    {
                        m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }

                    if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                    {
                        UpdateTheme();
                    }

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordSet != null)
                {
                    recordSet.Dispose();
                }
            }
        }

        private void m_numericUpDownRangeCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
                if (control.Focused)
                {
                    bool bLegal = true;

                    if (m_themeLabel.Count < 2)
                    {
                        bLegal = false;
                    }

                    if (bLegal)
                    {
                        DoRebuildThemeRange();
                        m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                        if (m_formMap != null)
                        {
                            m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                        }

                        m_bNeedSave = true;
                        if (null != m_refreshLabelTheme)
                        {
                            m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                        }

                        if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                        {
                            UpdateTheme();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改标题内容
        /// </summary>
        private void m_comboBoxCaptionFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
                if (control.Focused)
                {
                    ComboBoxItem captionItem = m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
                    string strStart = captionItem.Data as string;
                    string strCanStart = string.Empty;

                    m_themeLabelRangeManager.LableFormat = strStart;
                    if (strStart.Equals("{0} - {1}"))
                    {
                        strCanStart = "{0}<= X <{1}";
                    }
                    else
                    {
                        strCanStart = "{0} - {1}";
                    }
                    for (int i = 0; i < m_themeLabel.Count; i++)
                    {
                        ThemeLabelItem curItem = m_themeLabel[i];
                        string strValue = string.Empty;
                        if (i == 0)
                        {
                            strValue = string.Format(strCanStart, "min", curItem.End).Replace("=", string.Empty);
                            if (strValue.Equals(curItem.Caption))
                            {
                                curItem.Caption = string.Format(strStart, "min", curItem.End).Replace("=", string.Empty);
                            }
                        }
                        else if (i == m_themeLabel.Count - 1)
                        {
                            strValue = string.Format(strCanStart, curItem.Start, "max");
                            if (strValue.Equals(curItem.Caption))
                            {
                                curItem.Caption = string.Format(strStart, curItem.Start, "max");
                            }
                        }
                        else
                        {
                            strValue = FormatCaption(strCanStart, curItem.Start, curItem.End);
                            if (strValue.Equals(curItem.Caption))
                            {
                                curItem.Caption = FormatCaption(strStart, curItem.Start, curItem.End);
                            }
                        }
                    }
                    m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                    if (m_formMap != null)
                    {
                        m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                    }

                    m_bNeedSave = true;
                    if (null != m_refreshLabelTheme)
                    {
                        m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }

                    if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownRangeSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;

                if (control.Focused)
                {
                    DoRebuildThemeRange();
                    m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                    if (m_formMap != null)
                    {
                        m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                    }

                    m_bNeedSave = true;
                    if (null != m_refreshLabelTheme)
                    {
                        m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }

                    if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果进行了自定义色块后，仅仅点击配色方案也会重新对颜色方案进行定制
            try
            {
                if (m_comboBoxColorGradient.Focused && m_comboBoxColorGradient.SelectedIndex != m_comboBoxColorGradient.Items.Count - 1)
                {
                    //记录选择了的颜色方案名称
                    m_themeSelItem[m_layer] = m_comboBoxColorGradient.SelectedItem as ComboBoxItem;

                    Colors colors = m_comboBoxColorGradient.SelectedColorScheme.MakeColors(m_themeLabel.Count);
                    for (int i = 0; i < colors.Count; i++)
                    {
                        m_themeLabel[i].Style.ForeColor = colors[i];
                    }

                    m_themeLabelRangeManager.CurrentTheme = m_themeLabel;
                    if (m_formMap != null)
                    {
                        m_themeLabelRangeManager.Map = m_formMap.MapControl.Map;
                    }

                    m_bNeedSave = true;
                    if (null != m_refreshLabelTheme)
                    {
                        m_refreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }

                    if (GlobalParameters.ThemeInstantRefresh && m_bMatrixlabel == false)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch
            {
            }
        }

        private void _ThemeLabelRangeStyle_Load(object sender, EventArgs e)
        {
        }

        private SuperMap.Mapping.Layer m_layer;
        private DatasetVector m_datasetVector = null;
        private IFormMap m_formMap = null;
        private ThemeLabel m_themeLabel = null;
        private bool m_bMatrixlabel = false;

        private string m_themeLabelRangeName = null;

        // 记录每个图层所选颜色方案，否则会用默认颜色方案刷新图层
        // Yellow to Red
        private Dictionary<Layer, ComboBoxItem> m_themeSelItem = new Dictionary<Layer, ComboBoxItem>();
        private Dictionary<Layer, ColorScheme> m_themeColorScheme = new Dictionary<Layer, ColorScheme>();

        private bool m_expressionIsShown = false;
    }
}
