/*
 * Event data that carries one HasError flag, which handlers can set and the raiser reads back; it
 * defaults to false.
 */
namespace SuperMap.Desktop.UI
{
    using System;

    internal class TargetDataValidEventArgs : EventArgs
    {
        private bool m_hasError;

        public TargetDataValidEventArgs()
        {
        }

        public bool HasError
        {
            get
            {
                return m_hasError;
            }
            set
            {
                m_hasError = value;
            }
        }
    }
}
