namespace SuperMap.Mapping
{
    /// <summary>
    /// 图层可编辑状态改变事件的参数类。
    /// </summary>
    /// <remarks>
    ///  可通过订阅 <see cref="Layer" /> 类的 <see cref="Layer.EditableChanged"/> 事件来获取可编辑状态发生改变的图层。
    /// </remarks>
    /// <seealso cref="Layer"/>
    /// <seealso cref="Layer.EditableChanged"/>
    public class LayerEditableChangedEventArgs : LayerEventArgs
    {
        /// <summary>
        /// The value is fixed at construction and has no setter, so handlers can read the new
        /// editable state but cannot change it through these arguments.
        /// </summary>
        private bool m_isEditable;
        /// <summary>
        /// 构造一个图层编辑状态改变事件参数类的新实例。
        /// </summary>
        /// <param name="layer">被改变编辑状态的图层。</param>
        /// <param name="isEditable">图层是否可编辑。值为真（true）可编辑，否则为假（false）。</param>
        public LayerEditableChangedEventArgs(Layer layer, bool isEditable)
            : base(layer)
        {
            m_isEditable = isEditable;
        }
        /// <summary>
        /// 获取图层的编辑状态。值为真（true）为可编辑状态，否则为假。
        /// </summary>
        /// <value>值为真（true）为可编辑状态，否则为假。</value>
        public bool IsEditable
        {
            get
            {
                // Reports the state passed to the constructor, which is the state after the
                // change.
                return m_isEditable;
            }
        }
    }
}
