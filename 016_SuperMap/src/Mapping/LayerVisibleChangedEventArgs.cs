namespace SuperMap.Mapping
{
    /// <summary>
    ///  图层可见性改变事件的参数类。
    /// </summary>
    /// <remarks>
    ///  可通过订阅 <see cref="Layer"/> 类的 <see cref="Layer.VisibleChanged"/> 事件来获取可见性发生改变的图层。
    /// </remarks>
    /// <seealso cref="Layer"/>
    /// <seealso cref="Layer.VisibleChanged"/>
    public class LayerVisibleChangedEventArgs : LayerEventArgs
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards, so a handler cannot alter the
        /// visibility it is told about.
        /// </summary>
        private bool m_isVisible;
        /// <summary>
        /// 构造一个图层可见性状态改变事件参数类的新实例。
        /// </summary>
        /// <param name="layer">被改变可见性的图层。</param>
        /// <param name="isVisible">图层是否可见。值为真（true）可见，否则为假（false）。</param>
        public LayerVisibleChangedEventArgs(Layer layer, bool isVisible)
            : base(layer)
        {
            m_isVisible = isVisible;
        }

        /// <summary>
        /// 获取图层的可见性状态。值为真（ true ）为可见状态，否则为假（ false ）。
        /// </summary>
        /// <value>值为真（ true ）为可见状态，否则为假（ false ）。</value>
        public bool IsVisible
        {
            get
            {
                // Returns the visibility passed to the constructor, which is the value after the
                // change.
                return m_isVisible;
            }
        }
    }
}
