// Stand-in for the members of SuperMap.Mapping.ThemeGraphItem that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraphItem
    {
        private void InitializeManagedFields(bool disposable)
        {
            m_isDisposable = disposable;
        }

        // Nothing native is allocated here: releasing drops the wrappers and the pointer.
        private void InternalDisposeImpl()
        {
            ClearHandle();
        }

        public string Caption { get; set; }
        public string GraphExpression { get; set; }

        internal void SetugcHandle(global::UGC.UGGraphItem* pUGGraphItem)
        {
            m_pUGGraphItem = pUGGraphItem;
        }
        public ThemeGraphItem() { }
        public ThemeGraphItem(global::SuperMap.Mapping.ThemeGraphItem p0) { }
    }
}
