/*
 * Orders integers ascending: a negative x minus y puts x first.
 */
using System.Collections.Generic;


namespace SuperMap.Desktop
{
    internal class Int32Comparer : IComparer<int>
    {
        public int Compare(int x, int y)
        {
            return (x - y);
        }
    }
}
