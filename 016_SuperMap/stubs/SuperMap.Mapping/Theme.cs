// Stand-in for the members of SuperMap.Mapping.Theme that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Theme
    {
        internal bool IsDisposed { get { return m_pUGTheme == null; } }
        // The theme of a layer is the native layer's: the one the layer was added with.
        internal static global::SuperMap.Mapping.Theme CreateInstance(global::SuperMap.Mapping.Layer p0) { return p0.AddedTheme; }
        public virtual bool FromXML(string p0) { return default; }
        // A copy's settings: every public setting of the given theme, as the engine copies the native theme (none from null).
        internal void CopySettings(global::SuperMap.Mapping.Theme p0)
        {
            foreach (System.Reflection.PropertyInfo property in p0 == null ? new System.Reflection.PropertyInfo[0] : GetType().GetProperties())
            {
                if (property.CanWrite && property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, property.GetValue(p0, null), null);
                }
            }
        }
        // Written out as XML, the theme's settings need the engine: the stand-in writes none.
        public virtual string ToXML() { return string.Empty; }
    }
}
