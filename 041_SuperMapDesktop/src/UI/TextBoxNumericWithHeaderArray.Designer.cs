using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    internal class TextBoxNumericWithHeaderArray : UIUserControl
    {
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
            this.SuspendLayout();
            // 
            // UITextBoxNumericWithHeaderArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
           
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "UITextBoxNumericWithHeaderArray";
            this.Size = new System.Drawing.Size(178, 21);
            this.Load += new System.EventHandler(this.UIUITextBoxNumericWithHeaderArray_Load);
            this.SizeChanged += new System.EventHandler(this.UITextBoxNumericWithHeaderArray_SizeChanged);

            this.ResumeLayout(false);

        }

        #endregion

        #region 构造函数
        private TextBoxNumeric.NumericType m_ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;

        public TextBoxNumericWithHeaderArray()
        {
            InitializeComponent();
            m_values = new List<object>();
            m_texts = new List<string>();
            m_controls = new List<TextBoxNumericWithHeader>();
            ItemCount = 3;
        }

        public TextBoxNumericWithHeaderArray(int count)
        {
            InitializeComponent();
            m_values = new List<object>();
            m_texts = new List<string>();
            m_controls = new List<TextBoxNumericWithHeader>();
            ItemCount = count;
        }

        #endregion

        #region 基本属性
        public int ItemCount
        {
            get
            {
                return m_itemCount;
            }
            set
            {
                ClearControls();
                m_itemCount = value;
                NewControls();
                UpdateControls();
            }
        }
        #endregion

        #region 属性


        public bool AllowTextEmpty
        {
            get
            {
                return m_controls[0].AllowTextEmpty;
            }
            set
            {
                m_allowTextEmpty = value;
                if (m_controls != null && m_controls.Count > 0)
                {
                    foreach (TextBoxNumericWithHeader item in m_controls)
                    {
                        item.AllowTextEmpty = m_allowTextEmpty; 
                    }
                }
            }
        }

        public new bool Focused
        {
            get
            {
                bool result = base.Focused;
                if (!result)
                {
                    for (int i = 0; i < m_controls.Count; i++)
                    {
                        if (m_controls[i].Focused)
                        {
                            result = true;
                            break;
                        }
                    }
                }

                return result;
            }
        }
        [DefaultValue(typeof(SuperMap.Desktop.UI.TextBoxNumeric.NumericType), "NT_DOUBLE")]
        [Category("Appearance")]
        [Browsable(true)]
        public TextBoxNumeric.NumericType ValueType
        {
            get
            {
                return this.m_ValueType;
            }
            set
            {
                this.m_ValueType = value;
                for (int i = 0; i < m_controls.Count; i++)
                {
                    this.m_controls[i].ValueType = value;
                }
            }
        }
     
        public object[] Values
        {
            get
            {
                m_values.Clear();
                for (int i = 0; i < m_controls.Count; i++)
                {
                    m_values.Add(m_controls[i].Value);
                }

                return m_values.ToArray();
            }
            set
            {
                m_values.Clear();
                m_values.AddRange(value);
                for (int i = 0; i < m_controls.Count; i++)
                {
                    if (value[i] != null)
                    {
                        m_controls[i].Value = Convert.ToDouble(value[i]);
                    }
                    else
                    {
                        m_controls[i].Value = value[i];
                    }
                }
            }
        }


        public string[] Texts
        {
            get
            {
                m_texts.Clear();
                for (int i = 0; i < m_controls.Count; i++)
                {
                    m_texts.Add(m_controls[i].Text);
                }
                return m_texts.ToArray();
            }
        }

        public object MaxValue
        {
            get
            {
                return m_controls[0].MaxValue;
            }
            set
            {
                for (int i = 0; i < m_controls.Count; i++)
                {
                    m_controls[i].MaxValue = value;
                }
            }
        }

        public object MinValue
        {
            get
            {
                return m_controls[0].MinValue;
            }
            set
            {
                for (int i = 0; i < m_controls.Count; i++)
                {
                    m_controls[i].MinValue = value;
                }
            }
        }
        public RangeType RangeType
        {
            get
            {
                return m_controls[0].RangeType;
            }
            set
            {
                for (int i = 0; i < m_controls.Count; i++)
                {
                    m_controls[i].RangeType = value;
                }
            }
        }
        public bool HasError
        {
            get
            {
                bool result = false;
                for (int i = 0; i < m_controls.Count; i++)
                {
                    if (m_controls[i].ErrorType != TextBoxNumeric.ErrorType.ET_NONE)
                    {
                        result = true;
                        break;
                    }
                }

                return result;
            }
        }
        public string[] Headers
        {
            get
            {
                List<string> values = new List<string>();
                for (int i = 0; i < m_controls.Count; i++)
                {
                    values.Add(m_controls[i].Header);
                }
                return values.ToArray();
            }
            set
            {
                for (int i = 0; i < m_controls.Count; i++)
                {
                    m_controls[i].Header = value[i];
                }
                UpdateControls();
            }
        }

        internal bool[] ChildControlsEnabled
        {
            get
            {
                List<bool> values = new List<bool>();
                for (int i = 0; i < m_controls.Count; i++)
                {
                    values.Add(m_controls[i].Enabled);
                }
                return values.ToArray();
            }
            set
            {
                for (int i = 0; i < value.Length; i++)
                {
                    m_controls[i].Enabled = value[i];
                }
            }
        }
        
        #endregion

        #region 变量定义
        private bool m_first = false;
        private Color m_beforeForeColor = new Color();
        private List<TextBoxNumericWithHeader> m_controls;
        private int m_itemCount;
        private bool m_allowTextEmpty = false;

        private List<object> m_values;
        private List<string> m_texts;
        #endregion            

        #region 自定义事件

        public class ValueChangedEventHandlerEventArgs : EventArgs
        {
            private int m_index;

            public ValueChangedEventHandlerEventArgs(int index)
            {
                m_index=index;
            }

            public int Index
            {
                get{return m_index;}
            }
        }

        public delegate void ValueChangedEventHandler(object sender, ValueChangedEventHandlerEventArgs e);
        public event ValueChangedEventHandler ValueChanged;

        #endregion

        #region 自定义方法

        private void UIUITextBoxNumericWithHeaderArray_Load(object sender, EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (m_controls != null && m_controls.Count > 0)
            {
                this.Height = m_controls[0].Height;
            }
        }

        private void UITextBoxNumericWithHeaderArray_SizeChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void control_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ValueChanged != null)
                {
                    for (int i = 0; i < m_controls.Count; i++)
                    {
                        if (sender.Equals(m_controls[i]))
                        {
                            ValueChanged(sender, new ValueChangedEventHandlerEventArgs(i));
                        }
                    }
                }
            }
            catch { }
        }
        
        protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            base.OnChangeThemeStyle(themeStyle);
            if (themeStyle != null && themeStyle.PanelStyle != null)
            {
                try
                {
                    if (themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.Custom)
                    {
                        for (int i = 0; i < m_controls.Count; i++)
                        {
                            m_controls[i].ForeColor = SystemColors.ControlText;
                        }
                        m_first = true;
                    }
                    else
                    {
                        if (m_first)
                        {
                            m_beforeForeColor = this.ForeColor;
                            m_first = false;
                        }

                        for (int i = 0; i < m_controls.Count; i++)
                        {
                            m_controls[i].ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                        }
                    }
                }

                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                } 
            }
        }

        #region 控制子控件的私有方法

        private void ClearControls()
        {
            try
            {
                for (int i = 0; i < m_controls.Count; i++)
                {
                    TextBoxNumericWithHeader ctl = m_controls[i];
                    ctl.ValueChanged -= control_ValueChanged;
                    ctl.LostFocus -= control_LostFocus;

                }
                m_controls.Clear();
                this.Controls.Clear();
            }
            catch { }
        }

        private void NewControls()
        {
            try
            {
                if (m_controls.Count > 0)
                {
                    ClearControls();
                }
                for (int i = 0; i < ItemCount; i++)
                {
                    TextBoxNumericWithHeader ctl = new TextBoxNumericWithHeader();
                    ctl.ValueType = m_ValueType;
                    ctl.AllowTextEmpty = m_allowTextEmpty;
                    m_controls.Add(ctl);
                    this.Controls.Add(ctl);
                    ctl.ValueChanged += control_ValueChanged;
                    ctl.LostFocus += control_LostFocus;
                }
            }
            catch { }
        }

        private void control_LostFocus(object sender, EventArgs e)
        {
            if (this.LostFocus != null)
            {
                this.LostFocus(sender, new EventArgs());
            }
        }

        private void UpdateControls()
        {
            try
            {
                if (ItemCount != 0)
                {
                    int width = this.Size.Width / ItemCount;
                    int i;
                    for (i = 0; i < ItemCount; i++)
                    {
                        m_controls[i].Location = new Point(width * i, 0);
                        m_controls[i].Width = width - 2;
                        m_controls[i].BringToFront();
                    }

                    m_controls[ItemCount - 1].Width = this.Width - m_controls[ItemCount - 1].Location.X;
                }
            }
            catch { }
        }
        #endregion

        public new event EventHandler LostFocus;
        #endregion
    }
}
