using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>类，场景作为参数。</para>
    /// </summary>
    internal class NetSceneEventArgs : EventArgs
    {
        /// <summary>
        /// The scene is fixed at construction and exposed read-only, so handlers all see the same
        /// scene the event was raised with.
        /// </summary>
        private SuperMap.Realspace.Scene m_scene;

        /// <summary>
        /// 初始化 SuperMap.Desktop.NetSceneEventArgs 类 的新实例。
        /// </summary>
        /// <param name="scene">3D场景</param>
        public NetSceneEventArgs(SuperMap.Realspace.Scene scene)
        {
            m_scene = scene;
        }

        /// <summary>
        /// 获取场景。
        /// </summary>
        public SuperMap.Realspace.Scene Scene
        {
            get
            {
                return m_scene;
            }
        }
    }
}
