/*
 * Data conversion command whose only specialization is reporting the text-to-field conversion type
 * to its base _CtrlActionDataConversion.
 */
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Data.Conversion;
using static SuperMap.Desktop.FormControlEvents;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextToField : _CtrlActionDataConversion
    {
        public _CtrlActionTextToField(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 转换类型
        /// </summary>
        public override DataConversionType ConversionType
        {
            get
            {
                // Fixed value; every instance reports the same conversion type.
                return DataConversionType.DCT_TEXT_FIELD;
            }
        }

    }
}
