/*
 * Holds a threshold number and a Cancel flag for an event. Threshold is fixed at construction.
 * Handlers can read Cancel and also change it.
 */
namespace SuperMap.Mapping
{
    using System;
    using System.Runtime.InteropServices;

    public class ItemsCountExceedsThresholdEventArgs : EventArgs
    {
        private bool m_cancel;
        private int m_threshold;

        /// <summary>
        /// The U1 attribute marshals the bool across the native boundary as one byte. The same
        /// attribute on the getter and setter of Cancel does the same.
        /// </summary>
        public ItemsCountExceedsThresholdEventArgs([MarshalAs(UnmanagedType.U1)] bool cancel, int threshold)
        {
            this.m_cancel = cancel;
            this.m_threshold = threshold;
        }

        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_cancel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_cancel = value;
            }
        }

        /// <summary>
        /// Read-only. No member changes m_threshold after the constructor.
        /// </summary>
        public int Threshold
        {
            get
            {
                return this.m_threshold;
            }
        }
    }
}
