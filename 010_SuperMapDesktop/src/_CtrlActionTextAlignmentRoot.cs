/*
 * Base class for layout text-alignment buttons. Its Run is empty, so invoking the root action
 * itself changes no text style.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局Ribbon文字对齐基类
    /// </summary>
    class _CtrlActionTextAlignmentRoot : _CtrlActionTextStyle
    {
        public _CtrlActionTextAlignmentRoot(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
        }
    }
}
