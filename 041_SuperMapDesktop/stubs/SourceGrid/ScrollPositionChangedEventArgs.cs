// Stands in for SourceGrid.ScrollPositionChangedEventArgs (grid library not available): old and new scroll value.
using System;

namespace SourceGrid
{
    internal class ScrollPositionChangedEventArgs : EventArgs
    {
        private readonly int m_newValue;
        private readonly int m_oldValue;

        public ScrollPositionChangedEventArgs(int newValue, int oldValue)
        {
            m_newValue = newValue;
            m_oldValue = oldValue;
        }

        public int NewValue { get { return m_newValue; } }
        public int OldValue { get { return m_oldValue; } }
        public int Delta { get { return m_newValue - m_oldValue; } }
    }
}
