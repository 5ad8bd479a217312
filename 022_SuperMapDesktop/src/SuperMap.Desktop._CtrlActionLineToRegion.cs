/*
 * Command action that inherits all data-conversion behaviour from its base class and only
 * overrides which conversion type it selects.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Commom;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 转换-线转面
    /// </summary>
    class _CtrlActionLineToRegion : _CtrlActionDataConversion
    {
        /// <summary>
        /// Hands the caller and form to the base constructor and adds no state.
        /// </summary>
        public _CtrlActionLineToRegion(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {

        }

        public override DataConversionType ConversionType
        {
            // A fixed value, so every instance selects line-to-region conversion.
            get { return DataConversionType.DCT_LINE_REGION; }
        }
    }
}
