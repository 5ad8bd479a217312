/*
 * Ribbon control action whose Enable always reports it available and whose Check always reports it
 * unchecked, whether or not any window is open.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 当前窗口范围设置为当前视图范围
    /// </summary>
    internal class _CtrlActionCurrentWindowBounds : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionCurrentWindowBounds()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">按钮调用者</param>
        /// <param name="formClass">按钮所在窗体</param>
        public _CtrlActionCurrentWindowBounds(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {

        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns>true表示可用，false表示不可用</returns>
        public override bool Enable()
        {

            // Returns true with no condition, so the control stays enabled even when no layout or
            // map window is open.
            return true;
        }


        public override CheckState Check()
        {
            // Fixed at Unchecked, so the control never shows a pressed state.
            CheckState isChecked = CheckState.Unchecked;

            return isChecked;
        }
    }
}
