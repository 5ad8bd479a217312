using System;

namespace SuperMap.Mapping
{
    /// <summary>
    /// LayerExtensionBaseCreatedEventArgs 类，表示新的 LayerExtensionBase 对象创建对应的事件参数。
    /// </summary>
    public class LayerExtensionBaseCreatedEventArgs : EventArgs
    {
        private IntPtr m_handle;
        private LayerExtensionBase m_layerExtensionBase;
        private int m_extensionType;

        /// <summary>
        /// 初始化 LayerExtensionBaseCreatedEventArgs 类的新实例。
        /// </summary>
        /// <param name="handle">新的 LayerExtensionBase 对象的句柄。</param>
        /// <param name="layerExtensionBase">新的 LayerExtensionBase 对象。</param>
        /// <param name="extensionType">扩展对象类型。</param>
        public LayerExtensionBaseCreatedEventArgs(IntPtr handle, LayerExtensionBase layerExtensionBase, int extensionType)
        {
            // The handle and type are fixed at creation; only LayerExtension can be replaced, so a
            // handler can supply the layer it creates.
            m_handle = handle;
            m_layerExtensionBase = layerExtensionBase;
            m_extensionType = extensionType;
        }

        /// <summary>
        /// 创建的 LayerExtensionBase 的句柄。
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return m_handle;
            }
        }

        /// <summary>
        /// 创建的 LayerExtensionBase 对象。
        /// </summary>
        public LayerExtensionBase LayerExtension
        {
            get
            {
                return m_layerExtensionBase;
            }
            // Event handlers set this to return the extension layer they built for the given
            // ExtensionType.
            set
            {
                m_layerExtensionBase = value;
            }
        }

        /// <summary>
        /// 扩展对象类型。
        /// </summary>
        public int ExtensionType
        {
            get
            {
                return m_extensionType;
            }
        }
    }
}
