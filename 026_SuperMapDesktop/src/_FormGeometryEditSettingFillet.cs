/*
 * A modal dialog that collects a fillet radius and a clip-source-line flag and reports them in two
 * ways: live, through the ChamferSettingChanged event while the user edits, and through the
 * Setting property after the dialog closes. The radius must be a float strictly between MinValue 0
 * and MaxValue, and the clip box starts checked. OK is enabled only while the radius box reports
 * no error, and only valid radius edits raise the event, while every checkbox change raises it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对象倒圆的参数设置窗口
    /// </summary>
    internal partial class _FormGeometryEditSettingFillet : UIForm, IFormSetting
    {
        /// <summary>
        /// Created on the first read of Setting and updated in place afterwards, so repeated reads
        /// return the same object.
        /// </summary>
        private FilletSetting m_setting;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value">初始值</param>
        public _FormGeometryEditSettingFillet(double value)
        {
            this.InitializeComponent();
            this.m_textBoxRadius.Value = value;
            this.m_textBoxRadius.ValueType = TextBoxNumeric.NumericType.Float;
            this.m_textBoxRadius.MinValue = 0;
            // With this range type both bounds are excluded, so a radius of 0 or exactly MaxRadius
            // counts as an error.
            this.m_textBoxRadius.RangeType = RangeType.ExcludeMinExcludeMax;
            this.m_checkBoxClipSource.Checked = true;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 得到或设置半径的最大值
        /// </summary>
        public double MaxRadius
        {
            get
            {
                // Reads the bound back from the text box instead of keeping a separate field.
                return Convert.ToDouble(this.m_textBoxRadius.MaxValue);
            }
            set
            {
                this.m_textBoxRadius.MaxValue = value;
            }
        }

        #endregion

        #region 界面资源化

        /// <summary>
        /// 设置窗口的显示资源
        /// </summary>
        private void InitializeResources()
        {
            // Runs on Load and replaces the placeholder texts set in the designer with resource
            // strings.
            this.Text = global::SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_Fillet_Title;
            this.m_labelParameter.Text = global::SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_Fillet_Parameter;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_checkBoxClipSource.Text = global::SuperMap.Desktop.Properties.MapEditorResources.String_GeometryEdit_ClipSourceLine;
        }

        #endregion

        #region 窗体事件

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            {
            }
        }

        private void _FormGeometryEditSetting_Load(object sender, EventArgs e)
        {
            this.InitializeResources();
        }

        #endregion

        #region 控件事件

        private void m_textBoxParameter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each edit re-checks validity, so an invalid radius disables OK and raises no
                // change event.
                m_buttonOK.Enabled = (m_textBoxRadius.CurrentErrorType == TextBoxNumeric.ErrorType.None);
                if (m_buttonOK.Enabled)
                {
                    this.SendChamferSettingChanged();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region IFormSetting 成员

        public event EventHandler<ChamferSettingChangedEventArgs> ChamferSettingChanged;

        public IBaseSetting Setting
        {
            get
            {
                if (this.m_setting == null)
                {
                    // Values are copied from the controls at the moment of reading, so Setting
                    // reflects the dialog's current state.
                    this.m_setting = new FilletSetting(m_textBoxRadius.Value, m_checkBoxClipSource.Checked);
                }
                else
                {
                    this.m_setting.Radius = m_textBoxRadius.Value;
                    this.m_setting.IsClipSourceLine = m_checkBoxClipSource.Checked;
                }
                return this.m_setting;
            }
        }

        /// <summary>
        /// The new keyword hides any inherited member of the same name, and the method just shows
        /// the form modally.
        /// </summary>
        public new DialogResult FormShowDialog()
        {
            return this.ShowDialog();
        }

        private void m_checkBoxClipSource_CheckedChanged(object sender, EventArgs e)
        {
            // Raised without checking the radius, so subscribers can receive an invalid radius
            // value here.
            this.SendChamferSettingChanged();
        }

        private void SendChamferSettingChanged()
        {
            //// 通知订阅者参数发生了改变
            if (this.ChamferSettingChanged != null)
            {
                // The sender is null, and the arguments carry the current radius and clip flag
                // directly.
                this.ChamferSettingChanged(null, new ChamferSettingChangedEventArgs(m_textBoxRadius.Value, m_checkBoxClipSource.Checked));
            }
        }

        #endregion
    }
}
