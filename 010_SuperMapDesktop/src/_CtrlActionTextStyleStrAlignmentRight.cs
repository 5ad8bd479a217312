/*
 * Right-alignment button for layout text. It only passes StringAlignment.Right to
 * _CtrlActionTextStyleStrAlignment, which provides the behaviour.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本框 - 文字对齐方式 - 靠右。默认靠左对齐。
    /// 布局Ribbon文字右对齐按钮
    /// </summary>
    class _CtrlActionTextStyleStrAlignmentRight : _CtrlActionTextStyleStrAlignment
    {
        public _CtrlActionTextStyleStrAlignmentRight(IBaseItem caller, IForm formClass) : 
            base(caller, formClass, StringAlignment.Right)
        {
        }
    }
}
