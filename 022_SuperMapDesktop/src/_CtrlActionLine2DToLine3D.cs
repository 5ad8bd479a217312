/*
 * Conversion action fixed to 2D-to-3D lines: its getter always returns that type, so the inherited
 * Run opens the shared conversion dialog for it.
 */
using SuperMap.Data;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 二维线转三维线
	/// </summary>
	// ReSharper disable once InconsistentNaming
	internal class _CtrlActionLine2DToLine3D : _CtrlActionDataConversion
	{
		public _CtrlActionLine2DToLine3D(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override DataConversionType ConversionType
		{
			get { return DataConversionType.DCT_2DLINE_3DLINE; }
		}
	}
}
