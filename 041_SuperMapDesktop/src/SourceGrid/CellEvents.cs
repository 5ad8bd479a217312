/*
 * Carries a grid CellContext to event handlers. CellContextEventArgs fixes the context at
 * construction and exposes it read-only. CellCancelEventArgs adds a writable Cancel flag that a
 * handler can set, so one shared args object passes both the context and any cancel request along.
 */
using System;
namespace SourceGrid
{
    /// <summary>
    /// CellContextEventArgs class
    /// </summary>
    internal class CellContextEventArgs : EventArgs
    {
        #region Private
        /// <summary>
        /// Written only by the constructor, so the context cannot change while handlers run. The
        /// constructor does no null check.
        /// </summary>
        private CellContext mCellContext;
        #endregion


        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pCellContext"></param>
        public CellContextEventArgs(CellContext pCellContext)
        {
            mCellContext = pCellContext;
        }

        #endregion

        #region Properties
        ///<summary>
        ///CellContext property
        ///</summary>
        public CellContext CellContext
        {
            get
            {
                return mCellContext;
            }
        }
        #endregion
    }
    #region CellCancelEventArgs
    /// <summary>
    /// CellCanceledEventArgs class
    /// </summary>
    internal class CellCancelEventArgs : CellContextEventArgs
    {
        #region Pivate
        /// <summary>
        /// Starts false, the bool default, so Cancel reads false until some handler sets it.
        /// </summary>
        private bool m_bCancel;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pCellContext"></param>
        public CellCancelEventArgs(CellContext pCellContext)
            : base(pCellContext)
        {

        }
        #endregion

        #region Properties
        ///<summary>
        ///Cancel property
        ///</summary>
        public bool Cancel
        {
            get
            {
                return m_bCancel;
            }
            set
            {
                m_bCancel = value;
            }
        }
        #endregion

    }
    #endregion


}
