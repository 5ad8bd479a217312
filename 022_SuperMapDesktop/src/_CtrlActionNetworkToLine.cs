/*
 * Data conversion action that only tells its base class to use the network-to-line conversion
 * type.
 */
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络转线
    /// </summary>
    internal class _CtrlActionNetworkToLine : _CtrlActionDataConversion
    {
        public _CtrlActionNetworkToLine(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {}

        public override DataConversionType ConversionType
        {
            get { return DataConversionType.DCT_NETWORK_LINE; }
        }	
    }
}
