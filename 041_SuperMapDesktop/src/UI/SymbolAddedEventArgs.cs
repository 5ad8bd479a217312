using System;

namespace SuperMap.Desktop.UI
{
	using SuperMap.Data;

	/// <summary>
	/// 符号添加完成事件参数
	/// </summary>
	internal class SymbolAddedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Set once in the constructor and exposed only through getters, so handlers cannot replace
		/// them.
		/// </summary>
		private SymbolLibrary m_symbolLibrary;
		private SymbolGroup m_symbolGroup;
		private Symbol m_symbol;

		/// <summary>
		/// 符号添加事件构造函数
		/// </summary>
		/// <param name="symbolLibrary">符号库引用</param>
		/// <param name="symbolGroup">符号分组管理器引用</param>
		public SymbolAddedEventArgs(SymbolLibrary symbolLibrary, SymbolGroup symbolGroup, Symbol symbol)
		{
			// Arguments are stored as given. Null is not rejected, so handlers may receive null
			// references.
			this.m_symbolLibrary = symbolLibrary;
			this.m_symbolGroup = symbolGroup;
			this.m_symbol = symbol;
		}

		/// <summary>
		/// 符号库
		/// </summary>
		public SymbolLibrary SymbolLibrary
		{
			get
			{
				return this.m_symbolLibrary;
			}
		}

		/// <summary>
		/// 符号分组管理器
		/// </summary>
		public SymbolGroup SymbolGroup
		{
			get
			{
				return this.m_symbolGroup;
			}
		}

		/// <summary>
		/// 符号
		/// </summary>
		public Symbol Symbol
		{
			get
			{
				return this.m_symbol;
			}
		}
	}
}
