/*
 * Answers two membership questions about a List against a params array of candidate values,
 * comparing with each candidate's Equals. Both helpers return false when either the list or the
 * candidate array is empty. So an empty list is never reported as "only containing" anything, nor
 * as containing any candidate.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para type="synthese">特定泛类型的 List 专用的包装类</para>
    /// </summary>
    internal static class ListWrap
    {
        /// <summary>
        /// 比较是否所有元素都存在于被给定这一指定的对象列表。
        /// </summary>
        internal static bool IsListOnlyContain<T>(List<T> list, params T[] checkItems)
        {
            bool result = false;

            if (list.Count > 0 && checkItems.Length > 0)
            {
                // TrueForAll needs every list item to match some candidate; e.g. list {1,2} with
                // candidates (1,2,3) gives true, while list {1,4} gives false because 4 matches
                // nothing.
                result = list.TrueForAll(delegate(T item)
                {
                    bool isEqual = false;
                    foreach (T mode in checkItems)
                    {
                        // Equals is called on the candidate, so a null entry in checkItems throws
                        // NullReferenceException, while a null list item just fails to match a
                        // non-null candidate.
                        if (mode.Equals(item))
                        {
                            isEqual = true;
                            break;
                        }
                    }

                    return isEqual;
                });
            }

            return result;
        }

        /// <summary>
        ///  判断列表中的元素是否至少有一个符合给定的一组对象之一
        /// </summary>
        internal static bool IsListContainAny<T>(List<T> list, params T[] checkItems)
        {
            bool result = false;

            if (list.Count > 0 && checkItems.Length > 0)
            {
                // Exists stops at the first list item that matches any candidate; e.g. list {5,7}
                // with candidates (7) returns true on the second item.
                result = list.Exists(delegate(T item)
                {
                    bool isEqual = false;
                    foreach (T mode in checkItems)
                    {
                        if (mode.Equals(item))
                        {
                            isEqual = true;
                            break;
                        }
                    }

                    return isEqual;
                });
            }

            return result;
        }
    }
}
