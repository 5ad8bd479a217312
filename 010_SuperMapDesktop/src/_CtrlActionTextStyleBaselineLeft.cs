using SuperMap.Desktop.Properties;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 左对齐
    /// </summary>
    internal class _CtrlActionTextStyleBaselineLeft : _CtrlActionTextAlignment
    {
        /// <summary>
        /// The alignment is fixed by the argument passed to the base constructor.
        /// </summary>
        public _CtrlActionTextStyleBaselineLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass, TextAlignment.BaselineLeft)
        {

        }
    }
}
