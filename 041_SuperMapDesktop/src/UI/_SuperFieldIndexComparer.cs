/*
 * Sorts field indexes ascending by returning x - y; for example 2 against 7 gives -5, so 2 comes
 * first.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 字段索引比较工具。
    /// </summary>
    internal class _SuperFieldIndexComparer : IComparer<int>
    {
        public int Compare(int x, int y)
        {
            int returnInt = 0;

            try
            {
                returnInt = x - y;
            }
            catch(Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }

            return returnInt;
        }
    }
}
