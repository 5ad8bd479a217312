/*
 * Event argument types for grid ranges. RangeEventArgs carries one Range and RangeRegionEventArgs
 * one RangeRegion, each fixed at construction and read-only. The two Cancel subclasses add a
 * writable flag, starting false, that handlers set. The Range and RangeRegion families are
 * separate hierarchies, so a handler typed for one cannot receive the other.
 */
using System;
namespace SourceGrid
{
    #region RangeRegionEventArgs
    /// <summary>
    /// EventArgs
    /// </summary>
    internal class RangeEventArgs : EventArgs
    {
        #region Private
        /// <summary>
        /// Stored as passed; the constructor does not check for null.
        /// </summary>
        private Range m_GridRange;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_GridRange"></param>
        public RangeEventArgs(Range p_GridRange)
        {
            m_GridRange = p_GridRange;
        }
        #endregion

        #region Properties
        ///<summary>
        ///Range property
        ///</summary>
        public Range Range
        {
            get
            {
                return m_GridRange;
            }
        }
        #endregion

    }
    #endregion

    #region RangeCancelEventArgs
    /// <summary>
    /// RangeCancelEventArgs
    /// </summary>
    internal class RangeCancelEventArgs : RangeEventArgs
    {
        #region Private
        /// <summary>
        /// Starts false. Because one args object is shared, a value a handler sets is what later
        /// handlers and the code that raised the event read.
        /// </summary>
        private bool m_Cancel;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_GridRange"></param>
        public RangeCancelEventArgs(Range p_GridRange)
            : base(p_GridRange)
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
                return m_Cancel;
            }
            // Setting is not one-way: a later handler can set it back to false, and the last write
            // wins.
            set
            {
                m_Cancel = value;
            }
        }
        #endregion

    }
    #endregion
    /// <summary>
    /// RangeRegionEventArgs
    /// </summary>
    internal class RangeRegionEventArgs : EventArgs
    {
        #region Private
        /// <summary>
        /// Holds the region as given; only the constructor writes it.
        /// </summary>
        private RangeRegion m_GridRangeRegion;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_GridRangeRegion"></param>
        public RangeRegionEventArgs(RangeRegion p_GridRangeRegion)
        {
            m_GridRangeRegion = p_GridRangeRegion;
        }
        #endregion

        #region Properties
        ///<summary>
        ///RangeRegion property
        ///</summary>
        public RangeRegion RangeRegion
        {
            get
            {
                return m_GridRangeRegion;
            }
        }
        #endregion

    }
   
    /// <summary>
    /// RangeRegionCancelEventArgs
    /// </summary>
    internal class RangeRegionCancelEventArgs : RangeRegionEventArgs
    {
        #region Private
        /// <summary>
        /// Same flag as in RangeCancelEventArgs, kept separately because this class derives from
        /// RangeRegionEventArgs, not RangeCancelEventArgs.
        /// </summary>
        private bool m_Cancel;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_GridRangeRegion"></param>
        public RangeRegionCancelEventArgs(RangeRegion p_GridRangeRegion)
            : base(p_GridRangeRegion)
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
                return m_Cancel;
            }
            // As with the range variant, the last handler to write decides the value that is read
            // afterward.
            set
            {
                m_Cancel = value;
            }
        }
        #endregion
    }
}
