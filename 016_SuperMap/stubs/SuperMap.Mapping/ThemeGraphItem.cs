// Stand-in for the members of SuperMap.Mapping.ThemeGraphItem that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraphItem
    {
        // Builds the item's uniform style.
        private void InitializeManagedFields(bool disposable)
        {
            m_isDisposable = disposable;
            m_geoStyle = GeoStyle.CreateObjectsManagedInstance();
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
        // A new item has a native graph item of its own.
        public ThemeGraphItem() : this((global::UGC.UGGraphItem*)NativeObject.New(), true) { }
        public ThemeGraphItem(global::SuperMap.Mapping.ThemeGraphItem p0) : this() { Caption = p0.Caption; GraphExpression = p0.GraphExpression; m_geoStyle.Reset(p0.UniformStyle); }
    }
}
