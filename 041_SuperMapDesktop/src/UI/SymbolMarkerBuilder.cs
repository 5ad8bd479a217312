/*
 * Builder fixed to the marker symbol type; the SymbolType setter ignores every value assigned.
 */
namespace SuperMap.Desktop.UI
{
	internal class SymbolMarkerBuilder : SymbolBuilder
	{
		public override _SymbolType SymbolType
		{
			get
			{
				return _SymbolType.Marker;
			}
			set
			{
			}
		}

		public SymbolMarkerBuilder()
		{
			this.m_symbolType = _SymbolType.Marker;
		}
	}
}
