/*
 * Root button of the text-alignment group. It inherits all text-style behaviour from
 * _CtrlActionTextStyle but overrides Run with an empty body, so clicking it applies nothing.
 */
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本对齐方式的根按钮
    /// </summary>
    class _CtrlActionTextAlignmentRoot : _CtrlActionTextStyle
    {
        public _CtrlActionTextAlignmentRoot(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        /// <summary>
        /// 执行命令
        /// </summary>
        public override void Run()
        {
        }
    }
}
