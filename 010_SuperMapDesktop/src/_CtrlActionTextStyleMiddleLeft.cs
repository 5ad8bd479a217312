using SuperMap.Desktop.Properties;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 左中对齐
    /// </summary>
    internal class _CtrlActionTextStyleMiddleLeft : _CtrlActionTextAlignment
    {
        /// <summary>
        /// The alignment is fixed by the argument passed to the base constructor.
        /// </summary>
        public _CtrlActionTextStyleMiddleLeft(IBaseItem caller, IForm formClass)
            : base(caller, formClass, TextAlignment.MiddleLeft)
        {
            
        }
    }
}
