/*
 * Edits the rotation angle of the current text style through a drop-down that holds a
 * NumericUpDown limited to -360 to 360 with one decimal place. The constructor builds the
 * drop-down and, when the caller is a drop-down button, shows it whenever the button opens; Run
 * shows it too. ShowDropDownControl loads the current rotation into the spinner without triggering
 * a write, places the drop-down under the button and focuses the spinner. The ValueChanged and
 * Validated handlers pass the spinner value to SetTextStyle, and ChangeTextStyle stores it as the
 * style's Rotation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 标注风格：文本的旋转角度
    /// </summary>
    internal class _CtrlActionTextStyleRotation : _CtrlActionTextStyle
    {
        /// <summary>
        /// 下拉框
        /// </summary>
        _CustomizeToolStripDropDown m_dropDown;

        /// <summary>
        /// 控件
        /// </summary>
        ToolStripControlHost m_host;
        /// <summary>
        /// 控件上的数字范围只能输入－360到360
        /// </summary>
        NumericUpDown m_numericUpDown;

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionTextStyleRotation(Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The controls must be built here, because ShowDropDownControl and the handlers use
            // m_dropDown and m_numericUpDown.
            InitializeComponent();

            //添加下拉菜单事件，自定义显示额外控件
            if (caller is IButtonDropDown)
            {
                (caller as IButtonDropDown).DropDown += new EventHandler(_CtrlActionTextStyleRotation_DropDown);
            }
        }
        /// <summary>
        /// 重写抽象方法
        /// 修改文本旋转角度
        /// </summary>
        /// <param name="style">文本风格</param>
        /// <param name="changeData">修改数据</param>
        /// <returns></returns>
        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                // changeData is the spinner's decimal value; if the conversion fails, it is logged
                // and the style is returned unchanged.
                style.Rotation = Convert.ToDouble(changeData);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }
        /// <summary>
        /// 自定义下拉操作
        /// 显示自定义下拉界面，并设置界面的位姿
        /// 界面中包括一个NumericUpDown控件
        /// </summary>
        void ShowDropDownControl()
        {
            try
            {
                //先把度控制在 -360°到 360°之间
                double tempRotation =CurrentTextStyle.Rotation;
                // C# % keeps the sign, so 450 becomes 90 and -725 becomes -5; values within ±360
                // are kept as they are, which matches the spinner's limits.
                if (tempRotation > 360 || tempRotation < -360)
                {
                    tempRotation %= 360;
                }

                // The handler is detached while the value is loaded, so opening the drop-down does
                // not write the style back.
                m_numericUpDown.ValueChanged -= numericUpDown_ValueChanged;
                m_numericUpDown.Value = Convert.ToDecimal(tempRotation);
                m_numericUpDown.ValueChanged += numericUpDown_ValueChanged;
                Point p = Cursor.Position;
                IBaseItem item = Caller;
                Rectangle rec = item.DesktopBounds;
                // The drop-down is placed at the button's bottom-left corner; if either coordinate
                // is not positive, the cursor position is used instead.
                p.X = rec.Left;
                p.Y = rec.Bottom;
                if (p.X <= 0 || p.Y <= 0)
                {
                    p = Cursor.Position;
                }

                m_dropDown.Show(p);
                m_numericUpDown.Focus();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.textStyleRotation);
            }
        }

        /// <summary>
        /// 下拉菜单下拉时触发该事件，自定义下拉操作
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">事件args</param>
        void _CtrlActionTextStyleRotation_DropDown(object sender, EventArgs e)
        {
            //显示自定义下拉界面，并设置界面的位姿
            //界面中包括一个NumericUpDown控件
            ShowDropDownControl();
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown ctrl = sender as NumericUpDown;
                SetTextStyle(ctrl.Value);
            }
            catch
            {
            }
        }

        private void numericUpDown_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown ctrl = sender as NumericUpDown;
                SetTextStyle(ctrl.Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 自定义执行
        /// 多数状态下调用自定义下拉控件方法执行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.textStyleRotation);

                //自定义下拉控件方法执行
                ShowDropDownControl();
            }
            catch { }
        }

        /// <summary>
        /// 初始化下拉菜单控件
        /// </summary>
        void InitializeComponent()
        {
            try
            {
                m_dropDown = new _CustomizeToolStripDropDown();
                m_numericUpDown = new NumericUpDown();
                m_numericUpDown.Dock = DockStyle.Fill;
                m_numericUpDown.Maximum = 360;
                m_numericUpDown.Minimum = -360;
                m_numericUpDown.DecimalPlaces = 1;
                this.m_numericUpDown.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
                this.m_numericUpDown.Validated += new EventHandler(m_numericUpDown_Validated);
                m_host = new ToolStripControlHost(m_numericUpDown);
                m_host.Size = new Size(300, m_numericUpDown.Height);
                m_dropDown.Items.Add(m_host);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Validation commits the edited value through the same SetTextStyle path as ValueChanged.
        /// </summary>
        void m_numericUpDown_Validated(object sender, EventArgs e)
        {
            NumericUpDown ctrl = sender as NumericUpDown;
            SetTextStyle(ctrl.Value);
        }
    }
}
