/*
 * Orders theme unique items and plain strings numerically when both values convert to double, so
 * "9" sorts before "10". Otherwise it falls back to the values' own CompareTo ordering.
 */
using System;
using System.Collections.Generic;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
    class UniqueItemCompare:IComparer<ThemeUniqueItem>
    {
        public int Compare(SuperMap.Mapping.ThemeUniqueItem itemA, SuperMap.Mapping.ThemeUniqueItem itemB)
        {
            int compareResult = 0;
            try
            {
                double aV = Convert.ToDouble(itemA.Unique);
                double bV = Convert.ToDouble(itemB.Unique);
                // The sign of the difference gives the result: for "10" against "9", 10 - 9 = 1 >
                // 0, so 1 is returned. If either value is NaN, no branch matches and 0 is kept.
                if ((aV - bV) > 0)
                {
                    compareResult = 1;
                }
                else if ((aV - bV) < 0)
                {
                    compareResult = -1; ;
                }
                else if ((aV - bV) == 0)
                {
                    compareResult = 0;
                }
            }
            catch (FormatException ex)
            {
                // When a value will not parse, as in "abc" against "5", the two values are
                // compared with CompareTo instead.
                compareResult = itemA.Unique.CompareTo(itemB.Unique);
            }
            catch (System.InvalidCastException ex)
            {
                compareResult = itemA.Unique.CompareTo(itemB.Unique);
            }

            return compareResult;
        }
    }

    class StringCompare : IComparer<string>
    {
        #region IComparer<string> 成员

        public int Compare(string itemA, string itemB)
        {
            int compareResult = 0;
            try
            {
                // Parsing uses the current culture's number format.
                double aV = Convert.ToDouble(itemA);
                double bV = Convert.ToDouble(itemB);
                if ((aV - bV) > 0)
                {
                    compareResult = 1;
                }
                else if ((aV - bV) < 0)
                {
                    compareResult = -1; ;
                }
                else if ((aV - bV) == 0)
                {
                    compareResult = 0;
                }
            }
            catch (FormatException ex)
            {
                // Text such as "x10" against "x2" is compared character by character, so "x10"
                // sorts first.
                compareResult = itemA.CompareTo(itemB);
            }
            catch (System.InvalidCastException ex)
            {
                compareResult = itemA.CompareTo(itemB);
            }

            return compareResult;
        }

        #endregion
    }
}
