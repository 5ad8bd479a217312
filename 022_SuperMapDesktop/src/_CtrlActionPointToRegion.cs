/*
 * Data conversion action that reports the point-to-region conversion type to its base class and
 * adds no other logic.
 */
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点转面
    /// </summary>
    internal class _CtrlActionPointToRegion : _CtrlActionDataConversion
    {
        public _CtrlActionPointToRegion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_POINT_REGION;
            }
        }
    }
}
