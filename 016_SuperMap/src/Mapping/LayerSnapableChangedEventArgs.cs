namespace SuperMap.Mapping
{
    /// <summary>
    /// 图层状态是否可捕捉的改变事件的参数类。
    /// </summary>
    /// <remarks>
    ///  可通过订阅 <see cref="Layer" /> 类的 <see cref="Layer.SnapableChanged"/> 事件来获取状态是否可捕捉发生改变的图层。
    /// </remarks>
    /// <seealso cref="Layer"/>
    /// <seealso cref="Layer.SnapableChanged"/>
    public class LayerSnapableChangedEventArgs : LayerEventArgs
    {
        /// <summary>
        /// Read-only after construction; the argument reports the new snapping state and offers no
        /// way to change it.
        /// </summary>
        private bool m_isSnapable;
        /// <summary>
        /// 构造一个图层状态是否可捕捉改变事件参数类的新实例。
        /// </summary>
        /// <param name="layer">图层。</param>
        /// <param name="isSnapable">指定是否可捕捉值。值为真（true）可捕捉，否则为假（false）。</param>
        public LayerSnapableChangedEventArgs(Layer layer, bool isSnapable)
            : base(layer)
        {
            m_isSnapable = isSnapable;
        }
        /// <summary>
        /// 获取图层的状态是否可捕捉。值为真（true）为可捕捉状态，否则为假。
        /// </summary>
        /// <value>值为真（true）为可捕捉状态，否则为假。</value>
        /// <remarks>
        /// 当地图上的图层叠加较多时，鼠标捕捉到的目标可能不是用户编辑所需要设置的对象，
        /// 这时候用户可以将暂时不用编辑的图层设置为不可捕捉状态，编辑结束后再次设置为可捕捉状态。
        /// 这样可以使地图编辑更为准确和方便。
        /// </remarks>
        /// <seealso cref="Layer.SnapableChanged"/>
        public bool IsSnapable
        {
            get
            {
                // Returns the value passed in, which is the snapping state after the change, not
                // before it.
                return m_isSnapable;
            }
        }
    }
}
