/*
 * Orders cell infos by row and then by column, giving row-major order when a list of cells is
 * sorted.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 比较两个Cell位置大小的工具。
    /// </summary>
    internal class _SuperCellsComparer : IComparer<ICellInfo>
    {
        /// <summary>
        /// 比较规则。
        /// </summary>
        public int Compare(ICellInfo cellInfoX, ICellInfo cellInfoY)
        {
            int returnInt = 0;

            try
            {
                // The sign of the difference decides the order: row 3 against row 5 gives -2, so x
                // sorts first. If reading an index throws, for example on a null argument, the
                // exception is logged and the comparison returns the value held so far.
                returnInt = cellInfoX.RowIndex - cellInfoY.RowIndex;

                // The same object compared with itself skips the column step and stays 0.
                if (returnInt == 0 && !Object.ReferenceEquals(cellInfoX, cellInfoY))
                {
                    returnInt = cellInfoX.ColumnIndex - cellInfoY.ColumnIndex;
                }
            }
            catch (Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }

            return returnInt;
        }
    }
}
