/*
 * Data conversion action that gives its base class the text-to-point conversion type and nothing
 * else.
 */
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本转点
    /// </summary>
    internal class _CtrlActionTextToPoint : _CtrlActionDataConversion
    {
        public _CtrlActionTextToPoint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_TEXT_POINT;
            }
        }
    }
}
