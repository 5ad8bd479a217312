using System;
namespace SourceGrid
{
    #region ExceptionEventArgs
    /// <summary>
    /// ExceptionEventArgs class
    /// </summary>
    internal class ExceptionEventArgs : EventArgs
    {
        #region Private
        private Exception m_Exception;
        /// <summary>
        /// Starts false, so the internal handling runs unless a handler sets this.
        /// </summary>
        private bool mHandled;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_Exception"></param>
        public ExceptionEventArgs(Exception p_Exception)
        {
            // Stored as given, with no null check.
            m_Exception = p_Exception;
        }

        #endregion

        #region Properties
        ///<summary>
        ///Exception property
        ///</summary>
        public Exception Exception
        {
            get
            {
                return m_Exception;
            }
        }

        /// <summary>
        /// True if the exception are handled properly in the handler, false if the internal exception handling must be performed.
        /// Default is false.
        /// </summary>
        public bool Handled
        {
            get
            {
                return mHandled;
            }
            set
            {
                mHandled = value;
            }
        }
        #endregion
    }
    #endregion
}
