/*
 * Column collection for SuperGrid. It returns columns typed as SuperGridColumn, finds columns by
 * field name, and sizes a column to fit its widest visible text. SetAutoSizeColumn measures row 0
 * and then the visible rows through CalculateWidth. CalculateWidth reads each cell's display value
 * from its value model and measures that text with the default font.
 */
using System;
using System.Collections.Generic;
using SourceGrid;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal class SuperGridColumns : SourceGrid.ColumnInfoCollection
    {
        public SuperGridColumns(SuperGrid superGrid) : base(superGrid)
        {
        }

        public new SuperGrid Grid
        {
            get
            {
                return base.Grid as SuperGrid;
            }
        }

        /// <summary>
        /// This indexer hides the base one and returns null when the column at that position is not
        /// a SuperGridColumn.
        /// </summary>
        public new SuperGridColumn this[int position]
        {
            get
            {
                return base[position] as SuperGridColumn; 
            }
        }

        public SuperGridColumn this[string fieldName]
        { 
            get
            {
                // An unknown name gives an index of -1, which is passed on to the position
                // indexer.
                return this[IndexOf(fieldName)];
            } 
        }

        /// <summary>
        /// A linear search where the first match wins. The name comparison is case-sensitive under
        /// the current culture, columns without a FieldInfo are skipped, and -1 is returned when
        /// nothing matches.
        /// </summary>
        public int IndexOf(string fieldName)
        {
            int index = -1;
            for (int i = 0; i < base.Count; i++)
            {
                if (this[i].FieldInfo != null)
                {
                    FieldInfo fieldInfo = this[i].FieldInfo;
                    if ((fieldInfo != null) && fieldInfo.Name.Equals(fieldName, StringComparison.CurrentCulture))
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        public override SourceGrid.AutoSizeMode GetAutoSizeMode(int column)
        {
            // Every column may stretch, whatever its index.
            return SourceGrid.AutoSizeMode.EnableStretch;
        }
        
        public void SetAutoSizeColumn(int column)
        {
            try
            {
                int startRow = 0;
                int endRow = this.Grid.Rows.Count - 1;
                #region 先获取要自适应的范围
                // Only a column that is currently visible is sized; otherwise the method returns
                // with nothing changed.
                bool exist = this.Grid.GetVisibleColumns(true).Contains(column);
                if (!exist)
                {
                    return;
                }
                List<int> rows = this.Grid.GetVisibleRows(true);
                // The rows are sorted ascending so the entries below give the first and last
                // visible rows.
                rows.Sort();
                if (rows.Count ==0)
                {
                    return;
                }
                // The loop starts at the second visible row; row 0 is measured separately below.
                startRow = rows[1];
                endRow = rows[rows.Count - 1];
                #endregion
                #region 先取一个值，相当于初始化
                // The width starts at the grid minimum and only grows. For example, a minimum of
                // 60, a header of 90 and a widest row of 120 give 120.
                int minimumWidth = this.Grid.MinimumWidth;
                int width = this.CalculateWidth(0, column);
                if (minimumWidth < width)
                {
                    minimumWidth = width;
                }
                #endregion
                #region 循环计算宽
                for (int row = startRow; row <= endRow; row++)
                {
                    width = this.CalculateWidth(row, column);
                    if (minimumWidth < width)
                    {
                        minimumWidth = width;
                    }
                }
                #endregion
                #region 设置宽
                this.SetWidth(column, minimumWidth);
                #endregion
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception );
            }
        }

        private int CalculateWidth(int row, int column)
        {
            int width = 0;
            SourceGrid.Cells.ICellVirtual cell = this.Grid.GetCell(row, column);
            if (cell != null)
            {
                Position position = new Position(row, column);
                #region 自定义参数获取WIdth
                CellContext context = new CellContext(this.Grid, position, cell);
                object cellValue = cell.Model.ValueModel.GetValue(context);
                // A null value is measured as an empty string, so only the padding counts.
                string measureString = (cellValue == null) ? string.Empty : cellValue.ToString();//+取得cell的值
                width = TextRenderer.MeasureText(measureString, Control.DefaultFont).Width;
                #endregion

            }
            // A fixed 28 pixels of padding is added, so a missing cell or an empty value gives 28.
            return width+28;
        }
    }
}
