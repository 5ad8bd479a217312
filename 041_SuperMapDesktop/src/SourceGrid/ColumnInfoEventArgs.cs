/*
 * Wraps one ColumnInfo for column-related events; the column is fixed at construction and exposed
 * through the read-only Column property.
 */
using System;
namespace SourceGrid
{
    #region ColumnInfoEventArgs
    /// <summary>
    /// ColumnInfoEventArgs class
    /// </summary>
    internal class ColumnInfoEventArgs : EventArgs
    {
        #region Private
        /// <summary>
        /// Stored as passed in; the constructor does no null check, so Column can return null.
        /// </summary>
        private ColumnInfo m_ColumnInfo;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_ColumnInfo"></param>
        public ColumnInfoEventArgs(ColumnInfo p_ColumnInfo)
        {
            m_ColumnInfo = p_ColumnInfo;
        }
        #endregion

        #region Properties
        ///<summary>
        ///Column property
        ///</summary>
        public ColumnInfo Column
        {
            get
            {
                return m_ColumnInfo;
            }
        }
        #endregion

    }
    #endregion

}
