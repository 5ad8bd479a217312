/*
 * Picks the 3D-line to 2D-line conversion for the shared data-conversion command by returning that
 * conversion type from ConversionType.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionLine3DToLine2D : _CtrlActionDataConversion
    {
        public _CtrlActionLine3DToLine2D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override DataConversionType ConversionType
        {
            get
            {
                return DataConversionType.DCT_3DLINE_2DLINE;
            }
        }
    }
}
