/*
 * Carries a percentage fixed at construction and a Cancel flag, which starts false through the
 * field default and can be set by any holder; nothing here reads it.
 */
namespace SuperMap.Desktop
{
    internal class MapPreloadProgressChangedEventArgs
    {
        private int m_percent;
        private bool m_cancel;

        public MapPreloadProgressChangedEventArgs(int percent)
        {
            m_percent = percent;
        }

        public int Percent
        {
            get
            {
                return m_percent;
            }
        }

        public bool Cancel
        {
            get
            {
                return m_cancel;
            }
            set
            {
                m_cancel = value;
            }
        }
    }
}
