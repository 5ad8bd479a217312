/*
 * Conversion action fixed to points-to-lines: its getter always returns that type, so the
 * inherited Run opens the shared conversion dialog for it.
 */
using SuperMap.Data;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 点转线
	/// </summary>
	// ReSharper disable once InconsistentNaming
	internal class _CtrlActionPointToLine : _CtrlActionDataConversion
	{
		public _CtrlActionPointToLine(IBaseItem caller, IForm formclass)
			: base(caller, formclass)
		{
		}

		public override DataConversionType ConversionType
		{
			get { return DataConversionType.DCT_POINT_LINE; }
		}
	}
}
