/*
 * Orders integers ascending by the sign of x minus y.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class Int32Comparer : IComparer<int>
    {

        public int Compare(int x, int y)
        {
            return x - y;
        }
    }
}
