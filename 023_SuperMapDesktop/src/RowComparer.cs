using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Orders grid rows ascending by the integer in their first cell. A null row sorts before any
    /// non-null row, and two nulls are equal.
    /// </summary>
    class RowComparer : IComparer<DataGridViewRow>
    {
        /// <summary>
        /// Each non-null row's first cell must hold a boxed int; any other value, including null,
        /// makes the cast throw.
        /// </summary>
        public int Compare(DataGridViewRow x, DataGridViewRow y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                else
                {
                    // ...and y is not null, compare the 
                    // integer values in the first cells.
                    int retval = (int)x.Cells[0].Value - (int)y.Cells[0].Value;
                    // Negative means x sorts first, e.g. 3 and 7 give -4.
                    return retval;
                }
            }
        }
    }
}
