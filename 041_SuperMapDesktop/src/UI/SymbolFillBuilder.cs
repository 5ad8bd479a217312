/*
 * Specializes the base symbol builder for fill symbols, pinning its type to Fill in both the
 * inherited field and the overridden property.
 */
namespace SuperMap.Desktop.UI
{
    class SymbolFillBuilder : SymbolBuilder
    {
        /// <summary>
        /// 构造一个背景风格构造器
        /// </summary>
        public SymbolFillBuilder()
        {
            m_symbolType = _SymbolType.Fill;
        }

        /// <summary>
        /// 设置或获取符号类型
        /// </summary>
        public override _SymbolType SymbolType
        {
            get
            {
                return _SymbolType.Fill;
            }
            // Assignments are ignored, so the reported type stays Fill.
            set
            {
            }
        }
    }

}
