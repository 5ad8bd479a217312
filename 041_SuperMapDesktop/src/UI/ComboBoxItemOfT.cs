namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// An item of a combo box holding a typed value and the caption the list shows for it.
    /// </summary>
    public class ComboBoxItem<T>
    {
        private T m_data;
        private string m_name;

        public ComboBoxItem(T data, string name)
        {
            m_data = data;
            m_name = name;
        }

        /// <summary>
        /// The value the item stands for.
        /// </summary>
        public T Data
        {
            get { return m_data; }
        }

        /// <summary>
        /// The caption shown in the list.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
