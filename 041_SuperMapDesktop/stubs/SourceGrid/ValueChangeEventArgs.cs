// Stands in for SourceGrid.ValueChangeEventArgs (grid library not available): the old and new value of a cell.
using System;

namespace SourceGrid
{
    internal class ValueChangeEventArgs : EventArgs
    {
        private readonly object m_oldValue;

        public ValueChangeEventArgs(object oldValue, object newValue)
        {
            m_oldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get { return m_oldValue; } }
        public object NewValue { get; set; }
    }
}
