/*
 * Collects four optional visibility-analysis values (added height, view radius, start angle and
 * view angle), each paired with a checkbox that marks whether it is set. The Is properties read
 * the checkboxes and the value properties read and write the numeric text boxes directly, so the
 * form keeps no copy of its own. Editing any text box ticks its checkbox and reruns
 * CheckOKButtonEnable, which keeps OK disabled while any box reports an input error or the view
 * angle leaves -360 to 360. Load clears every checkbox and checks OK once, and OK and Cancel set
 * DialogResult and close. Each handler catches exceptions and writes the stack trace to the
 * application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 单位值设置窗口
    /// 
    /// 通视分析-设置单位值
    /// </summary>
    public partial class _FormSetUnitValue : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 是否设置增加高度
        /// </summary>
        internal bool IsAddHeight
        {
            // Reads the checkbox directly, so this is true both when the user ticks it and when
            // m_textBoxAddHeight_TextChanged ticks it after an edit.
            get
            {
                return m_checkBoxAddHeight.Checked;
            }
        }

        /// <summary>
        /// 是否设置观察区半径
        /// </summary>
        internal bool IsViewRadiuse
        {
            get
            {
                return m_checkBoxViewRadiuse.Checked;
            }
        }

        /// <summary>
        /// 是否设置扫描开始位置
        /// </summary>
        internal bool IsStartAngle
        {
            get
            {
                return m_checkBoxStartAngle.Checked;
            }
        }

        /// <summary>
        /// 是否设置扫描角度
        /// </summary>
        internal bool IsViewAngle
        {
            get
            {
                return m_checkBoxViewAngle.Checked;
            }
        }

        /// <summary>
        /// 增加的高程值
        /// </summary>
        internal double AddHeight
        {
            // Passes straight through to the text box, which the designer gives a MinValue of 0;
            // this property adds no check of its own.
            get
            {
                return m_textBoxAddHeight.Value;
            }
            set
            {
                m_textBoxAddHeight.Value = value;
            }
        }

        /// <summary>
        /// 观察区半径
        /// </summary>
        internal double ViewRadiuse
        {
            get
            {
                return m_textBoxViewRadiuse.Value;
            }
            set
            {
                m_textBoxViewRadiuse.Value = value;
            }
        }

        /// <summary>
        /// 扫描起始方向,正北方向为0.0度，顺时针计数
        /// </summary>
        internal double StartAngle
        {
            // The designer sets MinValue 0 and MaxValue 360 on this box, and the getter returns
            // its value unchanged.
            get
            {
                return m_textBoxStartAngle.Value;
            }
            set
            {
                m_textBoxStartAngle.Value = value;
            }
        }

        /// <summary>
        /// 观察面顺时针的角度，航向固定的情况下，水平方向上面观察面的开角
        /// </summary>
        internal double ViewAngle
        {
            get
            {
                // Exactly 0 is reported as 360, so an untouched box (designer default 0) gives a
                // full circle; for example 0 reads as 360, while 90 or -90 pass through unchanged.
                if (m_textBoxViewAngle.Value == 0)
                {
                    return 360.0;
                }
                return m_textBoxViewAngle.Value;
            }
            set
            {
                // The raw value is stored, so setting 0 and reading back yields 360, not 0.
                m_textBoxViewAngle.Value = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public _FormSetUnitValue()
        {
            InitializeComponent();
            // Resource strings and the checkbox reset are deferred to Load, which runs after
            // InitializeComponent has wired the TextChanged handlers.
            this.Load += new EventHandler(_FormSetUnitValue_Load);
        }

        void _FormSetUnitValue_Load(object sender, EventArgs e)
        {
            InitializeResources();

            // Clearing here discards any ticks the TextChanged handlers made before the form was
            // shown, so only edits made after loading mark a value as set.
            this.m_checkBoxAddHeight.Checked = false;
            this.m_checkBoxViewRadiuse.Checked = false;
            this.m_checkBoxStartAngle.Checked = false;
            this.m_checkBoxViewAngle.Checked = false;
            CenterToParent();
            // Run once so the OK button reflects the initial box contents before any edit.
            CheckOKButtonEnable();

        }

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            // If a resource lookup throws, the failure is logged and any caption not yet assigned
            // keeps its designer text.
            try
            {
                this.Text = SpatialAnalystResources.String_SurfaceAnalyst_ViewShed_Unit_Text;
                this.m_checkBoxAddHeight.Text = SpatialAnalystResources.String_SurfaceAnalyst_ViewShed_Unit_AddHeight;
                this.m_checkBoxViewRadiuse.Text = SpatialAnalystResources.String_SurfaceAnalyst_ViewShed_Unit_ViewRadiuse;
                this.m_checkBoxStartAngle.Text = SpatialAnalystResources.String_Label_StartAngle;
                this.m_checkBoxViewAngle.Text = SpatialAnalystResources.String_SurfaceAnalyst_ViewShed_Unit_ViewAngle;
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否设置增加高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxAddHeight_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 是否设置观察半径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxViewRadiuse_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 是否设置扫描开始位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxStartAngle_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 是否设置扫描角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxViewAngle_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 检查确定按钮是否可用
        /// </summary>
        private void CheckOKButtonEnable()
        {
            try
            {
                // Starts true, and each later test runs only while it is still true, so the first
                // box whose error type is not None settles the result as false.
                bool isEnalbel = true;
                if (this.m_textBoxAddHeight.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None)
                {
                    isEnalbel = false;
                }
                if (isEnalbel && this.m_textBoxViewRadiuse.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None)
                {
                    isEnalbel = false;
                }
                if (isEnalbel && this.m_textBoxStartAngle.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None)
                {
                    isEnalbel = false;
                }
                if (isEnalbel && this.m_textBoxViewAngle.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None)
                {
                    isEnalbel = false;
                }
                if (isEnalbel)
                {
                    // A direct range test on the view angle backs up its ±360 limits; for example
                    // 400 disables OK, while -360, 0 and 360 leave it enabled.
                    if (this.m_textBoxViewAngle.Value > 360.0 || this.m_textBoxViewAngle.Value < -360.0)
                    {
                        isEnalbel = false;
                    }
                }
                this.m_buttonOK.Enabled = isEnalbel;
            }
            catch (Exception ex)
            {
                // If reading a box throws, OK keeps whatever enabled state it had before this
                // call.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 确定并退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so the caller sees OK and can then read the Is
                // and value properties.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel and makes it the form's
                // CancelButton, so Escape and this handler end with the same result.
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加的高程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxAddHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any text change, including clearing the box or typing an invalid number, ticks
                // the checkbox; the entry itself is judged only through the OK button state.
                this.m_checkBoxAddHeight.Checked = true;
                CheckOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 观察区半径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxViewRadiuse_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the add-height box: the edit marks the radius as set, then OK is
                // re-evaluated against all four boxes.
                this.m_checkBoxViewRadiuse.Checked = true;
                CheckOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 扫描起始方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxStartAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Editing the start angle ticks its checkbox even if the new text falls outside
                // the box's 0 to 360 limits; CheckOKButtonEnable then decides whether OK stays
                // usable.
                this.m_checkBoxStartAngle.Checked = true;
                CheckOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 扫描面角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxViewAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Because every edit ticks the box, a view angle typed as 0 still counts as set
                // and is read back as 360.
                this.m_checkBoxViewAngle.Checked = true;
                CheckOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
