using Data = SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 图层的数据集改变事件的参数类。
    /// </summary>
    /// <remarks>
    /// 可通过订阅 <see cref="Layer"/> 类的 <see cref="Layer.DatasetChanged"/> 事件来获取数据集发生改变的图层。
    /// </remarks>
    /// <seealso cref="Layer">图层</seealso>
    /// <seealso cref="Layer.DatasetChanged">数据集改变事件</seealso>
    /// <seealso cref="Data.Dataset">数据集</seealso>
    public class LayerDatasetChangedEventArgs : LayerEventArgs
    {
        /// <summary>
        /// Both the dataset before and the one after are kept so a handler can compare them;
        /// neither is checked for null here.
        /// </summary>
        private Data.Dataset m_oldDataset;
        private Data.Dataset m_newDataset;

        /// <summary>
        /// 构造一个图层的数据集对象改变事件参数类的新实例。
        /// </summary>
        /// <param name="layer">数据集对象被改变的图层。</param>
        /// <param name="oldDataset">旧的数据集对象。</param>
        /// <param name="newDataset">新的数据集对象。</param>
        public LayerDatasetChangedEventArgs(Layer layer, Data.Dataset oldDataset, Data.Dataset newDataset)
            : base(layer)
        {
            // The order matters: the second dataset argument is the old one and the third is the
            // new one, so swapping them at the call site would invert the change.
            m_oldDataset = oldDataset;
            m_newDataset = newDataset;   
        }

        /// <summary>
        /// 获取改变前的数据集对象。
        /// </summary>
        /// <value>改变前的数据集对象。</value>
        public Data.Dataset OldDataset
        {
            get
            {
                return m_oldDataset;
            }
        }

        /// <summary>
        /// 获取改变后的数据集对象。
        /// </summary>
        /// <value>改变后的数据集对象。</value>
        public Data.Dataset NewDataset
        {
            get
            {
                return m_newDataset;
            }
        }
    }
}
