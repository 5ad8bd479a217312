/*
 * Layout toolbar action that sets the fill background colour of region styles from a colour
 * button. Run records the function use, then passes the button's colour to SetEnableGeoStyle.
 * ChangeGeoStyle writes its changeData, which must be a Color, into FillBackColor. SetUIStyle
 * copies the current style's background colour back into the button. CheckEnable both stores and
 * returns whether the action is available.
 */
using System;

using SuperMap.Data;

using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Layout 地图矢量对象填充背景色按钮类
    /// </summary>
    internal class _CtrlActionFillBackColor : _CtrlActionLayoutStyleBase
    {
        /// <summary>
        /// FillBackColor 构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">父窗口</param>
        public _CtrlActionFillBackColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Limits the base class's enabling logic to region styles.
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            // Function ID that Run reports when the action is used.
            this.m_funID = FunctionID.MapFillBackColorFuncId;
        }

        /// <summary>
        /// 重写父类方法,实现序列化值
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);

                IColorButton button = this.Caller as IColorButton;
                // If the caller is not an IColorButton, button is null and this line throws; the
                // exception is logged.
                this.SetEnableGeoStyle(button.Color);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变风格
        /// </summary>
        /// <param name="style">当前风格</param>
        /// <param name="changeData">改变后的风格</param>
        /// <returns>GeoStyle 改变后的风格</returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // This is an unboxing cast. A changeData that is not a Color throws
                // InvalidCastException, which is logged, and the style keeps its previous back
                // colour.
                style.FillBackColor = (System.Drawing.Color)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        /// <summary>
        /// 设置图标显示状态
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                IColorButton button = this.Caller as IColorButton;
                GeoStyle style = this.CurrentStyle;
                // Failures here, such as a null current style, are ignored silently and leave the
                // button colour as it was.
                button.Color = style.FillBackColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 检查当前是否可用
        /// </summary>
        protected override bool CheckEnable()
        {
            // Starts from the base class result. The checks below never turn a false result into
            // true.
            bool isEnable = base.CheckEnable();
            try
            {
                if (isEnable && this.CurrentStyle != null)
                {
                    if (this.CurrentStyle.FillGradientMode != FillGradientMode.None || this.CurrentStyle.FillBackOpaque)
                    {
                        isEnable = true;
                    }
                }
            }
            catch
            {
            }
            // The result is stored in IsEnable as well as being returned.
            this.IsEnable = isEnable;

            return isEnable;
        }
    }
}
