/*
 * Text alignment action whose only own behaviour is passing TextAlignment.TopCenter to its base
 * class.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleTopCenter : _CtrlActionTextAlignment
    {
        public _CtrlActionTextStyleTopCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass, TextAlignment.TopCenter)
        { }
    }
}
