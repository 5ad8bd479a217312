/*
 * Wraps one read-only boolean, fixed by the constructor and exposed through IsApplied; there is no
 * other state.
 */
using SuperMap.Mapping;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    internal class PropertyChangedEventArgs
    {
        private bool m_isApplied;

        public bool IsApplied
        {
            get { return m_isApplied; }
        }

        public PropertyChangedEventArgs(bool isApplied)
        {
            m_isApplied = isApplied;
        }
    }
}
