/*
 * A data conversion command that differs from its base class only by reporting DCT_LINEM_LINE as
 * its conversion type.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionLineMToLine : _CtrlActionDataConversion
    {
        public _CtrlActionLineMToLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_LINEM_LINE;
            }
        }
    }
}
