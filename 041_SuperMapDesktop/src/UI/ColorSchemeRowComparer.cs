/*
 * Orders DataGridView rows by the int in their first cell, placing a null row before any non-null
 * row.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class ColorSchemeRowComparer : IComparer<DataGridViewRow>
    {
        public ColorSchemeRowComparer()
        { }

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
                if (y == null)
                {
                    return 1;
                }
            }

            // Each row's first cell must hold a boxed int; any other value makes the cast throw.
            int value1 = (int)x.Cells[0].Value;
            int value2 = (int)y.Cells[0].Value;
            // The sign gives the order: 3 and 7 give -4, so the row holding 3 sorts first.
            return value1 - value2;
        }
    }
}
