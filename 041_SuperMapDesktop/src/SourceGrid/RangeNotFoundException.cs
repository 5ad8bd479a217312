using System;
namespace SourceGrid
{
    /// <summary>
    /// RangeNotFoundException
    /// </summary>
    internal class RangeNotFoundException : Exception
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public RangeNotFoundException() 
        {
        }
        #endregion
    }
}
