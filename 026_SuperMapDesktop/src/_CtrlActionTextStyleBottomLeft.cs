/*
 * Alignment button that only fixes the base class's TextAlignment to BottomLeft in its
 * constructor.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本对齐方式底部左对齐控件类
    /// </summary>
    internal class _CtrlActionTextStyleBottomLeft : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleBottomLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.TextAlignment = SuperMap.Data.TextAlignment.BottomLeft;
        }
    }
}
