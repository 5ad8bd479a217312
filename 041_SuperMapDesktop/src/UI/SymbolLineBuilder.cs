/*
 * A SymbolBuilder whose SymbolType property always reports Line and ignores assigned values.
 */
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
	internal class SymbolLineBuilder : SymbolBuilder
	{
		public SymbolLineBuilder()
			: base()
		{
			m_symbolType = _SymbolType.Fill;
		}
		public override _SymbolType SymbolType
		{
			get
			{
				return _SymbolType.Line;
			}
			set
			{
			}
		}
	}
}
