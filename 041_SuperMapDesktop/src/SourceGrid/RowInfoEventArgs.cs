/*
 * Passes one RowInfo to row-related event handlers; the row is set in the constructor and can only
 * be read afterward, through Row.
 */
using System;
namespace SourceGrid
{
    #region RowInfoEventArgs
    /// <summary>
    /// RowInfoEventArgs class
    /// </summary>
    internal class RowInfoEventArgs : EventArgs
    {
        #region Private
        /// <summary>
        /// No null check is made, so Row returns whatever was passed, null included.
        /// </summary>
        private RowInfo m_RowInfo;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_RowInfo"></param>
        public RowInfoEventArgs(RowInfo p_RowInfo)
        {
            m_RowInfo = p_RowInfo;
        }
        #endregion

        #region Properties
        ///<summary>
        ///Row property
        ///</summary>
        public RowInfo Row
        {
            get
            {
                return m_RowInfo;
            }
        }
        #endregion

    }
    #endregion
}
