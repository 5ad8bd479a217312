using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本风格对话框-文本对齐 控件动作类
    /// </summary>
    internal class _CtrlActionTextStyleTopRight : _CtrlActionTextAlignment
    {
        /// <summary>
        /// 文本对齐 控件动作类 构造函数
        /// </summary>
        /// <param name="caller">ICommand 接口对象，调用者。</param>
        public _CtrlActionTextStyleTopRight(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {
            // Only the alignment value is set here; applying it to the text is done in
            // _CtrlActionTextAlignment.
            this.TextAlignment = TextAlignment.TopRight;
        }
    }
}
