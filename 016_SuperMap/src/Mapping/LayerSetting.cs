/*
 * Defines the abstract base for layer settings. It holds an optional Layer, reports itself
 * disposed once that layer's native handle is gone, and leaves clearing handles, copying through
 * Reset and the Type tag to each subclass.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public abstract class LayerSetting
    {
        private protected Layer m_layer = null;

        private protected LayerSetting()
        {
        }

        private protected LayerSetting(Layer layer)
        {
            this.m_layer = layer;
        }

        internal abstract void ClearHandle();
        internal abstract void Reset(LayerSetting layserSetting);

        internal unsafe bool IsDisposed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Layer m_layer = this.m_layer;
                // A setting with no Layer never counts as disposed, whatever its subclass holds;
                // only an attached layer whose ugcHandle is null makes this true.
                return ((m_layer != null) && (m_layer.ugcHandle == null));
            }
        }

        public abstract LayerSettingType Type { get; }
    }
}
