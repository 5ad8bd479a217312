/*
 * Event data that carries a symbol library path together with its symbol type; both values are
 * fixed by the constructor and exposed only through read-only properties.
 */
using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 符号库路径改变事件的参数
    /// </summary>
    internal class StylePathChangedEventArgs : EventArgs
    {
        private string m_path;
        private _SymbolType m_symbolType;

        /// <summary>
        /// No checks are made: a null path is stored as given.
        /// </summary>
        public StylePathChangedEventArgs( string path, _SymbolType symbolType )
        {
            this.m_path = path;
            this.m_symbolType = symbolType;
        }

        /// <summary>
        /// 符号库路径
        /// </summary>
        public string StylePath
        {
            get
            {
                return this.m_path;
            }
        }

        /// <summary>
        /// 符号类型
        /// </summary>
        public _SymbolType SymbolType
        {
            get
            {
                return this.m_symbolType;
            }
        }
    }
}
