/*
 * Data conversion action whose only logic of its own is reporting the line-to-point conversion
 * type to its base class.
 */
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 线转点
    /// </summary>
    internal class _CtrlActionLineToPoint : _CtrlActionDataConversion
    {
        public _CtrlActionLineToPoint(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {}

        public override DataConversionType ConversionType
        {
            get { return DataConversionType.DCT_LINE_POINT; }
        }
    }
}
