/*
 * Dialog for setting how a path-guide playback runs over a route of known total weight: the total
 * time, the speed, and the symbol style. The constructor stores the weight, style and unit. Load
 * fills in a default time and a matching speed, then sets the label text and control values. When
 * the user edits the speed or the time, the other is recomputed as weight divided by the edited
 * value, rounded to two decimals. On OK the dialog copies time, speed and a cloned style into
 * properties for the caller to read, and closing it disposes the style held by the symbol button.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class _FormPathGuidePlayStyleSetting : SuperMap.Desktop.UI.UIForm
    {
        #region 属性
        /// <summary>
        /// Total route weight from the constructor, shown read-only and used as the numerator of
        /// every time and speed calculation.
        /// </summary>
        private double m_sumWeight;
        public double SumWeight
        {           
            get { return m_sumWeight; }
            set { m_sumWeight = value; }
        }

        /// <summary>
        /// Set to zero by the constructor, and Load treats zero as "not set" and replaces it with a
        /// default.
        /// </summary>
        private double m_sumTime;
        public double SumTime
        {
            get { return m_sumTime; }
            set { m_sumTime = value; }      
        }

        /// <summary>
        /// Written only by Load, when it fills in the default time, and by the OK handler.
        /// </summary>
        private double m_speed;
        public double Speed
        {
            get { return m_speed; }
            set { m_speed = value; }
        }

        /// <summary>
        /// Write-only, and the value must be set before Load because InitalizeResources formats it
        /// into the weight and speed labels.
        /// </summary>
        private string m_weightUnit;
        public string WeightUnit
        {
            set
            {
                m_weightUnit = value;
            }
        }

        private SuperMap.Data.GeoStyle m_style;
        public SuperMap.Data.GeoStyle Style
        {
            get { return m_style; }
            set { m_style = value; }
        }
        #endregion
        #region 构造和析构函数
        /// <summary>
        /// The speed box's ValueChanged and FormClosed are wired here, while the time box's
        /// TextChanged handler is wired in InitializeComponent.
        /// </summary>
        internal _FormPathGuidePlayStyleSetting(double maxWeight, GeoStyle style,string weightUnit)
        {
            InitializeComponent();
            this.m_sumWeight = maxWeight;           
            this.m_sumTime = 0;
            this.Style = style;
            this.m_weightUnit = weightUnit;
            this.m_textBoxSpeed.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxSpeed_ValueChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(_FormPathGuidePlayStyleSetting_FormClosed);
        }
        #endregion
        #region 控件事件
        /// <summary>
        /// 根据速度值改变总时间的值
        /// </summary>
        private void  m_textBoxSpeed_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus guard means only the user's typing triggers a recompute, so when the
                // time handler sets this box's value the change does not bounce back. Example:
                // weight 1200 and speed 50 give a time of 24.
                if (m_textBoxSpeed.Focused)
                {
                    // While the entry is invalid, the time box keeps its previous value.
                    if (m_textBoxSpeed.CurrentErrorType == TextBoxNumeric.ErrorType.NONE)
                    {
                        this.m_textBoxSumTime.Value = Math.Round(this.m_sumWeight / this.m_textBoxSpeed.Value, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }
        /// <summary>
        /// 窗体关闭时释放资源
        /// </summary>
        private void _FormPathGuidePlayStyleSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the style object currently held by the symbol button; Style keeps its
                // own clone taken on OK.
                m_buttonSymbolSetting.GeoStyle.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 打开时填充正确值、确认控件可用性和样式、设置控件资源
        /// </summary>
        private void _FormPathGuidePlayStyleSetting_Load(object sender, EventArgs e)
        {
            try
            {               
                // Example: weight 500 and no preset time give a time of 10 and a speed of 50. If
                // the caller set a nonzero SumTime, the existing Speed is kept unchanged.
                if (m_sumTime == 0)
                {
                    this.m_sumTime = 10;//给定一个默认时间值
                    this.m_speed = this.m_sumWeight * 1 / this.m_sumTime;
                }
                // Resources run first so the weight box's decimal-place setting is in place before
                // InitializeControl assigns its value.
                this.InitalizeResources();   
                this.InitializeControl();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 把样式换上，控件设置为新值
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes the modal form once this handler returns, so the
                // values below are copied before the caller reads them.
                this.DialogResult = DialogResult.OK;
                m_sumTime = this.m_textBoxSumTime.Value;
                // Cloned because the button's own style is disposed in the FormClosed handler.
                this.m_style = this.m_buttonSymbolSetting.GeoStyle.Clone();
                this.m_speed = this.m_textBoxSpeed.Value;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, and it is the form's
            // CancelButton.
            this.Close();
        }
        /// <summary>
        /// 检查确定按钮是否可用
        /// </summary>
        private void m_textBoxSumTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxSumTime.Focused)
                {
                    if (m_textBoxSumTime.CurrentErrorType == TextBoxNumeric.ErrorType.NONE)
                    {
                        // Mirror of the speed handler. Example: weight 1200 and time 24 give a
                        // speed of 50.
                        this.m_textBoxSpeed.Value = Math.Round(this.m_sumWeight / this.m_textBoxSumTime.Value, 2);
                    }
                    // Runs on each focused edit, even an invalid one, so the OK button is disabled
                    // as soon as the entry goes bad.
                    CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 对话框中的显示控件赋值，设置对话框风格
        /// </summary>
        private void InitializeControl()
        {
            try
            {
                // A lower bound of 0 with range type Bigger; values outside it set the error type
                // that the handlers and CheckButtonOKEnabled check.
                this.m_textBoxSumTime.MinValue = 0;
                this.m_textBoxSumTime.RangeType = RangeType.Bigger;
                this.m_textBoxSumWeight.Value = this.m_sumWeight;
                this.m_textBoxSumTime.Value = this.m_sumTime;
                this.m_buttonSymbolSetting.GeoStyle = this.m_style;//点线面的样式不一样
                //初始化速度
                this.m_textBoxSpeed.MinValue = 0;
                this.m_textBoxSpeed.RangeType = RangeType.Bigger;
                this.m_textBoxSpeed.Value = this.m_speed;//初始化速度值
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化对话框控件资源
        /// </summary>
        private void InitalizeResources()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_FormPathGuidePlaySetting_Text;
                // The resource string has a {0} placeholder that is filled with the weight unit,
                // as in the designer text "SumWeight({0}):".
                this.m_labelSumWeight.Text = string.Format(NetworkAnalystResources.String_Label_SumWeight, this.m_weightUnit);
                this.m_labelSumTime.Text = NetworkAnalystResources.String_Label_SumTime;
                this.m_labelSpeed.Text = String.Format(NetworkAnalystResources.String_Label_Speed, this.m_weightUnit);
                this.m_labelSymbol.Text = NetworkAnalystResources.String_Label_Symbol;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
                this.m_textBoxSumWeight.NeedLimitDecimalDigits = true;
                // Replaces the designer's DecimalDigits value of 22 with the global decimal-place
                // setting.
                this.m_textBoxSumWeight.DecimalDigits = Desktop.GlobalParameters.DecimalPlaces;//根据全局设置设置文本框数值小数位数
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查确定按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK is enabled only when both the time and the speed entries are free of errors.
                if ((this.m_textBoxSumTime.CurrentErrorType == TextBoxNumeric.ErrorType.NONE) && (this.m_textBoxSpeed.CurrentErrorType == TextBoxNumeric.ErrorType.NONE))
                {
                    this.m_buttonOK.Enabled = true;
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

    }
}
